using System;
using System.Linq;
using System.Reflection;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Xunit;

namespace Dalsavik.Tests {
	/// <summary>
	/// The report nodes of the main window's tree, opened behind the licence check as the tree opens them (the start form's
	/// application, then the organization's TelvaLixApplication) on an organization with rows, and previewed in the
	/// ReportViewer stand-in.
	/// </summary>
	public class MainWindowReportsTests : IClassFixture<SqlServerStandInFixture> {
		readonly SqlServerStandInFixture Fixture;
		public MainWindowReportsTests(SqlServerStandInFixture fixture) { Fixture = fixture; }

		static System.Collections.Generic.IEnumerable<ReportMenuDef> Reports(System.Collections.Generic.IEnumerable<MenuDef> items) {
			foreach (var item in items) {
				if (item is ReportMenuDef r)
					yield return r;
				if (item.subMenu != null)
					foreach (var s in Reports(item.subMenu))
						yield return s;
			}
		}
		/// <summary>
		/// An organization with the units Pump and Fan in the plant, the contact Jo who is the pump's owner and is billed
		/// by the chargeback CB1 on the pump's work order; the application of the organization, as the start form makes it.
		/// </summary>
		MB3Client Organization(out UIFactory ui) {
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, "Org" + Guid.NewGuid().ToString("N"), new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			Dalsavik.Libraries.Application.SetApplicationObject(new Dalsavik.TelvaLix.TelvaLix.PickOrganizationApplication());
			var app = TelvaLixApplication.CreateTelvaLixApplication(TelvaLixApplication.Modes[0], true, "Org", connection);
			Dalsavik.Libraries.Application.SetApplicationObject(app);
			ui = app.GetInterface<UIFactory>();
			var created = SqlServerStandInFixture.CreateOrganization(connection);
			var schema = dsMB.Schema;
			using (var ds = new dsMB(created)) {
				var address = created.AddNewRowAndBases(ds, schema.T.PostalAddress);
				schema.T.PostalAddress.F.Code[address] = "Plant";
				address.EndEdit();
				foreach (var code in new[] { "Pump", "Fan" }) {
					var unit = created.AddNewRowAndBases(ds, schema.T.Unit);
					unit.EndEdit();
					var relative = schema.T.RelativeLocation.GetDataTable(ds).Rows.Cast<System.Data.DataRow>().Single(r => r.RowState == System.Data.DataRowState.Added && schema.T.RelativeLocation.F.Code[r] == null);
					schema.T.RelativeLocation.F.Code[relative] = code;
					schema.T.RelativeLocation.F.ContainingLocationID[relative] = schema.T.PostalAddress.F.LocationID[address];
					relative.EndEdit();
				}
				created.Update(ds);
			}
			created.CloseDatabase();
			using (var c = Fixture.Open(connection.DBName))
			using (var cmd = c.CreateCommand()) {
				cmd.CommandText = @"DECLARE @CC uniqueidentifier = NEWID(), @EM uniqueidentifier = NEWID(), @WO uniqueidentifier = NEWID(), @C uniqueidentifier = NEWID(), @BR uniqueidentifier = NEWID(), @R uniqueidentifier = NEWID();
DECLARE @Pump uniqueidentifier = (SELECT ""LocationID"" FROM ""RelativeLocation"" WHERE ""Code"" = 'Pump');
INSERT INTO ""CostCenter"" (""Id"", ""Code"", ""GeneralLedgerAccount"") VALUES (@CC, 'Shop', '100');
INSERT INTO ""WorkOrderExpenseModel"" (""Id"", ""Code"", ""NonStockItemHoldingCostCenterID"") VALUES (@EM, 'Model', @CC);
INSERT INTO ""WorkOrder"" (""Id"", ""Number"", ""UnitLocationID"", ""WorkOrderExpenseModelID"", ""SelectPrintFlag"", ""StartDateEstimate"", ""EndDateEstimate"") VALUES (@WO, 'WO0001', @Pump, @EM, 0, '2026-01-05', '2026-01-06');
INSERT INTO ""Contact"" (""Id"", ""Code"") VALUES (@C, 'Jo');
INSERT INTO ""BillableRequestor"" (""Id"", ""ContactID"", ""AccountsReceivableCostCenterID"") VALUES (@BR, @C, @CC);
INSERT INTO ""Chargeback"" (""Id"", ""Code"", ""WorkOrderID"", ""BillableRequestorID"") VALUES (NEWID(), 'CB1', @WO, @BR);
INSERT INTO ""Relationship"" (""Id"", ""Code"", ""BAsRelatedToAPhrase"", ""AType"", ""BType"") VALUES (@R, 'Owner', 'Owner of', 0, 1);
INSERT INTO ""UnitRelatedContact"" (""Id"", ""RelationshipID"", ""UnitLocationID"", ""ContactID"") VALUES (NEWID(), @R, @Pump, @C);
INSERT INTO ""EmailRequest"" (""Id"", ""RequestorEmailAddress"", ""ProcessingState"", ""ReceiveDate"") VALUES (NEWID(), 'jo@example.org', 0, '2026-03-02');";
				cmd.ExecuteNonQuery();
			}
			return new MB3Client(connection);
		}
		/// <summary>The report window of the tree's node, as the tree opens it (with a browser's filter, if any), previewed: the viewer's text.</summary>
		static string Preview(UIFactory ui, MB3Client db, string node, SqlExpression filter = null, Action<ReportViewControl> choose = null) =>
			Preview(ui, db, Reports(TIGeneralMB3.TelvaLixMainMenu()).Single(r => r.name.IdentifyingName == node).Tbl, filter, choose);
		static string Preview(UIFactory ui, MB3Client db, Tbl report, SqlExpression filter = null, Action<ReportViewControl> choose = null) {
			using var form = ReportForm.NewReportForm(ui, db, report, filter);
			var control = (ReportViewControl)form.FormContents;
			choose?.Invoke(control);
			try {
				typeof(ReportViewControl).GetMethod("RenderReport", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { null, null });
			}
			catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			var viewer = typeof(ReportViewControl).GetField("reportViewerControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
			var wrapped = viewer.GetType().GetField("WrappedControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewer);
			return (string)wrapped.GetType().GetMethod("ReportText").Invoke(wrapped, null);
		}
		/// <summary>The report window's Export Data, the save dialog answered with a new file: the file's text.</summary>
		static string Export(UIFactory ui, MB3Client db, string node, SqlExpression filter = null) {
			var report = Reports(TIGeneralMB3.TelvaLixMainMenu()).Single(r => r.name.IdentifyingName == node);
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			using var form = ReportForm.NewReportForm(ui, db, report.Tbl, filter);
			using var timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += delegate {
				var dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Controls.OfType<System.Windows.Forms.Label>().Any(l => l.Text == "File name:"));
				if (dialog == null)
					return;
				timer.Stop();
				var label = dialog.Controls.OfType<System.Windows.Forms.Label>().Single(l => l.Text == "File name:");
				dialog.Controls.OfType<System.Windows.Forms.ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = file;
				dialog.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Save").PerformClick();
			};
			timer.Start();
			try {
				typeof(ReportViewControl).GetMethod("ExportClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.FormContents, null);
			}
			catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			try {
				return System.IO.File.ReadAllText(file);
			}
			finally {
				System.IO.File.Delete(file);
			}
		}
		/// <summary>
		/// The Grouping tab's last term set as the user picks it: the field picker's entry of the given text (or "Show
		/// individual records"), then the classification of the given name if any.
		/// </summary>
		static void Group(ReportViewControl control, string entry, string classification = null) {
			static object Field(object o, string name) {
				for (var t = o.GetType(); ; t = t.BaseType)
					if (t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static) is FieldInfo f)
						return f.GetValue(o);
			}
			var term = ((System.Collections.IList)Field(Field(control, "GroupingControl"), "Terms")).Cast<object>().Last();
			((IBasicDataControl)Field(term, "FieldPickerControl")).Value = ((System.Collections.IDictionary)Field(term, "NodeIndex")).Values.Cast<TextTreeViewManager.Node>().Append((TextTreeViewManager.Node)Field(term, "IndividualRecordNode")).Single(n => n.Text == entry);
			if (classification != null)
				((IBasicDataControl)Field(term, "ClassificationControl")).Value = ((object[])Field(term, "UIHandlers")).Single(h => ((Dalsavik.Libraries.Translation.Key)Field(h, "ClassificationName"))?.Translate() == classification);
		}
		/// <summary>
		/// The Unit report (a tabular report grouped by its predefined grouping, the containing location) previews every unit,
		/// and only the filtered one with a filter.
		/// </summary>
		[UIFact]
		public void UnitReportPreviewsTheUnitsWithAndWithoutAFilter() {
			var previous = Dalsavik.Libraries.Application.Instance;
			try {
				var db = Organization(out var ui);
				var all = Preview(ui, db, "Unit");
				Assert.Contains("Pump", all);
				Assert.Contains("Fan", all);
				Assert.StartsWith("Unit_RelativeLocationID_ContainingLocationID_Code\t", all.Split('\n')[2]);
				var filtered = Preview(ui, db, "Unit", new SqlExpression(dsMB.Path.T.Unit.F.RelativeLocationID.F.Code).Eq(SqlExpression.Constant("Pump")));
				Assert.Contains("Pump", filtered);
				Assert.DoesNotContain("Fan", filtered);
				var exported = Export(ui, db, "Unit");
				Assert.Contains("Pump", exported);
				Assert.Contains("Fan", exported);
				Assert.DoesNotContain("Fan", Export(ui, db, "Unit", new SqlExpression(dsMB.Path.T.Unit.F.RelativeLocationID.F.Code).Eq(SqlExpression.Constant("Pump"))));
			}
			finally {
				Dalsavik.Libraries.Application.SetApplicationObject(previous);
			}
		}
		/// <summary>
		/// The Request report opens grouped as its Tbl asks, by the requestor's e-mail address.
		/// </summary>
		[UIFact]
		public void RequestReportIsGroupedByTheRequestorsEmailAddress() {
			var previous = Dalsavik.Libraries.Application.Instance;
			try {
				var db = Organization(out var ui);
				var lines = Preview(ui, db, "Request").Split('\n');
				Assert.StartsWith("EmailRequest_RequestorEmailAddress\t", lines[2]);
				Assert.StartsWith("jo@example.org\t", lines[3]);
			}
			finally {
				Dalsavik.Libraries.Application.SetApplicationObject(previous);
			}
		}
		/// <summary>
		/// The work order browser's print report (whose Actual Duration column is a date difference, an interval the server
		/// computes as a DATETIME) previews the organization's work order.
		/// </summary>
		[UIFact]
		public void WorkOrderPrintReportPreviewsTheWorkOrder() {
			var previous = Dalsavik.Libraries.Application.Instance;
			try {
				var db = Organization(out var ui);
				Assert.Contains("WO0001", Preview(ui, db, TIReports.WorkOrderFormReport));
			}
			finally {
				Dalsavik.Libraries.Application.SetApplicationObject(previous);
			}
		}
		/// <summary>
		/// The Chargeback form report (a form report with child rows) previews the organization's chargeback and its work
		/// order; its contact's relationships (the hidden Contact Relationship column) come from the ContactReport view.
		/// </summary>
		[UIFact]
		public void ChargebackFormReportPreviewsTheChargeback() {
			var previous = Dalsavik.Libraries.Application.Instance;
			try {
				var db = Organization(out var ui);
				var text = Preview(ui, db, "Chargeback");
				Assert.Contains("CB1", text);
				Assert.Contains("WO0001", text);
				Assert.Contains("Jo", text);
				Assert.Contains("CB1", Export(ui, db, "Chargeback"));
				using (var ds = new dsMB(db)) {
					db.ViewAdditionalRows(ds, dsMB.Schema.T.ContactReport);
					var row = dsMB.Schema.T.ContactReport.GetDataTable(ds).Rows.Cast<System.Data.DataRow>().Single();
					Assert.Equal("Owner of Pump", dsMB.Schema.T.ContactReport.F.ContactRelationship[row]);
				}
			}
			finally {
				Dalsavik.Libraries.Application.SetApplicationObject(previous);
			}
		}

		/// <summary>
		/// The Work Order Resource Actual report previews an item actual of the work order, saved as the editors save it (the
		/// transaction's and the demand's links to their item variants are not stored), with its resource type and its cost.
		/// </summary>
		[UIFact]
		public void WorkOrderResourceActualShowsTheActualsTypeAndCost() {
			var previous = Dalsavik.Libraries.Application.Instance;
			try {
				var db = Organization(out var ui);
				using (var c = Fixture.Open(((Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.Connection)db.Session.ConnectionInformation).DBName))
				using (var cmd = c.CreateCommand()) {
					cmd.CommandText = @"DECLARE @WO uniqueidentifier = (SELECT ""Id"" FROM ""WorkOrder""), @CC uniqueidentifier = (SELECT ""Id"" FROM ""CostCenter""), @C uniqueidentifier = (SELECT ""Id"" FROM ""Contact"" WHERE ""Code"" = 'Jo');
DECLARE @L uniqueidentifier = (SELECT ""LocationID"" FROM ""RelativeLocation"" WHERE ""Code"" = 'Pump'), @P uniqueidentifier = NEWID(), @U uniqueidentifier = NEWID(), @EC uniqueidentifier = NEWID(), @I uniqueidentifier = NEWID();
DECLARE @IL uniqueidentifier = NEWID(), @D uniqueidentifier = NEWID(), @DI uniqueidentifier = NEWID(), @T uniqueidentifier = NEWID(), @A uniqueidentifier = NEWID();
INSERT INTO ""Principal"" (""Id"") VALUES (@P);
INSERT INTO ""User"" (""Id"", ""ContactID"", ""PrincipalID"", ""AuthenticationCredential"") VALUES (@U, @C, @P, 'jo');
INSERT INTO ""WorkOrderExpenseCategory"" (""Id"", ""Code"", ""FilterAsLabor"", ""FilterAsItem"", ""FilterAsMiscellaneous"") VALUES (@EC, 'Parts', 0, 1, 0);
INSERT INTO ""Item"" (""Id"", ""Code"") VALUES (@I, 'Bolt');
INSERT INTO ""ItemLocation"" (""Id"", ""Code"", ""ItemID"", ""LocationID"") VALUES (@IL, 'Bolt in Pump', @I, @L);
INSERT INTO ""Demand"" (""Id"", ""WorkOrderID"", ""DemandActualCalculationInitValue"", ""EntryDate"", ""CostEstimate"", ""WorkOrderExpenseCategoryID"") VALUES (@D, @WO, 0, '2026-01-05', 33, @EC);
INSERT INTO ""DemandItem"" (""Id"", ""DemandID"", ""ItemLocationID"", ""Quantity"") VALUES (@DI, @D, @IL, 4);
INSERT INTO ""AccountingTransaction"" (""Id"", ""EntryDate"", ""EffectiveDate"", ""UserID"", ""Cost"", ""FromCostCenterID"", ""ToCostCenterID"") VALUES (@T, '2026-01-05', '2026-01-05', @U, 275, @CC, @CC);
INSERT INTO ""ActualItem"" (""Id"", ""AccountingTransactionID"", ""DemandItemID"", ""Quantity"", ""CorrectionID"") VALUES (@A, @T, @DI, 3, @A);";
					cmd.ExecuteNonQuery();
				}
				var row = Preview(ui, db, "Work Order Resource Actual").Split('\n')[3];
				Assert.Contains("\tItem\t", row);
				Assert.Contains("\t275.0000\t", row);
			}
			finally {
				Dalsavik.Libraries.Application.SetApplicationObject(previous);
			}
		}
		/// <summary>
		/// The Work Order Count by Created Date chart counts the two work orders made in the work order editor, each as
		/// corrective, by the date the editor created them; chosen in its Grouping tab, it shows the individual work orders, and
		/// groups them by their created date's hours and months.
		/// </summary>
		[UIFact]
		public void WorkOrderCountChartCountsTheWorkOrdersByCreatedDate() {
			var previous = Dalsavik.Libraries.Application.Instance;
			try {
				var db = Organization(out var ui);
				TelvaLixApplication.Modes[0].ModeGroup.SetEnabled(true);
				var W = dsMB.Path.T.WorkOrder.F;
				object pump;
				using (var ds = new dsMB(db))
					pump = ((dsMB.RelativeLocationRow)db.ViewAdditionalRow(ds, dsMB.Schema.T.RelativeLocation, new SqlExpression(dsMB.Path.T.RelativeLocation.F.Code).Eq(SqlExpression.Constant("Pump")))).F.LocationID;
				var model = WorkOrderTests.Find(db, dsMB.Schema.T.WorkOrderExpenseModel, dsMB.Path.T.WorkOrderExpenseModel.F.Code, "Model");
				foreach (var number in new[] { "WO-1", "WO-2" })
					WorkOrderTests.Edit(Dalsavik.Libraries.Application.Instance, db, TIWorkOrder.WorkOrderEditTblCreator.Tbl, null, (W.Number, number), (W.UnitLocationID, pump), (W.WorkOrderExpenseModelID, model),
						(W.StartDateEstimate, new DateTime(2026, 3, 2)), (W.EndDateEstimate, new DateTime(2026, 3, 4)));
				var rows = Preview(ui, db, "Work Order Count by Created Date").Split('\n').Where(l => l.Contains("Corrective")).ToArray();
				Assert.Equal(3, rows.Length);
				Assert.Equal(2, rows.Count(l => l.Contains(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString())));
				foreach (var grouping in new Action<ReportViewControl>[] { c => Group(c, "Show individual records"), c => Group(c, "CreatedDate", "Hours"), c => Group(c, "CreatedDate", "Months") })
					Assert.Equal(3, Preview(ui, db, "Work Order Count by Created Date", choose: grouping).Split('\n').Count(l => l.Contains("Corrective")));
			}
			finally {
				SettableFeatureGroup.SetAllDisabled();
				Dalsavik.Libraries.Application.SetApplicationObject(previous);
			}
		}
	}
}
