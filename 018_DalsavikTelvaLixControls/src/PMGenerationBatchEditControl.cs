/*
 * Asks the user to confirm before closing an editor for a batch of generated work orders. Closing
 * depends on two pieces of state read through the editor logic: the edit mode, and whether a
 * session id is set. A "Yes" to either question ends the method without running the base closing
 * logic. A "No" cancels the close.
 */
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.TelvaLix.Controls {
	public class PMGenerationBatchEditControl : EditControl {
        public PMGenerationBatchEditControl(UIFactory uiFactory, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode mode, object[][] rowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
            : base(uiFactory, db, tbl, settingsContainer, mode, rowIDs, subsequentModeRestrictions, initLists) {
        }
        /// <summary>
        /// Checks the committed-but-generated case first. In Edit mode the second check can never
        /// match, so any answer other than Yes or No falls through to the base logic.
        /// </summary>
        public override void OnEditControlClosing(FormClosingEventArgs e) {
            if (EditorLogic.EditMode == EdtMode.Edit && EditorLogic.SessionIdSource.GetValue() != null) {
                Ask.Result answer = Ask.Question(KB.K("You have not committed the generated work orders. Are you sure you want to quit?").Translate());
                switch (answer) {
                    case Ask.Result.Yes:
                        // Removes the generated work orders that were never committed, so the user
                        // does not leave them behind.
                        EditorLogic.DeleteUncommittedSet();
                        return;
                    case Ask.Result.No:
                        e.Cancel = true;
                        return;
                }
            }
            // Only asks when the user has changed something in New mode, so an untouched new batch
            // closes without a prompt.
            if (EditorLogic.userChanges && EditorLogic.EditMode == EdtMode.New) {
                switch (Ask.Question(KB.K("You have not generated the work orders. Are you sure you want to quit?").Translate())) {
                    case Ask.Result.Yes:
                        return;
                    case Ask.Result.No:
                        e.Cancel = true;
                        return;
                }
            }
            base.OnEditControlClosing(e);
        }
        /// <summary>
        /// Casts the base editor logic to the batch-specific type, which exposes the session id,
        /// userChanges and DeleteUncommittedSet.
        /// </summary>
        private PMGenerationBatchEditLogic EditorLogic { get { return (PMGenerationBatchEditLogic)base.EditorLogic; } }
    }
}
