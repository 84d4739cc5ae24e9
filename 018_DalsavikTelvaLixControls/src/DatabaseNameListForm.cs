/*
 * Presents a database-name list control as a form, exposing the chosen server database and a help
 * topic. The form does no work of its own; it reads the selection back from the control it was
 * given.
 */
using System.Data.SqlClient;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using System.Windows.Forms;

namespace Dalsavik.TelvaLix.Controls {
	public class DatabaseNameListForm : TblForm {
		DatabaseNameListControl dbControl;

		public DatabaseNameListForm (DatabaseNameListControl c)
			: base(c) {
			// Kept typed so ServerDatabase can read the control without casting FormContents.
			dbControl = c;
		}

		public ServerDatabase ServerDatabase {
			get {
				return dbControl.ServerDatabase;
			}
		}
		public override string GetHelpContext () {
			return KB.HelpTopicKey ("DatabaseNameList");
		}
	}
}
