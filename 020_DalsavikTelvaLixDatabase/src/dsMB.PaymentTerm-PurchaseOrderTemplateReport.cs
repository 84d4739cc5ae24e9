/*
 * Typed table and row wrappers for the PurchaseOrderCategory, Project and
 * PurchaseOrderTemplateReport tables of dsMB, built on DBIDataTable, plus added column properties
 * for PaymentTerm rows. Each table class has its schema set up its columns when it is built, and
 * caches an FAccessor that looks its columns up by name. That cache is dropped whenever the column
 * collection changes, so lookups always reflect the current columns. Each row class lazily builds
 * its own FAccessor, whose getters read a cell through the table's cached column and convert it
 * with the schema field's EffectiveType, while setters store values as given. Row classes also
 * reach related rows through Path field definitions, returning typed parent rows or child-row
 * arrays.
 */
namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Xml.Serialization;

	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class PaymentTermRow : System.Data.DataRow {
			public partial class FAccessor {
				public string Code {
					get {
						// Reads the raw cell through the table's cached Code column, then converts
						// it through the PaymentTerm schema field's EffectiveType; the setter
						// below writes the value unconverted.
						return (string)Schema.T.PaymentTerm.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				/// <summary>
				/// The result is a nullable DateTime, so a cell that converts to null comes back as
				/// null instead of failing the cast.
				/// </summary>
				public System.DateTime? Hidden {
					get {
						return (System.DateTime?)Schema.T.PaymentTerm.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)Schema.T.PaymentTerm.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.PaymentTerm.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for PurchaseOrderCategory; the row class below relies on this table's F for
		/// every column read and write.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PurchaseOrderCategoryDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Null means the accessor must be rebuilt on the next read of F; the column-change
			/// handler resets it to null.
			/// </summary>
			private FAccessor _F;
			internal PurchaseOrderCategoryDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns must exist before F is first read, because FAccessor resolves them by
				// name and an unknown name leaves its field null.
				this.Schema.InitColumns(this);
				// Adding or removing any column clears the cache, so the next F read rebuilds the
				// accessor with the table's current column objects rather than ones resolved
				// earlier.
				this.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					this._F = null;
				};
			}
			/// <summary>
			/// Builds the accessor on first use and reuses it until a column change clears it.
			/// </summary>
			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			/// <summary>
			/// DataTable calls CreateInstance when it clones or copies a table; returning this
			/// class with the same schema and server keeps the copy typed and bound to the same
			/// server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PurchaseOrderCategoryDataTable(base.Schema, base.Server);
			}
			/// <summary>
			/// Hidden from designer property lists; it mirrors Rows.Count.
			/// </summary>
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public PurchaseOrderCategoryRow this[int index] {
				get {
					// Every row in this table is built by NewRowFromBuilder, so the cast holds; an
					// index outside 0 to Count-1 throws from Rows.
					return (PurchaseOrderCategoryRow)this.Rows[index];
				}
			}
			public void AddPurchaseOrderCategoryRow(PurchaseOrderCategoryRow row) {
				// DataRowCollection.Add throws ArgumentException if the row already belongs to
				// another table, so the row should come from this table's NewRow.
				this.Rows.Add(row);
			}
			public PurchaseOrderCategoryRow AddNewPurchaseOrderCategoryRow() {
				// Instead of NewRow plus Add, creation goes through the dataset's DB object with
				// this table's schema entry. The table must belong to a DBDataSet: another dataset
				// type fails the cast, and a table with no dataset fails on .DB.
				return (PurchaseOrderCategoryRow)((Dalsavik.Libraries.DBAccess.DBDataSet)base.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)base.DataSet, dsMB.Schema.T.PurchaseOrderCategory);
			}
			/// <summary>
			/// DataTable.NewRow routes through this override, which is why the indexer and the
			/// child-row arrays can cast to the typed row.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PurchaseOrderCategoryRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PurchaseOrderCategoryRow);
			}
			public void RemovePurchaseOrderCategoryRow(PurchaseOrderCategoryRow row) {
				// DataRowCollection.Remove takes the row out of the table outright, unlike
				// DataRow.Delete, which only marks it Deleted.
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Holds the table's columns resolved once by name; the fields are readonly, so a
			/// column change is handled by replacing the whole accessor.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public FAccessor(PurchaseOrderCategoryDataTable t) {
					// The name indexer returns null for an unknown column and the cast lets null
					// through, so a missing column only shows up as a null reference when that
					// field is used.
					this.Id = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.Code = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					this.Hidden = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					this.Desc = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					this.Comment = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class PurchaseOrderCategoryRow : System.Data.DataRow {
			/// <summary>
			/// Per-row accessor cache; unlike the table's cache, nothing resets it.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			internal PurchaseOrderCategoryRow(DataRowBuilder rb)
				: base(rb) {
			}
			public PurchaseOrderTemplateRow[] GetPurchaseOrderTemplatePurchaseOrderCategoryIDChildRows() {
				// Uses the Path definition of PurchaseOrderTemplate's PurchaseOrderCategoryID
				// field to find the template rows that point at this category, then casts the
				// result to the typed array.
				return (PurchaseOrderTemplateRow[])Path.T.PurchaseOrderTemplate.F.PurchaseOrderCategoryID.GetChildRows(this);
			}
			public PurchaseOrderRow[] GetPurchaseOrderPurchaseOrderCategoryIDChildRows() {
				// Same lookup through PurchaseOrder's PurchaseOrderCategoryID field.
				return (PurchaseOrderRow[])Path.T.PurchaseOrder.F.PurchaseOrderCategoryID.GetChildRows(this);
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly PurchaseOrderCategoryDataTable this_table;
				private readonly PurchaseOrderCategoryRow this_row;
				public FAccessor(PurchaseOrderCategoryRow this_row) {
					// The table is captured once, so the row must already be in a
					// PurchaseOrderCategoryDataTable when F is first read; the column lookup
					// itself still goes through this_table.F on every access.
					this.this_table = (PurchaseOrderCategoryDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only here: there is no setter, so the key cannot be changed through this
				/// accessor.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.PurchaseOrderCategory.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string Code {
					get {
						return (string)Schema.T.PurchaseOrderCategory.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						// Stored as given; conversion happens only on read, through the schema
						// field's EffectiveType.
						this_table.F.Code[this_row] = value;
					}
				}
				public System.DateTime? Hidden {
					get {
						// Nullable result, so a null cell reads back as null.
						return (System.DateTime?)Schema.T.PurchaseOrderCategory.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)Schema.T.PurchaseOrderCategory.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.PurchaseOrderCategory.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for Project, with the same column setup, cache reset, cloning and
		/// row-creation rules as the PurchaseOrderCategory table above.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class ProjectDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal ProjectDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// Clears the cached accessor on any column change so stale column references are
				// never reused.
				this.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					this._F = null;
				};
			}
			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			protected override DataTable CreateInstance() {
				return new ProjectDataTable(base.Schema, base.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ProjectRow this[int index] {
				get {
					return (ProjectRow)this.Rows[index];
				}
			}
			public void AddProjectRow(ProjectRow row) {
				this.Rows.Add(row);
			}
			public ProjectRow AddNewProjectRow() {
				// The table must belong to a DBDataSet for these casts and the DB call to succeed.
				return (ProjectRow)((Dalsavik.Libraries.DBAccess.DBDataSet)base.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)base.DataSet, dsMB.Schema.T.Project);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new ProjectRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ProjectRow);
			}
			public void RemoveProjectRow(ProjectRow row) {
				// Removes the row outright rather than marking it Deleted.
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public FAccessor(ProjectDataTable t) {
					// Each field is null if its named column is absent.
					this.Id = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.Code = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					this.Hidden = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					this.Desc = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					this.Comment = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class ProjectRow : System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			internal ProjectRow(DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Each of these methods follows a ProjectID field on another table back to this
			/// project and returns that table's matching rows as a typed array.
			/// </summary>
			public PurchaseOrderTemplateRow[] GetPurchaseOrderTemplateProjectIDChildRows() {
				return (PurchaseOrderTemplateRow[])Path.T.PurchaseOrderTemplate.F.ProjectID.GetChildRows(this);
			}
			public PurchaseOrderRow[] GetPurchaseOrderProjectIDChildRows() {
				return (PurchaseOrderRow[])Path.T.PurchaseOrder.F.ProjectID.GetChildRows(this);
			}
			public WorkOrderRow[] GetWorkOrderProjectIDChildRows() {
				return (WorkOrderRow[])Path.T.WorkOrder.F.ProjectID.GetChildRows(this);
			}
			public WorkOrderTemplateRow[] GetWorkOrderTemplateProjectIDChildRows() {
				return (WorkOrderTemplateRow[])Path.T.WorkOrderTemplate.F.ProjectID.GetChildRows(this);
			}
			/// <summary>
			/// Same ProjectID lookup, applied here to MaintenanceForecastReport,
			/// ExistingAndForecastResources and ResolvedWorkOrderTemplate rows.
			/// </summary>
			public MaintenanceForecastReportRow[] GetMaintenanceForecastReportProjectIDChildRows() {
				return (MaintenanceForecastReportRow[])Path.T.MaintenanceForecastReport.F.ProjectID.GetChildRows(this);
			}
			public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesProjectIDChildRows() {
				return (ExistingAndForecastResourcesRow[])Path.T.ExistingAndForecastResources.F.ProjectID.GetChildRows(this);
			}
			public ResolvedWorkOrderTemplateRow[] GetResolvedWorkOrderTemplateProjectIDChildRows() {
				return (ResolvedWorkOrderTemplateRow[])Path.T.ResolvedWorkOrderTemplate.F.ProjectID.GetChildRows(this);
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				private readonly ProjectDataTable this_table;
				private readonly ProjectRow this_row;
				public FAccessor(ProjectRow this_row) {
					// The row must already be in a ProjectDataTable when F is first read, or this
					// cast fails.
					this.this_table = (ProjectDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Converted through the Project schema's Id field; no setter is provided.
						return (System.Guid)Schema.T.Project.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string Code {
					get {
						return (string)Schema.T.Project.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public System.DateTime? Hidden {
					get {
						// Nullable result, so a null cell reads back as null.
						return (System.DateTime?)Schema.T.Project.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.DateTime?));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)Schema.T.Project.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.Project.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}
		/// <summary>
		/// Typed table for PurchaseOrderTemplateReport, whose columns include several foreign keys
		/// that the row class below follows to parent rows.
		/// </summary>
		[Dalsavik.Libraries.Translation.Invariant]
		public class PurchaseOrderTemplateReportDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			internal PurchaseOrderTemplateReportDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Sets up the columns before any F read, since FAccessor looks them up by name.
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => {
					this._F = null;
				};
			}
			internal FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			protected override DataTable CreateInstance() {
				return new PurchaseOrderTemplateReportDataTable(base.Schema, base.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public PurchaseOrderTemplateReportRow this[int index] {
				get {
					return (PurchaseOrderTemplateReportRow)this.Rows[index];
				}
			}
			public void AddPurchaseOrderTemplateReportRow(PurchaseOrderTemplateReportRow row) {
				this.Rows.Add(row);
			}
			public PurchaseOrderTemplateReportRow AddNewPurchaseOrderTemplateReportRow() {
				// Same creation path as the other tables: the table must belong to a DBDataSet.
				return (PurchaseOrderTemplateReportRow)((Dalsavik.Libraries.DBAccess.DBDataSet)base.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)base.DataSet, dsMB.Schema.T.PurchaseOrderTemplateReport);
			}
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PurchaseOrderTemplateReportRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PurchaseOrderTemplateReportRow);
			}
			public void RemovePurchaseOrderTemplateReportRow(PurchaseOrderTemplateReportRow row) {
				this.Rows.Remove(row);
			}
			/// <summary>
			/// Resolves all thirteen report columns by name; some of them are used only for the
			/// parent-row lookups in the row class.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderText;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Labor;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitOfMeasureID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineTemplateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderTemplateID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Item;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LaborOutsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn OtherWorkOutsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn MiscellaneousID;
				public FAccessor(PurchaseOrderTemplateReportDataTable t) {
					this.Id = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.Code = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					this.PurchaseOrderText = (Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderText"];
					this.Quantity = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					this.Labor = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Labor"];
					this.UnitOfMeasureID = (Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitOfMeasureID"];
					this.POLineTemplateID = (Libraries.DBILibrary.DBIDataColumn)t.Columns["POLineTemplateID"];
					this.PurchaseOrderTemplateID = (Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderTemplateID"];
					this.ItemLocationID = (Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"];
					// This column is named Item without an ID suffix, and ItemParentRow below uses
					// it as its foreign key.
					this.Item = (Libraries.DBILibrary.DBIDataColumn)t.Columns["Item"];
					this.LaborOutsideID = (Libraries.DBILibrary.DBIDataColumn)t.Columns["LaborOutsideID"];
					this.OtherWorkOutsideID = (Libraries.DBILibrary.DBIDataColumn)t.Columns["OtherWorkOutsideID"];
					this.MiscellaneousID = (Libraries.DBILibrary.DBIDataColumn)t.Columns["MiscellaneousID"];
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class PurchaseOrderTemplateReportRow : System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Built on first use from this row's table and kept for the row's lifetime.
			/// </summary>
			public FAccessor F {
				get {
					if (this._F == null)
						this._F = new FAccessor(this);
					return this._F;
				}
			}
			internal PurchaseOrderTemplateReportRow(DataRowBuilder rb)
				: base(rb) {
			}
			public UnitOfMeasureRow UnitOfMeasureIDParentRow {
				get {
					// Follows this row's UnitOfMeasureID through its Path definition to the
					// referenced UnitOfMeasure row. That column is read below as Guid?, while
					// POLineTemplateID and PurchaseOrderTemplateID are read as plain Guid.
					return (UnitOfMeasureRow)Path.T.PurchaseOrderTemplateReport.F.UnitOfMeasureID.GetParentRow(this);
				}
			}
			public POLineTemplateRow POLineTemplateIDParentRow {
				get {
					// Follows POLineTemplateID to its parent row.
					return (POLineTemplateRow)Path.T.PurchaseOrderTemplateReport.F.POLineTemplateID.GetParentRow(this);
				}
			}
			public PurchaseOrderTemplateRow PurchaseOrderTemplateIDParentRow {
				get {
					// Follows PurchaseOrderTemplateID to the template this report row belongs to.
					return (PurchaseOrderTemplateRow)Path.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateID.GetParentRow(this);
				}
			}
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					// The remaining parent lookups follow ItemLocationID, Item, LaborOutsideID,
					// OtherWorkOutsideID and MiscellaneousID in the same way.
					return (ItemLocationRow)Path.T.PurchaseOrderTemplateReport.F.ItemLocationID.GetParentRow(this);
				}
			}
			public ItemRow ItemParentRow {
				get {
					return (ItemRow)Path.T.PurchaseOrderTemplateReport.F.Item.GetParentRow(this);
				}
			}
			public LaborOutsideRow LaborOutsideIDParentRow {
				get {
					return (LaborOutsideRow)Path.T.PurchaseOrderTemplateReport.F.LaborOutsideID.GetParentRow(this);
				}
			}
			public OtherWorkOutsideRow OtherWorkOutsideIDParentRow {
				get {
					return (OtherWorkOutsideRow)Path.T.PurchaseOrderTemplateReport.F.OtherWorkOutsideID.GetParentRow(this);
				}
			}
			public MiscellaneousRow MiscellaneousIDParentRow {
				get {
					return (MiscellaneousRow)Path.T.PurchaseOrderTemplateReport.F.MiscellaneousID.GetParentRow(this);
				}
			}
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class FAccessor {
				private readonly PurchaseOrderTemplateReportDataTable this_table;
				private readonly PurchaseOrderTemplateReportRow this_row;
				public FAccessor(PurchaseOrderTemplateReportRow this_row) {
					// The row must already be in a PurchaseOrderTemplateReportDataTable when F is
					// first read, or this cast fails.
					this.this_table = (PurchaseOrderTemplateReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						// Read-only key, converted through the report schema's Id field.
						return (System.Guid)Schema.T.PurchaseOrderTemplateReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public string Code {
					get {
						return (string)Schema.T.PurchaseOrderTemplateReport.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public string PurchaseOrderText {
					get {
						// Converted to string through the schema field; the setter stores the
						// value as given.
						return (string)Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderText.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderText[this_row], typeof(string));
					}
					set {
						this_table.F.PurchaseOrderText[this_row] = value;
					}
				}
				public System.Int32? Quantity {
					get {
						// Nullable int, so a null cell reads back as null rather than zero.
						return (System.Int32?)Schema.T.PurchaseOrderTemplateReport.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Int32?));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public System.TimeSpan Labor {
					get {
						// Unlike Quantity, the converted value is cast to a non-nullable TimeSpan.
						return (System.TimeSpan)Schema.T.PurchaseOrderTemplateReport.F.Labor.EffectiveType.GenericAsNativeType(this_table.F.Labor[this_row], typeof(System.TimeSpan));
					}
					set {
						this_table.F.Labor[this_row] = value;
					}
				}
				public System.Guid? UnitOfMeasureID {
					get {
						// Nullable Guid, so this reference can be read and set as null.
						return (System.Guid?)Schema.T.PurchaseOrderTemplateReport.F.UnitOfMeasureID.EffectiveType.GenericAsNativeType(this_table.F.UnitOfMeasureID[this_row], typeof(System.Guid?));
					}
					set {
						this_table.F.UnitOfMeasureID[this_row] = value;
					}
				}
				public System.Guid POLineTemplateID {
					get {
						// Non-nullable Guid; the setter takes a Guid, so this reference cannot be
						// set to null through this accessor.
						return (System.Guid)Schema.T.PurchaseOrderTemplateReport.F.POLineTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.POLineTemplateID[this_row] = value;
					}
				}
				public System.Guid PurchaseOrderTemplateID {
					get {
						// Non-nullable Guid, like POLineTemplateID, and written back as given.
						return (System.Guid)Schema.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderTemplateID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PurchaseOrderTemplateID[this_row] = value;
					}
				}
			}
		}
	}
}
