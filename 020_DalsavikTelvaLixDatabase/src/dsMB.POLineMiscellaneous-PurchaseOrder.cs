/*
 * Typed table and row classes for three tables of dsMB, layered on DBIDataTable and DataRow:
 * POLineMiscellaneous (only its column cache and row class), POLineOtherWork and PurchaseOrder.
 * Each table keeps a cached FAccessor holding its DBIDataColumn objects, looked up by column name
 * and thrown away whenever the column collection changes. Each row gets its own FAccessor. That
 * accessor reads cells through the table's cache and converts them with the schema column's
 * effective type. Rows reach related rows through the Path column descriptors. New rows come
 * either from the DataTable builder hook as typed rows or from the owning DBDataSet's DB object.
 */
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class POLineMiscellaneousDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Column cache for the POLineMiscellaneous table. Each field holds the table's column
			/// of the same name, fetched once when the cache is built so row accessors avoid
			/// repeated name lookups.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn MiscellaneousID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiveQuantity;
				public FAccessor(POLineMiscellaneousDataTable t) {
					// The DataColumnCollection string indexer yields null for an absent name, so a
					// column missing from the table leaves its field null here; the error shows up
					// only when a row accessor uses that field.
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					POLineID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["POLineID"];
					MiscellaneousID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["MiscellaneousID"];
					Quantity = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					ReceiveQuantity = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ReceiveQuantity"];
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class POLineMiscellaneousRow : System.Data.DataRow {
			/// <summary>
			/// Built on the first use of F and kept for the life of the row; nothing in the row
			/// resets it, unlike the table's column cache.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Internal constructor, so code outside this assembly cannot build these rows directly
			/// and must obtain them from the table.
			/// </summary>
			internal POLineMiscellaneousRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Follows the POLineID column descriptor in Path to the referenced POLine row. The
			/// cast throws if the descriptor hands back a row of another type.
			/// </summary>
			public POLineRow POLineIDParentRow { get { return (POLineRow)Path.T.POLineMiscellaneous.F.POLineID.GetParentRow(this); } }
			public MiscellaneousRow MiscellaneousIDParentRow { get { return (MiscellaneousRow)Path.T.POLineMiscellaneous.F.MiscellaneousID.GetParentRow(this); } }
			/// <summary>
			/// The array cast succeeds only when GetChildRows returns an array created with
			/// ReceiveMiscellaneousPORow elements; a plain DataRow[] would make it throw
			/// InvalidCastException.
			/// </summary>
			public ReceiveMiscellaneousPORow[] GetReceiveMiscellaneousPOPOLineMiscellaneousIDChildRows() { return (ReceiveMiscellaneousPORow[])Path.T.ReceiveMiscellaneousPO.F.POLineMiscellaneousID.GetChildRows(this); }
			/// <summary>
			/// Reverse link: POLine rows whose POLineMiscellaneousID points at this row, so POLine
			/// and POLineMiscellaneous can each reach the other.
			/// </summary>
			public POLineRow[] GetPOLinePOLineMiscellaneousIDChildRows() { return (POLineRow[])Path.T.POLine.F.POLineMiscellaneousID.GetChildRows(this); }
			/// <summary>
			/// Per-row typed view of the columns: getters convert the stored value to a native
			/// type, setters store the given value directly.
			/// </summary>
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				#pragma warning disable
				/// <summary>
				/// Captured once from the row at construction. Each property still goes through
				/// this_table.F on every call, so it picks up a column cache the table has rebuilt
				/// after a column change.
				/// </summary>
				private readonly POLineMiscellaneousDataTable this_table;
				#pragma warning restore
				private readonly POLineMiscellaneousRow this_row;
				public FAccessor(POLineMiscellaneousRow this_row) {
					#pragma warning disable
					// The cast requires the row to belong to a POLineMiscellaneousDataTable; a row
					// in any other table type makes it throw.
					this_table = (POLineMiscellaneousDataTable)this_row.Table;
					#pragma warning restore
					this.this_row = this_row;
				}
				/// <summary>
				/// Reads the raw cell through the table's cached column indexed by this row, then
				/// asks the schema column's effective type to convert it to Guid before unboxing.
				/// With no setter, Id cannot be changed through this accessor.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.POLineMiscellaneous.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				public System.Guid POLineID { get { return (System.Guid)Schema.T.POLineMiscellaneous.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid)); } }
				/// <summary>
				/// The setter writes the Guid straight into the cell without the effective-type
				/// conversion, so only reads pass through the schema's conversion.
				/// </summary>
				public System.Guid MiscellaneousID { get { return (System.Guid)Schema.T.POLineMiscellaneous.F.MiscellaneousID.EffectiveType.GenericAsNativeType(this_table.F.MiscellaneousID[this_row], typeof(System.Guid)); } set { this_table.F.MiscellaneousID[this_row] = value; } }
				/// <summary>
				/// Quantity can be read and written as an int, while ReceiveQuantity below has only
				/// a getter here.
				/// </summary>
				public int Quantity { get { return (int)Schema.T.POLineMiscellaneous.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int)); } set { this_table.F.Quantity[this_row] = value; } }
				public int ReceiveQuantity { get { return (int)Schema.T.POLineMiscellaneous.F.ReceiveQuantity.EffectiveType.GenericAsNativeType(this_table.F.ReceiveQuantity[this_row], typeof(int)); } }
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class POLineOtherWorkDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			#pragma warning disable
			private FAccessor _F;
			#pragma warning restore
			/// <summary>
			/// Columns are created from the schema before the handler is attached, so additions
			/// made by InitColumns do not fire it, and the first F access builds the cache from the
			/// finished column set.
			/// </summary>
			internal POLineOtherWorkDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				#pragma warning disable
				// Any later add, remove or clear of columns discards the cached references, so the
				// next F access looks them up again by name instead of holding a column that is no
				// longer in the table.
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null;
				};
				#pragma warning restore
			}
			/// <summary>
			/// Lazily builds the column cache on first use and after each invalidation by the
			/// CollectionChanged handler.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable.Clone and Copy call CreateInstance to make the empty copy, so overriding
			/// it keeps the copy typed and bound to the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new POLineOtherWorkDataTable(Schema, Server);
			}
			/// <summary>
			/// Browsable(false) keeps Count out of designer and property-grid listings; the value
			/// is just Rows.Count.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }
			/// <summary>
			/// The cast holds for rows this table created, because NewRowFromBuilder makes each of
			/// them a POLineOtherWorkRow.
			/// </summary>
			public POLineOtherWorkRow this[int index] { get { return (POLineOtherWorkRow)Rows[index]; } }
			/// <summary>
			/// Rows.Add expects a detached row created by this table; a row that already belongs to
			/// a table makes it throw.
			/// </summary>
			public void AddPOLineOtherWorkRow(POLineOtherWorkRow row) { Rows.Add((System.Data.DataRow)row); }
			/// <summary>
			/// Creates the row through the owning dataset rather than NewRow: DataSet is cast to
			/// DBDataSet and its DB is given the POLineOtherWork schema table. A table not inside a
			/// DBDataSet fails at this cast or at the DB dereference.
			/// </summary>
			public POLineOtherWorkRow AddNewPOLineOtherWorkRow() { return (POLineOtherWorkRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.POLineOtherWork); }
			/// <summary>
			/// DataTable calls this for every new row, which is what makes rows of this table
			/// POLineOtherWorkRow instances.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new POLineOtherWorkRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(POLineOtherWorkRow);
			}
			/// <summary>
			/// Rows.Remove takes the row out of the collection at once, the same as Delete followed
			/// by AcceptChanges, so no pending deletion stays in the table's changes.
			/// </summary>
			public void RemovePOLineOtherWorkRow(POLineOtherWorkRow row) { Rows.Remove((System.Data.DataRow)row); }
			/// <summary>
			/// Same cache shape as the POLineMiscellaneous one, with DemandOtherWorkOutsideID in
			/// place of MiscellaneousID.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandOtherWorkOutsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ReceiveQuantity;
				public FAccessor(POLineOtherWorkDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					POLineID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["POLineID"];
					// As elsewhere, a name the table lacks leaves this field null rather than
					// failing here.
					DemandOtherWorkOutsideID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandOtherWorkOutsideID"];
					Quantity = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					ReceiveQuantity = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ReceiveQuantity"];
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class POLineOtherWorkRow : System.Data.DataRow {
			/// <summary>
			/// Built on first use of F and never reset for this row.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Internal constructor: rows come from the table through NewRowFromBuilder or
			/// AddNewPOLineOtherWorkRow.
			/// </summary>
			internal POLineOtherWorkRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Parent POLine row through the POLineID descriptor; the cast throws if another row
			/// type comes back.
			/// </summary>
			public POLineRow POLineIDParentRow { get { return (POLineRow)Path.T.POLineOtherWork.F.POLineID.GetParentRow(this); } }
			/// <summary>
			/// Parent DemandOtherWorkOutside row, reached through the DemandOtherWorkOutsideID
			/// descriptor.
			/// </summary>
			public DemandOtherWorkOutsideRow DemandOtherWorkOutsideIDParentRow { get { return (DemandOtherWorkOutsideRow)Path.T.POLineOtherWork.F.DemandOtherWorkOutsideID.GetParentRow(this); } }
			/// <summary>
			/// The array cast needs GetChildRows to return an ActualOtherWorkOutsidePORow array,
			/// not a plain DataRow[].
			/// </summary>
			public ActualOtherWorkOutsidePORow[] GetActualOtherWorkOutsidePOPOLineOtherWorkIDChildRows() { return (ActualOtherWorkOutsidePORow[])Path.T.ActualOtherWorkOutsidePO.F.POLineOtherWorkID.GetChildRows(this); }
			/// <summary>
			/// Reverse link: POLine rows whose POLineOtherWorkID points back at this row.
			/// </summary>
			public POLineRow[] GetPOLinePOLineOtherWorkIDChildRows() { return (POLineRow[])Path.T.POLine.F.POLineOtherWorkID.GetChildRows(this); }
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				#pragma warning disable
				private readonly POLineOtherWorkDataTable this_table;
				#pragma warning restore
				private readonly POLineOtherWorkRow this_row;
				public FAccessor(POLineOtherWorkRow this_row) {
					#pragma warning disable
					// Requires the row to be in a POLineOtherWorkDataTable; the cast throws
					// otherwise.
					this_table = (POLineOtherWorkDataTable)this_row.Table;
					#pragma warning restore
					this.this_row = this_row;
				}
				/// <summary>
				/// Id, POLineID and ReceiveQuantity have getters only, so this accessor cannot
				/// change them.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.POLineOtherWork.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				public System.Guid POLineID { get { return (System.Guid)Schema.T.POLineOtherWork.F.POLineID.EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Guid)); } }
				/// <summary>
				/// The getter converts through the schema type to Guid; the setter stores the value
				/// as given.
				/// </summary>
				public System.Guid DemandOtherWorkOutsideID { get { return (System.Guid)Schema.T.POLineOtherWork.F.DemandOtherWorkOutsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkOutsideID[this_row], typeof(System.Guid)); } set { this_table.F.DemandOtherWorkOutsideID[this_row] = value; } }
				/// <summary>
				/// Quantity round-trips as an int: converted on read, stored directly on write.
				/// </summary>
				public int Quantity { get { return (int)Schema.T.POLineOtherWork.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int)); } set { this_table.F.Quantity[this_row] = value; } }
				public int ReceiveQuantity { get { return (int)Schema.T.POLineOtherWork.F.ReceiveQuantity.EffectiveType.GenericAsNativeType(this_table.F.ReceiveQuantity[this_row], typeof(int)); } }
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class PurchaseOrderDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			#pragma warning disable
			private FAccessor _F;
			#pragma warning restore
			/// <summary>
			/// Same construction order as the POLineOtherWork table: schema columns first, then the
			/// handler that drops the column cache.
			/// </summary>
			internal PurchaseOrderDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				Schema.InitColumns(this);
				#pragma warning disable
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					this._F = null;
				};
				#pragma warning restore
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				// Keeps copies made by Clone and Copy typed and tied to the same schema and
				// server.
				return new PurchaseOrderDataTable(Schema, Server);
			}
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count; } }
			public PurchaseOrderRow this[int index] { get { return (PurchaseOrderRow)Rows[index]; } }
			public void AddPurchaseOrderRow(PurchaseOrderRow row) { Rows.Add((System.Data.DataRow)row); }
			/// <summary>
			/// Delegates creation to the owning DBDataSet's DB with the PurchaseOrder schema table;
			/// the table must sit inside a DBDataSet for the cast and dereference to succeed.
			/// </summary>
			public PurchaseOrderRow AddNewPurchaseOrderRow() { return (PurchaseOrderRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.PurchaseOrder); }
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PurchaseOrderRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(PurchaseOrderRow);
			}
			public void RemovePurchaseOrderRow(PurchaseOrderRow row) { Rows.Remove((System.Data.DataRow)row); }
			/// <summary>
			/// Column cache for all 17 PurchaseOrder columns. Fields stay null for any name the
			/// table lacks, and the whole cache is rebuilt after a column change.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CurrentPurchaseOrderStateHistoryID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Number;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Subject;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn RequiredByDate;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn VendorID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ShipToLocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ShippingModeID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PaymentTermID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderCategoryID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ProjectID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CommentToVendor;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn SelectPrintFlag;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn HasReceiving;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalPurchase;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TotalReceive;
				public FAccessor(PurchaseOrderDataTable t) {
					Id = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					CurrentPurchaseOrderStateHistoryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CurrentPurchaseOrderStateHistoryID"];
					Number = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Number"];
					Subject = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Subject"];
					Comment = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					RequiredByDate = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["RequiredByDate"];
					VendorID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["VendorID"];
					ShipToLocationID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ShipToLocationID"];
					ShippingModeID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ShippingModeID"];
					PaymentTermID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PaymentTermID"];
					PurchaseOrderCategoryID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderCategoryID"];
					ProjectID = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ProjectID"];
					CommentToVendor = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CommentToVendor"];
					SelectPrintFlag = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["SelectPrintFlag"];
					HasReceiving = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["HasReceiving"];
					TotalPurchase = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalPurchase"];
					TotalReceive = (Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TotalReceive"];
				}
			}
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class PurchaseOrderRow : System.Data.DataRow {
			/// <summary>
			/// Built on first use of F and kept for the life of the row.
			/// </summary>
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PurchaseOrderRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}
			/// <summary>
			/// Current state-history row referenced by this order, a single parent, whereas
			/// GetPurchaseOrderStateHistoryPurchaseOrderIDChildRows returns every history row that
			/// points back at this order.
			/// </summary>
			public PurchaseOrderStateHistoryRow CurrentPurchaseOrderStateHistoryIDParentRow { get { return (PurchaseOrderStateHistoryRow)Path.T.PurchaseOrder.F.CurrentPurchaseOrderStateHistoryID.GetParentRow(this); } }
			public VendorRow VendorIDParentRow { get { return (VendorRow)Path.T.PurchaseOrder.F.VendorID.GetParentRow(this); } }
			public LocationRow ShipToLocationIDParentRow { get { return (LocationRow)Path.T.PurchaseOrder.F.ShipToLocationID.GetParentRow(this); } }
			public ShippingModeRow ShippingModeIDParentRow { get { return (ShippingModeRow)Path.T.PurchaseOrder.F.ShippingModeID.GetParentRow(this); } }
			public PaymentTermRow PaymentTermIDParentRow { get { return (PaymentTermRow)Path.T.PurchaseOrder.F.PaymentTermID.GetParentRow(this); } }
			public PurchaseOrderCategoryRow PurchaseOrderCategoryIDParentRow { get { return (PurchaseOrderCategoryRow)Path.T.PurchaseOrder.F.PurchaseOrderCategoryID.GetParentRow(this); } }
			public ProjectRow ProjectIDParentRow { get { return (ProjectRow)Path.T.PurchaseOrder.F.ProjectID.GetParentRow(this); } }
			/// <summary>
			/// Each child-row method casts the result of the Path descriptor's GetChildRows to the
			/// typed array, which works only if that array was created with the matching row type.
			/// </summary>
			public ExternalTagRow[] GetExternalTagPurchaseOrderIDChildRows() { return (ExternalTagRow[])Path.T.ExternalTag.F.PurchaseOrderID.GetChildRows(this); }
			public POLineRow[] GetPOLinePurchaseOrderIDChildRows() { return (POLineRow[])Path.T.POLine.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrderAssigneeProspectRow[] GetPurchaseOrderAssigneeProspectPurchaseOrderIDChildRows() { return (PurchaseOrderAssigneeProspectRow[])Path.T.PurchaseOrderAssigneeProspect.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrderAssignmentRow[] GetPurchaseOrderAssignmentPurchaseOrderIDChildRows() { return (PurchaseOrderAssignmentRow[])Path.T.PurchaseOrderAssignment.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrdersWithAssignmentsRow[] GetPurchaseOrdersWithAssignmentsPurchaseOrderIDChildRows() { return (PurchaseOrdersWithAssignmentsRow[])Path.T.PurchaseOrdersWithAssignments.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrderAssignmentByAssigneeRow[] GetPurchaseOrderAssignmentByAssigneePurchaseOrderIDChildRows() { return (PurchaseOrderAssignmentByAssigneeRow[])Path.T.PurchaseOrderAssignmentByAssignee.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrderLineRow[] GetPurchaseOrderLinePurchaseOrderIDChildRows() { return (PurchaseOrderLineRow[])Path.T.PurchaseOrderLine.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrderExtrasRow[] GetPurchaseOrderExtrasPurchaseOrderIDChildRows() { return (PurchaseOrderExtrasRow[])Path.T.PurchaseOrderExtras.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrderStateHistoryRow[] GetPurchaseOrderStateHistoryPurchaseOrderIDChildRows() { return (PurchaseOrderStateHistoryRow[])Path.T.PurchaseOrderStateHistory.F.PurchaseOrderID.GetChildRows(this); }
			public PurchaseOrderFormReportRow[] GetPurchaseOrderFormReportPurchaseOrderIDChildRows() { return (PurchaseOrderFormReportRow[])Path.T.PurchaseOrderFormReport.F.PurchaseOrderID.GetChildRows(this); }
			public ReceiptRow[] GetReceiptPurchaseOrderIDChildRows() { return (ReceiptRow[])Path.T.Receipt.F.PurchaseOrderID.GetChildRows(this); }
			public WorkOrderPurchaseOrderRow[] GetWorkOrderPurchaseOrderPurchaseOrderIDChildRows() { return (WorkOrderPurchaseOrderRow[])Path.T.WorkOrderPurchaseOrder.F.PurchaseOrderID.GetChildRows(this); }
			/// <summary>
			/// Matches the linkage table's LinkedPurchaseOrderID column rather than a
			/// PurchaseOrderID column.
			/// </summary>
			public WorkOrderPurchaseOrderLinkageRow[] GetWorkOrderPurchaseOrderLinkageLinkedPurchaseOrderIDChildRows() { return (WorkOrderPurchaseOrderLinkageRow[])Path.T.WorkOrderPurchaseOrderLinkage.F.LinkedPurchaseOrderID.GetChildRows(this); }
			/// <summary>
			/// Two methods reach WorkOrderPurchaseOrderView through different columns: this one
			/// matches LinkedPurchaseOrderID, the next matches PurchaseOrderID, so a view row can
			/// be found from either side.
			/// </summary>
			public WorkOrderPurchaseOrderViewRow[] GetWorkOrderPurchaseOrderViewLinkedPurchaseOrderIDChildRows() { return (WorkOrderPurchaseOrderViewRow[])Path.T.WorkOrderPurchaseOrderView.F.LinkedPurchaseOrderID.GetChildRows(this); }
			public WorkOrderPurchaseOrderViewRow[] GetWorkOrderPurchaseOrderViewPurchaseOrderIDChildRows() { return (WorkOrderPurchaseOrderViewRow[])Path.T.WorkOrderPurchaseOrderView.F.PurchaseOrderID.GetChildRows(this); }
			[Dalsavik.Libraries.Translation.Invariant]
			public partial class FAccessor {
				#pragma warning disable
				private readonly PurchaseOrderDataTable this_table;
				#pragma warning restore
				private readonly PurchaseOrderRow this_row;
				public FAccessor(PurchaseOrderRow this_row) {
					#pragma warning disable
					// Requires the row to be in a PurchaseOrderDataTable; the cast throws
					// otherwise.
					this_table = (PurchaseOrderDataTable)this_row.Table;
					#pragma warning restore
					this.this_row = this_row;
				}
				/// <summary>
				/// Id and CurrentPurchaseOrderStateHistoryID have getters only, so neither can be
				/// set through this accessor.
				/// </summary>
				public System.Guid Id { get { return (System.Guid)Schema.T.PurchaseOrder.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }
				public System.Guid CurrentPurchaseOrderStateHistoryID { get { return (System.Guid)Schema.T.PurchaseOrder.F.CurrentPurchaseOrderStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.CurrentPurchaseOrderStateHistoryID[this_row], typeof(System.Guid)); } }
				/// <summary>
				/// Number is converted to string on read and stored as given on write; the same
				/// holds for Subject and Comment.
				/// </summary>
				public string Number { get { return (string)Schema.T.PurchaseOrder.F.Number.EffectiveType.GenericAsNativeType(this_table.F.Number[this_row], typeof(string)); } set { this_table.F.Number[this_row] = value; } }
				public string Subject { get { return (string)Schema.T.PurchaseOrder.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string)); } set { this_table.F.Subject[this_row] = value; } }
				public string Comment { get { return (string)Schema.T.PurchaseOrder.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string)); } set { this_table.F.Comment[this_row] = value; } }
				/// <summary>
				/// Asks the conversion for a DateTime?, so the getter may return null; the setter
				/// stores the nullable value as given.
				/// </summary>
				public System.DateTime? RequiredByDate { get { return (System.DateTime?)Schema.T.PurchaseOrder.F.RequiredByDate.EffectiveType.GenericAsNativeType(this_table.F.RequiredByDate[this_row], typeof(System.DateTime?)); } set { this_table.F.RequiredByDate[this_row] = value; } }
			}
		}
	}
}
