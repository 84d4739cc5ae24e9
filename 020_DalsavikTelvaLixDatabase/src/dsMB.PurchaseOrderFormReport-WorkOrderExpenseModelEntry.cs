/*
 * Typed wrappers for four tables of the dsMB dataset: each DataTable subclass makes rows of its
 * matching DataRow subclass, and each row reaches its cells through a nested accessor. Table-side
 * accessors cache DBIDataColumn handles looked up by column name, and the table drops them
 * whenever its column set changes so the next use rebuilds them. Row-side accessors read a cell
 * through those handles and convert it to a CLR value with the schema column's effective type,
 * while setters store the given value directly. Parent and child navigation goes through the Path
 * column descriptions, and new rows with their bases are created by the owning DBDataSet's DB
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
    public partial class dsMB {
        [Invariant]
        public partial class PurchaseOrderFormReportDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// The row is built by the DB object of the owning DBDataSet, given this table's schema
            /// entry, and the result is cast to the typed row. The table must sit in a DBDataSet:
            /// any other DataSet type makes the cast throw InvalidCastException, and a table with
            /// no DataSet yields a null reference whose DB access throws NullReferenceException.
            /// </summary>
            public PurchaseOrderFormReportRow AddNewPurchaseOrderFormReportRow() {
                return (PurchaseOrderFormReportRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderFormReport);
            }
            /// <summary>
            /// DataTable calls this whenever it materializes a row, for example from NewRow, so
            /// each row in this table is a PurchaseOrderFormReportRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PurchaseOrderFormReportRow(builder);
            }
            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates, since DataTable uses it as
            /// the table's row type.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(PurchaseOrderFormReportRow);
            }

            /// <summary>
            /// DataRowCollection.Remove acts like Delete followed by AcceptChanges, so the row
            /// leaves the table at once and no pending deletion is left in the table's change
            /// tracking.
            /// </summary>
            public void RemovePurchaseOrderFormReportRow(PurchaseOrderFormReportRow row) {
                Rows.Remove(row);
            }
            /// <summary>
            /// Holds one DBIDataColumn handle per column, fetched by name once in the constructor
            /// so later reads index the handles directly instead of searching by string.
            /// </summary>
            internal class FAccessor {
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn StateHistory;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn InvoiceContactID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CostCenterId;
                /// <summary>
                /// DataColumnCollection's string indexer returns null for an absent name, so a
                /// missing column leaves its field null here rather than failing; the failure
                /// surfaces only when that field is used.
                /// </summary>
                public FAccessor(PurchaseOrderFormReportDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
                    StateHistory = (DBIDataColumn)t.Columns["StateHistory"];
                    InvoiceContactID = (DBIDataColumn)t.Columns["InvoiceContactID"];
                    POLineID = (DBIDataColumn)t.Columns["POLineID"];
                    AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
                    CostCenterId = (DBIDataColumn)t.Columns["CostCenterId"];
                }
            }
        }
        [Invariant]
        public partial class PurchaseOrderFormReportRow : DataRow {
            /// <summary>
            /// The row's accessor, created on the first read of F and then kept for as long as this
            /// row object lives.
            /// </summary>
            private PurchaseOrderFormReportRow.FAccessor _F;
            public PurchaseOrderFormReportRow.FAccessor F {
                get {
                    if (_F == null) {
                        _F = new PurchaseOrderFormReportRow.FAccessor(this);
                    }
                    return _F;
                }
            }
            /// <summary>
            /// Internal, so rows come only from NewRowFromBuilder, which receives the
            /// DataRowBuilder from DataTable.
            /// </summary>
            internal PurchaseOrderFormReportRow(DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Follows the PurchaseOrderID relation described under Path and casts the parent it
            /// finds, so that relation must lead to the PurchaseOrder table.
            /// </summary>
            public PurchaseOrderRow PurchaseOrderIDParentRow {
                get {
                    return (PurchaseOrderRow)Path.T.PurchaseOrderFormReport.F.PurchaseOrderID.GetParentRow(this);
                }
            }
            /// <summary>
            /// Same pattern for the invoice contact; InvoiceContactID is nullable below, so a row
            /// need not reference a contact.
            /// </summary>
            public ContactRow InvoiceContactIDParentRow {
                get {
                    return (ContactRow)Path.T.PurchaseOrderFormReport.F.InvoiceContactID.GetParentRow(this);
                }
            }
            public POLineRow POLineIDParentRow {
                get {
                    return (POLineRow)Path.T.PurchaseOrderFormReport.F.POLineID.GetParentRow(this);
                }
            }
            public AccountingTransactionRow AccountingTransactionIDParentRow {
                get {
                    return (AccountingTransactionRow)Path.T.PurchaseOrderFormReport.F.AccountingTransactionID.GetParentRow(this);
                }
            }
            public CostCenterRow CostCenterIdParentRow {
                get {
                    return (CostCenterRow)Path.T.PurchaseOrderFormReport.F.CostCenterId.GetParentRow(this);
                }
            }
            /// <summary>
            /// Walks the relation the other way, collecting PurchaseOrderAssignmentReport rows
            /// whose PurchaseOrderFormReportID refers to this row. The array cast succeeds only if
            /// the array's runtime element type is PurchaseOrderAssignmentReportRow or derives from
            /// it.
            /// </summary>
            public PurchaseOrderAssignmentReportRow[] GetPurchaseOrderAssignmentReportPurchaseOrderFormReportIDChildRows() {
                return (PurchaseOrderAssignmentReportRow[])Path.T.PurchaseOrderAssignmentReport.F.PurchaseOrderFormReportID.GetChildRows(this);
            }
            /// <summary>
            /// Typed view of one row: each property pairs a column handle from the owning table
            /// with this row to address one cell.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly PurchaseOrderFormReportDataTable this_table;
                private readonly PurchaseOrderFormReportRow this_row;
                public FAccessor(PurchaseOrderFormReportRow this_row) {
                    // Both references are fixed here; the table is cast once instead of on every
                    // property access.
                    this_table = (PurchaseOrderFormReportDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                /// <summary>
                /// No setter is offered for Id. The raw cell is passed to GenericAsNativeType with
                /// the target type and the result is unboxed to Guid, so a null conversion result
                /// throws NullReferenceException on the unbox.
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.PurchaseOrderFormReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                public System.Guid PurchaseOrderID {
                    get {
                        return (System.Guid)Schema.T.PurchaseOrderFormReport.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(System.Guid));
                    }
                    // The value goes straight into the cell through the column handle, with none
                    // of the EffectiveType conversion the getter applies.
                    set {
                        this_table.F.PurchaseOrderID[this_row] = value;
                    }
                }
                /// <summary>
                /// A string cast accepts a null conversion result, so this getter returns null
                /// where the Guid getters would throw.
                /// </summary>
                public string StateHistory {
                    get {
                        return (string)Schema.T.PurchaseOrderFormReport.F.StateHistory.EffectiveType.GenericAsNativeType(this_table.F.StateHistory[this_row], typeof(string));
                    }
                    set {
                        this_table.F.StateHistory[this_row] = value;
                    }
                }
                /// <summary>
                /// Typed as Nullable&lt;Guid&gt; so the cast accepts a null conversion result: if
                /// GenericAsNativeType returns null, InvoiceContactID reads as null rather than
                /// throwing.
                /// </summary>
                public Nullable<System.Guid> InvoiceContactID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderFormReport.F.InvoiceContactID.EffectiveType.GenericAsNativeType(this_table.F.InvoiceContactID[this_row], typeof(Nullable<System.Guid>));
                    }
                    // Assigning null boxes to a null reference, which reaches the column indexer
                    // unchanged.
                    set {
                        this_table.F.InvoiceContactID[this_row] = value;
                    }
                }
                public Nullable<System.Guid> POLineID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderFormReport.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.POLineID[this_row] = value;
                    }
                }
                public Nullable<System.Guid> AccountingTransactionID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderFormReport.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.AccountingTransactionID[this_row] = value;
                    }
                }
                public Nullable<System.Guid> CostCenterId {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderFormReport.F.CostCenterId.EffectiveType.GenericAsNativeType(this_table.F.CostCenterId[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.CostCenterId[this_row] = value;
                    }
                }
            }

        }
        [Invariant]
        public partial class PurchaseOrderAssignmentByAssigneeDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// Schema.InitColumns builds the columns from the schema description before anything
            /// reads F.
            /// </summary>
            internal PurchaseOrderAssignmentByAssigneeDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                // Any column add, remove or refresh clears the cached accessor, so handles looked
                // up by name never outlive the columns they point to.
                Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            private FAccessor _F;
            /// <summary>
            /// Built lazily and rebuilt after a reset. Example: a column added after first use
            /// fires CollectionChanged, _F becomes null, and the next F read repeats every by-name
            /// lookup against the current columns.
            /// </summary>
            internal FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            /// <summary>
            /// DataTable calls CreateInstance when it needs an empty table of the same kind, as in
            /// Clone and Copy; reusing Schema and Server ties the new table to the same description
            /// and server, and its constructor runs InitColumns again.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new PurchaseOrderAssignmentByAssigneeDataTable(this.Schema, this.Server);
            }

            /// <summary>
            /// Browsable(false) hides Count from property browsers. It reports Rows.Count, which
            /// still includes rows marked deleted but not yet accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            /// <summary>
            /// Positions follow the current order of Rows; an index outside 0 to Count-1 makes Rows
            /// throw IndexOutOfRangeException.
            /// </summary>
            public PurchaseOrderAssignmentByAssigneeRow this[int index] {
                get {
                    return ((PurchaseOrderAssignmentByAssigneeRow)Rows[index]);
                }
            }
            /// <summary>
            /// Takes a row already built for this table; Rows.Add throws ArgumentException if the
            /// row belongs to another table or is already in this one.
            /// </summary>
            public void AddPurchaseOrderAssignmentByAssigneeRow(PurchaseOrderAssignmentByAssigneeRow row) {
                Rows.Add(row);
            }

            /// <summary>
            /// Unlike AddPurchaseOrderAssignmentByAssigneeRow, no row is needed beforehand:
            /// AddNewRowAndBases builds it from this table's schema entry, with the same DBDataSet
            /// requirement as the other AddNew methods.
            /// </summary>
            public PurchaseOrderAssignmentByAssigneeRow AddNewPurchaseOrderAssignmentByAssigneeRow() {
                return (PurchaseOrderAssignmentByAssigneeRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderAssignmentByAssignee);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PurchaseOrderAssignmentByAssigneeRow(builder);
            }
            protected override System.Type GetRowType() {
                return typeof(PurchaseOrderAssignmentByAssigneeRow);
            }

            /// <summary>
            /// Removes outright rather than marking deleted, as DataRowCollection.Remove always
            /// does.
            /// </summary>
            public void RemovePurchaseOrderAssignmentByAssigneeRow(PurchaseOrderAssignmentByAssigneeRow row) {
                Rows.Remove(row);
            }
            /// <summary>
            /// Column handles for the four columns, cached by F and discarded when the column set
            /// changes.
            /// </summary>
            internal class FAccessor {
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderAssignmentID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;
                /// <summary>
                /// Lookups are by exact column name; an absent name leaves that field null.
                /// </summary>
                public FAccessor(PurchaseOrderAssignmentByAssigneeDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    PurchaseOrderAssignmentID = (DBIDataColumn)t.Columns["PurchaseOrderAssignmentID"];
                    PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
                    ContactID = (DBIDataColumn)t.Columns["ContactID"];
                }
            }
        }
        [Invariant]
        public partial class PurchaseOrderAssignmentByAssigneeRow : DataRow {
            /// <summary>
            /// Lazily created accessor; it is not cleared when the table's columns change, but it
            /// reaches columns only through the table's F, which is rebuilt.
            /// </summary>
            private PurchaseOrderAssignmentByAssigneeRow.FAccessor _F;
            public PurchaseOrderAssignmentByAssigneeRow.FAccessor F {
                get {
                    if (_F == null) {
                        _F = new PurchaseOrderAssignmentByAssigneeRow.FAccessor(this);
                    }
                    return _F;
                }
            }
            internal PurchaseOrderAssignmentByAssigneeRow(DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// The three ID properties below are Nullable&lt;Guid&gt;, so a row need not reference
            /// every parent.
            /// </summary>
            public PurchaseOrderAssignmentRow PurchaseOrderAssignmentIDParentRow {
                get {
                    return (PurchaseOrderAssignmentRow)Path.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderAssignmentID.GetParentRow(this);
                }
            }
            public PurchaseOrderRow PurchaseOrderIDParentRow {
                get {
                    return (PurchaseOrderRow)Path.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderID.GetParentRow(this);
                }
            }
            public ContactRow ContactIDParentRow {
                get {
                    return (ContactRow)Path.T.PurchaseOrderAssignmentByAssignee.F.ContactID.GetParentRow(this);
                }
            }
            /// <summary>
            /// Getters convert through the schema's effective column type; setters write the value
            /// unconverted.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly PurchaseOrderAssignmentByAssigneeDataTable this_table;
                private readonly PurchaseOrderAssignmentByAssigneeRow this_row;
                public FAccessor(PurchaseOrderAssignmentByAssigneeRow this_row) {
                    // The row's Table is the table that built it, so this cast holds for every row
                    // made by NewRowFromBuilder.
                    this_table = (PurchaseOrderAssignmentByAssigneeDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                /// <summary>
                /// Read-only like the other Id properties; unboxing a null conversion result to
                /// Guid throws.
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.PurchaseOrderAssignmentByAssignee.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// A null conversion result reads as null rather than throwing.
                /// </summary>
                public Nullable<System.Guid> PurchaseOrderAssignmentID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderAssignmentID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderAssignmentID[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.PurchaseOrderAssignmentID[this_row] = value;
                    }
                }
                public Nullable<System.Guid> PurchaseOrderID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.PurchaseOrderID[this_row] = value;
                    }
                }
                public Nullable<System.Guid> ContactID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderAssignmentByAssignee.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.ContactID[this_row] = value;
                    }
                }
            }

        }
        [Invariant]
        public partial class PurchaseOrderLineDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// Same set-up as the other tables: columns are built from the schema first, and the
            /// cached handles are dropped whenever the columns change.
            /// </summary>
            internal PurchaseOrderLineDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            private FAccessor _F;
            /// <summary>
            /// A reset accessor is rebuilt on the next read, using lookups against the current
            /// column set.
            /// </summary>
            internal FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            /// <summary>
            /// Used by Clone and Copy; the new table shares this table's Schema and Server.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new PurchaseOrderLineDataTable(this.Schema, this.Server);
            }

            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            /// <summary>
            /// The cast relies on NewRowFromBuilder having produced every row in Rows.
            /// </summary>
            public PurchaseOrderLineRow this[int index] {
                get {
                    return ((PurchaseOrderLineRow)Rows[index]);
                }
            }
            public void AddPurchaseOrderLineRow(PurchaseOrderLineRow row) {
                Rows.Add(row);
            }

            /// <summary>
            /// Requires the table to belong to a DBDataSet, as the cast of DataSet shows.
            /// </summary>
            public PurchaseOrderLineRow AddNewPurchaseOrderLineRow() {
                return (PurchaseOrderLineRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrderLine);
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PurchaseOrderLineRow(builder);
            }
            protected override System.Type GetRowType() {
                return typeof(PurchaseOrderLineRow);
            }

            public void RemovePurchaseOrderLineRow(PurchaseOrderLineRow row) {
                Rows.Remove(row);
            }
            /// <summary>
            /// Handles for seven columns, including ParentID, which refers back into this same
            /// table.
            /// </summary>
            internal class FAccessor {
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderExpenseModelEntryID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ParentID;
                /// <summary>
                /// Each handle is fetched once by name; a renamed or missing column leaves its
                /// field null.
                /// </summary>
                public FAccessor(PurchaseOrderLineDataTable t) {
                    Id = (DBIDataColumn)t.Columns["Id"];
                    TableEnum = (DBIDataColumn)t.Columns["TableEnum"];
                    AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
                    POLineID = (DBIDataColumn)t.Columns["POLineID"];
                    PurchaseOrderID = (DBIDataColumn)t.Columns["PurchaseOrderID"];
                    WorkOrderExpenseModelEntryID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelEntryID"];
                    ParentID = (DBIDataColumn)t.Columns["ParentID"];
                }
            }
        }
        [Invariant]
        public partial class PurchaseOrderLineRow : DataRow {
            /// <summary>
            /// Created on first use and held by this row object.
            /// </summary>
            private PurchaseOrderLineRow.FAccessor _F;
            public PurchaseOrderLineRow.FAccessor F {
                get {
                    if (_F == null) {
                        _F = new PurchaseOrderLineRow.FAccessor(this);
                    }
                    return _F;
                }
            }
            internal PurchaseOrderLineRow(DataRowBuilder rb) : base(rb) {
            }
            /// <summary>
            /// Each parent property looks up the row its foreign key names and casts it to the
            /// expected typed row.
            /// </summary>
            public AccountingTransactionRow AccountingTransactionIDParentRow {
                get {
                    return (AccountingTransactionRow)Path.T.PurchaseOrderLine.F.AccountingTransactionID.GetParentRow(this);
                }
            }
            public POLineRow POLineIDParentRow {
                get {
                    return (POLineRow)Path.T.PurchaseOrderLine.F.POLineID.GetParentRow(this);
                }
            }
            public PurchaseOrderRow PurchaseOrderIDParentRow {
                get {
                    return (PurchaseOrderRow)Path.T.PurchaseOrderLine.F.PurchaseOrderID.GetParentRow(this);
                }
            }
            public WorkOrderExpenseModelEntryRow WorkOrderExpenseModelEntryIDParentRow {
                get {
                    return (WorkOrderExpenseModelEntryRow)Path.T.PurchaseOrderLine.F.WorkOrderExpenseModelEntryID.GetParentRow(this);
                }
            }
            /// <summary>
            /// ParentID points back into this table, so line rows form a tree. Example: if row B's
            /// ParentID equals row A's Id, B's ParentIDParentRow is A and A's child array contains
            /// B.
            /// </summary>
            public PurchaseOrderLineRow ParentIDParentRow {
                get {
                    return (PurchaseOrderLineRow)Path.T.PurchaseOrderLine.F.ParentID.GetParentRow(this);
                }
            }
            /// <summary>
            /// One level down the tree: every row whose ParentID names this row; the array cast
            /// needs the returned array's element type to be PurchaseOrderLineRow.
            /// </summary>
            public PurchaseOrderLineRow[] GetPurchaseOrderLineParentIDChildRows() {
                return (PurchaseOrderLineRow[])Path.T.PurchaseOrderLine.F.ParentID.GetChildRows(this);
            }
            /// <summary>
            /// Typed access to one line row; the getters unbox to exact types, so each conversion
            /// must produce exactly the requested type.
            /// </summary>
            [Invariant]
            public class FAccessor {
                private readonly PurchaseOrderLineDataTable this_table;
                private readonly PurchaseOrderLineRow this_row;
                public FAccessor(PurchaseOrderLineRow this_row) {
                    this_table = (PurchaseOrderLineDataTable)this_row.Table;
                    this.this_row = this_row;
                }

                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.PurchaseOrderLine.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                /// <summary>
                /// Unboxing requires an exact match, so the conversion must return a boxed sbyte,
                /// not another integer type.
                /// </summary>
                public sbyte TableEnum {
                    get {
                        return (sbyte)Schema.T.PurchaseOrderLine.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte));
                    }
                    set {
                        this_table.F.TableEnum[this_row] = value;
                    }
                }
                /// <summary>
                /// AccountingTransactionID, POLineID and PurchaseOrderID are plain Guid here, so
                /// reading one throws if its conversion yields null; WorkOrderExpenseModelEntryID
                /// and ParentID below are nullable.
                /// </summary>
                public System.Guid AccountingTransactionID {
                    get {
                        return (System.Guid)Schema.T.PurchaseOrderLine.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.AccountingTransactionID[this_row] = value;
                    }
                }
                public System.Guid POLineID {
                    get {
                        return (System.Guid)Schema.T.PurchaseOrderLine.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.POLineID[this_row] = value;
                    }
                }
                public System.Guid PurchaseOrderID {
                    get {
                        return (System.Guid)Schema.T.PurchaseOrderLine.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderID[this_row], typeof(System.Guid));
                    }
                    set {
                        this_table.F.PurchaseOrderID[this_row] = value;
                    }
                }
                /// <summary>
                /// Nullable, so a line need not reference an entry; a null conversion result reads
                /// as null.
                /// </summary>
                public Nullable<System.Guid> WorkOrderExpenseModelEntryID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderLine.F.WorkOrderExpenseModelEntryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelEntryID[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.WorkOrderExpenseModelEntryID[this_row] = value;
                    }
                }
                /// <summary>
                /// A null ParentID marks a line with no parent in the tree.
                /// </summary>
                public Nullable<System.Guid> ParentID {
                    get {
                        return (Nullable<System.Guid>)Schema.T.PurchaseOrderLine.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(Nullable<System.Guid>));
                    }
                    set {
                        this_table.F.ParentID[this_row] = value;
                    }
                }
            }

        }
        [Invariant]
        public partial class WorkOrderExpenseModelEntryDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
            /// <summary>
            /// Builds columns from the schema, then clears the cached accessor on any column
            /// change.
            /// </summary>
            internal WorkOrderExpenseModelEntryDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
                Schema.InitColumns(this);
                Columns.CollectionChanged += delegate (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
            }
            private FAccessor _F;
            /// <summary>
            /// Lazily created; after a column change the next read constructs a fresh accessor.
            /// </summary>
            internal FAccessor F {
                get {
                    if (_F == null) {
                        _F = new FAccessor(this);
                    }
                    return _F;
                }
            }
            /// <summary>
            /// Gives Clone and Copy an empty table bound to the same Schema and Server.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkOrderExpenseModelEntryDataTable(this.Schema, this.Server);
            }

            /// <summary>
            /// Includes rows marked deleted but not yet accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return Rows.Count;
                }
            }
            /// <summary>
            /// Throws IndexOutOfRangeException for an index outside 0 to Count-1.
            /// </summary>
            public WorkOrderExpenseModelEntryRow this[int index] {
                get {
                    return ((WorkOrderExpenseModelEntryRow)Rows[index]);
                }
            }
            /// <summary>
            /// Rows.Add rejects a row that already belongs to this or another table.
            /// </summary>
            public void AddWorkOrderExpenseModelEntryRow(WorkOrderExpenseModelEntryRow row) {
                Rows.Add(row);
            }

            /// <summary>
            /// The DB object of the owning DBDataSet builds the row from this table's schema entry.
            /// </summary>
            public WorkOrderExpenseModelEntryRow AddNewWorkOrderExpenseModelEntryRow() {
                return (WorkOrderExpenseModelEntryRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderExpenseModelEntry);
            }
            /// <summary>
            /// Ensures every row DataTable materializes here is a WorkOrderExpenseModelEntryRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new WorkOrderExpenseModelEntryRow(builder);
            }
            /// <summary>
            /// Must match the class created by NewRowFromBuilder.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(WorkOrderExpenseModelEntryRow);
            }

            /// <summary>
            /// Detaches the row at once, leaving no pending deletion.
            /// </summary>
            public void RemoveWorkOrderExpenseModelEntryRow(WorkOrderExpenseModelEntryRow row) {
                Rows.Remove(row);
            }
            internal partial class FAccessor {
                /// <summary>
                /// Column handles for this table, reached through the cached F.
                /// </summary>
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderExpenseModelID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderExpenseCategoryID;
                public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CostCenterID;
            }
        }
    }
}
