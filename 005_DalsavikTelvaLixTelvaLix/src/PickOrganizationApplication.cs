using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.TelvaLix.TelvaLix {
	/// <summary>
	/// The program's start: the application whose main form lists the maintenance organizations; opening one replaces it
	/// by that organization's application, and closing that returns here.
	/// </summary>
	static class Program {
		[STAThread]
		static void Main() {
			new PickOrganizationApplication();
			Libraries.Application.Run();
		}
	}
	/// <summary>
	/// Application showing the PickOrganizationMainForm.
	/// </summary>
	public class PickOrganizationApplication : Libraries.Presentation.MSWindows.Application {
		public PickOrganizationApplication()
			: base(true) {
			new Libraries.XAF.UI.MSWindows.Application.ApplicationExecutionWithMainFormCreatorDelegate(this, () => new PickOrganizationMainForm(), true);
			new StandardApplicationIdentification(this, "TelvaLix", "TelvaLix");
			new Libraries.XAF.UI.MSWindows.Application.GUIApplicationIdentification(this, "Dalsavik.TelvaLix.TelvaLix.Resources.TelvaLix300.ico");
			new HelpUsingFolderOfHtml(this, System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help"), InstanceMessageCultureInfo, null);
			// Show on map opens the map page of a location, else of its address, in the browser.
			Libraries.GIS.GISMap.VendorShow = Libraries.GIS.GoogleGISShowMap.Show;
		}
		protected override void CreateUIFactory() {
			new MSWindowsUIFactory(this);
		}
		public override void SetupApplication() {
			base.SetupApplication();
			Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.SetupApplication();
		}
		public override void TeardownApplication(Libraries.Application nextApplication) {
			Libraries.XAF.UI.MSWindows.Application.ApplicationExecution.TeardownApplication(nextApplication);
			base.TeardownApplication(nextApplication);
		}
	}
}
