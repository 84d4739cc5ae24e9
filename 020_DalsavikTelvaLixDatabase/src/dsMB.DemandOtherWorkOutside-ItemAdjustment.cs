namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlTypes;

	using Dalsavik.Libraries;
	using Dalsavik.Libraries.Collections;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;

	public partial class dsMB : XAFDataSet {
		public partial class DemandOtherWorkOutsideDataTable : DBIDataTable {
			protected override Type GetRowType() { return typeof(Dalsavik.TelvaLix.Database.dsMB.DemandOtherWorkOutsideRow); }

			public void RemoveDemandOtherWorkOutsideRow(Dalsavik.TelvaLix.Database.dsMB.DemandOtherWorkOutsideRow row) {
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn DemandID;
				public readonly DBIDataColumn OtherWorkOutsideID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn ActualQuantity;
				public readonly DBIDataColumn OrderQuantity;
				public	FAccessor(DemandOtherWorkOutsideDataTable t) {
					Id = (DBIDataColumn)t.Columns[@"Id"];
					DemandID = (DBIDataColumn)t.Columns[@"DemandID"];
					OtherWorkOutsideID = (DBIDataColumn)t.Columns[@"OtherWorkOutsideID"];
					Quantity = (DBIDataColumn)t.Columns[@"Quantity"];
					ActualQuantity = (DBIDataColumn)t.Columns[@"ActualQuantity"];
					OrderQuantity = (DBIDataColumn)t.Columns[@"OrderQuantity"];
				}
			}
		}
		[Invariant()]
		public class DemandOtherWorkOutsideRow : System.Data.DataRow {
			private DemandOtherWorkOutsideRow.FAccessor _F;
	
			public DemandOtherWorkOutsideRow.FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal DemandOtherWorkOutsideRow(DataRowBuilder rb) : base(rb) {
			}
			public Dalsavik.TelvaLix.Database.dsMB.DemandRow DemandIDParentRow { 
				get { 	
					return (Dalsavik.TelvaLix.Database.dsMB.DemandRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.DemandOtherWorkOutside.F.DemandID.GetParentRow(this);
				}
			}
			public Dalsavik.TelvaLix.Database.dsMB.OtherWorkOutsideRow OtherWorkOutsideIDParentRow { 
				get { 	
					return (Dalsavik.TelvaLix.Database.dsMB.OtherWorkOutsideRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.GetParentRow(this);
				}
			}
			public Dalsavik.TelvaLix.Database.dsMB.POLineOtherWorkRow[] GetPOLineOtherWorkDemandOtherWorkOutsideIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.POLineOtherWorkRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.POLineOtherWork.F.DemandOtherWorkOutsideID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ActualOtherWorkOutsideNonPORow[] GetActualOtherWorkOutsideNonPODemandOtherWorkOutsideIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ActualOtherWorkOutsideNonPORow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ActualOtherWorkOutsideNonPO.F.DemandOtherWorkOutsideID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.DemandOtherWorkOutsideActivityRow[] GetDemandOtherWorkOutsideActivityDemandOtherWorkOutsideIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.DemandOtherWorkOutsideActivityRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.DemandOtherWorkOutsideActivity.F.DemandOtherWorkOutsideID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.DemandRow[] GetDemandDemandOtherWorkOutsideIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.DemandRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.Demand.F.DemandOtherWorkOutsideID.GetChildRows(this);
			}
			[Invariant()]
			public class FAccessor {
				private readonly DemandOtherWorkOutsideDataTable this_table;
				private readonly DemandOtherWorkOutsideRow this_row;
				public FAccessor(DemandOtherWorkOutsideRow this_row) {
					this_table = (DemandOtherWorkOutsideDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id { 
					get {
						return (System.Guid)Schema.T.DemandOtherWorkOutside.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid DemandID { 
					get {
						return (System.Guid)Schema.T.DemandOtherWorkOutside.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid));
					}
				}
				public System.Guid OtherWorkOutsideID { 
					get {
						return (System.Guid)Schema.T.DemandOtherWorkOutside.F.OtherWorkOutsideID.EffectiveType.GenericAsNativeType(this_table.F.OtherWorkOutsideID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.OtherWorkOutsideID[this_row] = value;
					}
				}
				public System.Nullable<int> Quantity { 
					get {
						return (System.Nullable<int>)Schema.T.DemandOtherWorkOutside.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<int>));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public Int32 ActualQuantity { 
					get {
						return (Int32)Schema.T.DemandOtherWorkOutside.F.ActualQuantity.EffectiveType.GenericAsNativeType(this_table.F.ActualQuantity[this_row], typeof(Int32));
					}
				}
				public Int32 OrderQuantity { 
					get {
						return (Int32)Schema.T.DemandOtherWorkOutside.F.OrderQuantity.EffectiveType.GenericAsNativeType(this_table.F.OrderQuantity[this_row], typeof(Int32));
					}
				}
			}
		}
		[Invariant()]
		public class EmployeeDataTable : DBIDataTable {
			private EmployeeDataTable.FAccessor _F;
			internal EmployeeDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				Columns.CollectionChanged += delegate(Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal new EmployeeDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this); 
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new Dalsavik.TelvaLix.Database.dsMB.EmployeeDataTable(this.Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public dsMB.EmployeeRow this[int index] {
				get {
					return (Dalsavik.TelvaLix.Database.dsMB.EmployeeRow)this.Rows[index];
				}
			}

			public void AddEmployeeRow(Dalsavik.TelvaLix.Database.dsMB.EmployeeRow row) {
				this.Rows.Add(row);
			}

			public Dalsavik.TelvaLix.Database.dsMB.EmployeeRow AddNewEmployeeRow() {
	            return (Dalsavik.TelvaLix.Database.dsMB.EmployeeRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, Dalsavik.TelvaLix.Database.dsMB.Schema.T.Employee);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Dalsavik.TelvaLix.Database.dsMB.EmployeeRow(builder);
			}
			protected override Type GetRowType() { return typeof(Dalsavik.TelvaLix.Database.dsMB.EmployeeRow); }

			public void RemoveEmployeeRow(Dalsavik.TelvaLix.Database.dsMB.EmployeeRow row) {
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ContactID;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public	FAccessor(EmployeeDataTable t) {
					Id = (DBIDataColumn)t.Columns[@"Id"];
					ContactID = (DBIDataColumn)t.Columns[@"ContactID"];
					Hidden = (DBIDataColumn)t.Columns[@"Hidden"];
					Desc = (DBIDataColumn)t.Columns[@"Desc"];
					Comment = (DBIDataColumn)t.Columns[@"Comment"];
				}
			}
		}
		[Invariant()]
		public class EmployeeRow : System.Data.DataRow {
			private EmployeeRow.FAccessor _F;
	
			public EmployeeRow.FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal EmployeeRow(DataRowBuilder rb) : base(rb) {
			}
			public Dalsavik.TelvaLix.Database.dsMB.ContactRow ContactIDParentRow { 
				get { 	
					return (Dalsavik.TelvaLix.Database.dsMB.ContactRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.Employee.F.ContactID.GetParentRow(this);
				}
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemIssueRow[] GetItemIssueEmployeeIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ItemIssueRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemIssue.F.EmployeeID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ContactFunctionsRow[] GetContactFunctionsEmployeeIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ContactFunctionsRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ContactFunctions.F.EmployeeID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.LaborInsideRow[] GetLaborInsideEmployeeIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.LaborInsideRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.LaborInside.F.EmployeeID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.OtherWorkInsideRow[] GetOtherWorkInsideEmployeeIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.OtherWorkInsideRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.OtherWorkInside.F.EmployeeID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesEmployeeIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ExistingAndForecastResourcesRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ExistingAndForecastResources.F.EmployeeID.GetChildRows(this);
			}
			[Invariant()]
			public class FAccessor {
				private readonly EmployeeDataTable this_table;
				private readonly EmployeeRow this_row;
				public FAccessor(EmployeeRow this_row) {
					this_table = (EmployeeDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id { 
					get {
						return (System.Guid)Schema.T.Employee.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid ContactID { 
					get {
						return (System.Guid)Schema.T.Employee.F.ContactID.EffectiveType.GenericAsNativeType(this_table.F.ContactID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.ContactID[this_row] = value;
					}
				}
				public System.Nullable<System.DateTime> Hidden { 
					get {
						return (System.Nullable<System.DateTime>)Schema.T.Employee.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public System.String Desc { 
					get {
						return (System.String)Schema.T.Employee.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(System.String));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public System.String Comment { 
					get {
						return (System.String)Schema.T.Employee.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
			}
		}
		[Invariant()]
		public class ItemDataTable : DBIDataTable {
			private ItemDataTable.FAccessor _F;
			internal ItemDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				Columns.CollectionChanged += delegate(Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal new ItemDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this); 
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new Dalsavik.TelvaLix.Database.dsMB.ItemDataTable(this.Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			public dsMB.ItemRow this[int index] {
				get {
					return (Dalsavik.TelvaLix.Database.dsMB.ItemRow)this.Rows[index];
				}
			}

			public void AddItemRow(Dalsavik.TelvaLix.Database.dsMB.ItemRow row) {
				this.Rows.Add(row);
			}

			public Dalsavik.TelvaLix.Database.dsMB.ItemRow AddNewItemRow() {
	            return (Dalsavik.TelvaLix.Database.dsMB.ItemRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, Dalsavik.TelvaLix.Database.dsMB.Schema.T.Item);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new Dalsavik.TelvaLix.Database.dsMB.ItemRow(builder);
			}
			protected override Type GetRowType() { return typeof(Dalsavik.TelvaLix.Database.dsMB.ItemRow); }

			public void RemoveItemRow(Dalsavik.TelvaLix.Database.dsMB.ItemRow row) {
				this.Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn ItemCategoryID;
				public readonly DBIDataColumn UnitOfMeasureID;
				public readonly DBIDataColumn OnHand;
				public readonly DBIDataColumn OnReserve;
				public readonly DBIDataColumn OnOrder;
				public readonly DBIDataColumn Available;
				public readonly DBIDataColumn TotalCost;
				public readonly DBIDataColumn UnitCost;
				public	FAccessor(ItemDataTable t) {
					Id = (DBIDataColumn)t.Columns[@"Id"];
					Code = (DBIDataColumn)t.Columns[@"Code"];
					Hidden = (DBIDataColumn)t.Columns[@"Hidden"];
					Desc = (DBIDataColumn)t.Columns[@"Desc"];
					Comment = (DBIDataColumn)t.Columns[@"Comment"];
					ItemCategoryID = (DBIDataColumn)t.Columns[@"ItemCategoryID"];
					UnitOfMeasureID = (DBIDataColumn)t.Columns[@"UnitOfMeasureID"];
					OnHand = (DBIDataColumn)t.Columns[@"OnHand"];
					OnReserve = (DBIDataColumn)t.Columns[@"OnReserve"];
					OnOrder = (DBIDataColumn)t.Columns[@"OnOrder"];
					Available = (DBIDataColumn)t.Columns[@"Available"];
					TotalCost = (DBIDataColumn)t.Columns[@"TotalCost"];
					UnitCost = (DBIDataColumn)t.Columns[@"UnitCost"];
				}
			}
		}
		[Invariant()]
		public class ItemRow : System.Data.DataRow {
			private ItemRow.FAccessor _F;
	
			public ItemRow.FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal ItemRow(DataRowBuilder rb) : base(rb) {
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemCategoryRow ItemCategoryIDParentRow { 
				get { 	
					return (Dalsavik.TelvaLix.Database.dsMB.ItemCategoryRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.Item.F.ItemCategoryID.GetParentRow(this);
				}
			}
			public Dalsavik.TelvaLix.Database.dsMB.UnitOfMeasureRow UnitOfMeasureIDParentRow { 
				get { 	
					return (Dalsavik.TelvaLix.Database.dsMB.UnitOfMeasureRow)Dalsavik.TelvaLix.Database.dsMB.Path.T.Item.F.UnitOfMeasureID.GetParentRow(this);
				}
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemLocationRow[] GetItemLocationItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ItemLocationRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemLocation.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemLocationReportRow[] GetItemLocationReportItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ItemLocationReportRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemLocationReport.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemPriceRow[] GetItemPriceItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ItemPriceRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemPrice.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemPricingRow[] GetItemPricingItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ItemPricingRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemPricing.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemReceivingRow[] GetItemReceivingItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ItemReceivingRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemReceiving.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.ItemRestockingRow[] GetItemRestockingItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.ItemRestockingRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.ItemRestocking.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.PurchaseOrderTemplateReportRow[] GetPurchaseOrderTemplateReportItemChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.PurchaseOrderTemplateReportRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.PurchaseOrderTemplateReport.F.Item.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.WorkOrderItemsRow[] GetWorkOrderItemsItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.WorkOrderItemsRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.WorkOrderItems.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.WorkOrderTemplateItemsRow[] GetWorkOrderTemplateItemsItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.WorkOrderTemplateItemsRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.WorkOrderTemplateItems.F.ItemID.GetChildRows(this);
			}
			public Dalsavik.TelvaLix.Database.dsMB.SparePartRow[] GetSparePartItemIDChildRows() {
				return (Dalsavik.TelvaLix.Database.dsMB.SparePartRow[])Dalsavik.TelvaLix.Database.dsMB.Path.T.SparePart.F.ItemID.GetChildRows(this);
			}
			[Invariant()]
			public class FAccessor {
				private readonly ItemDataTable this_table;
				private readonly ItemRow this_row;
				public FAccessor(ItemRow this_row) {
					this_table = (ItemDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id { 
					get {
						return (System.Guid)Schema.T.Item.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.String Code { 
					get {
						return (System.String)Schema.T.Item.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(System.String));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				public System.Nullable<System.DateTime> Hidden { 
					get {
						return (System.Nullable<System.DateTime>)Schema.T.Item.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(System.Nullable<System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public System.String Desc { 
					get {
						return (System.String)Schema.T.Item.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(System.String));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public System.String Comment { 
					get {
						return (System.String)Schema.T.Item.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> ItemCategoryID { 
					get {
						return (System.Nullable<System.Guid>)Schema.T.Item.F.ItemCategoryID.EffectiveType.GenericAsNativeType(this_table.F.ItemCategoryID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.ItemCategoryID[this_row] = value;
					}
				}
				public System.Nullable<System.Guid> UnitOfMeasureID { 
					get {
						return (System.Nullable<System.Guid>)Schema.T.Item.F.UnitOfMeasureID.EffectiveType.GenericAsNativeType(this_table.F.UnitOfMeasureID[this_row], typeof(System.Nullable<System.Guid>));
					}
					set {
						this_table.F.UnitOfMeasureID[this_row] = value;
					}
				}
				public Int32 OnHand { 
					get {
						return (Int32)Schema.T.Item.F.OnHand.EffectiveType.GenericAsNativeType(this_table.F.OnHand[this_row], typeof(Int32));
					}
				}
				public Int32 OnReserve { 
					get {
						return (Int32)Schema.T.Item.F.OnReserve.EffectiveType.GenericAsNativeType(this_table.F.OnReserve[this_row], typeof(Int32));
					}
				}
				public Int32 OnOrder { 
					get {
						return (Int32)Schema.T.Item.F.OnOrder.EffectiveType.GenericAsNativeType(this_table.F.OnOrder[this_row], typeof(Int32));
					}
				}
				public Int32 Available { 
					get {
						return (Int32)Schema.T.Item.F.Available.EffectiveType.GenericAsNativeType(this_table.F.Available[this_row], typeof(Int32));
					}
				}
				public decimal TotalCost { 
					get {
						return (decimal)Schema.T.Item.F.TotalCost.EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(decimal));
					}
				}
				public System.Nullable<decimal> UnitCost { 
					get {
						return (System.Nullable<decimal>)Schema.T.Item.F.UnitCost.EffectiveType.GenericAsNativeType(this_table.F.UnitCost[this_row], typeof(System.Nullable<decimal>));
					}
				}
			}
		}
		[Invariant()]
		public partial class ItemAdjustmentDataTable : DBIDataTable {
			private ItemAdjustmentDataTable.FAccessor _F;
			internal ItemAdjustmentDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				Columns.CollectionChanged += delegate(Object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
					_F = null;
				};
			}
			internal new ItemAdjustmentDataTable.FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this); 
					return _F;
				}
			}

			protected override DataTable CreateInstance() {
				return new Dalsavik.TelvaLix.Database.dsMB.ItemAdjustmentDataTable(this.Schema, Server);
			}

			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
		}
	}
}
