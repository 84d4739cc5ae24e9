/*
 * Extends the typed data set dsMB with strongly typed tables and rows for purchase order
 * templates, shipping modes and payment terms, all built on DBIDataTable and DataRow. Each table
 * keeps a lazily built FAccessor that resolves its DBIDataColumn objects by name once. Each row
 * keeps its own FAccessor, which reads a cell through the table's accessor and converts it to a
 * native .NET type through the schema column's EffectiveType, and writes assigned values straight
 * into the cell. Relationship members reach parent or child rows through Path.T column paths and
 * cast the results to the typed row classes.
 */
using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
    public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet { 

        public partial class PurchaseOrderTemplateDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable{
            /// <summary>
            /// Called by the DataTable machinery whenever a new row is built. Returning the typed
            /// row makes rows created by this table PurchaseOrderTemplateRow instances, which the
            /// casts in the row accessor and the relationship members rely on.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new dsMB.PurchaseOrderTemplateRow(builder);
            }
            /// <summary>
            /// Reports the row type to the base DataTable, so it must name the same class that
            /// NewRowFromBuilder creates.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(dsMB.PurchaseOrderTemplateRow); 
            }
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once, the same as Delete followed
            /// by AcceptChanges. No pending deletion is left on the row for a later update to act
            /// on.
            /// </summary>
            public void RemovePurchaseOrderTemplateRow(dsMB.PurchaseOrderTemplateRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// A snapshot of this table's columns, each looked up by name once, so per-cell access
            /// avoids repeated string lookups. A name missing from the table leaves its field null,
            /// because the name indexer returns null. A column that is not a DBIDataColumn makes
            /// the constructor throw InvalidCastException.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Subject;
                public readonly DBIDataColumn Comment;
                public readonly DBIDataColumn RequiredByInterval;
                public readonly DBIDataColumn PurchaseOrderStateID;
                public readonly DBIDataColumn VendorID;
                public readonly DBIDataColumn ShipToLocationID;
                public readonly DBIDataColumn ShippingModeID;
                public readonly DBIDataColumn PaymentTermID;
                public readonly DBIDataColumn PurchaseOrderCategoryID;
                public readonly DBIDataColumn ProjectID;
                public readonly DBIDataColumn CommentToVendor;
                public readonly DBIDataColumn SelectPrintFlag;

                /// <summary>
                /// The string keys must match the column names the schema created. A renamed column
                /// only shows up as a null field, and the failure comes later when a row accessor
                /// uses it.
                /// </summary>
                public FAccessor(dsMB.PurchaseOrderTemplateDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.Code = (DBIDataColumn)t.Columns["Code"];
                    this.Hidden = (DBIDataColumn)t.Columns["Hidden"];
                    this.Desc = (DBIDataColumn)t.Columns["Desc"];
                    this.Subject = (DBIDataColumn)t.Columns["Subject"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                    this.RequiredByInterval = (DBIDataColumn)t.Columns["RequiredByInterval"];
                    this.PurchaseOrderStateID = (DBIDataColumn)t.Columns["PurchaseOrderStateID"];
                    this.VendorID = (DBIDataColumn)t.Columns["VendorID"];
                    this.ShipToLocationID = (DBIDataColumn)t.Columns["ShipToLocationID"];
                    this.ShippingModeID = (DBIDataColumn)t.Columns["ShippingModeID"];
                    this.PaymentTermID = (DBIDataColumn)t.Columns["PaymentTermID"];
                    this.PurchaseOrderCategoryID = (DBIDataColumn)t.Columns["PurchaseOrderCategoryID"];
                    this.ProjectID = (DBIDataColumn)t.Columns["ProjectID"];
                    this.CommentToVendor = (DBIDataColumn)t.Columns["CommentToVendor"];
                    this.SelectPrintFlag = (DBIDataColumn)t.Columns["SelectPrintFlag"];
                }
            }
        }

        /// <summary>
        /// Typed row for purchase order templates. Each ...ParentRow property follows a key column
        /// on this row to the referenced row in another table. The Get...ChildRows methods go the
        /// other way and collect rows elsewhere whose key column points at this row. Both route
        /// through Path.T column paths, and the results are cast to the typed row classes, so those
        /// tables must produce the matching row types.
        /// </summary>
        [Translation.Invariant]
        public class PurchaseOrderTemplateRow : System.Data.DataRow {
            /// <summary>
            /// Per-row accessor cache. The first read of F creates it, and every later read returns
            /// the same instance for the life of this row object.
            /// </summary>
            private PurchaseOrderTemplateRow.FAccessor _F;
            public PurchaseOrderTemplateRow.FAccessor F {
                get {
                    if (_F == null)
                        _F = new PurchaseOrderTemplateRow.FAccessor(this);
                    return _F;
                }
            }
            /// <summary>
            /// Internal, so code outside the assembly cannot build rows directly. Rows come from
            /// the table's NewRowFromBuilder.
            /// </summary>
            internal PurchaseOrderTemplateRow(System.Data.DataRowBuilder rb) : 
                base(rb) {
            }
            // Relationship in which this (actually this type) is the child: PurchaseOrderTemplatePurchaseOrderState 
            public PurchaseOrderStateRow PurchaseOrderStateIDParentRow { get { return (dsMB.PurchaseOrderStateRow)Path.T.PurchaseOrderTemplate.F.PurchaseOrderStateID.GetParentRow(this); } }
            // Relationship in which this (actually this type) is the child: PurchaseOrderTemplateVendor 
            public VendorRow VendorIDParentRow { get { return (dsMB.VendorRow)Path.T.PurchaseOrderTemplate.F.VendorID.GetParentRow(this); } }
            // Relationship in which this (actually this type) is the child: PurchaseOrderTemplateLocation 
            public LocationRow ShipToLocationIDParentRow { get { return (dsMB.LocationRow)Path.T.PurchaseOrderTemplate.F.ShipToLocationID.GetParentRow(this); } }
            // Relationship in which this (actually this type) is the child: PurchaseOrderTemplateShippingMode 
            public ShippingModeRow ShippingModeIDParentRow { get { return (dsMB.ShippingModeRow)Path.T.PurchaseOrderTemplate.F.ShippingModeID.GetParentRow(this); } }
            // Relationship in which this (actually this type) is the child: PurchaseOrderTemplatePaymentTerm 
            public PaymentTermRow PaymentTermIDParentRow { get { return (dsMB.PaymentTermRow)Path.T.PurchaseOrderTemplate.F.PaymentTermID.GetParentRow(this); } }
            // Relationship in which this (actually this type) is the child: PurchaseOrderTemplatePurchaseOrderCategory 
            public PurchaseOrderCategoryRow PurchaseOrderCategoryIDParentRow { get { return (dsMB.PurchaseOrderCategoryRow)Path.T.PurchaseOrderTemplate.F.PurchaseOrderCategoryID.GetParentRow(this); } }
            // Relationship in which this (actually this type) is the child: PurchaseOrderTemplateProject 
            public ProjectRow ProjectIDParentRow { get { return (dsMB.ProjectRow)Path.T.PurchaseOrderTemplate.F.ProjectID.GetParentRow(this); } }
            // Relationship in which this (actually this type) is the parent: PurchaseOrderTemplateReportPurchaseOrderTemplate 
            public PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportPurchaseOrderTemplateIDChildRows() { return (dsMB.PurchaseOrderTemplateReportRow[])Path.T.PurchaseOrderTemplateReport.F.PurchaseOrderTemplateID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: POLineTemplatePurchaseOrderTemplate 
            public POLineTemplateRow[] GetPOLineTemplatePurchaseOrderTemplateIDChildRows() { return (dsMB.POLineTemplateRow[])Path.T.POLineTemplate.F.PurchaseOrderTemplateID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: WorkOrderTemplatePurchaseOrderTemplatePurchaseOrderTemplate 
            public WorkOrderTemplatePurchaseOrderTemplateRow[] GetWorkOrderTemplatePurchaseOrderTemplatePurchaseOrderTemplateIDChildRows() { return (dsMB.WorkOrderTemplatePurchaseOrderTemplateRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplate.F.PurchaseOrderTemplateID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: WorkOrderTemplatePurchaseOrderTemplateLinkageLinkedPurchaseOrderTemplate 
            public WorkOrderTemplatePurchaseOrderTemplateLinkageRow[] GetWorkOrderTemplatePurchaseOrderTemplateLinkageLinkedPurchaseOrderTemplateIDChildRows() { return (dsMB.WorkOrderTemplatePurchaseOrderTemplateLinkageRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateLinkage.F.LinkedPurchaseOrderTemplateID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: WorkOrderTemplatePurchaseOrderTemplateViewLinkedPurchaseOrderTemplate 
            public WorkOrderTemplatePurchaseOrderTemplateViewRow[] GetWorkOrderTemplatePurchaseOrderTemplateViewLinkedPurchaseOrderTemplateIDChildRows() { return (dsMB.WorkOrderTemplatePurchaseOrderTemplateViewRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.LinkedPurchaseOrderTemplateID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: WorkOrderTemplatePurchaseOrderTemplateViewPurchaseOrderTemplate 
            public WorkOrderTemplatePurchaseOrderTemplateViewRow[] GetWorkOrderTemplatePurchaseOrderTemplateViewPurchaseOrderTemplateIDChildRows() { return (dsMB.WorkOrderTemplatePurchaseOrderTemplateViewRow[])Path.T.WorkOrderTemplatePurchaseOrderTemplateView.F.PurchaseOrderTemplateID.GetChildRows(this); }

            /// <summary>
            /// Typed view of one row's cells. Each getter hands the raw cell value and the wanted
            /// native type to the schema column's EffectiveType.GenericAsNativeType and casts the
            /// result, so that type decides how stored values, including empty cells, become .NET
            /// values. Each setter stores the given value unchanged through the table's column
            /// accessor.
            /// </summary>
            [Translation.Invariant]
            public class FAccessor {
                /// <summary>
                /// Taken from the row once, at construction. The table's column snapshot is still
                /// fetched through this_table.F on every access, so a rebuilt snapshot is picked up
                /// without recreating this accessor.
                /// </summary>
                private readonly dsMB.PurchaseOrderTemplateDataTable this_table;
                private readonly dsMB.PurchaseOrderTemplateRow this_row;
                public FAccessor(dsMB.PurchaseOrderTemplateRow this_row) {
                    // The cast requires the row to belong to a PurchaseOrderTemplateDataTable,
                    // which holds for rows built by that table's NewRowFromBuilder.
                    this.this_table = (dsMB.PurchaseOrderTemplateDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Id has a getter and no setter, so the key cannot be changed through this
                /// accessor.
                /// </summary>
                public System.Guid Id { get {
                    return (System.Guid)Schema.T.PurchaseOrderTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid));
                } }
                /// <summary>
                /// The getter converts through the schema's Code column type. The setter skips that
                /// conversion and assigns the string directly to the cell.
                /// </summary>
                public System.String Code { get {
                    return (System.String)Schema.T.PurchaseOrderTemplate.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(System.String));
                } set {
                    this_table.F.Code[this_row] = value;
                    
                } }
                /// <summary>
                /// Nullable DateTime, so the getter can return null. A null assigned through the
                /// setter is written to the cell as given.
                /// </summary>
                public System.Nullable<System.DateTime> Hidden { get {
                    return (System.Nullable<System.DateTime>)Schema.T.PurchaseOrderTemplate.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.Nullable<System.DateTime>));
                } set {
                    this_table.F.Hidden[this_row] = value;
                    
                } }
                public System.String Desc { get {
                    return (System.String)Schema.T.PurchaseOrderTemplate.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(System.String));
                } set {
                    this_table.F.Desc[this_row] = value;
                    
                } }
                public System.String Subject { get {
                    return (System.String)Schema.T.PurchaseOrderTemplate.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row],typeof(System.String));
                } set {
                    this_table.F.Subject[this_row] = value;
                    
                } }
                public System.String Comment { get {
                    return (System.String)Schema.T.PurchaseOrderTemplate.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(System.String));
                } set {
                    this_table.F.Comment[this_row] = value;
                    
                } }
                /// <summary>
                /// Nullable TimeSpan, so a template may have no interval at all. Null round-trips
                /// through the setter and getter the same way as for Hidden.
                /// </summary>
                public System.Nullable<System.TimeSpan> RequiredByInterval { get {
                    return (System.Nullable<System.TimeSpan>)Schema.T.PurchaseOrderTemplate.F.RequiredByInterval.EffectiveType.GenericAsNativeType(this_table.F.RequiredByInterval[this_row],typeof(System.Nullable<System.TimeSpan>));
                } set {
                    this_table.F.RequiredByInterval[this_row] = value;
                    
                } }
                /// <summary>
                /// Nullable Guid key pointing at a purchase order state.
                /// PurchaseOrderStateIDParentRow follows this same column to fetch the referenced
                /// row.
                /// </summary>
                public System.Nullable<System.Guid> PurchaseOrderStateID { get {
                    return (System.Nullable<System.Guid>)Schema.T.PurchaseOrderTemplate.F.PurchaseOrderStateID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderStateID[this_row],typeof(System.Nullable<System.Guid>));
                } set {
                    this_table.F.PurchaseOrderStateID[this_row] = value;
                    
                } }
                /// <summary>
                /// Unlike the other key columns here, VendorID is a plain Guid. The getter unboxes
                /// whatever GenericAsNativeType returns, so a null result would throw instead of
                /// yielding null.
                /// </summary>
                public System.Guid VendorID { get {
                    return (System.Guid)Schema.T.PurchaseOrderTemplate.F.VendorID.EffectiveType.GenericAsNativeType(this_table.F.VendorID[this_row],typeof(System.Guid));
                } set {
                    this_table.F.VendorID[this_row] = value;
                    
                } }
                public System.Nullable<System.Guid> ShipToLocationID { get {
                    return (System.Nullable<System.Guid>)Schema.T.PurchaseOrderTemplate.F.ShipToLocationID.EffectiveType.GenericAsNativeType(this_table.F.ShipToLocationID[this_row],typeof(System.Nullable<System.Guid>));
                } set {
                    this_table.F.ShipToLocationID[this_row] = value;
                    
                } }
                public System.Nullable<System.Guid> ShippingModeID { get {
                    return (System.Nullable<System.Guid>)Schema.T.PurchaseOrderTemplate.F.ShippingModeID.EffectiveType.GenericAsNativeType(this_table.F.ShippingModeID[this_row],typeof(System.Nullable<System.Guid>));
                } set {
                    this_table.F.ShippingModeID[this_row] = value;
                    
                } }
                /// <summary>
                /// PaymentTermID is the column that links this template to a PaymentTermRow.
                /// PaymentTermRow.GetPurchaseOrderTemplatePaymentTermIDChildRows walks the same
                /// column in the opposite direction.
                /// </summary>
                public System.Nullable<System.Guid> PaymentTermID { get {
                    return (System.Nullable<System.Guid>)Schema.T.PurchaseOrderTemplate.F.PaymentTermID.EffectiveType.GenericAsNativeType(this_table.F.PaymentTermID[this_row],typeof(System.Nullable<System.Guid>));
                } set {
                    this_table.F.PaymentTermID[this_row] = value;
                    
                } }
                public System.Nullable<System.Guid> PurchaseOrderCategoryID { get {
                    return (System.Nullable<System.Guid>)Schema.T.PurchaseOrderTemplate.F.PurchaseOrderCategoryID.EffectiveType.GenericAsNativeType(this_table.F.PurchaseOrderCategoryID[this_row],typeof(System.Nullable<System.Guid>));
                } set {
                    this_table.F.PurchaseOrderCategoryID[this_row] = value;
                    
                } }
                public System.Nullable<System.Guid> ProjectID { get {
                    return (System.Nullable<System.Guid>)Schema.T.PurchaseOrderTemplate.F.ProjectID.EffectiveType.GenericAsNativeType(this_table.F.ProjectID[this_row],typeof(System.Nullable<System.Guid>));
                } set {
                    this_table.F.ProjectID[this_row] = value;
                    
                } }
                public System.String CommentToVendor { get {
                    return (System.String)Schema.T.PurchaseOrderTemplate.F.CommentToVendor.EffectiveType.GenericAsNativeType(this_table.F.CommentToVendor[this_row],typeof(System.String));
                } set {
                    this_table.F.CommentToVendor[this_row] = value;
                    
                } }
                /// <summary>
                /// Nullable bool, so it has three states: true, false and null.
                /// </summary>
                public System.Nullable<bool> SelectPrintFlag { get {
                    return (System.Nullable<bool>)Schema.T.PurchaseOrderTemplate.F.SelectPrintFlag.EffectiveType.GenericAsNativeType(this_table.F.SelectPrintFlag[this_row],typeof(System.Nullable<bool>));
                } set {
                    this_table.F.SelectPrintFlag[this_row] = value;
                    
                } }
            } //FAccessor
        } //PurchaseOrderTemplateRow

        /// <summary>
        /// Complete typed table for shipping modes, covering construction, cloning, counting,
        /// indexed access, and adding and removing rows. Its row type, ShippingModeRow, is defined
        /// below.
        /// </summary>
        [Translation.Invariant]
        public class ShippingModeDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {

            /// <summary>
            /// Column snapshot cache. It stays null until F is first read and is reset to null by
            /// the CollectionChanged handler.
            /// </summary>
            private ShippingModeDataTable.FAccessor _F;
            internal ShippingModeDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) :
                base(tableSchema, s) {
                // Creates the table's columns from the schema before the handler below is
                // attached. Adding these columns therefore triggers no reset, and _F is still null
                // at this point anyway.
                Schema.InitColumns(this);
                // Capture all the fields in a variable for the DataTableChoice to most efficiently use
                //   and keep it updated when things change.
                Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    // Any add, remove or refresh of the column collection discards the snapshot,
                    // because its fields could point at columns that no longer match. The next
                    // read of F rebuilds it from the current columns.
                    this._F = null;
                };
            }
            /// <summary>
            /// Internal, so it is used only inside this assembly, mainly by
            /// ShippingModeRow.FAccessor for each cell read or write.
            /// </summary>
            internal ShippingModeDataTable.FAccessor F {
                get {
                    if (this._F == null) {
                        this._F = new ShippingModeDataTable.FAccessor(this);
                    }
                    return this._F;
                }
            }

            /// <summary>
            /// DataTable.Clone and Copy build their new table through CreateInstance. Passing the
            /// same Schema and Server makes the clone a ShippingModeDataTable with the same schema
            /// and server rather than a plain DataTable.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new dsMB.ShippingModeDataTable(this.Schema, this.Server);
            }

            /// <summary>
            /// Hidden from property browsers. It simply mirrors Rows.Count, so an empty table
            /// returns 0.
            /// </summary>
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at index to the typed class. An index outside 0..Count-1 makes the
            /// Rows indexer throw IndexOutOfRangeException.
            /// </summary>
            public dsMB.ShippingModeRow this[int index] {
                get {
                    return (dsMB.ShippingModeRow)(this.Rows[index]);
                }
            }

            /// <summary>
            /// Attaches a row built for this table. Rows.Add throws ArgumentException if the row
            /// already belongs to this or another table.
            /// </summary>
            public void AddShippingModeRow(dsMB.ShippingModeRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Hands row creation to the owning data set's DB object, passing the data set and the
            /// ShippingMode schema descriptor, then casts the returned row. The table must sit in a
            /// DBDataSet: a null DataSet fails when .DB is read, and another data set type fails
            /// the cast.
            /// </summary>
            public dsMB.ShippingModeRow AddNewShippingModeRow() {
                return (dsMB.ShippingModeRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.ShippingMode);
            }

            /// <summary>
            /// Ensures rows built by this table are ShippingModeRow, which the indexer and the row
            /// accessor's table cast depend on.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new dsMB.ShippingModeRow(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder returns.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(dsMB.ShippingModeRow);
            }

            /// <summary>
            /// Removes the row outright, as Delete plus AcceptChanges would, so no deletion stays
            /// pending.
            /// </summary>
            public void RemoveShippingModeRow(dsMB.ShippingModeRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Name-resolved column snapshot for the five shipping mode columns. Fields are null
            /// for names the table lacks.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Comment;

                /// <summary>
                /// Runs whenever F is read after a reset, so it sees the columns as they are at
                /// that moment.
                /// </summary>
                public FAccessor(dsMB.ShippingModeDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.Code = (DBIDataColumn)t.Columns["Code"];
                    this.Hidden = (DBIDataColumn)t.Columns["Hidden"];
                    this.Desc = (DBIDataColumn)t.Columns["Desc"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                }
            }
        }

        /// <summary>
        /// Typed row for shipping modes. Its child-row methods find purchase order templates and
        /// purchase orders whose ShippingModeID column refers to this row.
        /// </summary>
        [Translation.Invariant]
        public class ShippingModeRow : System.Data.DataRow {
            /// <summary>
            /// Created on first read of F and reused for the life of this row.
            /// </summary>
            private ShippingModeRow.FAccessor _F;
            public ShippingModeRow.FAccessor F {
                get {
                    if (this._F == null) {
                        this._F = new ShippingModeRow.FAccessor(this);
                    }
                    return this._F;
                }
            }
            /// <summary>
            /// Internal constructor, reached through ShippingModeDataTable.NewRowFromBuilder.
            /// </summary>
            internal ShippingModeRow(System.Data.DataRowBuilder rb) :
                base(rb) {
            }
            // Relationship in which this (actually this type) is the parent: PurchaseOrderTemplateShippingMode 
            public PurchaseOrderTemplateRow[] GetPurchaseOrderTemplateShippingModeIDChildRows() { return (dsMB.PurchaseOrderTemplateRow[])Path.T.PurchaseOrderTemplate.F.ShippingModeID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: PurchaseOrderShippingModePurchaseOrder 
            public PurchaseOrderRow[] GetPurchaseOrderShippingModeIDChildRows() { return (dsMB.PurchaseOrderRow[])Path.T.PurchaseOrder.F.ShippingModeID.GetChildRows(this); }

            /// <summary>
            /// Typed cell access for one shipping mode row. It follows the same pattern as the
            /// purchase order template accessor: getters convert through Schema.T.ShippingMode
            /// column types, and setters write values unchanged.
            /// </summary>
            [Translation.Invariant]
            public class FAccessor {
                /// <summary>
                /// Fixed at construction. Column objects are still looked up through this_table.F
                /// on each access, so a rebuilt snapshot is used automatically.
                /// </summary>
                private readonly dsMB.ShippingModeDataTable this_table;
                private readonly dsMB.ShippingModeRow this_row;
                public FAccessor(dsMB.ShippingModeRow this_row) {
                    // Valid only while the row belongs to a ShippingModeDataTable, which holds for
                    // rows made by that table.
                    this.this_table = (dsMB.ShippingModeDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only here, with no setter for the key.
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.ShippingMode.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
                public System.String Code {
                    get {
                        return (System.String)Schema.T.ShippingMode.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(System.String));
                    }
                    set {
                        this_table.F.Code[this_row] = value;

                    }
                }
                /// <summary>
                /// Nullable DateTime, so an unset value reads back as null.
                /// </summary>
                public System.Nullable<System.DateTime> Hidden {
                    get {
                        return (System.Nullable<System.DateTime>)Schema.T.ShippingMode.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
                    }
                    set {
                        this_table.F.Hidden[this_row] = value;

                    }
                }
                public System.String Desc {
                    get {
                        return (System.String)Schema.T.ShippingMode.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(System.String));
                    }
                    set {
                        this_table.F.Desc[this_row] = value;

                    }
                }
                /// <summary>
                /// Comment is a string. Whether an empty cell reads back as null is decided by the
                /// column's EffectiveType conversion.
                /// </summary>
                public System.String Comment {
                    get {
                        return (System.String)Schema.T.ShippingMode.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String));
                    }
                    set {
                        this_table.F.Comment[this_row] = value;

                    }
                }
            } //FAccessor

        } //ShippingModeRow

        /// <summary>
        /// Typed table for payment terms, built the same way as ShippingModeDataTable: its columns
        /// come from the schema, and its cached column snapshot is dropped whenever the column
        /// collection changes.
        /// </summary>
        [Translation.Invariant]
        public class PaymentTermDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {

            /// <summary>
            /// Column snapshot cache, null until first use and after every column change.
            /// </summary>
            private PaymentTermDataTable.FAccessor _F;
            internal PaymentTermDataTable(Libraries.DBILibrary.DBI_Table tableSchema, Libraries.DBILibrary.IServer s) :
                base(tableSchema, s) {
                // Columns are created before the reset handler is attached, so their creation does
                // not clear a snapshot, and none exists yet.
                Schema.InitColumns(this);
                // Capture all the fields in a variable for the DataTableChoice to most efficiently use
                //   and keep it updated when things change.
                Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
                    // Clears the snapshot on any column collection change, so the next read of F
                    // resolves columns afresh.
                    this._F = null;
                };
            }
            /// <summary>
            /// Lazily rebuilds the snapshot. PaymentTermRow.FAccessor reads through this on every
            /// cell access.
            /// </summary>
            internal PaymentTermDataTable.FAccessor F {
                get {
                    if (this._F == null) {
                        this._F = new PaymentTermDataTable.FAccessor(this);
                    }
                    return this._F;
                }
            }

            /// <summary>
            /// Lets Clone and Copy produce another PaymentTermDataTable bound to the same schema
            /// and server.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new dsMB.PaymentTermDataTable(this.Schema, this.Server);
            }

            /// <summary>
            /// Hidden from property browsers. It equals Rows.Count.
            /// </summary>
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed indexer. An out-of-range index throws from the Rows collection.
            /// </summary>
            public dsMB.PaymentTermRow this[int index] {
                get {
                    return (dsMB.PaymentTermRow)(this.Rows[index]);
                }
            }

            /// <summary>
            /// Rows.Add rejects a row already attached to a table.
            /// </summary>
            public void AddPaymentTermRow(dsMB.PaymentTermRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Row creation goes through the owning DBDataSet's DB object with the PaymentTerm
            /// schema descriptor. This needs the table to be inside a DBDataSet, or reading .DB or
            /// the cast fails.
            /// </summary>
            public dsMB.PaymentTermRow AddNewPaymentTermRow() {
                return (dsMB.PaymentTermRow)((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet, dsMB.Schema.T.PaymentTerm);
            }

            /// <summary>
            /// Produces PaymentTermRow instances, which the casts in this table and in the row
            /// accessor expect.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new dsMB.PaymentTermRow(builder);
            }

            /// <summary>
            /// Must agree with the type NewRowFromBuilder creates.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(dsMB.PaymentTermRow);
            }

            /// <summary>
            /// Removes the row immediately, leaving no pending deletion.
            /// </summary>
            public void RemovePaymentTermRow(dsMB.PaymentTermRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Snapshot of the payment term table's five columns, each resolved by name. A missing
            /// name leaves a null field.
            /// </summary>
            internal class FAccessor {
                public readonly DBIDataColumn Id;
                public readonly DBIDataColumn Code;
                public readonly DBIDataColumn Hidden;
                public readonly DBIDataColumn Desc;
                public readonly DBIDataColumn Comment;

                /// <summary>
                /// Reads the current Columns collection, so a snapshot built after a column change
                /// reflects that change.
                /// </summary>
                public FAccessor(dsMB.PaymentTermDataTable t) {
                    this.Id = (DBIDataColumn)t.Columns["Id"];
                    this.Code = (DBIDataColumn)t.Columns["Code"];
                    this.Hidden = (DBIDataColumn)t.Columns["Hidden"];
                    this.Desc = (DBIDataColumn)t.Columns["Desc"];
                    this.Comment = (DBIDataColumn)t.Columns["Comment"];
                }
            }
        }

        [Translation.Invariant]
        public partial class PaymentTermRow : System.Data.DataRow {
            /// <summary>
            /// Per-row accessor, created on first read of F and then reused.
            /// </summary>
            private PaymentTermRow.FAccessor _F;
            public PaymentTermRow.FAccessor F {
                get {
                    if (this._F == null) {
                        this._F = new PaymentTermRow.FAccessor(this);
                    }
                    return this._F;
                }
            }
            /// <summary>
            /// Internal, so payment term rows are created only by
            /// PaymentTermDataTable.NewRowFromBuilder.
            /// </summary>
            internal PaymentTermRow(System.Data.DataRowBuilder rb) :
                base(rb) {
            }
            // Relationship in which this (actually this type) is the parent: PurchaseOrderTemplatePaymentTerm 
            public PurchaseOrderTemplateRow[] GetPurchaseOrderTemplatePaymentTermIDChildRows() { return (dsMB.PurchaseOrderTemplateRow[])Path.T.PurchaseOrderTemplate.F.PaymentTermID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: PurchaseOrderPaymentTermPurchaseOrder 
            public PurchaseOrderRow[] GetPurchaseOrderPaymentTermIDChildRows() { return (dsMB.PurchaseOrderRow[])Path.T.PurchaseOrder.F.PaymentTermID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: ReceiveItemNonPOPaymentTermReceiveItemNonPO 
            public ReceiveItemNonPORow[] GetReceiveItemNonPOPaymentTermIDChildRows() { return (dsMB.ReceiveItemNonPORow[])Path.T.ReceiveItemNonPO.F.PaymentTermID.GetChildRows(this); }
            // Relationship in which this (actually this type) is the parent: VendorPaymentTermVendor 
            public VendorRow[] GetVendorPaymentTermIDChildRows() { return (dsMB.VendorRow[])Path.T.Vendor.F.PaymentTermID.GetChildRows(this); }

            [Translation.Invariant]
            public partial class FAccessor {
                /// <summary>
                /// Both are captured once. Each cell access still goes through this_table.F, so it
                /// follows the table's current column snapshot.
                /// </summary>
                private readonly dsMB.PaymentTermDataTable this_table;
                private readonly dsMB.PaymentTermRow this_row;
                public FAccessor(dsMB.PaymentTermRow this_row) {
                    // Requires the row to belong to a PaymentTermDataTable.
                    this.this_table = (dsMB.PaymentTermDataTable)this_row.Table;
                    this.this_row = this_row;
                }
                /// <summary>
                /// Read-only Guid key. The getter converts through the schema's PaymentTerm Id
                /// column type and unboxes the result, so a null conversion result would throw.
                /// </summary>
                public System.Guid Id {
                    get {
                        return (System.Guid)Schema.T.PaymentTerm.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
                    }
                }
            } //FAccessor

        } //PaymentTermRow
    } //dsMB
} //TelvaLix
