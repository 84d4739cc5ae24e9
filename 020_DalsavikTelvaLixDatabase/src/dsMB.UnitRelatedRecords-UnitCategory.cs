/*
 * Typed ADO.NET table and row classes for the dsMB data set, covering unit and contact related
 * records, their containment links and unit categories, plus column properties for
 * UnitRelatedRecordsRow. Each table class sets up its columns from its schema when constructed. It
 * caches DBIDataColumn references by name in an F accessor and drops that cache whenever the
 * column collection changes. Each row class lazily builds its own F accessor. Those properties
 * read a cell through the table's cached column, convert it with the schema column's effective
 * type, and write values straight back. Parent and child navigation goes through the Path column
 * paths.
 */
using System;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using C=Dalsavik.TelvaLix.Database;

using DalsavikLibraries=Dalsavik.Libraries;
namespace Dalsavik.TelvaLix.Database {
    public partial class dsMB : XAFDataSet {
        public partial class UnitRelatedRecordsRow : DataRow {
            public partial class FAccessor {
                /// <summary>
                /// Casting the converted value to Guid? lets an empty location come back as null,
                /// where a cast to a non-nullable type would fail.
                /// </summary>
                public System.Guid? ThisUnitLocationID {
                    get {
                        // Every getter here follows the same path: read the cell through the
                        // table's cached column, convert it with GenericAsNativeType using the
                        // schema column's effective type, then cast to the property's type.
                        return (System.Guid?)Schema.T.UnitRelatedRecords.F.ThisUnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.ThisUnitLocationID[this_row], typeof(System.Guid?));
                    }
                    set {
                        // Setters write the given value straight into the cell, with no pass
                        // through the schema type, so reading it back goes through the conversion
                        // again.
                        this_table.F.ThisUnitLocationID[this_row] = value;
                    }
                }
                public bool Reverse {
                    get {
                        // Unboxing to a non-nullable bool means the conversion must yield a value;
                        // a null result would make this cast throw.
                        return (bool)Schema.T.UnitRelatedRecords.F.Reverse.EffectiveType.GenericAsNativeType(this_table.F.Reverse[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.Reverse[this_row] = value;
                    }
                }
                public System.Guid RelationshipID {
                    get {
                        // RelationshipID is non-nullable, so every row is expected to hold a value
                        // here; a null conversion result would make the unboxing throw.
                        return (System.Guid)Schema.T.UnitRelatedRecords.F.RelationshipID.EffectiveType.GenericAsNativeType(this_table.F.RelationshipID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.RelationshipID[this_row] = value;
                    }
                }
                public System.Guid? UnitRelatedContactID {
                    get {
                        // Nullable, like UnitRelatedUnitID below, so either can be absent on a
                        // given row without the getter throwing.
                        return (System.Guid?)Schema.T.UnitRelatedRecords.F.UnitRelatedContactID.EffectiveType.GenericAsNativeType(this_table.F.UnitRelatedContactID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.UnitRelatedContactID[this_row] = value;
                    }
                }
                public System.Guid? UnitRelatedUnitID {
                    get {
                        return (System.Guid?)Schema.T.UnitRelatedRecords.F.UnitRelatedUnitID.EffectiveType.GenericAsNativeType(this_table.F.UnitRelatedUnitID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.UnitRelatedUnitID[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Table whose rows link two UnitRelatedRecords rows, one through FilterID and one through
        /// DisplayID, with an IsPrimary flag; it has the same structure as the other table classes
        /// that follow.
        /// </summary>
        [Invariant]
        public class UnitRelatedRecordsContainmentDataTable : DBIDataTable {
            /// <summary>
            /// Cached column accessor: null until F is first read, and set back to null whenever
            /// the column set changes, so F never hands out columns from an older layout.
            /// </summary>
            FAccessor _F;
            internal UnitRelatedRecordsContainmentDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s) {
                // The schema creates the columns here; F looks them up by name, so it is only
                // useful once this has run.
                Schema.InitColumns(this);
                // Any add or remove of a column clears the cache, and the next read of F looks
                // every column up again by name.
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            internal FAccessor F {
                // Lazy build: the first caller after construction or after a column change pays
                // for the name lookups; later callers get the same instance.
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            protected override DataTable CreateInstance() {
                // DataTable calls CreateInstance when cloning or copying, so the copy keeps this
                // typed class and the same schema and server.
                return new UnitRelatedRecordsContainmentDataTable(Schema, Server);
            }

            /// <summary>
            /// Hidden from property grids; it only reports the number of rows in the collection,
            /// including rows marked Deleted.
            /// </summary>
            [Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table this type; an
            /// index outside 0 to Count - 1 makes the row collection throw.
            /// </summary>
            public UnitRelatedRecordsContainmentRow this[int index] {
                get {
                    return (UnitRelatedRecordsContainmentRow)Rows[index];
                }
            }


            /// <summary>
            /// The row should come from this table's NewRow; adding a row that is already in a
            /// table makes Rows.Add throw.
            /// </summary>
            public void AddUnitRelatedRecordsContainmentRow(UnitRelatedRecordsContainmentRow row) {
                Rows.Add(row);
            }

            public UnitRelatedRecordsContainmentRow AddNewUnitRelatedRecordsContainmentRow() {
                // Row creation is handed to the data set's DB together with this table's schema,
                // and the new row it returns is cast to the typed row. The table must sit in a
                // DBDataSet: if it has no data set, reading DB throws, and if the data set is
                // another kind, the cast throws.
                return (UnitRelatedRecordsContainmentRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UnitRelatedRecordsContainment);
            }

            /// <summary>
            /// DataTable.NewRow goes through this, which is what makes every row in this table the
            /// typed row class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new UnitRelatedRecordsContainmentRow(builder);
            }

            /// <summary>
            /// DataTable uses this type when it builds row arrays, so those arrays can be cast to
            /// the typed row array.
            /// </summary>
            protected override Type GetRowType() {
                return typeof(UnitRelatedRecordsContainmentRow);
            }

            public void RemoveUnitRelatedRecordsContainmentRow(UnitRelatedRecordsContainmentRow row) {
                // DataRowCollection.Remove takes the row out of the table altogether instead of
                // marking it Deleted, so no deletion is left pending for it.
                Rows.Remove(row);
            }
            /// <summary>
            /// Column references fetched once per column layout; the DataColumnCollection indexer
            /// returns null for an unknown name, so a missing column leaves its field null.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(UnitRelatedRecordsContainmentDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    FilterID = (DBIDataColumn)t.Columns["FilterID"];
                    DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
                    IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
                }
            }
        }

        [Invariant]
        public class UnitRelatedRecordsContainmentRow : DataRow {
            /// <summary>
            /// Per-row accessor built on first use of F and kept for the row's lifetime.
            /// </summary>
            FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }

            internal UnitRelatedRecordsContainmentRow(DataRowBuilder rb) : base(rb) { }

            public UnitRelatedRecordsRow FilterIDParentRow {
                // FilterIDParentRow and DisplayIDParentRow both lead to a UnitRelatedRecordsRow,
                // each through its own column path.
                get { return (UnitRelatedRecordsRow)Path.T.UnitRelatedRecordsContainment.F.FilterID.GetParentRow(this); }
            }
            public UnitRelatedRecordsRow DisplayIDParentRow {
                get { return (UnitRelatedRecordsRow)Path.T.UnitRelatedRecordsContainment.F.DisplayID.GetParentRow(this); }
            }

            [Invariant]
            public class FAccessor {
                readonly dsMB.UnitRelatedRecordsContainmentDataTable this_table;
                readonly dsMB.UnitRelatedRecordsContainmentRow this_row;
                public FAccessor(dsMB.UnitRelatedRecordsContainmentRow this_row) {
                    // The cast ties the accessor to this exact table class; a row from any other
                    // table makes it throw InvalidCastException.
                    this_table = (dsMB.UnitRelatedRecordsContainmentDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only here: no setter is offered for the key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.UnitRelatedRecordsContainment.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// In this table FilterID and DisplayID are byte arrays; they go through the schema
                /// conversion to byte[] like the other columns.
                /// </summary>
                public byte[] FilterID {
                    get {
                        return (byte[])Schema.T.UnitRelatedRecordsContainment.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(byte[]));
                    }
                    set {
                        this_table.F.FilterID[this_row] = value;
                    }
                }
                public byte[] DisplayID {
                    get {
                        return (byte[])Schema.T.UnitRelatedRecordsContainment.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(byte[]));
                    }
                    set {
                        this_table.F.DisplayID[this_row] = value;
                    }
                }
                /// <summary>
                /// Non-nullable bool, so the conversion must give a value for every row.
                /// </summary>
                public bool IsPrimary {
                    get {
                        return (bool)Schema.T.UnitRelatedRecordsContainment.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.IsPrimary[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same table pattern, for contact related records; its ParentID column refers back into
        /// this same table.
        /// </summary>
        [Invariant]
        public class ContactRelatedRecordsDataTable : DBIDataTable {
            FAccessor _F;
            internal ContactRelatedRecordsDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                // As in the other tables, a column change clears the cached accessor so that stale
                // column references are not reused.
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            internal FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            protected override DataTable CreateInstance() {
                return new ContactRelatedRecordsDataTable(Schema, Server);
            }

            [Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            public ContactRelatedRecordsRow this[int index] {
                get {
                    return (ContactRelatedRecordsRow)Rows[index];
                }
            }


            public void AddContactRelatedRecordsRow(ContactRelatedRecordsRow row) {
                Rows.Add(row);
            }

            /// <summary>
            /// Goes through the data set's DB with the ContactRelatedRecords schema, as described
            /// for the containment table.
            /// </summary>
            public ContactRelatedRecordsRow AddNewContactRelatedRecordsRow() {
                return (ContactRelatedRecordsRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ContactRelatedRecords);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ContactRelatedRecordsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ContactRelatedRecordsRow);
            }

            public void RemoveContactRelatedRecordsRow(ContactRelatedRecordsRow row) {
                Rows.Remove(row);
            }
            /// <summary>
            /// Five columns; ParentID, ThisContactID, RelationshipID and UnitRelatedContactID each
            /// also serve as a path to a parent row below.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn ParentID;
                public readonly DBIDataColumn ThisContactID;
                public readonly DBIDataColumn RelationshipID;
                public readonly DBIDataColumn UnitRelatedContactID;
                public FAccessor(ContactRelatedRecordsDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    ParentID = (DBIDataColumn)t.Columns["ParentID"];
                    ThisContactID = (DBIDataColumn)t.Columns["ThisContactID"];
                    RelationshipID = (DBIDataColumn)t.Columns["RelationshipID"];
                    UnitRelatedContactID = (DBIDataColumn)t.Columns["UnitRelatedContactID"];
                }
            }
        }

        [Invariant]
        public class ContactRelatedRecordsRow : DataRow {
            FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }

            internal ContactRelatedRecordsRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// ParentID points into this same table, so repeatedly following ParentIDParentRow
            /// walks up a tree of contact related records.
            /// </summary>
            public ContactRelatedRecordsRow ParentIDParentRow {
                get { return (ContactRelatedRecordsRow)Path.T.ContactRelatedRecords.F.ParentID.GetParentRow(this); }
            }
            /// <summary>
            /// ThisContactIDParentRow, RelationshipIDParentRow and UnitRelatedContactIDParentRow
            /// each follow one column path to a row of another table.
            /// </summary>
            public ContactRow ThisContactIDParentRow {
                get { return (ContactRow)Path.T.ContactRelatedRecords.F.ThisContactID.GetParentRow(this); }
            }
            public RelationshipRow RelationshipIDParentRow {
                get { return (RelationshipRow)Path.T.ContactRelatedRecords.F.RelationshipID.GetParentRow(this); }
            }
            public UnitRelatedContactRow UnitRelatedContactIDParentRow {
                get { return (UnitRelatedContactRow)Path.T.ContactRelatedRecords.F.UnitRelatedContactID.GetParentRow(this); }
            }
            /// <summary>
            /// The reverse of ParentIDParentRow: the rows whose ParentID refers to this row, that
            /// is, its direct children in the tree.
            /// </summary>
            public ContactRelatedRecordsRow[] GetContactRelatedRecordsParentIDChildRows() {
                return (ContactRelatedRecordsRow[])Path.T.ContactRelatedRecords.F.ParentID.GetChildRows(this);
            }
            /// <summary>
            /// Containment rows that refer to this row through FilterID; the next method does the
            /// same through DisplayID.
            /// </summary>
            public ContactRelatedRecordsContainmentRow[] GetContactRelatedRecordsContainmentFilterIDChildRows() {
                return (ContactRelatedRecordsContainmentRow[])Path.T.ContactRelatedRecordsContainment.F.FilterID.GetChildRows(this);
            }
            public ContactRelatedRecordsContainmentRow[] GetContactRelatedRecordsContainmentDisplayIDChildRows() {
                return (ContactRelatedRecordsContainmentRow[])Path.T.ContactRelatedRecordsContainment.F.DisplayID.GetChildRows(this);
            }

            [Invariant]
            public class FAccessor {
                readonly dsMB.ContactRelatedRecordsDataTable this_table;
                readonly dsMB.ContactRelatedRecordsRow this_row;
                public FAccessor(dsMB.ContactRelatedRecordsRow this_row) {
                    // The cast ties the accessor to ContactRelatedRecordsDataTable; a row of any
                    // other table makes it throw.
                    this_table = (dsMB.ContactRelatedRecordsDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.ContactRelatedRecords.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// Nullable, so a row with no parent reads back as null rather than throwing.
                /// </summary>
                public System.Guid? ParentID {
                    get {
                        return (System.Guid?)Schema.T.ContactRelatedRecords.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.ParentID[this_row] = value;
                    }
                }
                public System.Guid? ThisContactID {
                    get {
                        return (System.Guid?)Schema.T.ContactRelatedRecords.F.ThisContactID.EffectiveType.GenericAsNativeType(this_table.F.ThisContactID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.ThisContactID[this_row] = value;
                    }
                }
                /// <summary>
                /// RelationshipID is non-nullable, unlike the other three reference columns, so
                /// every row must hold one.
                /// </summary>
                public System.Guid RelationshipID {
                    get {
                        return (System.Guid)Schema.T.ContactRelatedRecords.F.RelationshipID.EffectiveType.GenericAsNativeType(this_table.F.RelationshipID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.RelationshipID[this_row] = value;
                    }
                }
                public System.Guid? UnitRelatedContactID {
                    get {
                        return (System.Guid?)Schema.T.ContactRelatedRecords.F.UnitRelatedContactID.EffectiveType.GenericAsNativeType(this_table.F.UnitRelatedContactID[this_row], typeof(System.Guid?));
                    }
                    set {
                        this_table.F.UnitRelatedContactID[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Containment table for contact related records, shaped like the unit one; its FilterID
        /// and DisplayID rows are read as Guid.
        /// </summary>
        [Invariant]
        public class ContactRelatedRecordsContainmentDataTable : DBIDataTable {
            FAccessor _F;
            internal ContactRelatedRecordsContainmentDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Clearing the cache on column changes keeps F in step with the current column
                // set.
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            internal FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            protected override DataTable CreateInstance() {
                return new ContactRelatedRecordsContainmentDataTable(Schema, Server);
            }

            [Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            public ContactRelatedRecordsContainmentRow this[int index] {
                get {
                    return (ContactRelatedRecordsContainmentRow)Rows[index];
                }
            }


            public void AddContactRelatedRecordsContainmentRow(ContactRelatedRecordsContainmentRow row) {
                Rows.Add(row);
            }

            public ContactRelatedRecordsContainmentRow AddNewContactRelatedRecordsContainmentRow() {
                // Creation runs through the data set's DB with the
                // ContactRelatedRecordsContainment schema; the table must belong to a DBDataSet.
                return (ContactRelatedRecordsContainmentRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.ContactRelatedRecordsContainment);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ContactRelatedRecordsContainmentRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ContactRelatedRecordsContainmentRow);
            }

            public void RemoveContactRelatedRecordsContainmentRow(ContactRelatedRecordsContainmentRow row) {
                // Like the other Remove methods, this takes the row out rather than marking it
                // Deleted.
                Rows.Remove(row);
            }
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn FilterID;
                public readonly DBIDataColumn DisplayID;
                public readonly DBIDataColumn IsPrimary;
                public FAccessor(ContactRelatedRecordsContainmentDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    FilterID = (DBIDataColumn)t.Columns["FilterID"];
                    DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
                    IsPrimary = (DBIDataColumn)t.Columns["IsPrimary"];
                }
            }
        }

        [Invariant]
        public class ContactRelatedRecordsContainmentRow : DataRow {
            FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }

            internal ContactRelatedRecordsContainmentRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// FilterIDParentRow and DisplayIDParentRow both lead to a ContactRelatedRecordsRow,
            /// which lists these rows back through its two child-row methods.
            /// </summary>
            public ContactRelatedRecordsRow FilterIDParentRow {
                get { return (ContactRelatedRecordsRow)Path.T.ContactRelatedRecordsContainment.F.FilterID.GetParentRow(this); }
            }
            public ContactRelatedRecordsRow DisplayIDParentRow {
                get { return (ContactRelatedRecordsRow)Path.T.ContactRelatedRecordsContainment.F.DisplayID.GetParentRow(this); }
            }

            [Invariant]
            public class FAccessor {
                readonly dsMB.ContactRelatedRecordsContainmentDataTable this_table;
                readonly dsMB.ContactRelatedRecordsContainmentRow this_row;
                public FAccessor(dsMB.ContactRelatedRecordsContainmentRow this_row) {
                    this_table = (dsMB.ContactRelatedRecordsContainmentDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.ContactRelatedRecordsContainment.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// FilterID and DisplayID here are non-nullable Guid values, so both must be set
                /// before they are read, or the unboxing throws.
                /// </summary>
                public System.Guid FilterID {
                    get {
                        return (System.Guid)Schema.T.ContactRelatedRecordsContainment.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.FilterID[this_row] = value;
                    }
                }
                public System.Guid DisplayID {
                    get {
                        return (System.Guid)Schema.T.ContactRelatedRecordsContainment.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.DisplayID[this_row] = value;
                    }
                }
                /// <summary>
                /// Non-nullable flag; a null conversion result would make the unboxing throw.
                /// </summary>
                public bool IsPrimary {
                    get {
                        return (bool)Schema.T.ContactRelatedRecordsContainment.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool));
                    }
                    set {
                        this_table.F.IsPrimary[this_row] = value;
                    }
                }
            }
        }

        /// <summary>
        /// Table of unit categories, with the same construction, cached column accessor and row
        /// factory as the tables above.
        /// </summary>
        [Invariant]
        public class UnitCategoryDataTable : DBIDataTable {
            FAccessor _F;
            internal UnitCategoryDataTable(DBI_Table tableSchema, IServer s)
                : base(tableSchema, s) {
                Schema.InitColumns(this);
                // A column change clears the cached accessor, so the next read of F looks the five
                // columns up again.
                Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            internal FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            protected override DataTable CreateInstance() {
                return new UnitCategoryDataTable(Schema, Server);
            }

            [Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            public UnitCategoryRow this[int index] {
                get {
                    return (UnitCategoryRow)Rows[index];
                }
            }


            public void AddUnitCategoryRow(UnitCategoryRow row) {
                Rows.Add(row);
            }

            public UnitCategoryRow AddNewUnitCategoryRow() {
                // Creation goes through the data set's DB with the UnitCategory schema, and the
                // returned row is cast to UnitCategoryRow.
                return (UnitCategoryRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.UnitCategory);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new UnitCategoryRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(UnitCategoryRow);
            }

            public void RemoveUnitCategoryRow(UnitCategoryRow row) {
                // The row leaves the collection rather than being marked Deleted.
                Rows.Remove(row);
            }
            /// <summary>
            /// Looks up Id, Code, Hidden, Desc and Comment by name; any name not found leaves that
            /// field null.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Comment;
                public FAccessor(UnitCategoryDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    Code = (DBIDataColumn)t.Columns["Code"];
                    Hidden = (DBIDataColumn)t.Columns["Hidden"];
                    Desc = (DBIDataColumn)t.Columns["Desc"];
                    Comment = (DBIDataColumn)t.Columns["Comment"];
                }
            }
        }

        [Invariant]
        public partial class UnitCategoryRow : DataRow {
            /// <summary>
            /// Per-row accessor created on first use of F and reused afterwards.
            /// </summary>
            FAccessor _F;
            public FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }

            internal UnitCategoryRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Child units are found through the Unit table's UnitCategoryID column, the rows whose
            /// category points at this row.
            /// </summary>
            public UnitRow[] GetUnitUnitCategoryIDChildRows() {
                return (UnitRow[])Path.T.Unit.F.UnitCategoryID.GetChildRows(this);
            }

            [Invariant]
            public partial class FAccessor {
                readonly dsMB.UnitCategoryDataTable this_table;
                readonly dsMB.UnitCategoryRow this_row;
                public FAccessor(dsMB.UnitCategoryRow this_row) {
                    // The cast ties the accessor to UnitCategoryDataTable; a row of any other
                    // table makes it throw InvalidCastException.
                    this_table = (dsMB.UnitCategoryDataTable)this_row.Table;
                    this.this_row = this_row;
                }
            }
        }
    }
}
