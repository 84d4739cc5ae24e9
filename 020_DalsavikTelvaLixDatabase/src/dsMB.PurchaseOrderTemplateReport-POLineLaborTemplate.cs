using System;
using System.Collections.Generic;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	///This is a generated XAFDataSet that will be known as dsMB.
	///
	///This dataset defines all the tables and associated classes that will be defined
	///for the database TelvaLix.
	///</summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// Represents strongly named DataRow class.
		///</summary>
		public partial class PurchaseOrderTemplateReportRow : global::System.Data.DataRow
		{
			/// <summary>
			/// Accessors for columns of the PurchaseOrderTemplateReport table
			///</summary>
			public partial class FAccessor {
#pragma warning disable 109
				/// <summary>
				/// Each getter converts the stored value with the column's EffectiveType and then
				/// casts it to Guid. Unboxing a null result into a non-nullable Guid throws, so
				/// these accessors expect the column to hold a value.
				/// </summary>
				new public Guid ItemLocationID {
					get {
						return ((Guid)(dsMB.Schema.T.PurchaseOrderTemplateReport.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(Guid))));
					}
					set {
						// The setter writes the Guid straight into the row through the table's
						// column accessor, with no conversion step.
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// This follows the same rule as ItemLocationID: the cast to Guid needs a non-null
				/// converted value.
				/// </summary>
				new public Guid Item {
					get {
						return ((Guid)(dsMB.Schema.T.PurchaseOrderTemplateReport.F.Item.EffectiveType.GenericAsNativeType(this_table.F.Item[this_row], typeof(Guid))));
					}
					set {
						this_table.F.Item[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// This follows the same rule as ItemLocationID: the cast to Guid needs a non-null
				/// converted value.
				/// </summary>
				new public Guid LaborOutsideID {
					get {
						return ((Guid)(dsMB.Schema.T.PurchaseOrderTemplateReport.F.LaborOutsideID.EffectiveType.GenericAsNativeType(this_table.F.LaborOutsideID[this_row], typeof(Guid))));
					}
					set {
						this_table.F.LaborOutsideID[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// This follows the same rule as ItemLocationID: the cast to Guid needs a non-null
				/// converted value.
				/// </summary>
				new public Guid OtherWorkOutsideID {
					get {
						return ((Guid)(dsMB.Schema.T.PurchaseOrderTemplateReport.F.OtherWorkOutsideID.EffectiveType.GenericAsNativeType(this_table.F.OtherWorkOutsideID[this_row], typeof(Guid))));
					}
					set {
						this_table.F.OtherWorkOutsideID[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// This follows the same rule as ItemLocationID: the cast to Guid needs a non-null
				/// converted value.
				/// </summary>
				new public Guid MiscellaneousID {
					get {
						return ((Guid)(dsMB.Schema.T.PurchaseOrderTemplateReport.F.MiscellaneousID.EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousID[this_row], typeof(Guid))));
					}
					set {
						this_table.F.MiscellaneousID[this_row] = value;
					}
				}
#pragma warning restore 109
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public class POLineTemplateDataTable : DBIDataTable {
			/// <summary>
			/// Column setup comes from the schema, and F is not built here. F is created lazily, so
			/// its lookups run only after InitColumns has added the columns.
			/// </summary>
			internal POLineTemplateDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// FAccessor caches column objects looked up by name. Any add or remove on Columns
				// drops the cache, so the next F access looks the columns up again and never hands
				// out a column that has left the table.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			/// <summary>
			/// Accessors for columns of the table
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Each lookup is by exact column name. A name missing from the table yields null,
				/// which stays in the field; the cast of null does not throw.
				/// </summary>
				public FAccessor(POLineTemplateDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					PurchaseOrderTemplateID = (DBIDataColumn)(t.Columns["PurchaseOrderTemplateID"]);
					LineNumberRank = (DBIDataColumn)(t.Columns["LineNumberRank"]);
					POLineItemTemplateID = (DBIDataColumn)(t.Columns["POLineItemTemplateID"]);
					POLineLaborTemplateID = (DBIDataColumn)(t.Columns["POLineLaborTemplateID"]);
					POLineMiscellaneousTemplateID = (DBIDataColumn)(t.Columns["POLineMiscellaneousTemplateID"]);
					POLineOtherWorkTemplateID = (DBIDataColumn)(t.Columns["POLineOtherWorkTemplateID"]);
				}
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn PurchaseOrderTemplateID;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn LineNumberRank;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn POLineItemTemplateID;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn POLineLaborTemplateID;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn POLineMiscellaneousTemplateID;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn POLineOtherWorkTemplateID;
			}
			/// <summary>
			/// This is null until first use, and it is reset to null whenever the column collection
			/// changes.
			/// </summary>
			private FAccessor _F;
			internal FAccessor F {
				get {
					// It is built on demand. It is not locked, so concurrent first access may
					// build it twice, but every copy looks up the same columns.
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Abstract class invariant implementation: create an object of the same derived class as this.
			///</summary>
			protected override DataTable CreateInstance() {
				// This passes the same schema and server, so a clone or copy made through
				// DataTable gets a table of this derived type with identical columns.
				return new POLineTemplateDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Count the number of rows in the table; equivalent to the .NET 2.0 Count properties.
			/// Only those rows that have not been deleted are counted.
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					// This is the row collection count of the underlying DataTable.
					return Rows.Count;
				}
			}
			/// <summary>
			/// Provide a strongly named accessor for a row in this table.
			///</summary>
			public POLineTemplateRow this[int index] {
				get {
					// An out-of-range index throws from Rows. The cast holds because
					// NewRowFromBuilder only ever creates POLineTemplateRow.
					return (POLineTemplateRow)(Rows[index]);
				}
			}
			/// <summary>
			/// Used to add a new row to the table.
			///</summary>
			public void AddPOLineTemplateRow(POLineTemplateRow row) {
				// Rows.Add throws if the row already belongs to a table. It also throws if the row
				// was created by a different table.
				this.Rows.Add(row);
			}
			/// <summary>
			/// Add a new row to the table that will be initialized with default values
			/// according to the Default metadata properties of the columns in the table.
			///</summary>
			public POLineTemplateRow AddNewPOLineTemplateRow() {
				// This requires the table to sit inside a DBDataSet. A null DataSet fails on the
				// DB access, and any other DataSet type fails on the cast. The new row is created
				// through DB.AddNewRowAndBases for this table's schema, and the result is cast
				// back to the strong row type.
				return (POLineTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.POLineTemplate);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// This must stay in step with GetRowType. Every strongly typed cast in this class
				// relies on rows being this type.
				return new POLineTemplateRow(builder);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override Type GetRowType() {
				// This is the row type DataTable expects from NewRowFromBuilder.
				return typeof(POLineTemplateRow);
			}
			/// <summary>
			/// Used to remove a row from the table.
			/// Rarely needed (and bad user-interface design practice) since a user can simply
			/// edit a row to mark it for deletion.
			///</summary>
			public void RemovePOLineTemplateRow(POLineTemplateRow row) {
				// Rows.Remove detaches the row outright rather than marking it Deleted. No delete
				// for it is left pending in the table's changes.
				this.Rows.Remove(row);
			}
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public class POLineTemplateRow : global::System.Data.DataRow
		{
			/// <summary>
			/// This is built once per row on first use. It keeps the table the row belonged to at
			/// that moment.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal POLineTemplateRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation PurchaseOrderTemplate_POLineTemplate
			///(POLineTemplate.PurchaseOrderTemplateID -> PurchaseOrderTemplate.Id)
			///</summary>
			public PurchaseOrderTemplateRow PurchaseOrderTemplateIDParentRow {
				get {
					// The parent is found through the relation path for PurchaseOrderTemplateID.
					// The result is cast to the strong parent row type.
					return (PurchaseOrderTemplateRow)dsMB.Path.T.POLineTemplate.F.PurchaseOrderTemplateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation POLineItemTemplate_POLineTemplate
			///(POLineTemplate.POLineItemTemplateID -> POLineItemTemplate.Id)
			///</summary>
			public POLineItemTemplateRow POLineItemTemplateIDParentRow {
				get {
					// POLineItemTemplateID is nullable, so this parent may legitimately be absent
					// for a line of another kind.
					return (POLineItemTemplateRow)dsMB.Path.T.POLineTemplate.F.POLineItemTemplateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation POLineLaborTemplate_POLineTemplate
			///(POLineTemplate.POLineLaborTemplateID -> POLineLaborTemplate.Id)
			///</summary>
			public POLineLaborTemplateRow POLineLaborTemplateIDParentRow {
				get {
					// POLineLaborTemplateID is nullable, so this parent may be absent.
					return (POLineLaborTemplateRow)dsMB.Path.T.POLineTemplate.F.POLineLaborTemplateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation POLineMiscellaneousTemplate_POLineTemplate
			///(POLineTemplate.POLineMiscellaneousTemplateID -> POLineMiscellaneousTemplate.Id)
			///</summary>
			public POLineMiscellaneousTemplateRow POLineMiscellaneousTemplateIDParentRow {
				get {
					// POLineMiscellaneousTemplateID is nullable, so this parent may be absent.
					return (POLineMiscellaneousTemplateRow)dsMB.Path.T.POLineTemplate.F.POLineMiscellaneousTemplateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation POLineOtherWorkTemplate_POLineTemplate
			///(POLineTemplate.POLineOtherWorkTemplateID -> POLineOtherWorkTemplate.Id)
			///</summary>
			public POLineOtherWorkTemplateRow POLineOtherWorkTemplateIDParentRow {
				get {
					// POLineOtherWorkTemplateID is nullable, so this parent may be absent.
					return (POLineOtherWorkTemplateRow)dsMB.Path.T.POLineTemplate.F.POLineOtherWorkTemplateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// PurchaseOrderTemplateReport_POLineTemplate
			///(PurchaseOrderTemplateReport.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportPOLineTemplateIDChildRows() {
				// The returned array is cast as a whole, so its element type must be
				// PurchaseOrderTemplateReportRow.
				return (PurchaseOrderTemplateReportRow[])dsMB.Path.T.PurchaseOrderTemplateReport.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// PurchaseOrderTemplateLine_POLineTemplate
			///(PurchaseOrderTemplateLine.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public PurchaseOrderTemplateLineRow[] GetPurchaseOrderTemplateLinePOLineTemplateIDChildRows() {
				return (PurchaseOrderTemplateLineRow[])dsMB.Path.T.PurchaseOrderTemplateLine.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// POLineItemTemplate_POLineTemplate
			///(POLineItemTemplate.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public POLineItemTemplateRow[] GetPOLineItemTemplatePOLineTemplateIDChildRows() {
				// This is the reverse direction: item template rows whose POLineTemplateID points
				// at this line.
				return (POLineItemTemplateRow[])dsMB.Path.T.POLineItemTemplate.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// POLineLaborTemplate_POLineTemplate
			///(POLineLaborTemplate.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public POLineLaborTemplateRow[] GetPOLineLaborTemplatePOLineTemplateIDChildRows() {
				return (POLineLaborTemplateRow[])dsMB.Path.T.POLineLaborTemplate.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// POLineMiscellaneousTemplate_POLineTemplate
			///(POLineMiscellaneousTemplate.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public POLineMiscellaneousTemplateRow[] GetPOLineMiscellaneousTemplatePOLineTemplateIDChildRows() {
				return (POLineMiscellaneousTemplateRow[])dsMB.Path.T.POLineMiscellaneousTemplate.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// POLineOtherWorkTemplate_POLineTemplate
			///(POLineOtherWorkTemplate.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public POLineOtherWorkTemplateRow[] GetPOLineOtherWorkTemplatePOLineTemplateIDChildRows() {
				return (POLineOtherWorkTemplateRow[])dsMB.Path.T.POLineOtherWorkTemplate.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// WorkOrderTemplatePurchaseOrderTemplateLinkage_POLineTemplate
			///(WorkOrderTemplatePurchaseOrderTemplateLinkage.POLineTemplateID ->
			///POLineTemplate.Id)
			///</summary>
			public WorkOrderTemplatePurchaseOrderTemplateLinkageRow[]
				GetWorkOrderTemplatePurchaseOrderTemplateLinkagePOLineTemplateIDChildRows() {
				return (WorkOrderTemplatePurchaseOrderTemplateLinkageRow[])dsMB.Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// WorkOrderTemplatePurchaseOrderTemplateView_POLineTemplate
			///(WorkOrderTemplatePurchaseOrderTemplateView.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public WorkOrderTemplatePurchaseOrderTemplateViewRow[]
				GetWorkOrderTemplatePurchaseOrderTemplateViewPOLineTemplateIDChildRows() {
				return (WorkOrderTemplatePurchaseOrderTemplateViewRow[])dsMB.Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.POLineTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Accessors for columns of the POLineTemplate table
			///</summary>
			[Invariant]
			public class FAccessor {
				private readonly POLineTemplateDataTable this_table;
				private readonly POLineTemplateRow this_row;
				public FAccessor(POLineTemplateRow this_row) {
					// The table is captured once. The accessor keeps reading and writing through
					// this table's column cache.
					this_table = (POLineTemplateDataTable)this_row.Table;
					this.this_row = this_row;
				}
#pragma warning disable 109
				/// <summary>
				/// Id has no setter, so the key cannot be changed through this accessor.
				/// </summary>
				new public Guid Id {
					get {
						return ((Guid)(dsMB.Schema.T.POLineTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid))));
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				new public Guid PurchaseOrderTemplateID {
					get {
						return ((Guid)(dsMB.Schema.T.POLineTemplate.F.PurchaseOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderTemplateID[this_row], typeof(Guid))));
					}
					set {
						this_table.F.PurchaseOrderTemplateID[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// The rank is nullable, so a row may have no rank. Unlike the Guid columns, null
				/// is returned rather than thrown on.
				/// </summary>
				new public short? LineNumberRank {
					get {
						return ((short?)(dsMB.Schema.T.POLineTemplate.F.LineNumberRank.EffectiveType.GenericAsNativeType(this_table.F.LineNumberRank[this_row], typeof(short?))));
					}
					set {
						// Assigning null stores it through the column as given.
						this_table.F.LineNumberRank[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// These four link IDs are read-only here, and each is nullable. A line may point
				/// at any one of the line kinds, and the others stay null.
				/// </summary>
				new public Guid? POLineItemTemplateID {
					get {
						return ((Guid?)(dsMB.Schema.T.POLineTemplate.F.POLineItemTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineItemTemplateID[this_row], typeof(Guid?))));
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				new public Guid? POLineLaborTemplateID {
					get {
						return ((Guid?)(dsMB.Schema.T.POLineTemplate.F.POLineLaborTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineLaborTemplateID[this_row], typeof(Guid?))));
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				new public Guid? POLineMiscellaneousTemplateID {
					get {
						return ((Guid?)(dsMB.Schema.T.POLineTemplate.F.POLineMiscellaneousTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineMiscellaneousTemplateID[this_row], typeof(Guid?))));
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				new public Guid? POLineOtherWorkTemplateID {
					get {
						return ((Guid?)(dsMB.Schema.T.POLineTemplate.F.POLineOtherWorkTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineOtherWorkTemplateID[this_row], typeof(Guid?))));
					}
				}
#pragma warning restore 109
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public class PurchaseOrderTemplateLineDataTable : DBIDataTable {
			/// <summary>
			/// Columns come from the schema first, and F is built lazily afterwards.
			/// </summary>
			internal PurchaseOrderTemplateLineDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// A column collection change clears the cached FAccessor, so the names are looked
				// up again on next use.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			/// <summary>
			/// Accessors for columns of the table
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// This looks up the three columns by exact name. A missing name leaves a null
				/// field.
				/// </summary>
				public FAccessor(PurchaseOrderTemplateLineDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					TableEnum = (DBIDataColumn)(t.Columns["TableEnum"]);
					POLineTemplateID = (DBIDataColumn)(t.Columns["POLineTemplateID"]);
				}
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn TableEnum;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn POLineTemplateID;
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Abstract class invariant implementation: create an object of the same derived class as this.
			///</summary>
			protected override DataTable CreateInstance() {
				// This keeps the derived type, schema and server on copies.
				return new PurchaseOrderTemplateLineDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Count the number of rows in the table; equivalent to the .NET 2.0 Count properties.
			/// Only those rows that have not been deleted are counted.
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Provide a strongly named accessor for a row in this table.
			///</summary>
			public PurchaseOrderTemplateLineRow this[int index] {
				get {
					// The cast holds because NewRowFromBuilder only creates
					// PurchaseOrderTemplateLineRow.
					return (PurchaseOrderTemplateLineRow)(Rows[index]);
				}
			}
			/// <summary>
			/// Used to add a new row to the table.
			///</summary>
			public void AddPurchaseOrderTemplateLineRow(PurchaseOrderTemplateLineRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Add a new row to the table that will be initialized with default values
			/// according to the Default metadata properties of the columns in the table.
			///</summary>
			public PurchaseOrderTemplateLineRow AddNewPurchaseOrderTemplateLineRow() {
				// This requires a DBDataSet owner; any other owner fails on the cast.
				return (PurchaseOrderTemplateLineRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderTemplateLine);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// This must agree with GetRowType.
				return new PurchaseOrderTemplateLineRow(builder);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override Type GetRowType() {
				return typeof(PurchaseOrderTemplateLineRow);
			}
			/// <summary>
			/// Used to remove a row from the table.
			/// Rarely needed (and bad user-interface design practice) since a user can simply
			/// edit a row to mark it for deletion.
			///</summary>
			public void RemovePurchaseOrderTemplateLineRow(PurchaseOrderTemplateLineRow row) {
				// Remove detaches rather than marking for deletion.
				this.Rows.Remove(row);
			}
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public class PurchaseOrderTemplateLineRow : global::System.Data.DataRow
		{
			/// <summary>
			/// This is created on first use and bound to the row's table at that time.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PurchaseOrderTemplateLineRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation POLineTemplate_PurchaseOrderTemplateLine
			///(PurchaseOrderTemplateLine.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public POLineTemplateRow POLineTemplateIDParentRow {
				get {
					// This returns the POLineTemplate row named by POLineTemplateID.
					return (POLineTemplateRow)dsMB.Path.T.PurchaseOrderTemplateLine.F.POLineTemplateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Accessors for columns of the PurchaseOrderTemplateLine table
			///</summary>
			[Invariant]
			public class FAccessor {
				private readonly PurchaseOrderTemplateLineDataTable this_table;
				private readonly PurchaseOrderTemplateLineRow this_row;
				public FAccessor(PurchaseOrderTemplateLineRow this_row) {
					// The table is fixed at construction of the accessor.
					this_table = (PurchaseOrderTemplateLineDataTable)this_row.Table;
					this.this_row = this_row;
				}
#pragma warning disable 109
				new public Guid Id {
					get {
						return ((Guid)(dsMB.Schema.T.PurchaseOrderTemplateLine.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid))));
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// TableEnum is stored as sbyte, so values outside -128 to 127 cannot be
				/// represented.
				/// </summary>
				new public sbyte TableEnum {
					get {
						return ((sbyte)(dsMB.Schema.T.PurchaseOrderTemplateLine.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte))));
					}
					set {
						this_table.F.TableEnum[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// POLineTemplateID is non-nullable here; the cast to Guid needs a stored value.
				/// </summary>
				new public Guid POLineTemplateID {
					get {
						return ((Guid)(dsMB.Schema.T.PurchaseOrderTemplateLine.F.POLineTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(Guid))));
					}
					set {
						this_table.F.POLineTemplateID[this_row] = value;
					}
				}
#pragma warning restore 109
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public class POLineItemTemplateDataTable : DBIDataTable {
			/// <summary>
			/// Columns come from the schema first, and the accessor is built later.
			/// </summary>
			internal POLineItemTemplateDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// This drops the cached accessor whenever columns change, so stale column
				// references are not reused.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			/// <summary>
			/// Accessors for columns of the table
			///</summary>
			internal class FAccessor {
				public FAccessor(POLineItemTemplateDataTable t) {
					Id = (DBIDataColumn)(t.Columns["Id"]);
					POLineTemplateID = (DBIDataColumn)(t.Columns["POLineTemplateID"]);
					ItemLocationID = (DBIDataColumn)(t.Columns["ItemLocationID"]);
					// Quantity is looked up like the others. A missing name leaves null.
					Quantity = (DBIDataColumn)(t.Columns["Quantity"]);
				}
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn Id;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn POLineTemplateID;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn ItemLocationID;
				/// <summary>
				/// Not Translatable
				///</summary>
				public readonly DBIDataColumn Quantity;
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Abstract class invariant implementation: create an object of the same derived class as this.
			///</summary>
			protected override DataTable CreateInstance() {
				// This keeps the derived type on copies.
				return new POLineItemTemplateDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Count the number of rows in the table; equivalent to the .NET 2.0 Count properties.
			/// Only those rows that have not been deleted are counted.
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Provide a strongly named accessor for a row in this table.
			///</summary>
			public POLineItemTemplateRow this[int index] {
				get {
					// The cast relies on NewRowFromBuilder only making POLineItemTemplateRow.
					return (POLineItemTemplateRow)(Rows[index]);
				}
			}
			/// <summary>
			/// Used to add a new row to the table.
			///</summary>
			public void AddPOLineItemTemplateRow(POLineItemTemplateRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Add a new row to the table that will be initialized with default values
			/// according to the Default metadata properties of the columns in the table.
			///</summary>
			public POLineItemTemplateRow AddNewPOLineItemTemplateRow() {
				// This needs a DBDataSet owner.
				return (POLineItemTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.POLineItemTemplate);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// This must agree with GetRowType.
				return new POLineItemTemplateRow(builder);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override Type GetRowType() {
				return typeof(POLineItemTemplateRow);
			}
			/// <summary>
			/// Used to remove a row from the table.
			/// Rarely needed (and bad user-interface design practice) since a user can simply
			/// edit a row to mark it for deletion.
			///</summary>
			public void RemovePOLineItemTemplateRow(POLineItemTemplateRow row) {
				// This detaches the row instead of marking it Deleted.
				this.Rows.Remove(row);
			}
		}
		/// <summary>
		/// Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public class POLineItemTemplateRow : global::System.Data.DataRow
		{
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal POLineItemTemplateRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation POLineTemplate_ItemTemplate
			///(POLineItemTemplate.POLineTemplateID -> POLineTemplate.Id)
			///</summary>
			public POLineTemplateRow POLineTemplateIDParentRow {
				get {
					return (POLineTemplateRow)dsMB.Path.T.POLineItemTemplate.F.POLineTemplateID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the strongly named parent row linked with foreign key relation ItemLocation_POLineItemTemplate
			///(POLineItemTemplate.ItemLocationID -> ItemLocation.Id)
			///</summary>
			public ItemLocationRow ItemLocationIDParentRow {
				get {
					// ItemLocationID is non-nullable here, so every item line refers to an item
					// location.
					return (ItemLocationRow)dsMB.Path.T.POLineItemTemplate.F.ItemLocationID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Get the strongly named child row(s) linked with foreign key relation
			/// POLineTemplate_POLineItemTemplate
			///(POLineTemplate.POLineItemTemplateID -> POLineItemTemplate.Id)
			///</summary>
			public POLineTemplateRow[] GetPOLineTemplatePOLineItemTemplateIDChildRows() {
				// This lists the POLineTemplate rows that point back at this item template.
				return (POLineTemplateRow[])dsMB.Path.T.POLineTemplate.F.POLineItemTemplateID.GetChildRows(this);
			}
			/// <summary>
			/// Accessors for columns of the POLineItemTemplate table
			///</summary>
			[Invariant]
			public class FAccessor {
				private readonly POLineItemTemplateDataTable this_table;
				private readonly POLineItemTemplateRow this_row;
				public FAccessor(POLineItemTemplateRow this_row) {
					this_table = (POLineItemTemplateDataTable)this_row.Table;
					this.this_row = this_row;
				}
#pragma warning disable 109
				new public Guid Id {
					get {
						return ((Guid)(dsMB.Schema.T.POLineItemTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid))));
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// The owning line is read-only here; only ItemLocationID and Quantity can be set.
				/// </summary>
				new public Guid POLineTemplateID {
					get {
						return ((Guid)(dsMB.Schema.T.POLineItemTemplate.F.POLineTemplateID.EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(Guid))));
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				new public Guid ItemLocationID {
					get {
						return ((Guid)(dsMB.Schema.T.POLineItemTemplate.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(Guid))));
					}
					set {
						this_table.F.ItemLocationID[this_row] = value;
					}
				}
#pragma warning restore 109
#pragma warning disable 109
				/// <summary>
				/// Quantity is a non-nullable int. A null converted value throws on unboxing.
				/// </summary>
				new public int Quantity {
					get {
						return ((int)(dsMB.Schema.T.POLineItemTemplate.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int))));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
#pragma warning restore 109
			}
		}
		/// <summary>
		/// Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class POLineLaborTemplateDataTable : DBIDataTable {
			/// <summary>
			/// Columns come from the schema, and F is created lazily.
			/// </summary>
			internal POLineLaborTemplateDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				// A column change clears the cache so the column lookups are redone.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			private FAccessor _F;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Abstract class invariant implementation: create an object of the same derived class as this.
			///</summary>
			protected override DataTable CreateInstance() {
				// This keeps the derived type, schema and server on copies.
				return new POLineLaborTemplateDataTable(this.Schema, this.Server);
			}
			/// <summary>
			/// Count the number of rows in the table; equivalent to the .NET 2.0 Count properties.
			/// Only those rows that have not been deleted are counted.
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}
			/// <summary>
			/// Provide a strongly named accessor for a row in this table.
			///</summary>
			public POLineLaborTemplateRow this[int index] {
				get {
					// The cast relies on NewRowFromBuilder only making POLineLaborTemplateRow.
					return (POLineLaborTemplateRow)(Rows[index]);
				}
			}
			/// <summary>
			/// Used to add a new row to the table.
			///</summary>
			public void AddPOLineLaborTemplateRow(POLineLaborTemplateRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Add a new row to the table that will be initialized with default values
			/// according to the Default metadata properties of the columns in the table.
			///</summary>
			public POLineLaborTemplateRow AddNewPOLineLaborTemplateRow() {
				// This needs a DBDataSet owner; the returned row is cast to the labor row type.
				return (POLineLaborTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.POLineLaborTemplate);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				// This must agree with GetRowType.
				return new POLineLaborTemplateRow(builder);
			}
			/// <summary>
			/// Implement .NET 2.0 abstract class member
			/// This function is not meant for user invocation.
			///</summary>
			protected override Type GetRowType() {
				return typeof(POLineLaborTemplateRow);
			}
		}
	}
}
