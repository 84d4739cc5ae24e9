using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Xunit;
using Application = Dalsavik.Libraries.Application;

namespace Dalsavik.Tests {
	/// <summary>
	/// TIWorkOrder's work order editor, chargeback editor and state browsers on an organization on the SQL Server stand-in.
	/// </summary>
	public class WorkOrderTests : IClassFixture<SqlServerStandInFixture> {
		class ListingBrowser : BrowseControl, IBrowseUI {
			public ListingBrowser(UIFactory ui, Tbl tbl, XAFClient db)
				: base(ui, tbl, null, db, false, new MultipleSelectionListListCreationHandler(new Libraries.TypeInfo.SetTypeInfo(false, tbl.Schema.InternalIdColumn.EffectiveType, 1, null)),
					(owner, creationHandler) => new BrowseListHandler(owner, creationHandler), OverallLayouts.PanelBelowListWithPermanentCommandButtons, null, false, true, true, true) {
			}
			public Libraries.Collections.Set<object> ListedIds => cq.ListCreationHandler.ListControl.Contents;
		}
		readonly SqlServerStandInFixture Fixture;
		public WorkOrderTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
		/// <summary>
		/// Opens the Tbl's editor on one record (a new one when id is null) with the given values and saves it.
		/// </summary>
		internal static void Edit(Application app, XAFClient db, Tbl tbl, object id, params (DBI_Path path, object value)[] values) {
			var inits = values.Select(v => (TblActionNode)Init.OnLoad(new PathTarget(v.path), new ConstantValue(v.value))).ToList();
			app.GetInterface<ITblDrivenApplication>().PerformMultiEdit(app.GetInterface<UIFactory>(), db, tbl, id == null ? EdtMode.New : EdtMode.Edit, new object[][] { new object[] { id } },
				ApplicationTblDefaults.NoModeRestrictions, new List<TblActionNode>[] { inits }, null, false, null);
			var form = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Single();
			try {
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				form.EditControl.EditorLogic.SaveBeforeCloseAction();
			}
			finally {
				form.CloseForm(UIDialogResult.Cancel);
			}
		}
		internal static object Find(XAFClient db, DBI_Table table, DBI_Path column, string value) {
			using (var ds = new dsMB(db))
				return table.InternalIdColumn[db.ViewAdditionalRow(ds, table, new SqlExpression(column).Eq(SqlExpression.Constant(value)))];
		}
		static object[] Listed(Application app, XAFClient db, Tbl tbl) {
			var browser = new ListingBrowser(app.GetInterface<UIFactory>(), tbl, db);
			var form = new DataForm(app.GetInterface<UIFactory>(), browser);
			browser.ForceCompleteSetup();
			form.ShowForm();
			try {
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				return browser.ListedIds.ToArray();
			}
			finally {
				form.CloseForm(UIDialogResult.Cancel);
			}
		}

