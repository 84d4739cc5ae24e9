/*
 * Gives typed access to five template tables held in the dsMB data set. The dsMB data set is split
 * across partial classes. The first table's class starts outside this listing, so only its remove
 * method and column cache are present here. Each table class looks up its columns by name into a
 * cached accessor. It drops that cache whenever the column collection changes. Each row class
 * lazily builds its own accessor. On read, the accessor converts raw column values through the
 * schema's effective type. On write, it stores the value as given. Parent and child rows are found
 * through the dsMB.Path links. New rows are created either by the database helper or through the
 * typed NewRowFromBuilder hook.
 */
#pragma warning disable 1591
namespace Dalsavik.TelvaLix.Database
{
    using System;
    using System.Data;
    using Dalsavik.Libraries;
    using Dalsavik.Libraries.DBAccess;
    using Dalsavik.Libraries.DBILibrary;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.Database.Layout;
    /// <summary>
    /// Type-specific access to a DBIDataTable
    /// </summary>
    public partial class dsMB
    : XAFDataSet
    {
        public partial class POLineLaborTemplateDataTable : DBIDataTable
        {
            /// <summary>
            /// DataRowCollection.Remove takes the row out at once, as if it were deleted and the
            /// change accepted. No pending deletion is left for this row in the table's change
            /// tracking.
            /// </summary>
            public void RemovePOLineLaborTemplateRow(POLineLaborTemplateRow row) {
            this.Rows.Remove(row);
            }
            /// <summary>
            /// Caches the table's columns by name. The string indexer of DataColumnCollection
            /// returns null for an unknown name, so a missing column leaves its field null rather
            /// than throwing here.
            /// </summary>
            internal new class FAccessor {
            /// <summary>
            /// Id is only ever read through the row accessor below; no setter exists for it there.
            /// </summary>
            public readonly DBIDataColumn Id;
            public readonly DBIDataColumn POLineTemplateID;
            public readonly DBIDataColumn DemandLaborOutsideTemplateID;
            public readonly DBIDataColumn Quantity;
            internal FAccessor(POLineLaborTemplateDataTable t) {
            this.Id = (DBIDataColumn)t.Columns["Id"];
            this.POLineTemplateID = (DBIDataColumn)t.Columns["POLineTemplateID"];
            this.DemandLaborOutsideTemplateID = (DBIDataColumn)t.Columns["DemandLaborOutsideTemplateID"];
            this.Quantity = (DBIDataColumn)t.Columns["Quantity"];
            }}}
        [Invariant]
        public partial class POLineLaborTemplateRow : DataRow
        {
            /// <summary>
            /// Built on first use and then kept for the row's lifetime. The accessor captures the
            /// row's table at the moment it is built.
            /// </summary>
            private POLineLaborTemplateRow.FAccessor? _F;
            /// <summary>
            /// The ??= operator means only the first read constructs the accessor. Every later read
            /// returns that same instance.
            /// </summary>
            public POLineLaborTemplateRow.FAccessor F{get{return _F??=new POLineLaborTemplateRow.FAccessor(this);}}
            internal POLineLaborTemplateRow(DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Follows the POLineTemplateID link to its referenced row. The cast requires that the
            /// link resolves to a POLineTemplateRow.
            /// </summary>
            public POLineTemplateRow POLineTemplateIDParentRow{get{return (POLineTemplateRow)dsMB.Path.T.POLineLaborTemplate.F.POLineTemplateID.GetParentRow(this);}}
            /// <summary>
            /// Same pattern as the line above, through the DemandLaborOutsideTemplateID link.
            /// </summary>
            public DemandLaborOutsideTemplateRow DemandLaborOutsideTemplateIDParentRow{get{return (DemandLaborOutsideTemplateRow)dsMB.Path.T.POLineLaborTemplate.F.DemandLaborOutsideTemplateID.GetParentRow(this);}}
            /// <summary>
            /// Returns the POLineTemplate rows whose POLineLaborTemplateID points at this row. An
            /// array cast succeeds only if the returned array's runtime type is
            /// POLineTemplateRow[]; an object array holding such rows would still fail the cast.
            /// </summary>
            public POLineTemplateRow[] GetPOLineTemplatePOLineLaborTemplateIDChildRows() {
            return (POLineTemplateRow[])dsMB.Path.T.POLineTemplate.F.POLineLaborTemplateID.GetChildRows(this);
            }
            [Invariant]
            public class FAccessor
            {
                private readonly POLineLaborTemplateDataTable this_table;
                private readonly POLineLaborTemplateRow this_row;
                /// <summary>
                /// Casts the row's table to the typed table so the table's cached columns can be
                /// used. This throws InvalidCastException if the row belongs to a table of another
                /// class.
                /// </summary>
                public FAccessor(POLineLaborTemplateRow this_row) {
                    this.this_table = (POLineLaborTemplateDataTable)(this_row.Table);
                    this.this_row = this_row;
                }
                /// <summary>
                /// Reads the raw value through the table's cached column and converts it with the
                /// schema column's effective type to Guid, then unboxes. Because the target is a
                /// non-nullable Guid, the conversion must yield a value. With no setter, Id cannot
                /// be changed through this accessor.
                /// </summary>
                public System.Guid Id{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineLaborTemplate.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));}}
                /// <summary>
                /// Read-only here like Id. The owning POLineTemplate link cannot be reassigned
                /// through this accessor.
                /// </summary>
                public System.Guid POLineTemplateID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineLaborTemplate.F.POLineTemplateID).EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(System.Guid));}}
                /// <summary>
                /// The getter converts through the schema type, but the setter writes the boxed
                /// Guid straight into the column with no conversion.
                /// </summary>
                public System.Guid DemandLaborOutsideTemplateID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineLaborTemplate.F.DemandLaborOutsideTemplateID).EffectiveType.GenericAsNativeType(this_table.F.DemandLaborOutsideTemplateID[this_row], typeof(System.Guid));}set{this_table.F.DemandLaborOutsideTemplateID[this_row] = value;}}
                /// <summary>
                /// Quantity on this table is a TimeSpan. The miscellaneous and other-work tables
                /// below use int for their Quantity.
                /// </summary>
                public System.TimeSpan Quantity{get{return (System.TimeSpan)((TypedObject)dsMB.Schema.T.POLineLaborTemplate.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.TimeSpan));}set{this_table.F.Quantity[this_row] = value;}}
            }
        }
        [Invariant]
        public partial class POLineMiscellaneousTemplateDataTable : DBIDataTable
        {
            /// <summary>
            /// Cached column accessor, created on demand by F and cleared by the CollectionChanged
            /// handler.
            /// </summary>
            private POLineMiscellaneousTemplateDataTable.FAccessor? _F;
            internal POLineMiscellaneousTemplateDataTable(DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                // Columns are created before the handler is attached. Building them therefore does
                // not trigger the reset, and F is only built afterwards.
                Schema.InitColumns(this);
                // Any change to the column set drops the cached accessor, so the next use of F
                // looks the columns up again. Without this, F would keep pointing at column
                // objects that may no longer belong to the table.
                this.Columns.CollectionChanged+= delegate { _F = null; };
            }
            /// <summary>
            /// Hides the base member named F so callers of this typed table get the typed column
            /// cache.
            /// </summary>
            internal new POLineMiscellaneousTemplateDataTable.FAccessor F{get{return _F??= new POLineMiscellaneousTemplateDataTable.FAccessor(this);}}
            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance to make the new table. Returning this
            /// class keeps clones typed, built on the same schema and server.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new POLineMiscellaneousTemplateDataTable(Schema, Server);
            }
            /// <summary>
            /// Hidden from property grids and designers, while remaining usable from code.
            /// </summary>
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Indexes the underlying row collection and casts each row to the typed row class. An
            /// out-of-range index throws IndexOutOfRangeException from DataRowCollection.
            /// </summary>
            public POLineMiscellaneousTemplateRow this[int index] {
                get {
                    return (POLineMiscellaneousTemplateRow)this.Rows[index];
                }
            }
            /// <summary>
            /// The row must be detached and created by this table. DataRowCollection.Add throws
            /// ArgumentException for a row that already belongs to another table.
            /// </summary>
            public void AddPOLineMiscellaneousTemplateRow(POLineMiscellaneousTemplateRow row) {
            this.Rows.Add(row);
            }
            /// <summary>
            /// Delegates row creation to the database object of the containing data set, passing
            /// the schema's table definition. The data set must be a DBDataSet. If the table has no
            /// data set, the cast yields null and reading DB throws NullReferenceException.
            /// </summary>
            public POLineMiscellaneousTemplateRow AddNewPOLineMiscellaneousTemplateRow() {
            return (POLineMiscellaneousTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, (DBI_Table)dsMB.Schema.T.POLineMiscellaneousTemplate);
            }
            /// <summary>
            /// DataTable.NewRow calls this hook, so every row this table builds is a
            /// POLineMiscellaneousTemplateRow. The casts used by the indexer and by F depend on
            /// that.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new POLineMiscellaneousTemplateRow(builder);
            }
            /// <summary>
            /// DataTable uses this type when it creates arrays of rows, which keeps those arrays
            /// typed as the row class.
            /// </summary>
            protected override Type GetRowType() {
                    return typeof(POLineMiscellaneousTemplateRow);
            }
            /// <summary>
            /// As with the labor table's remover, the row leaves the collection directly rather
            /// than being marked deleted.
            /// </summary>
            public void RemovePOLineMiscellaneousTemplateRow(POLineMiscellaneousTemplateRow row) {
            this.Rows.Remove(row);
            }
            /// <summary>
            /// Column cache for this table, rebuilt whenever the constructor's handler clears _F.
            /// </summary>
            internal new class FAccessor {
            public readonly DBIDataColumn Id;
            public readonly DBIDataColumn POLineTemplateID;
            public readonly DBIDataColumn MiscellaneousID;
            public readonly DBIDataColumn Quantity;
            internal FAccessor(POLineMiscellaneousTemplateDataTable t) {
            this.Id = (DBIDataColumn)t.Columns["Id"];
            this.POLineTemplateID = (DBIDataColumn)t.Columns["POLineTemplateID"];
            this.MiscellaneousID = (DBIDataColumn)t.Columns["MiscellaneousID"];
            this.Quantity = (DBIDataColumn)t.Columns["Quantity"];
            }}}
        [Invariant]
        public partial class POLineMiscellaneousTemplateRow : DataRow
        {
            /// <summary>
            /// One accessor per row, created lazily by F.
            /// </summary>
            private POLineMiscellaneousTemplateRow.FAccessor? _F;
            public POLineMiscellaneousTemplateRow.FAccessor F{get{return _F??=new POLineMiscellaneousTemplateRow.FAccessor(this);}}
            internal POLineMiscellaneousTemplateRow(DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Navigates to the owning POLineTemplate row through the schema path link.
            /// </summary>
            public POLineTemplateRow POLineTemplateIDParentRow{get{return (POLineTemplateRow)dsMB.Path.T.POLineMiscellaneousTemplate.F.POLineTemplateID.GetParentRow(this);}}
            /// <summary>
            /// Navigates to the referenced Miscellaneous row through the MiscellaneousID link.
            /// </summary>
            public MiscellaneousRow MiscellaneousIDParentRow{get{return (MiscellaneousRow)dsMB.Path.T.POLineMiscellaneousTemplate.F.MiscellaneousID.GetParentRow(this);}}
            /// <summary>
            /// Finds the POLineTemplate rows that refer back to this row through their
            /// POLineMiscellaneousTemplateID column.
            /// </summary>
            public POLineTemplateRow[] GetPOLineTemplatePOLineMiscellaneousTemplateIDChildRows() {
            return (POLineTemplateRow[])dsMB.Path.T.POLineTemplate.F.POLineMiscellaneousTemplateID.GetChildRows(this);
            }
            [Invariant]
            public class FAccessor
            {
                private readonly POLineMiscellaneousTemplateDataTable this_table;
                private readonly POLineMiscellaneousTemplateRow this_row;
                public FAccessor(POLineMiscellaneousTemplateRow this_row) {
                    // Binds this accessor to the table the row belonged to when the accessor was
                    // first built.
                    this.this_table = (POLineMiscellaneousTemplateDataTable)(this_row.Table);
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only: converts the stored value to Guid through the schema column's
                /// effective type.
                /// </summary>
                public System.Guid Id{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineMiscellaneousTemplate.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));}}
                public System.Guid POLineTemplateID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineMiscellaneousTemplate.F.POLineTemplateID).EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(System.Guid));}}
                /// <summary>
                /// Only MiscellaneousID and Quantity can be written through this accessor; Id and
                /// POLineTemplateID have getters only.
                /// </summary>
                public System.Guid MiscellaneousID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineMiscellaneousTemplate.F.MiscellaneousID).EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousID[this_row], typeof(System.Guid));}set{this_table.F.MiscellaneousID[this_row] = value;}}
                /// <summary>
                /// An integer count, unlike the TimeSpan quantity of the labor template. A stored
                /// value is converted to int on read, while an assigned int is written unchanged.
                /// </summary>
                public int Quantity{get{return (int)((TypedObject)dsMB.Schema.T.POLineMiscellaneousTemplate.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));}set{this_table.F.Quantity[this_row] = value;}}
            }
        }
        [Invariant]
        public partial class POLineOtherWorkTemplateDataTable : DBIDataTable
        {
            /// <summary>
            /// Cleared whenever the table's columns change, so the next call to F rebuilds it.
            /// </summary>
            private POLineOtherWorkTemplateDataTable.FAccessor? _F;
            internal POLineOtherWorkTemplateDataTable(DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Keeps F consistent with the current columns after columns are added or removed.
                this.Columns.CollectionChanged+= delegate { _F = null; };
            }
            internal new POLineOtherWorkTemplateDataTable.FAccessor F{get{return _F??= new POLineOtherWorkTemplateDataTable.FAccessor(this);}}
            protected override System.Data.DataTable CreateInstance() {
                // Gives Clone and Copy a typed table that shares this table's schema and server.
                return new POLineOtherWorkTemplateDataTable(Schema, Server);
            }
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// The cast depends on NewRowFromBuilder having produced POLineOtherWorkTemplateRow
            /// instances.
            /// </summary>
            public POLineOtherWorkTemplateRow this[int index] {
                get {
                    return (POLineOtherWorkTemplateRow)this.Rows[index];
                }
            }
            public void AddPOLineOtherWorkTemplateRow(POLineOtherWorkTemplateRow row) {
            this.Rows.Add(row);
            }
            public POLineOtherWorkTemplateRow AddNewPOLineOtherWorkTemplateRow() {
            // Row creation goes through the data set's database object, so the data set must be a
            // DBDataSet.
            return (POLineOtherWorkTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, (DBI_Table)dsMB.Schema.T.POLineOtherWorkTemplate);
            }
            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Every row built by DataTable.NewRow on this table becomes the typed row class.
                return new POLineOtherWorkTemplateRow(builder);
            }
            protected override Type GetRowType() {
                    return typeof(POLineOtherWorkTemplateRow);
            }
            public void RemovePOLineOtherWorkTemplateRow(POLineOtherWorkTemplateRow row) {
            this.Rows.Remove(row);
            }
            /// <summary>
            /// Looks up the four columns by name; an absent name leaves its field null.
            /// </summary>
            internal new class FAccessor {
            public readonly DBIDataColumn Id;
            public readonly DBIDataColumn POLineTemplateID;
            public readonly DBIDataColumn DemandOtherWorkOutsideTemplateID;
            public readonly DBIDataColumn Quantity;
            internal FAccessor(POLineOtherWorkTemplateDataTable t) {
            this.Id = (DBIDataColumn)t.Columns["Id"];
            this.POLineTemplateID = (DBIDataColumn)t.Columns["POLineTemplateID"];
            this.DemandOtherWorkOutsideTemplateID = (DBIDataColumn)t.Columns["DemandOtherWorkOutsideTemplateID"];
            this.Quantity = (DBIDataColumn)t.Columns["Quantity"];
            }}}
        [Invariant]
        public partial class POLineOtherWorkTemplateRow : DataRow
        {
            private POLineOtherWorkTemplateRow.FAccessor? _F;
            public POLineOtherWorkTemplateRow.FAccessor F{get{return _F??=new POLineOtherWorkTemplateRow.FAccessor(this);}}
            internal POLineOtherWorkTemplateRow(DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Resolves the owning POLineTemplate row through the path link on POLineTemplateID.
            /// </summary>
            public POLineTemplateRow POLineTemplateIDParentRow{get{return (POLineTemplateRow)dsMB.Path.T.POLineOtherWorkTemplate.F.POLineTemplateID.GetParentRow(this);}}
            /// <summary>
            /// Resolves the DemandOtherWorkOutsideTemplate row this row refers to.
            /// </summary>
            public DemandOtherWorkOutsideTemplateRow DemandOtherWorkOutsideTemplateIDParentRow{get{return (DemandOtherWorkOutsideTemplateRow)dsMB.Path.T.POLineOtherWorkTemplate.F.DemandOtherWorkOutsideTemplateID.GetParentRow(this);}}
            public POLineTemplateRow[] GetPOLineTemplatePOLineOtherWorkTemplateIDChildRows() {
            // Child lookup in the opposite direction: POLineTemplate rows whose
            // POLineOtherWorkTemplateID refers to this row.
            return (POLineTemplateRow[])dsMB.Path.T.POLineTemplate.F.POLineOtherWorkTemplateID.GetChildRows(this);
            }
            [Invariant]
            public class FAccessor
            {
                private readonly POLineOtherWorkTemplateDataTable this_table;
                private readonly POLineOtherWorkTemplateRow this_row;
                public FAccessor(POLineOtherWorkTemplateRow this_row) {
                    // Throws InvalidCastException if the row's table is not a
                    // POLineOtherWorkTemplateDataTable.
                    this.this_table = (POLineOtherWorkTemplateDataTable)(this_row.Table);
                    this.this_row = this_row;
                }
                public System.Guid Id{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineOtherWorkTemplate.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));}}
                public System.Guid POLineTemplateID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineOtherWorkTemplate.F.POLineTemplateID).EffectiveType.GenericAsNativeType(this_table.F.POLineTemplateID[this_row], typeof(System.Guid));}}
                /// <summary>
                /// The reference to the demand row can be reassigned; the new Guid is stored
                /// without conversion.
                /// </summary>
                public System.Guid DemandOtherWorkOutsideTemplateID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.POLineOtherWorkTemplate.F.DemandOtherWorkOutsideTemplateID).EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkOutsideTemplateID[this_row], typeof(System.Guid));}set{this_table.F.DemandOtherWorkOutsideTemplateID[this_row] = value;}}
                /// <summary>
                /// An int quantity, like the miscellaneous template's quantity and unlike the labor
                /// template's TimeSpan quantity.
                /// </summary>
                public int Quantity{get{return (int)((TypedObject)dsMB.Schema.T.POLineOtherWorkTemplate.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int));}set{this_table.F.Quantity[this_row] = value;}}
            }
        }
        [Invariant]
        public partial class DemandLaborOutsideTemplateDataTable : DBIDataTable
        {
            private DemandLaborOutsideTemplateDataTable.FAccessor? _F;
            /// <summary>
            /// Same setup as the other tables: columns come from the schema first, then the reset
            /// handler is attached.
            /// </summary>
            internal DemandLaborOutsideTemplateDataTable(DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                this.Columns.CollectionChanged+= delegate { _F = null; };
            }
            internal new DemandLaborOutsideTemplateDataTable.FAccessor F{get{return _F??= new DemandLaborOutsideTemplateDataTable.FAccessor(this);}}
            protected override System.Data.DataTable CreateInstance() {
                return new DemandLaborOutsideTemplateDataTable(Schema, Server);
            }
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            public DemandLaborOutsideTemplateRow this[int index] {
                get {
                    return (DemandLaborOutsideTemplateRow)this.Rows[index];
                }
            }
            public void AddDemandLaborOutsideTemplateRow(DemandLaborOutsideTemplateRow row) {
            this.Rows.Add(row);
            }
            public DemandLaborOutsideTemplateRow AddNewDemandLaborOutsideTemplateRow() {
            // Creates and returns a new typed row through the database helper, for the schema's
            // DemandLaborOutsideTemplate table.
            return (DemandLaborOutsideTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, (DBI_Table)dsMB.Schema.T.DemandLaborOutsideTemplate);
            }
            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DemandLaborOutsideTemplateRow(builder);
            }
            protected override Type GetRowType() {
                    return typeof(DemandLaborOutsideTemplateRow);
            }
            public void RemoveDemandLaborOutsideTemplateRow(DemandLaborOutsideTemplateRow row) {
            this.Rows.Remove(row);
            }
            /// <summary>
            /// This table has five cached columns; OrderQuantity is the one the other tables lack.
            /// </summary>
            internal new class FAccessor {
            public readonly DBIDataColumn Id;
            public readonly DBIDataColumn DemandTemplateID;
            public readonly DBIDataColumn LaborOutsideID;
            public readonly DBIDataColumn Quantity;
            public readonly DBIDataColumn OrderQuantity;
            internal FAccessor(DemandLaborOutsideTemplateDataTable t) {
            this.Id = (DBIDataColumn)t.Columns["Id"];
            this.DemandTemplateID = (DBIDataColumn)t.Columns["DemandTemplateID"];
            this.LaborOutsideID = (DBIDataColumn)t.Columns["LaborOutsideID"];
            this.Quantity = (DBIDataColumn)t.Columns["Quantity"];
            this.OrderQuantity = (DBIDataColumn)t.Columns["OrderQuantity"];
            }}}
        [Invariant]
        public partial class DemandLaborOutsideTemplateRow : DataRow
        {
            private DemandLaborOutsideTemplateRow.FAccessor? _F;
            public DemandLaborOutsideTemplateRow.FAccessor F{get{return _F??=new DemandLaborOutsideTemplateRow.FAccessor(this);}}
            internal DemandLaborOutsideTemplateRow(DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Resolves the DemandTemplate row linked through DemandTemplateID.
            /// </summary>
            public DemandTemplateRow DemandTemplateIDParentRow{get{return (DemandTemplateRow)dsMB.Path.T.DemandLaborOutsideTemplate.F.DemandTemplateID.GetParentRow(this);}}
            public LaborOutsideRow LaborOutsideIDParentRow{get{return (LaborOutsideRow)dsMB.Path.T.DemandLaborOutsideTemplate.F.LaborOutsideID.GetParentRow(this);}}
            /// <summary>
            /// Returns the POLineLaborTemplate rows that reference this row. Those rows' own
            /// DemandLaborOutsideTemplateIDParentRow leads back here.
            /// </summary>
            public POLineLaborTemplateRow[] GetPOLineLaborTemplateDemandLaborOutsideTemplateIDChildRows() {
            return (POLineLaborTemplateRow[])dsMB.Path.T.POLineLaborTemplate.F.DemandLaborOutsideTemplateID.GetChildRows(this);
            }
            /// <summary>
            /// A second child set: DemandTemplate rows whose DemandLaborOutsideTemplateID refers to
            /// this row.
            /// </summary>
            public DemandTemplateRow[] GetDemandTemplateDemandLaborOutsideTemplateIDChildRows() {
            return (DemandTemplateRow[])dsMB.Path.T.DemandTemplate.F.DemandLaborOutsideTemplateID.GetChildRows(this);
            }
            [Invariant]
            public class FAccessor
            {
                private readonly DemandLaborOutsideTemplateDataTable this_table;
                private readonly DemandLaborOutsideTemplateRow this_row;
                public FAccessor(DemandLaborOutsideTemplateRow this_row) {
                    this.this_table = (DemandLaborOutsideTemplateDataTable)(this_row.Table);
                    this.this_row = this_row;
                }
                public System.Guid Id{get{return (System.Guid)((TypedObject)dsMB.Schema.T.DemandLaborOutsideTemplate.F.Id).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));}}
                public System.Guid DemandTemplateID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.DemandLaborOutsideTemplate.F.DemandTemplateID).EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(System.Guid));}}
                public System.Guid LaborOutsideID{get{return (System.Guid)((TypedObject)dsMB.Schema.T.DemandLaborOutsideTemplate.F.LaborOutsideID).EffectiveType.GenericAsNativeType(this_table.F.LaborOutsideID[this_row], typeof(System.Guid));}set{this_table.F.LaborOutsideID[this_row] = value;}}
                /// <summary>
                /// Unlike the other quantities, this one is nullable. The conversion targets
                /// TimeSpan?, so an empty value can be read as null instead of failing the unboxing
                /// cast.
                /// </summary>
                public System.TimeSpan? Quantity{get{return (System.TimeSpan?)((TypedObject)dsMB.Schema.T.DemandLaborOutsideTemplate.F.Quantity).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.TimeSpan?));}set{this_table.F.Quantity[this_row] = value;}}
                /// <summary>
                /// OrderQuantity has a getter only, so this accessor can read it but not assign it.
                /// </summary>
                public System.TimeSpan OrderQuantity{get{return (System.TimeSpan)((TypedObject)dsMB.Schema.T.DemandLaborOutsideTemplate.F.OrderQuantity).EffectiveType.GenericAsNativeType(this_table.F.OrderQuantity[this_row], typeof(System.TimeSpan));}}
            }
        }
        [Invariant]
        public partial class DemandOtherWorkOutsideTemplateDataTable : DBIDataTable
        {
            private DemandOtherWorkOutsideTemplateDataTable.FAccessor? _F;
            /// <summary>
            /// The last table follows the same construction order: InitColumns first, then the
            /// handler that discards the cached accessor.
            /// </summary>
            internal DemandOtherWorkOutsideTemplateDataTable(DBI_Table tableSchema, Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                this.Columns.CollectionChanged+= delegate { _F = null; };
            }
            internal new DemandOtherWorkOutsideTemplateDataTable.FAccessor F{get{return _F??= new DemandOtherWorkOutsideTemplateDataTable.FAccessor(this);}}
            protected override System.Data.DataTable CreateInstance() {
                // A typed instance is needed so that Clone and Copy of this table keep its row
                // class and schema.
                return new DemandOtherWorkOutsideTemplateDataTable(Schema, Server);
            }
            [System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            /// <summary>
            /// Rows reached by index are cast to DemandOtherWorkOutsideTemplateRow, which
            /// NewRowFromBuilder guarantees.
            /// </summary>
            public DemandOtherWorkOutsideTemplateRow this[int index] {
                get {
                    return (DemandOtherWorkOutsideTemplateRow)this.Rows[index];
                }
            }
            public void AddDemandOtherWorkOutsideTemplateRow(DemandOtherWorkOutsideTemplateRow row) {
            this.Rows.Add(row);
            }
            public DemandOtherWorkOutsideTemplateRow AddNewDemandOtherWorkOutsideTemplateRow() {
            // As for the other tables, the containing data set must be a DBDataSet for this cast
            // and call to work.
            return (DemandOtherWorkOutsideTemplateRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, (DBI_Table)dsMB.Schema.T.DemandOtherWorkOutsideTemplate);
            }
            protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Supplies the typed row class for every row this table creates.
                return new DemandOtherWorkOutsideTemplateRow(builder);
            }
            protected override Type GetRowType() {
                    // Used by DataTable when it allocates arrays of rows, so those arrays are
                    // typed.
                    return typeof(DemandOtherWorkOutsideTemplateRow);
            }
        }
    }
}
#pragma warning restore 1591
