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

namespace Dalsavik.Tests {
	/// <summary>
	/// The main window's screens (TIGeneralMB3.TelvaLixMainMenu) edit records of an organization on the SQL Server stand-in.
	/// </summary>
	[Collection("Screens")]
	public class ScreensTests : IClassFixture<SqlServerStandInFixture>, System.IDisposable {
		readonly SqlServerStandInFixture Fixture;
		public void Dispose() {
			SettableFeatureGroup.SetAllDisabled();
		}
		public ScreensTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
		/// <summary>
		/// A new organization opened as the start form opens it, past its licence check (which refuses every key): the
		/// TelvaLix application with its services, the mode's and the core licence's feature groups on, its user identified.
		/// </summary>
		MB3Client Open(out UIFactory ui) {
			Libraries.Application.SetApplicationObject(new Dalsavik.TelvaLix.TelvaLix.PickOrganizationApplication());
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, "Org" + System.Guid.NewGuid().ToString("N"), new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var created = SqlServerStandInFixture.CreateOrganization(connection);
			created.CloseDatabase();
			Fixture.AddUser(connection.DBName);
			var app = new Identified(connection);
			Libraries.Application.SetApplicationObject(app);
			SettableFeatureGroup.SetAllDisabled();
			TelvaLixApplication.Modes[0].ModeGroup.SetEnabled(true);
			xyzzy.CoreLicenseGroup.SetEnabled(true);
			ui = app.GetInterface<UIFactory>();
			return app.Open();
		}
		/// <summary>
		/// The organization's database opened and its user identified (the user's permissions loaded) as Open does past the licence check.
		/// </summary>
		class Identified : TelvaLixApplication {
			public Identified(MB3Client.MBConnectionDefinition connection) : base(Modes[0], true, "Org", connection) { }
			public MB3Client Open() {
				var db = OpenDatabase();
				((ApplicationWithSingleDatabaseConnection)GetInterface<IApplicationWithSingleDatabaseConnection>()).InitializeUserId();
				return db;
			}
		}
		static Tbl Screen(string group, string screen) {
			return ((BrowseMenuDef)TIGeneralMB3.TelvaLixMainMenu().Single(m => m.name.IdentifyingName == group).subMenu.Single(m => m.name.IdentifyingName == screen)).TblCreator.Tbl;
		}
		static EditForm Edit(UIFactory ui, MB3Client db, Tbl tbl, EdtMode mode, params object[] ids) {
			Libraries.Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(ui, db, tbl, mode, new object[][] { ids }, ApplicationTblDefaults.NoModeRestrictions, null, null, false, null);
			var form = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Last();
			Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
			return form;
		}

