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
using Dalsavik.TelvaLix.TelvaLix;
using Xunit;

namespace Dalsavik.Tests {
	/// <summary>
	/// 018's work order demand and actual editors (TIWorkOrder's own builders) on an organization on the SQL Server stand-in,
	/// opened behind the licence check.
	/// </summary>
	public class WorkOrderDemandActualTests : IClassFixture<SqlServerStandInFixture> {
		readonly SqlServerStandInFixture Fixture;
		public WorkOrderDemandActualTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
		static void Execute(System.Data.SqlClient.SqlConnection c, string sql, params object[] values) {
			using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c)) {
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@P" + i, values[i]);
				cmd.ExecuteNonQuery();
			}
		}
		static object[] Row(System.Data.SqlClient.SqlConnection c, string sql) {
			using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c))
			using (var r = cmd.ExecuteReader()) {
				Assert.True(r.Read());
				var values = new object[r.FieldCount];
				r.GetValues(values);
				Assert.False(r.Read());
				return values;
			}
		}
		static void SaveNew(UIFactory ui, XAFClient db, Tbl tbl, params (object target, object value)[] values) => Save(ui, db, tbl, null, values);
		/// <summary>
		/// Open a new record (id null) of tbl in its editor with the given path values (or, for a control's id, the value typed into it once
		/// the editor is loaded), or the existing record id with each value typed into its control (a path's, the control showing it), and save it.
		/// </summary>
		static void Save(UIFactory ui, XAFClient db, Tbl tbl, object id, params (object target, object value)[] values) => Edit(ui, db, tbl, id, logic => logic.SaveBeforeCloseAction(), values);
		/// <summary>
		/// Open tbl's editor (beside any already open) and type its values as Save does, then hand its logic to act (Save's saves it) before the editor closes.
		/// </summary>
		static void Edit(UIFactory ui, XAFClient db, Tbl tbl, object id, Action<EditLogic> act, params (object target, object value)[] values) {
			var inits = values.Where(v => id == null && v.target is DBI_Path).Select(v => (TblActionNode)Init.OnLoad(new PathTarget((DBI_Path)v.target), new ConstantValue(v.value))).ToList();
			Edit(() => Libraries.Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(ui, db, tbl, id == null ? EdtMode.New : EdtMode.Edit, new object[][] { new object[] { id } },
				ApplicationTblDefaults.NoModeRestrictions, new List<TblActionNode>[] { inits }, null, false, null), tbl, id != null, act, values);
		}
		/// <summary>
		/// Open tbl's editor with open (the application's call, or a browser's New), type its values (a path's too when typePaths), and hand its logic to act
		/// before the editor it opened closes.
		/// </summary>
		static void Edit(Action open, Tbl tbl, bool typePaths, Action<EditLogic> act, params (object target, object value)[] values) {
			var before = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().ToList();
			open();
			var form = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Single(f => !before.Contains(f));
			try {
				foreach (var v in values.Where(v => typePaths || !(v.target is DBI_Path))) {
					object control = v.target;
					tbl.Columns.TraverseLayoutNodes(n => true, n => control = n is TblColumnNode c && c.Path == v.target as DBI_Path && TblLayoutNode.GetECol(n) != null ? n : control);
					form.EditControl.EditorLogic.GetControlSink(control).SetValue(v.value);
				}
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
				act(form.EditControl.EditorLogic);
			}
			finally {
				form.CloseForm(UIDialogResult.Cancel);
				// The last form closed asks the message loop to end: take that request here, where no loop runs.
				System.Windows.Forms.Application.DoEvents();
			}
		}

		/// <summary>
		/// The Tbl of the browsette in tbl's layout (on one of its tabs) that lists records of table.
		/// </summary>
		static Tbl Browsette(Tbl tbl, DBI_Table table) {
			var found = new List<Tbl>();
			tbl.Columns.TraverseLayoutNodes(n => {
				var references = Fmt.GetShowReferences(n);
				if (references != null && references.BasisTbl.Schema == table)
					found.Add(references.BasisTbl);
				return true;
			}, n => { });
			return found.Single();
		}
		static Tbl ViewEditor(Tbl tbl, DBI_Table table) => ((CompositeTbl)tbl).TblViews.Single(v => v?.EditTbl.Schema == table).EditTbl;
		/// <summary>
		/// The editor of an actuals (or chargeback lines) browsette's New (view 0) or its corrections and Correct (view 1).
		/// </summary>
		static Tbl ViewEditor(Tbl tbl, int view) => ((CompositeTbl)tbl).TblViews[view].EditTbl;

		/// <summary>
		/// A new organization, saved under its name, whose user (the SQL login named as the account) BreakIn has made the one the
		/// main window identifies.
		/// </summary>
		MB3Client.MBConnectionDefinition AnOrganization(out string dbName) {
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "workorder-" + Guid.NewGuid().ToString("N")));
			Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			string login = Libraries.Application.Instance.UserName;
			dbName = "WO" + Guid.NewGuid().ToString("N");
			using (var master = Fixture.Open("master")) {
				Execute(master, "IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = @P0) CREATE LOGIN [" + login + "] WITH PASSWORD = 'pw'", login);
				Execute(master, "ALTER SERVER ROLE sysadmin ADD MEMBER [" + login + "]");
			}
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, dbName,
				new AuthenticationCredentials(AuthenticationMethod.SQLPassword, login, "pw"));
			SqlServerStandInFixture.CreateOrganization(connection).CloseDatabase();
			new MB3Client.SavedConnectionDefinitions().Save(Guid.NewGuid().ToString(), connection, "Org " + dbName);
			var breakIn = new Dalsavik.TelvaLix.MBUtility.BreakInVerb.Definition();
			breakIn.Parse(new[] { "/OrganizationName:Org " + dbName, "/ContactCode:admin", "+ForceCreate" });
			breakIn.CheckRequired();
			breakIn.RunVerb();
			return connection;
		}

		/// <summary>
		/// The organization's application as Open makes it, set up as it is once its licence check has passed: the Normal mode and
		/// the TelvaLix, work order labor, inventory and accounting licence groups are on.
		/// </summary>
		class BehindTheLicenceCheck : TelvaLixApplication {
			public BehindTheLicenceCheck(string organizationName, MB3Client.MBConnectionDefinition connection)
				: base(Modes[0], false, organizationName, connection) {
			}
			public override void SetupApplication() {
				OpenDatabase();
				SettableFeatureGroup.SetAllDisabled();
				foreach (var group in new[] { Mode.ModeGroup, xyzzy.CoreLicenseGroup, xyzzy.WorkOrderLaborLicenseGroup, xyzzy.InventoryLicenseGroup, xyzzy.AccountingLicenseGroup })
					group.SetEnabled(true);
				// Identifies the user and loads the user's permissions, as opening the main window does first.
				((ApplicationWithSingleDatabaseConnection)GetInterface<IApplicationWithSingleDatabaseConnection>()).InitializeUserId();
			}
		}
		// A work order whose expense model charges labor to the Shop cost center, its demands made from the work order editor's
		// resource demand tab: an item demand of 12 from a storeroom whose 8 on hand (worth 20.00) has 6 available, the other 6 bought at
		// 30.00 for 10, gets the calculated cost 33.00 as its estimate and the model's item category; 3 hours of a 20.00/hour tradesman against a labor
		// demand of 3 hours (its actual made from the labor demand editor's actuals) cost 60.00, from the tradesman's cost center to
		// the one the expense model gives the demand's category; a per job outside demand of 2 of a vendor's 120.00 service call is
		// estimated 240.00, and its actual of 250.00 typed in, made from the editor of its activity tab (non-PO actuals), goes from the
		// vendor's payables to that cost center; reopened, changed to 3 at 360.00 and saved, it is estimated 360.00. The work order's chargeback gets a line of 45.00 (the administrator views chargeback
		// costs) from its category's cost center to the payer's; a temporary item location is listed by the temporary storage tree's
		// view of temporary item locations.
		[UIFact]
		public void ItemDemandAndLaborInsideActualAreCostedAndCharged() {
			var connection = AnOrganization(out string dbName);
			Guid shop = Guid.NewGuid(), stores = Guid.NewGuid(), trades = Guid.NewGuid(), labor = Guid.NewGuid(), items = Guid.NewGuid(), model = Guid.NewGuid(),
				location = Guid.NewGuid(), item = Guid.NewGuid(), itemLocation = Guid.NewGuid(), state = Guid.NewGuid(), history = Guid.NewGuid(), workOrder = Guid.NewGuid(),
				tradesman = Guid.NewGuid(), chargeback = Guid.NewGuid(), payer = Guid.NewGuid(), contact = Guid.NewGuid(), category = Guid.NewGuid(), bin = Guid.NewGuid(), binItem = Guid.NewGuid(), price = Guid.NewGuid(), serviceCall = Guid.NewGuid();
			using (var c = Fixture.Open(dbName)) {
				foreach (var (id, code) in new[] { (shop, "Shop"), (stores, "Stores"), (trades, "Trades") })
					Execute(c, "INSERT INTO \"CostCenter\" (\"Id\", \"Code\") VALUES (@P0, @P1)", id, code);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Labor', 1, 0, 0)", labor);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Parts', 0, 1, 0)", items);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModel\" (\"Id\", \"Code\", \"NonStockItemHoldingCostCenterID\") VALUES (@P0, 'Model', @P1)", model, stores);
				Guid laborEntry = Guid.NewGuid(), itemEntry = Guid.NewGuid();
				Execute(c, "INSERT INTO \"WorkOrderExpenseModelEntry\" (\"Id\", \"WorkOrderExpenseModelID\", \"WorkOrderExpenseCategoryID\", \"CostCenterID\") VALUES (@P0, @P1, @P2, @P3)", laborEntry, model, labor, shop);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModelEntry\" (\"Id\", \"WorkOrderExpenseModelID\", \"WorkOrderExpenseCategoryID\", \"CostCenterID\") VALUES (@P0, @P1, @P2, @P3)", itemEntry, model, items, stores);
				Execute(c, "UPDATE \"WorkOrderExpenseModel\" SET \"DefaultItemExpenseModelEntryID\" = @P0, \"DefaultHourlyInsideExpenseModelEntryID\" = @P1, \"DefaultPerJobOutsideExpenseModelEntryID\" = @P1", itemEntry, laborEntry);
				Execute(c, "INSERT INTO \"Location\" (\"Id\") VALUES (@P0)", location);
				Execute(c, "INSERT INTO \"Item\" (\"Id\", \"Code\") VALUES (@P0, 'Bolt')", item);
				Guid vendor = Guid.NewGuid();
				Execute(c, "INSERT INTO \"Vendor\" (\"Id\", \"Code\", \"AccountsPayableCostCenterID\") VALUES (@P0, 'Acme', @P1)", vendor, stores);
				Execute(c, "INSERT INTO \"OtherWorkOutside\" (\"Id\", \"Code\", \"VendorID\", \"Cost\") VALUES (@P0, 'Acme service call', @P1, 120)", serviceCall, vendor);
				Execute(c, "INSERT INTO \"ItemPrice\" (\"Id\", \"ItemID\", \"VendorID\", \"Quantity\", \"Cost\") VALUES (@P0, @P1, @P2, 10, 30)", price, item, vendor);
				Execute(c, "INSERT INTO \"ItemLocation\" (\"Id\", \"Code\", \"ItemID\", \"LocationID\") VALUES (@P0, 'Bolt in Stores', @P1, @P2)", itemLocation, item, location);
				Execute(c, "INSERT INTO \"ActualItemLocation\" (\"Id\", \"ItemLocationID\", \"CostCenterID\", \"OnHand\", \"Available\", \"TotalCost\") VALUES (@P0, @P1, @P2, 10, 10, 25)", Guid.NewGuid(), itemLocation, stores);
				Execute(c, "INSERT INTO \"WorkOrderState\" (\"Id\", \"Code\", \"FilterAsDraft\", \"FilterAsClosed\", \"FilterAsVoid\", \"DemandCountsActive\", \"TemporaryStorageActive\", \"CanModifyDemands\", \"CanModifyActuals\", \"CanModifyPOLines\", \"CanModifyChargebacks\", \"CanModifyChargebackLines\", \"CanModifyDefinitionFields\", \"CanModifyOperationalFields\", \"AffectsFuturePMGeneration\", \"FilterAsOpen\") VALUES (@P0, 'Open', 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)", state);
				Execute(c, "INSERT INTO \"WorkOrder\" (\"Id\", \"Number\", \"UnitLocationID\", \"WorkOrderExpenseModelID\", \"StartDateEstimate\", \"EndDateEstimate\", \"SelectPrintFlag\") VALUES (@P0, 'WO1', @P1, @P2, '2026-01-05', '2026-01-06', 0)", workOrder, location, model);
				Execute(c, "INSERT INTO \"WorkOrderStateHistory\" (\"Id\", \"WorkOrderID\", \"EffectiveDate\", \"EntryDate\", \"EffectiveDateReadonly\", \"WorkOrderStateID\") VALUES (@P0, @P1, '2026-01-05', '2026-01-05', 0, @P2)", history, workOrder, state);
				Execute(c, "UPDATE \"WorkOrder\" SET \"CurrentWorkOrderStateHistoryID\" = @P0", history);
				Execute(c, "INSERT INTO \"LaborInside\" (\"Id\", \"Code\", \"CostCenterID\", \"Cost\") VALUES (@P0, 'Fitter', @P1, 20)", tradesman, trades);
				Execute(c, "INSERT INTO \"Contact\" (\"Id\", \"Code\") VALUES (@P0, 'Jo')", contact);
				Execute(c, "INSERT INTO \"BillableRequestor\" (\"Id\", \"ContactID\", \"AccountsReceivableCostCenterID\") VALUES (@P0, @P1, @P2)", payer, contact, stores);
				Execute(c, "INSERT INTO \"Chargeback\" (\"Id\", \"Code\", \"WorkOrderID\", \"BillableRequestorID\") VALUES (@P0, 'CB1', @P1, @P2)", chargeback, workOrder, payer);
				Execute(c, "INSERT INTO \"ChargebackLineCategory\" (\"Id\", \"Code\", \"CostCenterID\") VALUES (@P0, 'Repair', @P1)", category, shop);
				Execute(c, "INSERT INTO \"Location\" (\"Id\") VALUES (@P0)", bin);
				Execute(c, "INSERT INTO \"TemporaryStorage\" (\"Id\", \"LocationID\", \"ContainingLocationID\", \"WorkOrderID\") VALUES (@P0, @P0, @P1, @P2)", bin, location, workOrder);
				Execute(c, "INSERT INTO \"ItemLocation\" (\"Id\", \"ItemID\", \"LocationID\") VALUES (@P0, @P1, @P2)", binItem, item, bin);
				Execute(c, "INSERT INTO \"ActualItemLocation\" (\"Id\", \"ItemLocationID\") VALUES (@P0, @P0)", binItem);
				Execute(c, "INSERT INTO \"TemporaryItemLocation\" (\"Id\", \"ActualItemLocationID\", \"WorkOrderID\") VALUES (@P0, @P0, @P1)", binItem, workOrder);
			}
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Libraries.Application.ReplaceActiveApplication(app);
			var db = (XAFClient)app.GetInterface<IApplicationWithSingleDatabaseConnection>().Session;
			try {
				var ui = app.GetInterface<UIFactory>();
				// The demand editors of the work order editor's resource demand tab, and the actuals browsette of the labor demand's editor.
				var demands = Browsette(TIWorkOrder.WorkOrderEditTblCreator.Tbl, dsMB.Schema.T.Demand);
				var itemDemandEditor = ViewEditor(demands, dsMB.Schema.T.DemandItem);
				var laborDemandEditor = ViewEditor(demands, dsMB.Schema.T.DemandLaborInside);
				SaveNew(ui, db, laborDemandEditor, (dsMB.Path.T.DemandLaborInside.F.DemandID.F.WorkOrderID, workOrder), (dsMB.Path.T.DemandLaborInside.F.LaborInsideID, tradesman),
					(dsMB.Path.T.DemandLaborInside.F.Quantity, TimeSpan.FromHours(3)));
				object demandLabor;
				using (var c = Fixture.Open(dbName))
					demandLabor = Row(c, "SELECT \"Id\" FROM \"DemandLaborInside\"")[0];
				SaveNew(ui, db, ViewEditor(Browsette(laborDemandEditor, dsMB.Schema.T.ActualLaborInside), 0), (dsMB.Path.T.ActualLaborInside.F.DemandLaborInsideID, demandLabor));
				var perJobOutsideEditor = ViewEditor(demands, dsMB.Schema.T.DemandOtherWorkOutside);
				SaveNew(ui, db, perJobOutsideEditor, (dsMB.Path.T.DemandOtherWorkOutside.F.DemandID.F.WorkOrderID, workOrder), (dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID, serviceCall),
					(dsMB.Path.T.DemandOtherWorkOutside.F.Quantity, 2L));
				object demandOutside;
				using (var c = Fixture.Open(dbName))
					demandOutside = Row(c, "SELECT \"Id\" FROM \"DemandOtherWorkOutside\"")[0];
				SaveNew(ui, db, ViewEditor(Browsette(perJobOutsideEditor, dsMB.Schema.T.DemandOtherWorkOutsideActivity), 0), (dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID, demandOutside),
					("SuggestedCostControlId", 0L), ("ThisCostId", 250m));
				// Reopened, the demand is changed to 3 at 360.00 as typed.
				Save(ui, db, perJobOutsideEditor, demandOutside, (dsMB.Path.T.DemandOtherWorkOutside.F.Quantity, 3L), (dsMB.Path.T.DemandOtherWorkOutside.F.DemandID.F.CostEstimate, 360m));
				// The item without a price, an item demand of 4, all from on hand, gets the calculated cost 10.00 as its estimate; its actual
				// of 3 (typed in), then the actual's correction of -1, made by the actuals' Correct (the correction editor, its CorrectionID
				// the selected actual's): its calculated cost is -2.50, and its demanded cost none (nothing of the demand is left to price it).
				SaveNew(ui, db, itemDemandEditor, (dsMB.Path.T.DemandItem.F.DemandID.F.WorkOrderID, workOrder), (dsMB.Path.T.DemandItem.F.ItemLocationID, itemLocation), (dsMB.Path.T.DemandItem.F.Quantity, 4L));
				object demandItem;
				using (var c = Fixture.Open(dbName))
					demandItem = Row(c, "SELECT \"Id\" FROM \"DemandItem\" WHERE \"Quantity\" = 4")[0];
				var itemActuals = Browsette(itemDemandEditor, dsMB.Schema.T.ActualItem);
				SaveNew(ui, db, ViewEditor(itemActuals, 0), (dsMB.Path.T.ActualItem.F.DemandItemID, demandItem), ("SuggestedQuantityControlId", 0L), ("ThisQuantityId", 3L));
				object actualItem;
				using (var c = Fixture.Open(dbName))
					actualItem = Row(c, "SELECT \"CorrectionID\" FROM \"ActualItem\"")[0];
				SaveNew(ui, db, ViewEditor(itemActuals, 1), (dsMB.Path.T.ActualItem.F.CorrectionID, actualItem), ("ThisQuantityId", -1L));
				// Selected in the actuals tab, the actual opens (Edit, double-click) in the plain editor and its correction in the correction editor.
				var actuals = BrowseForm.NewBrowseForm(ui, db, itemActuals);
				try {
					actuals.ShowForm();
					Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
					BrowseControl browser = null;
					actuals.VisitChildren<BrowseControl>(b => browser ??= b);
					var positioner = browser.BrowserLogic.BrowserSelectionPositioner;
					var views = new List<(bool original, int? view)>();
					for (var p = browser.BrowserLogic.BrowserDataPositioner.StartPosition.Next; !p.IsEnd; p = p.Next) {
						positioner.CurrentPosition = positioner.PositionOfId(p.Id);
						views.Add((actualItem.Equals(p.Id), browser.BrowserLogic.CompositeRecordType));
					}
					Assert.Equal(new (bool, int?)[] { (false, 1), (true, 0) }, views.OrderBy(v => v.original));
				}
				finally {
					actuals.CloseForm(UIDialogResult.Cancel);
					System.Windows.Forms.Application.DoEvents();
				}
				// The storeroom's 8 on hand less the 2 the demand still needs (its 4 less the 2 used) leave 6 available; then the item has a price.
				using (var c = Fixture.Open(dbName)) {
					Assert.Equal(new object[] { 2L, 6L }, Row(c, "SELECT \"OnReserve\", \"Available\" FROM \"ActualItemLocation\" WHERE \"ItemLocationID\" = '" + itemLocation + "'").Select(v => v is int i ? (long)i : v).ToArray());
					Execute(c, "UPDATE \"ItemLocation\" SET \"ItemPriceID\" = @P0", price);
				}
				SaveNew(ui, db, itemDemandEditor, (dsMB.Path.T.DemandItem.F.DemandID.F.WorkOrderID, workOrder), (dsMB.Path.T.DemandItem.F.ItemLocationID, itemLocation),
					(dsMB.Path.T.DemandItem.F.Quantity, 12L));
				var chargebackEditor = ViewEditor(Browsette(TIWorkOrder.WorkOrderEditTblCreator.Tbl, dsMB.Schema.T.Chargeback), dsMB.Schema.T.Chargeback);
				var lineEditor = ViewEditor(Browsette(chargebackEditor, dsMB.Schema.T.ChargebackLine), 0);
				// The Chargeback Activity tab's New follows the line editor's Create permission.
				Assert.True(lineEditor.GetPermissionBasedDisabler(db.Session, TableOperationRightsGroup.TableOperation.Create).Enabled);
				SaveNew(ui, db, lineEditor, (dsMB.Path.T.ChargebackLine.F.ChargebackID, chargeback),
					(dsMB.Path.T.ChargebackLine.F.ChargebackLineCategoryID, category), (dsMB.Path.T.ChargebackLine.F.AccountingTransactionID.F.Cost, 45m));
				SaveNew(ui, db, lineEditor, (dsMB.Path.T.ChargebackLine.F.ChargebackID, chargeback),
					(dsMB.Path.T.ChargebackLine.F.ChargebackLineCategoryID, category), (dsMB.Path.T.ChargebackLine.F.AccountingTransactionID.F.Cost, 30.5m));
				// The Chargeback Activity tab lists the lines beside the selected line's panel.
				var lines = BrowseForm.NewBrowseForm(ui, db, Browsette(chargebackEditor, dsMB.Schema.T.ChargebackLine));
				try {
					lines.ShowForm();
					Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
					int lists = 0;
					lines.VisitChildren<Libraries.XAF.UI.IListComboControl>(l => lists++);
					Assert.Equal(1, lists);
				}
				finally {
					lines.CloseForm(UIDialogResult.Cancel);
					System.Windows.Forms.Application.DoEvents();
				}
				// Closed, the work order's demands no longer hold back what they still need.
				var states = TIWorkOrder.WorkOrderHistoryTable.Value;
				SaveNew(ui, db, states.CloseTbl.Tbl, (states.HistoryTable.LinkToRecord, workOrder));
			}
			finally {
				SettableFeatureGroup.SetAllDisabled();
			}
			using (var c = Fixture.Open(dbName)) {
				Assert.Equal(new object[] { 12L, 33m, items, 1L }, Row(c, "SELECT DI.\"Quantity\", D.\"CostEstimate\", D.\"WorkOrderExpenseCategoryID\", D.\"DemandActualCalculationInitValue\" FROM \"DemandItem\" AS DI JOIN \"Demand\" AS D ON D.\"Id\" = DI.\"DemandID\" WHERE DI.\"Quantity\" = 12")
					.Select(v => v is int i ? (long)i : v is short s ? (long)s : v is byte b ? (long)b : v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				Assert.Equal(new object[] { 60m, trades, shop }, Row(c, "SELECT T.\"Cost\", T.\"FromCostCenterID\", T.\"ToCostCenterID\" FROM \"ActualLaborInside\" AS A JOIN \"AccountingTransaction\" AS T ON T.\"Id\" = A.\"AccountingTransactionID\"")
					.Select(v => v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				Assert.Equal(new object[] { 360m, 250m, 2L, 250m, stores, shop }, Row(c, "SELECT D.\"CostEstimate\", D.\"ActualCost\", V.\"ActualQuantity\", T.\"Cost\", T.\"FromCostCenterID\", T.\"ToCostCenterID\" FROM \"DemandOtherWorkOutside\" AS V JOIN \"Demand\" AS D ON D.\"Id\" = V.\"DemandID\""
					+ " JOIN \"ActualOtherWorkOutsideNonPO\" AS A ON A.\"DemandOtherWorkOutsideID\" = V.\"Id\" JOIN \"AccountingTransaction\" AS T ON T.\"Id\" = A.\"AccountingTransactionID\"").Select(v => v is int i ? (long)i : v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				Assert.Equal(new object[] { 45m, shop, stores }, Row(c, "SELECT T.\"Cost\", T.\"FromCostCenterID\", T.\"ToCostCenterID\" FROM \"ChargebackLine\" AS L JOIN \"AccountingTransaction\" AS T ON T.\"Id\" = L.\"AccountingTransactionID\" WHERE T.\"Cost\" = 45")
					.Select(v => v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				// The totals the schema's triggers keep: the item actual of 3 (7.50) corrected by -1 (-2.50), the 3 hours (60.00) and the service calls (250.00)
				// on their demands and the work order, the storeroom's 10 (25.00) less 2 (5.00), all of it available once the work order is
				// closed, the chargeback's two lines.
				Assert.Equal(new object[] { 10m, 5m, 2L, 60m, new DateTime(1900, 1, 1, 3, 0, 0), 315m, 8L, 20m, 0L, 8L, 2L, 5m, 75.5m }, Row(c, "SELECT (SELECT D.\"CostEstimate\" FROM \"Demand\" AS D JOIN \"DemandItem\" AS V ON V.\"DemandID\" = D.\"Id\" WHERE V.\"Quantity\" = 4),"
					+ " (SELECT D.\"ActualCost\" FROM \"Demand\" AS D JOIN \"DemandItem\" AS V ON V.\"DemandID\" = D.\"Id\" WHERE V.\"Quantity\" = 4), (SELECT \"ActualQuantity\" FROM \"DemandItem\" WHERE \"Quantity\" = 4),"
					+ " (SELECT D.\"ActualCost\" FROM \"Demand\" AS D JOIN \"DemandLaborInside\" AS V ON V.\"DemandID\" = D.\"Id\"), (SELECT \"ActualQuantity\" FROM \"DemandLaborInside\"), (SELECT \"TotalActual\" FROM \"WorkOrder\"),"
					+ " (SELECT \"OnHand\" FROM \"ActualItemLocation\" WHERE \"ItemLocationID\" = '" + itemLocation + "'), (SELECT \"TotalCost\" FROM \"ActualItemLocation\" WHERE \"ItemLocationID\" = '" + itemLocation + "'),"
					+ " (SELECT \"OnReserve\" FROM \"ActualItemLocation\" WHERE \"ItemLocationID\" = '" + itemLocation + "'), (SELECT \"Available\" FROM \"ActualItemLocation\" WHERE \"ItemLocationID\" = '" + itemLocation + "'),"
					+ " (SELECT \"CorrectedQuantity\" FROM \"ActualItem\" WHERE \"Id\" = \"CorrectionID\"), (SELECT \"CorrectedCost\" FROM \"ActualItem\" WHERE \"Id\" = \"CorrectionID\"), (SELECT \"TotalCost\" FROM \"Chargeback\")")
					.Select(v => v is int i ? (long)i : v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				var view = ((CompositeTbl)TIWorkOrder.WorkOrderTemporaryStorageTreeView.Tbl).TblViews[Convert.ToInt32(Row(c, "SELECT \"TableEnum\" FROM \"WorkOrderTemporaryStorage\" WHERE \"ItemLocationID\" = '" + binItem + "'")[0])];
				Assert.Equal(dsMB.Schema.T.TemporaryItemLocation.Name, view.EditTbl.Schema?.Name);
			}
		}

		// A Draft work order's hourly outside demand (put in by SQL): its non-PO actual of 2:00 at 60.00 an hour (120.00) and the actual's correction of -0:30 (-30.00);
		// the correction reopened and only its cost changed to -20.00: the original's corrected cost, the demand's actual cost and the work order's
		// total actual follow (100.00), though the save writes only the correction's accounting transaction; so does the Already Used cost of the demand's editor left open behind it.
		[UIFact]
		public void ACorrectionsCostOnlyChangeReachesTheTotals() {
			var connection = AnOrganization(out string dbName);
			Guid shop = Guid.NewGuid(), labor = Guid.NewGuid(), model = Guid.NewGuid(), entry = Guid.NewGuid(), location = Guid.NewGuid(), vendor = Guid.NewGuid(), contractor = Guid.NewGuid(),
				workOrder = Guid.NewGuid(), demand = Guid.NewGuid();
			using (var c = Fixture.Open(dbName)) {
				Execute(c, "INSERT INTO \"CostCenter\" (\"Id\", \"Code\") VALUES (@P0, 'Shop')", shop);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Labor', 1, 0, 0)", labor);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModel\" (\"Id\", \"Code\", \"NonStockItemHoldingCostCenterID\") VALUES (@P0, 'Model', @P1)", model, shop);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModelEntry\" (\"Id\", \"WorkOrderExpenseModelID\", \"WorkOrderExpenseCategoryID\", \"CostCenterID\") VALUES (@P0, @P1, @P2, @P3)", entry, model, labor, shop);
				Execute(c, "UPDATE \"WorkOrderExpenseModel\" SET \"DefaultHourlyOutsideExpenseModelEntryID\" = @P0", entry);
				Execute(c, "INSERT INTO \"Location\" (\"Id\") VALUES (@P0)", location);
				Execute(c, "INSERT INTO \"Vendor\" (\"Id\", \"Code\", \"AccountsPayableCostCenterID\") VALUES (@P0, 'Acme', @P1)", vendor, shop);
				Execute(c, "INSERT INTO \"LaborOutside\" (\"Id\", \"Code\", \"VendorID\", \"Cost\") VALUES (@P0, 'Acme electrician', @P1, 60)", contractor, vendor);
				Execute(c, "INSERT INTO \"WorkOrder\" (\"Id\", \"Number\", \"UnitLocationID\", \"WorkOrderExpenseModelID\", \"StartDateEstimate\", \"EndDateEstimate\", \"SelectPrintFlag\") VALUES (@P0, 'WO1', @P1, @P2, '2026-01-05', '2026-01-06', 0)", workOrder, location, model);
				Execute(c, "INSERT INTO \"WorkOrderStateHistory\" (\"Id\", \"WorkOrderID\", \"EffectiveDate\", \"EntryDate\", \"EffectiveDateReadonly\", \"WorkOrderStateID\") SELECT NEWID(), @P0, '2026-01-05', '2026-01-05', 0, \"Id\" FROM \"WorkOrderState\" WHERE \"FilterAsDraft\" = 1", workOrder);
				Execute(c, "INSERT INTO \"Demand\" (\"Id\", \"WorkOrderID\", \"DemandActualCalculationInitValue\", \"WorkOrderExpenseCategoryID\", \"EntryDate\", \"CostEstimate\") VALUES (@P0, @P1, 1, @P2, '2026-01-05', 120)", demand, workOrder, labor);
				Execute(c, "INSERT INTO \"DemandLaborOutside\" (\"Id\", \"DemandID\", \"LaborOutsideID\", \"Quantity\") VALUES (@P0, @P0, @P1, '1900-01-01 02:00')", demand, contractor);
			}
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Libraries.Application.ReplaceActiveApplication(app);
			var db = (XAFClient)app.GetInterface<IApplicationWithSingleDatabaseConnection>().Session;
			try {
				var ui = app.GetInterface<UIFactory>();
				var demandEditor = ViewEditor(Browsette(TIWorkOrder.WorkOrderEditTblCreator.Tbl, dsMB.Schema.T.Demand), dsMB.Schema.T.DemandLaborOutside);
				var activity = Browsette(demandEditor, dsMB.Schema.T.DemandLaborOutsideActivity);
				SaveNew(ui, db, ViewEditor(activity, 0), (dsMB.Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID, demand), ("ThisQuantityId", TimeSpan.FromHours(2)), ("SuggestedCostControlId", 0L), ("ThisCostId", 120m));
				object original, correction;
				using (var c = Fixture.Open(dbName))
					original = Row(c, "SELECT \"Id\" FROM \"ActualLaborOutsideNonPO\"")[0];
				SaveNew(ui, db, ViewEditor(activity, 1), (dsMB.Path.T.ActualLaborOutsideNonPO.F.CorrectionID, original), ("ThisQuantityId", TimeSpan.FromMinutes(-30)), ("SuggestedCostControlId", 0L), ("ThisCostId", -30m));
				using (var c = Fixture.Open(dbName))
					correction = Row(c, "SELECT \"Id\" FROM \"ActualLaborOutsideNonPO\" WHERE \"Id\" <> \"CorrectionID\"")[0];
				object used = null;
				demandEditor.Columns.TraverseLayoutNodes(n => true, n => used = n is TblColumnNode c && c.Path == dsMB.Path.T.DemandLaborOutside.F.DemandID.F.ActualCost && TblLayoutNode.GetECol(n) != null ? n : used);
				Edit(ui, db, demandEditor, demand, logic => {
					Assert.Equal(90m, logic.GetControlNotifyingSource(used).GetValue());
					Save(ui, db, ViewEditor(activity, 1), correction, ("ThisCostId", -20m));
					Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
					Assert.Equal(100m, logic.GetControlNotifyingSource(used).GetValue());
				});
			}
			finally {
				SettableFeatureGroup.SetAllDisabled();
			}
			using (var c = Fixture.Open(dbName))
				Assert.Equal(new object[] { new DateTime(1900, 1, 1, 1, 30, 0), 100m, -20m, 100m, 100m }, Row(c, "SELECT A.\"CorrectedQuantity\", A.\"CorrectedCost\", (SELECT T.\"Cost\" FROM \"ActualLaborOutsideNonPO\" AS C JOIN \"AccountingTransaction\" AS T ON T.\"Id\" = C.\"AccountingTransactionID\" WHERE C.\"Id\" <> C.\"CorrectionID\"),"
					+ " (SELECT \"ActualCost\" FROM \"Demand\"), (SELECT \"TotalActual\" FROM \"WorkOrder\") FROM \"ActualLaborOutsideNonPO\" AS A WHERE A.\"Id\" = A.\"CorrectionID\"").Select(v => v is decimal d ? decimal.Round(d, 2) : v).ToArray());
		}

		// Inventory > Work Order Temporary Storage: a storage of the work order in its unit's location, an item's temporary item location
		// in it and a demand of 1 on that, each made in the editor the tree opens: the item location, coded as the item in the storage,
		// holds nothing yet (the demand editor's "Demand from on hand" reads its Available) in the cost center the work order's expense
		// model holds non-stock items in, so the demand saves, and its Available is then 1 short; the demand's actual of the 1 then put on
		// hand leaves nothing on hand or available.
		[UIFact]
		public void TemporaryItemLocationTakesADemand() {
			var connection = AnOrganization(out string dbName);
			Guid stores = Guid.NewGuid(), holding = Guid.NewGuid(), items = Guid.NewGuid(), model = Guid.NewGuid(), itemEntry = Guid.NewGuid(), location = Guid.NewGuid(),
				item = Guid.NewGuid(), state = Guid.NewGuid(), history = Guid.NewGuid(), workOrder = Guid.NewGuid();
			using (var c = Fixture.Open(dbName)) {
				foreach (var (id, code) in new[] { (stores, "Stores"), (holding, "Holding") })
					Execute(c, "INSERT INTO \"CostCenter\" (\"Id\", \"Code\") VALUES (@P0, @P1)", id, code);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Parts', 0, 1, 0)", items);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModel\" (\"Id\", \"Code\", \"NonStockItemHoldingCostCenterID\") VALUES (@P0, 'Model', @P1)", model, holding);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModelEntry\" (\"Id\", \"WorkOrderExpenseModelID\", \"WorkOrderExpenseCategoryID\", \"CostCenterID\") VALUES (@P0, @P1, @P2, @P3)", itemEntry, model, items, stores);
				Execute(c, "UPDATE \"WorkOrderExpenseModel\" SET \"DefaultItemExpenseModelEntryID\" = @P0", itemEntry);
				Execute(c, "INSERT INTO \"Location\" (\"Id\", \"Code\") VALUES (@P0, 'Harbour Road 12')", location);
				Execute(c, "INSERT INTO \"Item\" (\"Id\", \"Code\") VALUES (@P0, 'Bolt M12')", item);
				Execute(c, "INSERT INTO \"WorkOrderState\" (\"Id\", \"Code\", \"FilterAsDraft\", \"FilterAsClosed\", \"FilterAsVoid\", \"DemandCountsActive\", \"TemporaryStorageActive\", \"CanModifyDemands\", \"CanModifyActuals\", \"CanModifyPOLines\", \"CanModifyChargebacks\", \"CanModifyChargebackLines\", \"CanModifyDefinitionFields\", \"CanModifyOperationalFields\", \"AffectsFuturePMGeneration\", \"FilterAsOpen\") VALUES (@P0, 'Open', 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)", state);
				Execute(c, "INSERT INTO \"WorkOrder\" (\"Id\", \"Number\", \"UnitLocationID\", \"WorkOrderExpenseModelID\", \"StartDateEstimate\", \"EndDateEstimate\", \"SelectPrintFlag\") VALUES (@P0, 'WO-1001', @P1, @P2, '2026-01-05', '2026-01-06', 0)", workOrder, location, model);
				Execute(c, "INSERT INTO \"WorkOrderStateHistory\" (\"Id\", \"WorkOrderID\", \"EffectiveDate\", \"EntryDate\", \"EffectiveDateReadonly\", \"WorkOrderStateID\") VALUES (@P0, @P1, '2026-01-05', '2026-01-05', 0, @P2)", history, workOrder, state);
				Execute(c, "UPDATE \"WorkOrder\" SET \"CurrentWorkOrderStateHistoryID\" = @P0", history);
			}
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Libraries.Application.ReplaceActiveApplication(app);
			var db = (XAFClient)app.GetInterface<IApplicationWithSingleDatabaseConnection>().Session;
			object storage, itemLocation;
			try {
				var ui = app.GetInterface<UIFactory>();
				var tree = TIWorkOrder.WorkOrderTemporaryStorageTreeView.Tbl;
				var S = dsMB.Path.T.TemporaryStorage.F;
				SaveNew(ui, db, ViewEditor(tree, dsMB.Schema.T.TemporaryStorage), (S.WorkOrderID, workOrder), (S.ContainingLocationID, location), (S.LocationID.F.Desc, "Yard"));
				using (var c = Fixture.Open(dbName))
					storage = Row(c, "SELECT \"LocationID\" FROM \"TemporaryStorage\"")[0];
				var T = dsMB.Path.T.TemporaryItemLocation.F;
				SaveNew(ui, db, ViewEditor(tree, dsMB.Schema.T.TemporaryItemLocation), (T.WorkOrderID, workOrder), (T.ActualItemLocationID.F.ItemLocationID.F.ItemID, item),
					(T.ActualItemLocationID.F.ItemLocationID.F.LocationID, storage));
				using (var c = Fixture.Open(dbName))
					itemLocation = Row(c, "SELECT \"ItemLocationID\" FROM \"ActualItemLocation\"")[0];
				// The demand is made by the tree's New Demand Item on the item location (its item location and work order from the tree) and saved with Save
				// (not Save & Close): the editor then holds it as a reopened one does, its total typeable; with 1 on hand (6.00, put in by SQL), its
				// new actual of 1, saved from its actuals tab, shows in it at once: Already Used 1 at 6.00, nothing Remaining.
				var D = dsMB.Path.T.DemandItem.F;
				var demandEditor = ViewEditor(tree, dsMB.Schema.T.DemandItem);
				object total = null;
				demandEditor.Columns.TraverseLayoutNodes(n => true, n => total = n is TblColumnNode c && c.Path == D.DemandID.F.CostEstimate && TblLayoutNode.GetECol(n) != null ? n : total);
				var browser = BrowseForm.NewBrowseForm(ui, db, tree);
				try {
					browser.ShowForm();
					Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
					BrowseControl storages = null;
					browser.VisitChildren<BrowseControl>(b => storages ??= b);
					storages.BrowserLogic.BrowseContextRecordIds = new Libraries.Collections.Set<object>(new[] { itemLocation });
					Edit(storages.BrowserLogic.Commands.Nodes.Single(n => n.Caption.IdentifyingName == "New Demand Item").ContextualCommand.Execute, demandEditor, true, logic => {
						logic.CommandGroupDeclarationsInOrder.SelectMany(g => (EditLogic.CommandSetDeclaration)g).OfType<EditLogic.CommandDeclaration>().Single(d => d.Caption.IdentifyingName == "Save").Command.Execute();
						Assert.True(((EditControl.TblLayoutNodeInfo)logic.TblLeafNodeInfoCollection.FindById(total)).controlChangeEnabler.Enabled);
						object demand;
						using (var c = Fixture.Open(dbName)) {
							Assert.Equal(-1L, Convert.ToInt64(Row(c, "SELECT \"Available\" FROM \"ActualItemLocation\"")[0]));
							Execute(c, "UPDATE \"ActualItemLocation\" SET \"OnHand\" = 1, \"TotalCost\" = 6");
							demand = Row(c, "SELECT \"Id\" FROM \"DemandItem\"")[0];
						}
						SaveNew(ui, db, ViewEditor(Browsette(demandEditor, dsMB.Schema.T.ActualItem), 0), (dsMB.Path.T.ActualItem.F.DemandItemID, demand), ("SuggestedQuantityControlId", 0L), ("ThisQuantityId", 1L));
						Assert.Equal(new object[] { 1L, 6m, 0L }, new[] { "AlreadyUsedQuantityId", "AlreadyUsedValueId", "RemainingQuantityId" }
							.Select(id => logic.GetControlNotifyingSource(typeof(TIGeneralMB3).GetField(id, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).GetValue()).ToArray());
					}, (D.Quantity, 1L));
				}
				finally {
					browser.CloseForm(UIDialogResult.Cancel);
					System.Windows.Forms.Application.DoEvents();
				}
			}
			finally {
				SettableFeatureGroup.SetAllDisabled();
			}
			using (var c = Fixture.Open(dbName)) {
				Assert.Equal(new object[] { "Bolt M12 in Harbour Road 12", holding, 0L, 0L, 0m }, Row(c, "SELECT L.\"Code\", A.\"CostCenterID\", A.\"OnHand\", A.\"Available\", A.\"TotalCost\" FROM \"ItemLocation\" AS L JOIN \"ActualItemLocation\" AS A ON A.\"ItemLocationID\" = L.\"Id\"")
					.Select(v => v is int i ? (long)i : v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				Assert.Equal(new object[] { itemLocation, 1L, items }, Row(c, "SELECT V.\"ItemLocationID\", V.\"Quantity\", D.\"WorkOrderExpenseCategoryID\" FROM \"DemandItem\" AS V JOIN \"Demand\" AS D ON D.\"Id\" = V.\"DemandID\"")
					.Select(v => v is int i ? (long)i : v).ToArray());
			}
		}

		// Scheduled Maintenance > Task: the task browser opens, and the task editor's Task Item, Task Inside and Task Outside tabs make an item demand template (4 from the
		// storeroom), an hourly inside demand template (2:30 of a tradesman) and a per job outside demand template (1 vendor's service call) of a task, their Estimate Cost as a
		// new template has it; the service call's Task Demand Per Job Outside tab lists its template; New Work Order From Task makes a work
		// order with a demand of each, in the category the work order's expense model gives its kind, estimated as the demand editor calculates it: 4 of the
		// 10 on hand worth 25.00 cost 10.00, 2:30 at 20.00 an hour 50.00, the service call 120.00; the task's miscellaneous cost template (put in by SQL: no screen
		// makes one) of a 300.00 crane hire gives a demand of 300.00 in the model's miscellaneous category, and the work order's total demand is 480.00.
		[UIFact]
		public void TaskResourceTabsDemandTheirResourcesOfANewWorkOrderFromTheTask() {
			var connection = AnOrganization(out string dbName);
			Guid shop = Guid.NewGuid(), labor = Guid.NewGuid(), items = Guid.NewGuid(), model = Guid.NewGuid(), laborEntry = Guid.NewGuid(), itemEntry = Guid.NewGuid(),
				location = Guid.NewGuid(), item = Guid.NewGuid(), itemLocation = Guid.NewGuid(), tradesman = Guid.NewGuid(), task = Guid.NewGuid(), vendor = Guid.NewGuid(), serviceCall = Guid.NewGuid(),
				misc = Guid.NewGuid(), miscEntry = Guid.NewGuid(), crane = Guid.NewGuid();
			using (var c = Fixture.Open(dbName)) {
				Execute(c, "INSERT INTO \"CostCenter\" (\"Id\", \"Code\") VALUES (@P0, 'Shop')", shop);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Sundry', 0, 0, 1)", misc);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Labor', 1, 0, 0)", labor);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Parts', 0, 1, 0)", items);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModel\" (\"Id\", \"Code\", \"NonStockItemHoldingCostCenterID\") VALUES (@P0, 'Model', @P1)", model, shop);
				foreach (var (entry, category) in new[] { (laborEntry, labor), (itemEntry, items), (miscEntry, misc) })
					Execute(c, "INSERT INTO \"WorkOrderExpenseModelEntry\" (\"Id\", \"WorkOrderExpenseModelID\", \"WorkOrderExpenseCategoryID\", \"CostCenterID\") VALUES (@P0, @P1, @P2, @P3)", entry, model, category, shop);
				Execute(c, "UPDATE \"WorkOrderExpenseModel\" SET \"DefaultItemExpenseModelEntryID\" = @P0, \"DefaultHourlyInsideExpenseModelEntryID\" = @P1, \"DefaultPerJobOutsideExpenseModelEntryID\" = @P1, \"DefaultMiscellaneousExpenseModelEntryID\" = @P2", itemEntry, laborEntry, miscEntry);
				Execute(c, "INSERT INTO \"Location\" (\"Id\") VALUES (@P0)", location);
				Execute(c, "INSERT INTO \"Item\" (\"Id\", \"Code\") VALUES (@P0, 'Bolt')", item);
				Execute(c, "INSERT INTO \"Vendor\" (\"Id\", \"Code\", \"AccountsPayableCostCenterID\") VALUES (@P0, 'Acme', @P1)", vendor, shop);
				Execute(c, "INSERT INTO \"MiscellaneousWorkOrderCost\" (\"Id\", \"Code\", \"CostCenterID\", \"Cost\") VALUES (@P0, 'Crane hire', @P1, 300)", crane, shop);
				Execute(c, "INSERT INTO \"OtherWorkOutside\" (\"Id\", \"Code\", \"VendorID\", \"Cost\") VALUES (@P0, 'Acme service call', @P1, 120)", serviceCall, vendor);
				Execute(c, "INSERT INTO \"ItemLocation\" (\"Id\", \"Code\", \"ItemID\", \"LocationID\") VALUES (@P0, 'Bolt in Stores', @P1, @P2)", itemLocation, item, location);
				Execute(c, "INSERT INTO \"ActualItemLocation\" (\"Id\", \"ItemLocationID\", \"OnHand\", \"Available\", \"TotalCost\") VALUES (@P0, @P1, 10, 10, 25)", Guid.NewGuid(), itemLocation);
				Execute(c, "INSERT INTO \"LaborInside\" (\"Id\", \"Code\", \"CostCenterID\", \"Cost\") VALUES (@P0, 'Fitter', @P1, 20)", tradesman, shop);
				Execute(c, "INSERT INTO \"WorkOrderTemplate\" (\"Id\", \"Code\", \"Subject\", \"WorkOrderExpenseModelID\", \"Duration\", \"GenerateLeadTime\", \"SelectPrintFlag\") VALUES (@P0, 'Pump service', 'Pump service', @P1, '1900-01-01 01:00', '1900-01-01', 0)", task, model);
				Guid craneTemplate = Guid.NewGuid();
				Execute(c, "INSERT INTO \"DemandTemplate\" (\"Id\", \"WorkOrderTemplateID\", \"DemandActualCalculationInitValue\", \"EstimateCost\") VALUES (@P0, @P1, 1, 1)", craneTemplate, task);
				Execute(c, "INSERT INTO \"DemandMiscellaneousWorkOrderCostTemplate\" (\"Id\", \"DemandTemplateID\", \"MiscellaneousWorkOrderCostID\") VALUES (@P0, @P1, @P2)", Guid.NewGuid(), craneTemplate, crane);
			}
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Libraries.Application.ReplaceActiveApplication(app);
			xyzzy.ScheduledMaintenanceLicenseGroup.SetEnabled(true);
			var db = (XAFClient)app.GetInterface<IApplicationWithSingleDatabaseConnection>().Session;
			try {
				var ui = app.GetInterface<UIFactory>();
				var tasks = ((BrowseMenuDef)TIGeneralMB3.TelvaLixMainMenu().Single(m => m.name.IdentifyingName == "Scheduled Maintenance").subMenu.Single(m => m.name.IdentifyingName == "Task")).TblCreator.Tbl;
				// The task browser opens with the task's tabs in its panel.
				var browser = BrowseForm.NewBrowseForm(ui, db, tasks);
				browser.ShowForm();
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
				browser.CloseForm(UIDialogResult.Cancel);
				System.Windows.Forms.Application.DoEvents();
				var taskEditor = ((CompositeTbl)tasks).TblViews[0].EditTbl;
				SaveNew(ui, db, ViewEditor(Browsette(taskEditor, dsMB.Schema.T.WorkOrderTemplateItems), dsMB.Schema.T.DemandItemTemplate), (dsMB.Path.T.DemandItemTemplate.F.DemandTemplateID.F.WorkOrderTemplateID, task),
					(dsMB.Path.T.DemandItemTemplate.F.ItemLocationID, itemLocation), (dsMB.Path.T.DemandItemTemplate.F.Quantity, 4L));
				SaveNew(ui, db, ViewEditor(Browsette(taskEditor, dsMB.Schema.T.WorkOrderTemplateInside), dsMB.Schema.T.DemandLaborInsideTemplate), (dsMB.Path.T.DemandLaborInsideTemplate.F.DemandTemplateID.F.WorkOrderTemplateID, task),
					(dsMB.Path.T.DemandLaborInsideTemplate.F.LaborInsideID, tradesman), (dsMB.Path.T.DemandLaborInsideTemplate.F.Quantity, new TimeSpan(2, 30, 0)));
				SaveNew(ui, db, ViewEditor(Browsette(taskEditor, dsMB.Schema.T.WorkOrderTemplateOutside), dsMB.Schema.T.DemandOtherWorkOutsideTemplate), (dsMB.Path.T.DemandOtherWorkOutsideTemplate.F.DemandTemplateID.F.WorkOrderTemplateID, task),
					(dsMB.Path.T.DemandOtherWorkOutsideTemplate.F.OtherWorkOutsideID, serviceCall), (dsMB.Path.T.DemandOtherWorkOutsideTemplate.F.Quantity, 1L));
				// Resources > Per Job Outside: the resource's Task Demand Per Job Outside tab lists its templates beside the browser's list.
				var perJobOutside = BrowseForm.NewBrowseForm(ui, db, ((BrowseMenuDef)TIGeneralMB3.TelvaLixMainMenu().Single(m => m.name.IdentifyingName == "Resources").subMenu.Single(m => m.name.IdentifyingName == "Per Job Outside")).TblCreator.Tbl);
				try {
					perJobOutside.ShowForm();
					Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
					int lists = 0;
					perJobOutside.VisitChildren<Libraries.XAF.UI.IListComboControl>(l => lists++);
					Assert.Equal(2, lists);
				}
				finally {
					perJobOutside.CloseForm(UIDialogResult.Cancel);
					System.Windows.Forms.Application.DoEvents();
				}
				var W = dsMB.Path.T.WorkOrder.F;
				SaveNew(ui, db, WorkOrderFromTemplateEditLogic.WorkOrderFromTemplateTbl.Tbl, (WorkOrderFromTemplateEditLogic.TemplateControlId, task), (W.Number, "WO-2"),
					(W.UnitLocationID, location), (W.StartDateEstimate, new DateTime(2026, 3, 2)), (W.EndDateEstimate, new DateTime(2026, 3, 4)));
			}
			finally {
				SettableFeatureGroup.SetAllDisabled();
			}
			using (var c = Fixture.Open(dbName)) {
				const string demands = " AS V JOIN \"Demand\" AS D ON D.\"Id\" = V.\"DemandID\" JOIN \"WorkOrder\" AS W ON W.\"Id\" = D.\"WorkOrderID\" WHERE W.\"Number\" = 'WO-2' AND W.\"WorkOrderExpenseModelID\" = '";
				Assert.Equal(new object[] { itemLocation, 4L, items, 10m }, Row(c, "SELECT V.\"ItemLocationID\", V.\"Quantity\", D.\"WorkOrderExpenseCategoryID\", D.\"CostEstimate\" FROM \"DemandItem\"" + demands + model + "'")
					.Select(v => v is int i ? (long)i : v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				Assert.Equal(new object[] { tradesman, labor, 50m, 480m }, Row(c, "SELECT V.\"LaborInsideID\", D.\"WorkOrderExpenseCategoryID\", D.\"CostEstimate\", W.\"TotalDemand\" FROM \"DemandLaborInside\"" + demands + model + "'")
					.Select(v => v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				Assert.Equal(new object[] { serviceCall, labor, 120m }, Row(c, "SELECT V.\"OtherWorkOutsideID\", D.\"WorkOrderExpenseCategoryID\", D.\"CostEstimate\" FROM \"DemandOtherWorkOutside\"" + demands + model + "'")
					.Select(v => v is decimal d ? decimal.Round(d, 2) : v).ToArray());
				Assert.Equal(new object[] { crane, misc, 300m }, Row(c, "SELECT V.\"MiscellaneousWorkOrderCostID\", D.\"WorkOrderExpenseCategoryID\", D.\"CostEstimate\" FROM \"DemandMiscellaneousWorkOrderCost\"" + demands + model + "'")
					.Select(v => v is decimal d ? decimal.Round(d, 2) : v).ToArray());
			}
		}

		// A Draft work order's Work Order Item tab (the work order editor's item list) lists its demands under their item: 3 from a storeroom's storage
		// assignment (10 on hand worth 25.00) and 2 from the work order's temporary storage. View Storage Assignment, greyed on the item's row, opens
		// the storeroom's storage assignment on the first demand and the temporary one on the second; the tab's Actualize on the storeroom demand
		// makes the demand's actual, to the cost center the expense model gives its category: 1 used (2.50), and the storeroom holds 9 (22.50).
		[UIFact]
		public void WorkOrderItemTabViewsEachDemandsStorageAndActualizesIt() {
			var connection = AnOrganization(out string dbName);
			Guid stores = Guid.NewGuid(), shop = Guid.NewGuid(), parts = Guid.NewGuid(), model = Guid.NewGuid(), entry = Guid.NewGuid(), location = Guid.NewGuid(), item = Guid.NewGuid(),
				itemLocation = Guid.NewGuid(), workOrder = Guid.NewGuid(), bin = Guid.NewGuid(), binItem = Guid.NewGuid(), demand = Guid.NewGuid(), demandItem = Guid.NewGuid(), binDemand = Guid.NewGuid();
			using (var c = Fixture.Open(dbName)) {
				foreach (var (id, code) in new[] { (stores, "Stores"), (shop, "Shop") })
					Execute(c, "INSERT INTO \"CostCenter\" (\"Id\", \"Code\") VALUES (@P0, @P1)", id, code);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Parts', 0, 1, 0)", parts);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModel\" (\"Id\", \"Code\", \"NonStockItemHoldingCostCenterID\") VALUES (@P0, 'Model', @P1)", model, stores);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModelEntry\" (\"Id\", \"WorkOrderExpenseModelID\", \"WorkOrderExpenseCategoryID\", \"CostCenterID\") VALUES (@P0, @P1, @P2, @P3)", entry, model, parts, shop);
				Execute(c, "INSERT INTO \"Location\" (\"Id\") VALUES (@P0)", location);
				Execute(c, "INSERT INTO \"Item\" (\"Id\", \"Code\") VALUES (@P0, 'Bolt')", item);
				Execute(c, "INSERT INTO \"ItemLocation\" (\"Id\", \"Code\", \"ItemID\", \"LocationID\") VALUES (@P0, 'Bolt in Stores', @P1, @P2)", itemLocation, item, location);
				Execute(c, "INSERT INTO \"ActualItemLocation\" (\"Id\", \"ItemLocationID\", \"CostCenterID\", \"OnHand\", \"Available\", \"TotalCost\") VALUES (@P0, @P0, @P1, 10, 10, 25)", itemLocation, stores);
				Execute(c, "INSERT INTO \"PermanentItemLocation\" (\"Id\", \"ActualItemLocationID\") VALUES (@P0, @P0)", itemLocation);
				Execute(c, "INSERT INTO \"WorkOrder\" (\"Id\", \"Number\", \"UnitLocationID\", \"WorkOrderExpenseModelID\", \"StartDateEstimate\", \"EndDateEstimate\", \"SelectPrintFlag\") VALUES (@P0, 'WO1', @P1, @P2, '2026-01-05', '2026-01-06', 0)", workOrder, location, model);
				Execute(c, "INSERT INTO \"WorkOrderStateHistory\" (\"Id\", \"WorkOrderID\", \"EffectiveDate\", \"EntryDate\", \"EffectiveDateReadonly\", \"WorkOrderStateID\") SELECT NEWID(), @P0, '2026-01-05', '2026-01-05', 0, \"Id\" FROM \"WorkOrderState\" WHERE \"FilterAsDraft\" = 1", workOrder);
				Execute(c, "INSERT INTO \"Location\" (\"Id\") VALUES (@P0)", bin);
				Execute(c, "INSERT INTO \"TemporaryStorage\" (\"Id\", \"LocationID\", \"ContainingLocationID\", \"WorkOrderID\") VALUES (@P0, @P0, @P1, @P2)", bin, location, workOrder);
				Execute(c, "INSERT INTO \"ItemLocation\" (\"Id\", \"Code\", \"ItemID\", \"LocationID\") VALUES (@P0, 'Bolt in bin', @P1, @P2)", binItem, item, bin);
				Execute(c, "INSERT INTO \"ActualItemLocation\" (\"Id\", \"ItemLocationID\", \"CostCenterID\", \"OnHand\", \"Available\", \"TotalCost\") VALUES (@P0, @P0, @P1, 0, 0, 0)", binItem, stores);
				Execute(c, "INSERT INTO \"TemporaryItemLocation\" (\"Id\", \"ActualItemLocationID\", \"WorkOrderID\") VALUES (@P0, @P0, @P1)", binItem, workOrder);
				foreach (var (id, variant, from, quantity) in new[] { (demand, demandItem, itemLocation, 3), (binDemand, Guid.NewGuid(), binItem, 2) }) {
					Execute(c, "INSERT INTO \"Demand\" (\"Id\", \"WorkOrderID\", \"DemandActualCalculationInitValue\", \"WorkOrderExpenseCategoryID\", \"EntryDate\") VALUES (@P0, @P1, 1, @P2, '2026-01-05')", id, workOrder, parts);
					Execute(c, "INSERT INTO \"DemandItem\" (\"Id\", \"DemandID\", \"ItemLocationID\", \"Quantity\") VALUES (@P0, @P1, @P2, @P3)", variant, id, from, quantity);
				}
			}
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Libraries.Application.ReplaceActiveApplication(app);
			var db = (XAFClient)app.GetInterface<IApplicationWithSingleDatabaseConnection>().Session;
			try {
				var ui = app.GetInterface<UIFactory>();
				var tab = Browsette(TIWorkOrder.WorkOrderEditTblCreator.Tbl, dsMB.Schema.T.WorkOrderItems);
				Edit(ui, db, TIWorkOrder.WorkOrderEditTblCreator.Tbl, workOrder, logic => {
					var editor = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Single();
					BrowseControl items = null;
					editor.VisitChildren<BrowseControl>(b => items = b.BrowserLogic.TInfo == tab ? b : items);
					ICommand Command(string caption) => items.BrowserLogic.Commands.Nodes.Single(e => e.Caption?.IdentifyingName == caption).ContextualCommand;
					// A command with one row (an item, a demand) selected, and the editor it opens.
					bool Enabled(object id, string caption) {
						items.BrowserLogic.BrowseContextRecordIds = new Libraries.Collections.Set<object>(new object[] { id });
						return Command(caption).Enabled;
					}
					EditForm Opened(object id, string caption) {
						Assert.True(Enabled(id, caption));
						Command(caption).Execute();
						return System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Single(f => f != editor);
					}
					// The tab shown lists the item's row and, under it, both demands.
					editor.VisitChildren<System.Windows.Forms.TabControl>(t => t.SelectedTab = t.TabPages.Cast<System.Windows.Forms.TabPage>().FirstOrDefault(p => p.Text == "Work Order Item") ?? t.SelectedTab);
					Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
					var rows = new List<Guid>();
					for (var p = items.BrowserLogic.BrowserDataPositioner.StartPosition.Next; !p.IsEnd; p = p.Next)
						rows.Add((Guid)p.Id);
					Assert.Equal(new[] { item, demand, binDemand }.OrderBy(i => i), rows.OrderBy(i => i));
					Assert.False(Enabled(item, "View Storage Assignment"));
					foreach (var (id, table) in new (Guid, DBI_Table)[] { (demand, dsMB.Schema.T.PermanentItemLocation), (binDemand, dsMB.Schema.T.TemporaryItemLocation) }) {
						var storage = Opened(id, "View Storage Assignment");
						Assert.Equal(table, storage.EditControl.EditorLogic.TInfo.Schema);
						storage.CloseForm(UIDialogResult.Cancel);
					}
					// The actual is of the selected demand.
					var actual = Opened(demand, "Actualize");
					try {
						object picked = null;
						actual.EditControl.EditorLogic.TInfo.Columns.TraverseLayoutNodes(n => true, n => picked = n is TblColumnNode c && c.Path == dsMB.Path.T.ActualItem.F.DemandItemID && TblLayoutNode.GetECol(n) != null ? n : picked);
						Assert.Equal(demandItem, actual.EditControl.EditorLogic.GetControlNotifyingSource(picked).GetValue());
						actual.EditControl.EditorLogic.GetControlSink("SuggestedQuantityControlId").SetValue(0L);
						actual.EditControl.EditorLogic.GetControlSink("ThisQuantityId").SetValue(1L);
						Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
						actual.EditControl.EditorLogic.SaveBeforeCloseAction();
					}
					finally {
						actual.CloseForm(UIDialogResult.Cancel);
					}
				});
			}
			finally {
				SettableFeatureGroup.SetAllDisabled();
			}
			using (var c = Fixture.Open(dbName))
				Assert.Equal(new object[] { demandItem, 1L, 2.5m, stores, shop, 1L, 9L, 22.5m }, Row(c, "SELECT A.\"DemandItemID\", A.\"Quantity\", T.\"Cost\", T.\"FromCostCenterID\", T.\"ToCostCenterID\", D.\"ActualQuantity\", L.\"OnHand\", L.\"TotalCost\" FROM \"ActualItem\" AS A"
					+ " JOIN \"AccountingTransaction\" AS T ON T.\"Id\" = A.\"AccountingTransactionID\" JOIN \"DemandItem\" AS D ON D.\"Id\" = A.\"DemandItemID\" JOIN \"ActualItemLocation\" AS L ON L.\"ItemLocationID\" = D.\"ItemLocationID\"")
					.Select(v => v is int i ? (long)i : v is decimal d ? decimal.Round(d, 2) : v).ToArray());
		}

		// Accounting > Expense Mapping, New: an expense model's category is mapped to a cost center (the cost center shown to the
		// administrator, who views accounting).
		[UIFact]
		public void ExpenseMappingMapsAModelsCategoryToACostCenter() {
			var connection = AnOrganization(out string dbName);
			Guid stores = Guid.NewGuid(), model = Guid.NewGuid(), parts = Guid.NewGuid();
			using (var c = Fixture.Open(dbName)) {
				Execute(c, "INSERT INTO \"CostCenter\" (\"Id\", \"Code\") VALUES (@P0, 'Stores')", stores);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModel\" (\"Id\", \"Code\", \"NonStockItemHoldingCostCenterID\") VALUES (@P0, 'Plant', @P1)", model, stores);
				Execute(c, "INSERT INTO \"WorkOrderExpenseCategory\" (\"Id\", \"Code\", \"FilterAsLabor\", \"FilterAsItem\", \"FilterAsMiscellaneous\") VALUES (@P0, 'Parts', 0, 1, 0)", parts);
			}
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Libraries.Application.ReplaceActiveApplication(app);
			try {
				var E = dsMB.Path.T.WorkOrderExpenseModelEntry.F;
				SaveNew(app.GetInterface<UIFactory>(), (XAFClient)app.GetInterface<IApplicationWithSingleDatabaseConnection>().Session,
					((BrowseMenuDef)TIGeneralMB3.TelvaLixMainMenu().Single(m => m.name.IdentifyingName == "Accounting").subMenu.Single(m => m.name.IdentifyingName == "Expense Mapping")).TblCreator.Tbl,
					(E.WorkOrderExpenseModelID, model), (E.WorkOrderExpenseCategoryID, parts), (E.CostCenterID, stores));
			}
			finally {
				SettableFeatureGroup.SetAllDisabled();
			}
			using (var c = Fixture.Open(dbName))
				Assert.Equal(new object[] { model, parts, stores }, Row(c, "SELECT \"WorkOrderExpenseModelID\", \"WorkOrderExpenseCategoryID\", \"CostCenterID\" FROM \"WorkOrderExpenseModelEntry\""));
		}
	}
}
