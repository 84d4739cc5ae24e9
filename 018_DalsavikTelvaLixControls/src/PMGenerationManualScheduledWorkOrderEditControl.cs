/*
 * Asks the user to confirm before closing an editor that creates one work order by hand from a
 * schedule. In New mode every close prompts, whether or not anything was entered. "Yes" returns at
 * once and "No" cancels the close.
 */
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.TelvaLix.Controls
{
	public class PMGenerationManualScheduledWorkOrderEditControl : EditControl
	{
        public PMGenerationManualScheduledWorkOrderEditControl(UIFactory uiFactory, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode mode, object[][] rowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
            : base(uiFactory, db, tbl, settingsContainer, mode, rowIDs, subsequentModeRestrictions, initLists) {
        }
        public override void OnEditControlClosing(FormClosingEventArgs e) {
            // This branch does not check for user changes, unlike the batch editor. Any answer
            // other than Yes or No, and every close outside New mode, reaches the base closing
            // logic.
            if (EditorLogic.EditMode == EdtMode.New) {
                switch (Ask.Question(KB.K("You have not created the work order. Are you sure you want to quit?").Translate())) {
                    case Ask.Result.Yes:
                        return;
                    case Ask.Result.No:
                        e.Cancel = true;
                        return;
                }
            }
            base.OnEditControlClosing(e);
        }
    }
}
