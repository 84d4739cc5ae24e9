using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Database;
using Button = Dalsavik.Libraries.XAF.UI.MSWindows.Button;
using Label = Dalsavik.Libraries.XAF.UI.MSWindows.Label;
using Panel = Dalsavik.Libraries.XAF.UI.MSWindows.Panel;

namespace Dalsavik.TelvaLix.TelvaLix {
	/// <summary>
	/// Shows the application's name and version, and the organization's database when one is open.
	/// </summary>
	public class MBAboutForm : TblForm {
		public MBAboutForm(MB3Client db, [Invariant]string applicationName)
			: base(Panel.NewCenterColumnPanel()) {
			Text = Strings.Format(KB.K("About {0}"), applicationName);
			new Panel.ColumnPanelArrangerData(FormContents).VerticalGutters.SetSameDefault(5);
			FormContents.Add(Label.NewCenter(GeneralKeyBuilder.T(Strings.IFormat("{0} {1}", applicationName, VersionInfo.ProductVersion))));
			if (db != null)
				FormContents.Add(Label.NewCenter(GeneralKeyBuilder.T(db.ConnectionInfo.DisplayName)));
			FormContents.Add(new Button(KB.K("Close"), new CallDelegateCommand(KB.K("Close this window"), Close)));
		}
	}
}
