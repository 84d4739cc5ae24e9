using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Xunit;

namespace Dalsavik.Tests {
	public class PresentationTests : IClassFixture<SqlServerStandInFixture> {
		class TestApplication : Application {
			protected override void CreateUIFactory() {
			}
		}
		/// <summary>
		/// Editors are run directly by the tests, never by the application, and no record counts as being edited elsewhere.
		/// </summary>
		class TblDefaults : ApplicationTblDefaults {
			public TblDefaults(GroupedInterface<IApplicationInterfaceGroup> attachTo) : base(attachTo, new ETbl(), null, null, null, null) {
			}
			class NotEditedElsewhere : AlreadyBeingEditedDisabler {
				public NotEditedElsewhere(DBI_Table schema, EditLogic editor) : base(schema, editor) {
				}
				protected override void ReEvaluate() {
				}
			}
			public override void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[][] IDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler) {
				throw new System.NotSupportedException();
			}
			public override IUIModifyingRecord FindRecordModifier(object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null) => null;
			public override AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null) => new NotEditedElsewhere(schema, exceptionEditor);
			public override void ReevaluateModifyingDisablers(DBI_Table schema) {
			}
		}
		readonly SqlServerStandInFixture Fixture;
		public PresentationTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
			if (Application.Instance == null)
				new TestApplication();
			if (Application.Instance.QueryInterface<ITblDrivenApplication>() == null)
				new TblDefaults(Application.Instance);
		}
		/// <summary>
		/// The group picker's session lists no principals where no domain (or, under Mono, no AccountManagement) is found, rather than fail.
		/// </summary>
		[UIFact]
		public void PrincipalPickerListsNothingWithoutADomain() {
			var db = new DBClient(new DBClient.Connection(new GroupPrincipalSession.Connection(), dsUserPrincipal.Schema));
			using (var ds = new dsUserPrincipal(db.Session.Server)) {
				db.ViewOnlyRows(ds, dsUserPrincipal.Schema.T.UserPrincipal, null, null, null);
				Assert.Empty(dsUserPrincipal.Schema.T.UserPrincipal.GetDataTable(ds).Rows);
			}
		}
	}
}