		/// <summary>
		/// Two work orders made in the work order editor start Draft; one is opened through the state history editor; the other,
		/// edited again, gets a chargeback in the chargeback editor; the Draft and Open browsers each list the right one.
		/// </summary>
		[UIFact]
		public void WorkOrdersAreMadeChargedAndBrowsedByState() {
			// A new organization opened as the start form opens it, up to its licence check (which refuses every key).
			Application.SetApplicationObject(new TelvaLix.TelvaLix.PickOrganizationApplication());
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, "WO" + Guid.NewGuid().ToString("N"), new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var created = SqlServerStandInFixture.CreateOrganization(connection);
			created.CloseDatabase();
			var app = TelvaLixApplication.CreateTelvaLixApplication(TelvaLixApplication.Modes[0], true, "Org", connection);
			Application.SetApplicationObject(app);
			SettableFeatureGroup.SetAllDisabled();
			TelvaLixApplication.Modes[0].ModeGroup.SetEnabled(true);
			xyzzy.WorkOrderLaborLicenseGroup.SetEnabled(true);
			var db = new MB3Client(connection);
			object pumpHouse, model, payer;
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.Location, dsMB.Schema.T.PostalAddress, dsMB.Schema.T.RelativeLocation, dsMB.Schema.T.Unit, dsMB.Schema.T.CostCenter, dsMB.Schema.T.WorkOrderExpenseModel, dsMB.Schema.T.Contact, dsMB.Schema.T.BillableRequestor);
				var location = (dsMB.PostalAddressRow)db.AddNewRowAndBases(ds, dsMB.Schema.T.PostalAddress);
				location.F.Code = "Harbour Road";
				var unit = (dsMB.UnitRow)db.AddNewRowAndBases(ds, dsMB.Schema.T.Unit);
				var relative = (dsMB.RelativeLocationRow)ds.T.RelativeLocation.Rows[0];
				relative.F.Code = "Pump House";
				relative.F.ContainingLocationID = location.F.LocationID;
				var cc = ds.T.CostCenter.AddNewCostCenterRow();
				cc.F.Code = "Maintenance";
				var m = ds.T.WorkOrderExpenseModel.AddNewWorkOrderExpenseModelRow();
				m.F.Code = "Plant";
				m.F.NonStockItemHoldingCostCenterID = cc.F.Id;
				var contact = ds.T.Contact.AddNewContactRow();
				contact.F.Code = "Harbour Board";
				var b = ds.T.BillableRequestor.AddNewBillableRequestorRow();
				b.F.ContactID = contact.F.Id;
				b.F.AccountsReceivableCostCenterID = cc.F.Id;
				db.Update(ds);
				(pumpHouse, model, payer) = (relative.F.LocationID, m.F.Id, b.F.Id);
			}
			var W = dsMB.Path.T.WorkOrder.F;
			Tbl editor = TIWorkOrder.WorkOrderEditTblCreator.Tbl;
			var start = new DateTime(2026, 3, 2);
			Edit(app, db, editor, null, (W.Number, "WO-7001"), (W.Subject, "Replace intake valve"), (W.UnitLocationID, pumpHouse), (W.WorkOrderExpenseModelID, model),
				(W.StartDateEstimate, start), (W.EndDateEstimate, start.AddDays(2)));
			Edit(app, db, editor, null, (W.Number, "WO-7002"), (W.Subject, "Repaint pump housing"), (W.UnitLocationID, pumpHouse), (W.WorkOrderExpenseModelID, model),
				(W.StartDateEstimate, start), (W.EndDateEstimate, start.AddDays(5)));
			object valve = Find(db, dsMB.Schema.T.WorkOrder, W.Number, "WO-7001"), paint = Find(db, dsMB.Schema.T.WorkOrder, W.Number, "WO-7002");
			var H = dsMB.Path.T.WorkOrderStateHistory.F;
			Edit(app, db, TIWorkOrder.WorkOrderHistoryTable.Value.EditTbl.Tbl, null, (H.WorkOrderID, paint), (H.WorkOrderStateID, KnownIds.WorkOrderStateOpenId));
			Edit(app, db, editor, valve, (W.Subject, "Replace intake valve and seals"));
			var C = dsMB.Path.T.Chargeback.F;
			var chargebackEditor = ((CompositeTbl)TIWorkOrder.AllChargebackTbl.Tbl).TblViews[0].EditTbl;
			Edit(app, db, chargebackEditor, null, (C.Code, "CB-1"), (C.WorkOrderID, valve), (C.BillableRequestorID, payer));
			using (var ds = new dsMB(db)) {
				Assert.Equal(valve, ((dsMB.ChargebackRow)db.ViewAdditionalRow(ds, dsMB.Schema.T.Chargeback, new SqlExpression(C.Code).Eq(SqlExpression.Constant("CB-1")))).F.WorkOrderID);
				Assert.Equal("Replace intake valve and seals", ((dsMB.WorkOrderRow)db.ViewAdditionalRow(ds, dsMB.Schema.T.WorkOrder, new SqlExpression(W.Id).Eq(SqlExpression.Constant(valve)))).F.Subject);
			}
			Assert.Equal(new[] { valve }, Listed(app, db, TIWorkOrder.WorkOrderDraftBrowseTbl.Tbl));
			Assert.Equal(new[] { paint }, Listed(app, db, TIWorkOrder.WorkOrderOpenBrowseTbl.Tbl));
			SettableFeatureGroup.SetAllDisabled();
		}
	}
}
