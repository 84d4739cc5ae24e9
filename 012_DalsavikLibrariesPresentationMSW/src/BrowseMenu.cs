/*
 * Builds a menu command that opens a Browse form for one table. The inner command always reports
 * itself enabled, so whether the menu item can be used depends on the View-permission disabler
 * passed to the base together with it. That disabler is computed from the table for the client's
 * session.
 */
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// This class produces a menu item that unconditionally opens a Browse form.
	/// </summary>
	public class BrowseMenu : MultiCommandIfAllEnabled {
		/// <summary>
		/// The base receives the browse command and a disabler built from the session's View rights
		/// on tbl.
		/// </summary>
		public BrowseMenu(UIFactory uiFactory, XAFClient db, UIForm invokingForm, Tbl tbl)
			: base(new ViewWithBrowserCommandClass(uiFactory, db, tbl), tbl.GetPermissionBasedDisabler(db.Session, TableOperationRightsGroup.TableOperation.View)) {
		}
		private class ViewWithBrowserCommandClass : ICommand, IDisablerProperties {
			private readonly UIFactory UIFactory;
			private readonly XAFClient DB;
			private readonly Tbl TInfo;
			public ViewWithBrowserCommandClass(UIFactory uiFactory, XAFClient db, Tbl tbl) {
				UIFactory = uiFactory;
				TInfo = tbl;
				DB = db;
			}
			#region ICommand Members
			public void Execute() {
				BrowseForm.NewBrowseForm(UIFactory, DB, TInfo).ShowForm();
			}
			public bool RunElevated {
				get {
					return false;
				}
			}
			public Key Tip {
				get {
					// The tooltip is the "ViewBrowse {0}" phrase with the table's identification
					// inserted.
					return TInfo.Identification.Compose("ViewBrowse {0}");
				}
			}
			#endregion

			#region IDisablerProperties Members
			/// <summary>
			/// The value never changes, so EnabledChanged keeps no handlers and never needs to
			/// raise.
			/// </summary>
			public bool Enabled {
				get {
					return true;
				}
			}
			public event IEnabledChangedEvent EnabledChanged { add { } remove { } }
			#endregion
		}
	}
}