		/// <summary>
		/// Fills the editor, saves it and closes it (with Cancel: a refused save leaves nothing behind).
		/// </summary>
		static void SaveAndClose(EditForm form, System.Action fill) {
			try {
				fill();
				form.EditControl.EditorLogic.SaveBeforeCloseAction();
			} finally {
				form.CloseForm(UIDialogResult.Cancel);
				System.Windows.Forms.Application.DoEvents(); // the last form closed asks the message loop to end: take that here, where no loop runs
			}
		}
		static object AContact(MB3Client db, string code) {
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.Contact);
				var row = ds.T.Contact.AddNewContactRow();
				row.F.Code = code;
				db.Update(ds);
				return row.F.Id;
			}
		}
		static System.Collections.Generic.List<IInputControl> Inputs(EditForm form) {
			var inputs = new System.Collections.Generic.List<IInputControl>();
			form.VisitChildren<IInputControl>(c => inputs.Add(c));
			return inputs;
		}
		static object APostalAddress(MB3Client db, string code, string desc = null) {
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.PostalAddress, dsMB.Schema.T.Location);
				var row = (dsMB.PostalAddressRow)db.AddNewRowAndBases(ds, dsMB.Schema.T.PostalAddress);
				row.F.Code = code;
				if (desc != null)
					ds.T.Location.Rows.Cast<dsMB.LocationRow>().Single().F.Desc = desc;
				db.Update(ds);
				return row.F.LocationID;
			}
		}

		/// <summary>
		/// Units > Sub Location, New: saving with no code is refused; the sub location's code, description and comment are typed, the location it is in is picked
		/// from the locations' browser, and the record is saved with its location.
		/// </summary>
		[UIFact]
		public void SubLocationNewSavesItsLocation() {
			var db = Open(out UIFactory ui);
			var building = APostalAddress(db, "Building");
			var form = Edit(ui, db, Screen("Units", "Sub Location"), EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				var inputs = Inputs(form);
				inputs[1].Value = "Room";
				Assert.Equal("Record not saved because of invalid form values.", Assert.ThrowsAny<System.Exception>(() => form.EditControl.EditorLogic.SaveBeforeCloseAction()).Message);
				inputs[0].Value = "Room 1";
				Assert.Equal(TILocations.AllLocationBrowseTblCreator.Tbl, ((BrowseControlWithValue)inputs[2]).TInfo);
				((BrowseControlWithValue)inputs[2]).Value = new Libraries.Collections.Set<object> { building };
				inputs[4].Value = "Second floor";
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.RelativeLocation, null, null, null);
				var row = Assert.Single(ds.T.RelativeLocation.Rows.Cast<dsMB.RelativeLocationRow>());
				Assert.Equal("Room 1", row.F.Code);
				Assert.Equal(building, row.F.ContainingLocationID);
			}
		}

		/// <summary>
		/// Contacts > Postal Address: New opens with its tabs of contacts, units, storerooms and temporary storage at the address (each
		/// the browser registered for its table) and saves the typed address, its comment typed over two lines (Return between them); Edit opens
		/// the saved one, its comment on two lines, and saves its code and its location's description changed together.
		/// </summary>
		[UIFact]
		public void PostalAddressNewAndEdit() {
			var db = Open(out UIFactory ui);
			var tbl = Screen("Contacts", "Postal Address");
			var form = Edit(ui, db, tbl, EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				var inputs = Inputs(form).OfType<Libraries.XAF.UI.MSWindows.TextEdit>().ToList();
				var tabs = new System.Collections.Generic.List<BrowseControl>();
				form.VisitChildren<BrowseControl>(b => tabs.Add(b));
				Assert.Contains(TIGeneralMB3.ContactBrowseTblCreator.Tbl, tabs.Select(b => b.TInfo));
				Assert.Contains(TILocations.UnitBrowseTblCreator.Tbl, tabs.Select(b => b.TInfo));
				inputs[0].Value = "Head Office";
				inputs[4].Value = "Oslo";
				var comment = inputs[9];
				foreach (char c in "first line\rsecond line") {	// typed as from the keyboard: each key down (offered to the form first), then its character
					var key = System.Windows.Forms.Message.Create(comment.Handle, 0x100, (System.IntPtr)char.ToUpperInvariant(c), System.IntPtr.Zero);
					var character = System.Windows.Forms.Message.Create(comment.Handle, 0x102, (System.IntPtr)c, System.IntPtr.Zero);
					if (!comment.PreProcessMessage(ref key))
						comment.WindowTarget.OnMessage(ref key);
					comment.WindowTarget.OnMessage(ref character);
				}
			});
			object id;
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.PostalAddress, null, null, null);
				var row = Assert.Single(ds.T.PostalAddress.Rows.Cast<dsMB.PostalAddressRow>());
				Assert.Equal("Oslo", row.F.City);
				id = row.F.Id;
			}
			form = Edit(ui, db, tbl, EdtMode.Edit, id);
			SaveAndClose(form, () => {
				var inputs = Inputs(form).OfType<Libraries.XAF.UI.MSWindows.TextEdit>().ToList();
				Assert.Equal("Head Office", inputs[0].Value);
				Assert.Equal(new[] { "first line", "second line" }, inputs[9].Lines);
				inputs[0].Value = "Main Office";
				inputs[1].Value = "Reception";
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.Location, null, null, null);
				var row = Assert.Single(ds.T.Location.Rows.Cast<dsMB.LocationRow>());
				Assert.Equal(new[] { "Main Office", "Reception", "first line\nsecond line" }, new[] { row.F.Code, row.F.Desc, row.F.Comment });
			}
		}

		/// <summary>
		/// Work Orders > Work Order Assignee, New: the assignee's contact is picked and the record saves with its Receive Notification box untouched (off).
		/// </summary>
		[UIFact]
		public void WorkOrderAssigneeSavesWithItsNotificationUntouched() {
			var db = Open(out UIFactory ui);
			xyzzy.WorkOrderLaborLicenseGroup.SetEnabled(true);
			var contact = AContact(db, "Fitter");
			var form = Edit(ui, db, Screen("Work Orders", "Work Order Assignee"), EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				Inputs(form).OfType<BrowseControlWithValue>().First().Value = new Libraries.Collections.Set<object> { contact };
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.WorkOrderAssignee, null, null, null);
				Assert.False(Assert.Single(ds.T.WorkOrderAssignee.Rows.Cast<dsMB.WorkOrderAssigneeRow>()).F.ReceiveNotification);
			}
		}

		/// <summary>
		/// Contacts > Postal Address's browser selects its address and shows its details in the panel below its list; the list draws its
		/// columns' captions (Code, Desc) in its header above its rows, each within its column; a row's description too long for its
		/// column is drawn within it, under its caption, not in the room the list keeps at its right for the scroll bar.
		/// </summary>
		[UIFact]
		public void PostalAddressBrowserShowsTheSelectedAddressInItsPanel() {
			var db = Open(out UIFactory ui);
			APostalAddress(db, "Head Office", new string('W', 100));
			var form = BrowseForm.NewBrowseForm(ui, db, Screen("Contacts", "Postal Address"));
			try {
				form.ShowForm();
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
				var shown = new System.Collections.Generic.List<string>();
				form.VisitChildren<TextDisplay>(d => { if (d.Visible) shown.Add(d.Text); });
				Assert.Contains("Head Office", shown);
				var window = System.Windows.Forms.Application.OpenForms.OfType<Form>().Single(f => f.Proxy == form);
				var header = Assert.Single(StartFormTests.All(window).OfType<Header>(), h => h.Visible);
				Assert.True(header.Height > 0 && header.Bottom <= ((System.Windows.Forms.Control)header).Parent.Controls.OfType<System.Windows.Forms.ListBox>().Single().Top);
				var columns = new[] { 0, 1 }.Select(i => (Header.Column)header.ColumnFromIndex(i)).ToArray();
				Assert.Equal(new[] { "Code", "Desc" }, columns.Select(c => c.Caption));
				using (var drawn = new System.Drawing.Bitmap(header.Width, header.Height)) {
					header.DrawToBitmap(drawn, new System.Drawing.Rectangle(0, 0, header.Width, header.Height));
					int x = 0;
					foreach (var column in columns) {
						int dark = 0;
						for (int cx = x; cx < x + (int)column.Width && cx < header.Width; ++cx)
							for (int y = 0; y < header.Height; ++y) {
								var p = drawn.GetPixel(cx, y);
								if (p.R < 100 && p.G < 100 && p.B < 100)
									++dark;
							}
						Assert.True(dark > 20, $"'{column.Caption}' is not drawn over its column ({dark} dark pixels)");
						x += (int)column.Width;
					}
					var list = ((System.Windows.Forms.Control)header).Parent.Controls.OfType<System.Windows.Forms.ListBox>().Single();
					var row = list.GetItemRectangle(0);
					using (var rows = new System.Drawing.Bitmap(list.Width, list.Height)) {
						list.DrawToBitmap(rows, new System.Drawing.Rectangle(0, 0, list.Width, list.Height));
						// Right of the columns, inside the row's focus rectangle, the row shows only its background.
						for (int cx = x; cx < row.Right - 3; ++cx)
							for (int y = row.Top + 2; y < row.Bottom - 2; ++y)
								Assert.True(rows.GetPixel(cx, y) == rows.GetPixel(x, row.Top + 2), $"the description is drawn past its column, at x {cx}");
					}
				}
			} finally {
				form.CloseForm(UIDialogResult.Cancel);
				System.Windows.Forms.Application.DoEvents(); // the last form closed asks the message loop to end: take that here, where no loop runs
			}
		}

		/// <summary>
		/// Administration > Company Information, Edit: the company location and the purchasing contact are picked from the locations'
		/// and contacts' browsers and saved in their variables. The location is picked with the keys: Down opens its list, Down, Down
		/// and Up move the highlighted row (Office, Warehouse, back to Office) and Enter picks it.
		/// </summary>
		[UIFact]
		public void CompanyInformationPicksTheCompanyLocationAndPurchasingContact() {
			var db = Open(out UIFactory ui);
			xyzzy.PurchasingLicenseGroup.SetEnabled(true);
			var office = APostalAddress(db, "Office");
			APostalAddress(db, "Warehouse");
			var buyer = AContact(db, "Buyer");
			var form = Edit(ui, db, Screen("Administration", "Company Information"), EdtMode.Edit, new object[] { null });
			SaveAndClose(form, () => {
				var pickers = Inputs(form).OfType<BrowseControlWithValue>().ToList();
				Assert.Equal(new[] { TIGeneralMB3.ContactBrowseTblCreator.Tbl, TILocations.AllLocationBrowseTblCreator.Tbl }, pickers.Select(p => p.TInfo));
				pickers[0].Value = buyer;
				var lists = new System.Collections.Generic.List<ComboBoxBase>();
				form.VisitChildren<ComboBoxBase>(c => lists.Add(c));
				foreach (var key in new[] { System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Enter })
					Libraries.MSWindows.WinUser.SendMessage(lists[1].Handle, Libraries.MSWindows.WinUser.WM_KEYDOWN, (System.IntPtr)key, System.IntPtr.Zero);
				Assert.Equal(office, pickers[1].Value);
			});
			using (var ds = new dsMB(db)) {
				db.ViewAdditionalVariables(ds, dsMB.Schema.V.CompanyLocationID, dsMB.Schema.V.PurchaserContactID);
				Assert.Equal(office, ds.V.CompanyLocationID.Value);
				Assert.Equal(buyer, ds.V.PurchaserContactID.Value);
			}
		}

		/// <summary>
		/// Administration > User Messages: a message's translation, opened from the message editor's translations tab, picks its message
		/// from the messages' browser and is saved with its language and text.
		/// </summary>
		[UIFact]
		public void UserMessageTranslationPicksItsMessage() {
			var db = Open(out UIFactory ui);
			object key;
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.UserMessageKey);
				var row = ds.T.UserMessageKey.AddNewUserMessageKeyRow();
				row.F.Context = "Requests";
				row.F.Key = "Greeting";
				db.Update(ds);
				key = row.F.Id;
			}
			var form = Edit(ui, db, Screen("Administration", "User Messages"), EdtMode.Edit, key);
			Tbl translations = null;
			form.VisitChildren<BrowseControl>(b => translations = b.TInfo);
			form.CloseForm(UIDialogResult.Cancel);
			form = Edit(ui, db, translations, EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				var inputs = Inputs(form);
				Assert.Equal(TIGeneralMB3.UserMessageKeyPickerTblCreator.Tbl, ((BrowseControlWithValue)inputs[0]).TInfo);
				inputs[0].Value = new Libraries.Collections.Set<object> { key };
				inputs[2].Value = 1044;
				inputs[3].Value = "Hei";
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.UserMessageTranslation, null, null, null);
				var row = Assert.Single(ds.T.UserMessageTranslation.Rows.Cast<dsMB.UserMessageTranslationRow>());
				Assert.Equal(key, row.F.UserMessageKeyID);
				Assert.Equal("Hei", row.F.Translation);
			}
		}

		/// <summary>
		/// Coding Definitions > Work Order Priority, New: the Rank typed key by key, "1x" (text that does not parse) marks the field
		/// invalid and the save is refused with the program still running; a backspace leaves "1", which is saved. A second P1 is
		/// refused as a duplicate and saves once its code is corrected.
		/// </summary>
		[UIFact]
		public void WorkOrderPriorityRankTypedKeyByKeyAndDuplicateCodeCorrected() {
			var db = Open(out UIFactory ui);
			var tbl = Screen("Coding Definitions", "Work Order Priority");
			var form = Edit(ui, db, tbl, EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				var inputs = Inputs(form).OfType<Libraries.XAF.UI.MSWindows.TextEdit>().ToList();
				inputs[0].Value = "P1";
				var rank = inputs[2];
				foreach (char c in "1x")
					rank.Text += c;
				Assert.NotNull(rank.ValueStatus);
				Assert.Equal("Record not saved because of invalid form values.", Assert.ThrowsAny<System.Exception>(() => form.EditControl.EditorLogic.SaveBeforeCloseAction()).Message);
				rank.Text = "1";
			});
			form = Edit(ui, db, tbl, EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				var inputs = Inputs(form);
				inputs[0].Value = "P1";
				inputs[2].Value = (short)2;
				Assert.ThrowsAny<System.Exception>(() => form.EditControl.EditorLogic.SaveBeforeCloseAction());
				inputs[0].Value = "P2";
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.WorkOrderPriority, null, null, null);
				Assert.Equal(new[] { "P1:1", "P2:2" }, ds.T.WorkOrderPriority.Rows.Cast<dsMB.WorkOrderPriorityRow>().Select(r => r.F.Code + ":" + r.F.Rank).OrderBy(c => c));
			}
		}

		/// <summary>
		/// Resources > Per Job Outside, New: the resource's vendor and trade are picked from their browsers and saved with its code.
		/// </summary>
		[UIFact]
		public void PerJobOutsidePicksItsVendorAndTrade() {
			var db = Open(out UIFactory ui);
			xyzzy.WorkOrderLaborLicenseGroup.SetEnabled(true);
			object vendor, trade;
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.CostCenter, dsMB.Schema.T.Vendor, dsMB.Schema.T.Trade);
				var payables = ds.T.CostCenter.AddNewCostCenterRow();
				payables.F.Code = "Payables";
				payables.F.GeneralLedgerAccount = "2000";
				var v = ds.T.Vendor.AddNewVendorRow();
				v.F.Code = "Acme";
				v.F.AccountsPayableCostCenterID = payables.F.Id;
				var t = ds.T.Trade.AddNewTradeRow();
				t.F.Code = "Painter";
				db.Update(ds);
				vendor = v.F.Id;
				trade = t.F.Id;
			}
			var form = Edit(ui, db, Screen("Resources", "Per Job Outside"), EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				var inputs = Inputs(form);
				var pickers = inputs.OfType<BrowseControlWithValue>().ToList();
				Assert.Equal(new[] { TIGeneralMB3.VendorBrowseTblCreator.Tbl, TIGeneralMB3.TradeBrowseTblCreator.Tbl }, pickers.Select(p => p.TInfo));
				inputs[0].Value = "Walls";
				pickers[0].Value = new Libraries.Collections.Set<object> { vendor };
				pickers[1].Value = new Libraries.Collections.Set<object> { trade };
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.OtherWorkOutside, null, null, null);
				var row = Assert.Single(ds.T.OtherWorkOutside.Rows.Cast<dsMB.OtherWorkOutsideRow>());
				Assert.Equal("Walls", row.F.Code);
				Assert.Equal(vendor, row.F.VendorID);
				Assert.Equal(trade, row.F.TradeID);
			}
		}

		/// <summary>
		/// Accounting > Expense Model: its browser opens; New saves the model's code and description.
		/// </summary>
		[UIFact]
		public void ExpenseModelNewSavesItsCodeAndDescription() {
			var db = Open(out UIFactory ui);
			xyzzy.AccountingLicenseGroup.SetEnabled(true);
			xyzzy.WorkOrderLaborLicenseGroup.SetEnabled(true);
			var tbl = Screen("Accounting", "Expense Model");
			var browser = BrowseForm.NewBrowseForm(ui, db, tbl);
			try {
				browser.ShowForm();
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
			} finally {
				browser.CloseForm(UIDialogResult.Cancel);
				System.Windows.Forms.Application.DoEvents();
			}
			object stores;
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.CostCenter);
				var row = ds.T.CostCenter.AddNewCostCenterRow();
				row.F.Code = "Stores";
				db.Update(ds);
				stores = row.F.Id;
			}
			var form = Edit(ui, db, tbl, EdtMode.New, new object[] { null });
			SaveAndClose(form, () => {
				var inputs = Inputs(form).OfType<Libraries.XAF.UI.MSWindows.TextEdit>().ToList();
				inputs[0].Value = "Plant";
				inputs[1].Value = "Plant upkeep";
				Inputs(form).OfType<BrowseControlWithValue>().Last().Value = new Libraries.Collections.Set<object> { stores };
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.WorkOrderExpenseModel, null, null, null);
				var row = Assert.Single(ds.T.WorkOrderExpenseModel.Rows.Cast<dsMB.WorkOrderExpenseModelRow>());
				Assert.Equal(new[] { "Plant", "Plant upkeep" }, new[] { row.F.Code, row.F.Desc });
			}
		}

		/// <summary>
		/// Coding Definitions > Work Order Priority, opened on a saved priority: Clone loads a new record with its values, which saved
		/// with its code and rank changed is a second priority beside the first.
		/// </summary>
		[UIFact]
		public void AnEditorClonesItsRecord() {
			var db = Open(out UIFactory ui);
			object p1;
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.WorkOrderPriority);
				var row = ds.T.WorkOrderPriority.AddNewWorkOrderPriorityRow();
				row.F.Code = "P1";
				row.F.Rank = 1;
				db.Update(ds);
				p1 = row.F.Id;
			}
			var form = Edit(ui, db, Screen("Coding Definitions", "Work Order Priority"), EdtMode.Edit, p1);
			SaveAndClose(form, () => {
				var logic = form.EditControl.EditorLogic;
				var clone = logic.GetWrappedCommand(Assert.Single(logic.CloneCommandGroup.OfType<EditLogic.CommandDeclaration>(), c => c.Caption.IdentifyingName == "Clone"));
				Assert.True(clone.Enabled);
				clone.Execute();
				var inputs = Inputs(form);
				Assert.Equal("P1", inputs[0].Value);
				inputs[0].Value = "P2";
				inputs[2].Value = (short)2;
			});
			using (var ds = new dsMB(db)) {
				db.ViewOnlyRows(ds, dsMB.Schema.T.WorkOrderPriority, null, null, null);
				Assert.Equal(new[] { "P1:1", "P2:2" }, ds.T.WorkOrderPriority.Rows.Cast<dsMB.WorkOrderPriorityRow>().Select(r => r.F.Code + ":" + r.F.Rank).OrderBy(c => c));
			}
		}
	}
}
