#pragma warning disable 1591

namespace Dalsavik.TelvaLix.Database {
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class WorkOrderPurchaseOrderDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PurchaseOrderID;
				
				public FAccessor (WorkOrderPurchaseOrderDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.WorkOrderID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderID"];
					this.PurchaseOrderID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PurchaseOrderID"];
				}
			} // class FAccessor
		
		} // partial class WorkOrderPurchaseOrderDataTable
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderPurchaseOrderRow : global::System.Data.DataRow {
			private WorkOrderPurchaseOrderRow.FAccessor _F;
			public WorkOrderPurchaseOrderRow.FAccessor F {
				get {
					if (_F == null)
						_F = new WorkOrderPurchaseOrderRow.FAccessor (this);
					return _F;
				}
			}
			internal WorkOrderPurchaseOrderRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					return ((WorkOrderRow)(dsMB.Path.T.WorkOrderPurchaseOrder.F.WorkOrderID.GetParentRow(this)));
				}
			}
			
			public PurchaseOrderRow PurchaseOrderIDParentRow {
				get {
					return ((PurchaseOrderRow)(dsMB.Path.T.WorkOrderPurchaseOrder.F.PurchaseOrderID.GetParentRow(this)));
				}
			}
			
			public WorkOrderPurchaseOrderLinkageRow[] GetWorkOrderPurchaseOrderLinkageWorkOrderPurchaseOrderIDChildRows() {
				return ((WorkOrderPurchaseOrderLinkageRow[])(dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.WorkOrderPurchaseOrderID.GetChildRows(this)));
			}
			
			public WorkOrderPurchaseOrderViewRow[] GetWorkOrderPurchaseOrderViewWorkOrderPurchaseOrderIDChildRows() {
				return ((WorkOrderPurchaseOrderViewRow[])(dsMB.Path.T.WorkOrderPurchaseOrderView.F.WorkOrderPurchaseOrderID.GetChildRows(this)));
			}
			
			/// <summary>
			/// This is a facility for getting a column value without the need to specify
			/// a scope for the column name. It also checks the type consistency between the
			/// C# definition of the table and the actual table schema object used to create the table.
			/// The return value is generally useful only for plugging in as the first argument to
			/// one of the IConvertible.To* methods or similar where the argument type is 'object' to
			/// avoid 'boxing' the value.
			/// In those cases the GenericAs* methods can be used
			/// That is:
			///   int x = ((int)(dataRow.F.intcol)) + 3;
			/// does an unboxing cast from 'object' to 'int'.
			/// Alternatively:
			///   String.Format("{0:x}", dataRow.F.intcol.ToInt32(null));
			/// Converts the integer value without doing an unboxing cast.
			///
			/// When generating user code through the reflector, we can not specify custom
			/// properties or member access for columns in the user's field, so we use this
			/// class to provide generated accessors for the ADO.NET shell generated code.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly WorkOrderPurchaseOrderDataTable this_table;
				private readonly WorkOrderPurchaseOrderRow this_row;
				public FAccessor (WorkOrderPurchaseOrderRow this_row) {
					this.this_table = (WorkOrderPurchaseOrderDataTable)(this_row.Table);
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)((dsMB.Schema.T.WorkOrderPurchaseOrder.F.Id.EffectiveType.GenericAsNativeType(this.this_table.F.Id[this_row], typeof(global::System.Guid))));
					}
				}
				public global::System.Guid WorkOrderID {
					get {
						return (global::System.Guid)((dsMB.Schema.T.WorkOrderPurchaseOrder.F.WorkOrderID.EffectiveType.GenericAsNativeType(this.this_table.F.WorkOrderID[this_row], typeof(global::System.Guid))));
					}
					set {
						this.this_table.F.WorkOrderID[this_row] = value;
					}
				}
				public global::System.Guid PurchaseOrderID {
					get {
						return (global::System.Guid)((dsMB.Schema.T.WorkOrderPurchaseOrder.F.PurchaseOrderID.EffectiveType.GenericAsNativeType(this.this_table.F.PurchaseOrderID[this_row], typeof(global::System.Guid))));
					}
					set {
						this.this_table.F.PurchaseOrderID[this_row] = value;
					}
				}
			} // class FAccessor
		
		} // partial class WorkOrderPurchaseOrderRow
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderPurchaseOrderLinkageDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private WorkOrderPurchaseOrderLinkageDataTable.FAccessor _F;
			internal WorkOrderPurchaseOrderLinkageDataTable (global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : 
					base(tableSchema, s) {
				this.Schema.InitColumns ((global::Dalsavik.Libraries.DBILibrary.DBIDataTable)this);
				this.Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => {
					this._F = null;
				};
			}
			/// <summary>
			/// This is a facility for getting a column value without the need to specify
			/// a scope for the column name. It also checks the type consistency between the
			/// C# definition of the table and the actual table schema object used to create the table.
			/// The return value is generally useful only for plugging in as the first argument to
			/// one of the IConvertible.To* methods or similar where the argument type is 'object' to
			/// avoid 'boxing' the value.
			/// In those cases the GenericAs* methods can be used
			/// That is:
			///   int x = ((int)(dataRow.F.intcol)) + 3;
			/// does an unboxing cast from 'object' to 'int'.
			/// Alternatively:
			///   String.Format("{0:x}", dataRow.F.intcol.ToInt32(null));
			/// Converts the integer value without doing an unboxing cast.
			///
			/// When generating user code through the reflector, we can not specify custom
			/// properties or member access for columns in the user's field, so we use this
			/// class to provide generated accessors for the ADO.NET shell generated code.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn TableEnum;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LinkedWorkOrderID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn LinkedPurchaseOrderID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderPurchaseOrderID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn POLineID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public FAccessor (WorkOrderPurchaseOrderLinkageDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.TableEnum = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["TableEnum"];
					this.LinkedWorkOrderID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LinkedWorkOrderID"];
					this.LinkedPurchaseOrderID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LinkedPurchaseOrderID"];
					this.WorkOrderPurchaseOrderID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderPurchaseOrderID"];
					this.POLineID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["POLineID"];
					this.AccountingTransactionID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["AccountingTransactionID"];
				}
			} // class FAccessor
		
			internal WorkOrderPurchaseOrderLinkageDataTable.FAccessor F {
				get {
					if (this._F == null)
						this._F = new WorkOrderPurchaseOrderLinkageDataTable.FAccessor (this);
					return this._F;
				}
			}
			
		
        	protected override global::System.Data.DataTable CreateInstance () {
	            return new WorkOrderPurchaseOrderLinkageDataTable (this.Schema, this.Server);
	        }
			
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public WorkOrderPurchaseOrderLinkageRow this[int index] {
				get {
					return ((WorkOrderPurchaseOrderLinkageRow)(this.Rows[index]));
				}
			}
			
			public void AddWorkOrderPurchaseOrderLinkageRow(WorkOrderPurchaseOrderLinkageRow row) {
				this.Rows.Add(row);
			}
			
			public WorkOrderPurchaseOrderLinkageRow AddNewWorkOrderPurchaseOrderLinkageRow() {
				return ((WorkOrderPurchaseOrderLinkageRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet), dsMB.Schema.T.WorkOrderPurchaseOrderLinkage)));
			}
			protected override global::System.Data.DataRow NewRowFromBuilder (global::System.Data.DataRowBuilder builder) {
				return new WorkOrderPurchaseOrderLinkageRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(WorkOrderPurchaseOrderLinkageRow);
			}
			
			public void RemoveWorkOrderPurchaseOrderLinkageRow(WorkOrderPurchaseOrderLinkageRow row) {
				this.Rows.Remove(row);
			}
		} // partial class WorkOrderPurchaseOrderLinkageDataTable
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderPurchaseOrderLinkageRow : global::System.Data.DataRow {
			private WorkOrderPurchaseOrderLinkageRow.FAccessor _F;
			public WorkOrderPurchaseOrderLinkageRow.FAccessor F {
				get {
					if (_F == null)
						_F = new WorkOrderPurchaseOrderLinkageRow.FAccessor (this);
					return _F;
				}
			}
			internal WorkOrderPurchaseOrderLinkageRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			
			public WorkOrderRow LinkedWorkOrderIDParentRow {
				get {
					return ((WorkOrderRow)(dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.LinkedWorkOrderID.GetParentRow(this)));
				}
			}
			
			public PurchaseOrderRow LinkedPurchaseOrderIDParentRow {
				get {
					return ((PurchaseOrderRow)(dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.LinkedPurchaseOrderID.GetParentRow(this)));
				}
			}
			
			public WorkOrderPurchaseOrderRow WorkOrderPurchaseOrderIDParentRow {
				get {
					return ((WorkOrderPurchaseOrderRow)(dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.WorkOrderPurchaseOrderID.GetParentRow(this)));
				}
			}
			
			public POLineRow POLineIDParentRow {
				get {
					return ((POLineRow)(dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.POLineID.GetParentRow(this)));
				}
			}
			
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
					return ((AccountingTransactionRow)(dsMB.Path.T.WorkOrderPurchaseOrderLinkage.F.AccountingTransactionID.GetParentRow(this)));
				}
			}
			
			/// <summary>
			/// This is a facility for getting a column value without the need to specify
			/// a scope for the column name. It also checks the type consistency between the
			/// C# definition of the table and the actual table schema object used to create the table.
			/// The return value is generally useful only for plugging in as the first argument to
			/// one of the IConvertible.To* methods or similar where the argument type is 'object' to
			/// avoid 'boxing' the value.
			/// In those cases the GenericAs* methods can be used
			/// That is:
			///   int x = ((int)(dataRow.F.intcol)) + 3;
			/// does an unboxing cast from 'object' to 'int'.
			/// Alternatively:
			///   String.Format("{0:x}", dataRow.F.intcol.ToInt32(null));
			/// Converts the integer value without doing an unboxing cast.
			///
			/// When generating user code through the reflector, we can not specify custom
			/// properties or member access for columns in the user's field, so we use this
			/// class to provide generated accessors for the ADO.NET shell generated code.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly WorkOrderPurchaseOrderLinkageDataTable this_table;
				private readonly WorkOrderPurchaseOrderLinkageRow this_row;
				public FAccessor (WorkOrderPurchaseOrderLinkageRow this_row) {
					this.this_table = (WorkOrderPurchaseOrderLinkageDataTable)(this_row.Table);
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)((dsMB.Schema.T.WorkOrderPurchaseOrderLinkage.F.Id.EffectiveType.GenericAsNativeType(this.this_table.F.Id[this_row], typeof(global::System.Guid))));
					}
				}
				public global::System.SByte TableEnum {
					get {
						return (global::System.SByte)((dsMB.Schema.T.WorkOrderPurchaseOrderLinkage.F.TableEnum.EffectiveType.GenericAsNativeType(this.this_table.F.TableEnum[this_row], typeof(global::System.SByte))));
					}
					set {
						this.this_table.F.TableEnum[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> LinkedWorkOrderID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.WorkOrderPurchaseOrderLinkage.F.LinkedWorkOrderID.EffectiveType.GenericAsNativeType(this.this_table.F.LinkedWorkOrderID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.LinkedWorkOrderID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> LinkedPurchaseOrderID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.WorkOrderPurchaseOrderLinkage.F.LinkedPurchaseOrderID.EffectiveType.GenericAsNativeType(this.this_table.F.LinkedPurchaseOrderID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.LinkedPurchaseOrderID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> WorkOrderPurchaseOrderID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.WorkOrderPurchaseOrderLinkage.F.WorkOrderPurchaseOrderID.EffectiveType.GenericAsNativeType(this.this_table.F.WorkOrderPurchaseOrderID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.WorkOrderPurchaseOrderID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> POLineID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.WorkOrderPurchaseOrderLinkage.F.POLineID.EffectiveType.GenericAsNativeType(this.this_table.F.POLineID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.POLineID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> AccountingTransactionID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.WorkOrderPurchaseOrderLinkage.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this.this_table.F.AccountingTransactionID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
			} // class FAccessor
		
		} // partial class WorkOrderPurchaseOrderLinkageRow
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderLinkedPurchaseOrdersTreeviewDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private WorkOrderLinkedPurchaseOrdersTreeviewDataTable.FAccessor _F;
			internal WorkOrderLinkedPurchaseOrdersTreeviewDataTable (global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : 
					base(tableSchema, s) {
				this.Schema.InitColumns ((global::Dalsavik.Libraries.DBILibrary.DBIDataTable)this);
				this.Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => {
					this._F = null;
				};
			}
			/// <summary>
			/// This is a facility for getting a column value without the need to specify
			/// a scope for the column name. It also checks the type consistency between the
			/// C# definition of the table and the actual table schema object used to create the table.
			/// The return value is generally useful only for plugging in as the first argument to
			/// one of the IConvertible.To* methods or similar where the argument type is 'object' to
			/// avoid 'boxing' the value.
			/// In those cases the GenericAs* methods can be used
			/// That is:
			///   int x = ((int)(dataRow.F.intcol)) + 3;
			/// does an unboxing cast from 'object' to 'int'.
			/// Alternatively:
			///   String.Format("{0:x}", dataRow.F.intcol.ToInt32(null));
			/// Converts the integer value without doing an unboxing cast.
			///
			/// When generating user code through the reflector, we can not specify custom
			/// properties or member access for columns in the user's field, so we use this
			/// class to provide generated accessors for the ADO.NET shell generated code.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn DisplayID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn IsPrimary;
				public FAccessor (WorkOrderLinkedPurchaseOrdersTreeviewDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.FilterID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterID"];
					this.DisplayID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DisplayID"];
					this.IsPrimary = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["IsPrimary"];
				}
			} // class FAccessor
		
			internal WorkOrderLinkedPurchaseOrdersTreeviewDataTable.FAccessor F {
				get {
					if (this._F == null)
						this._F = new WorkOrderLinkedPurchaseOrdersTreeviewDataTable.FAccessor (this);
					return this._F;
				}
			}
			
		
        	protected override global::System.Data.DataTable CreateInstance () {
	            return new WorkOrderLinkedPurchaseOrdersTreeviewDataTable (this.Schema, this.Server);
	        }
			
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public WorkOrderLinkedPurchaseOrdersTreeviewRow this[int index] {
				get {
					return ((WorkOrderLinkedPurchaseOrdersTreeviewRow)(this.Rows[index]));
				}
			}
			
			public void AddWorkOrderLinkedPurchaseOrdersTreeviewRow(WorkOrderLinkedPurchaseOrdersTreeviewRow row) {
				this.Rows.Add(row);
			}
			
			public WorkOrderLinkedPurchaseOrdersTreeviewRow AddNewWorkOrderLinkedPurchaseOrdersTreeviewRow() {
				return ((WorkOrderLinkedPurchaseOrdersTreeviewRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet), dsMB.Schema.T.WorkOrderLinkedPurchaseOrdersTreeview)));
			}
			protected override global::System.Data.DataRow NewRowFromBuilder (global::System.Data.DataRowBuilder builder) {
				return new WorkOrderLinkedPurchaseOrdersTreeviewRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(WorkOrderLinkedPurchaseOrdersTreeviewRow);
			}
			
			public void RemoveWorkOrderLinkedPurchaseOrdersTreeviewRow(WorkOrderLinkedPurchaseOrdersTreeviewRow row) {
				this.Rows.Remove(row);
			}
		} // partial class WorkOrderLinkedPurchaseOrdersTreeviewDataTable
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderLinkedPurchaseOrdersTreeviewRow : global::System.Data.DataRow {
			private WorkOrderLinkedPurchaseOrdersTreeviewRow.FAccessor _F;
			public WorkOrderLinkedPurchaseOrdersTreeviewRow.FAccessor F {
				get {
					if (_F == null)
						_F = new WorkOrderLinkedPurchaseOrdersTreeviewRow.FAccessor (this);
					return _F;
				}
			}
			internal WorkOrderLinkedPurchaseOrdersTreeviewRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			
			public WorkOrderPurchaseOrderViewRow FilterIDParentRow {
				get {
					return ((WorkOrderPurchaseOrderViewRow)(dsMB.Path.T.WorkOrderLinkedPurchaseOrdersTreeview.F.FilterID.GetParentRow(this)));
				}
			}
			
			public WorkOrderPurchaseOrderViewRow DisplayIDParentRow {
				get {
					return ((WorkOrderPurchaseOrderViewRow)(dsMB.Path.T.WorkOrderLinkedPurchaseOrdersTreeview.F.DisplayID.GetParentRow(this)));
				}
			}
			
			/// <summary>
			/// This is a facility for getting a column value without the need to specify
			/// a scope for the column name. It also checks the type consistency between the
			/// C# definition of the table and the actual table schema object used to create the table.
			/// The return value is generally useful only for plugging in as the first argument to
			/// one of the IConvertible.To* methods or similar where the argument type is 'object' to
			/// avoid 'boxing' the value.
			/// In those cases the GenericAs* methods can be used
			/// That is:
			///   int x = ((int)(dataRow.F.intcol)) + 3;
			/// does an unboxing cast from 'object' to 'int'.
			/// Alternatively:
			///   String.Format("{0:x}", dataRow.F.intcol.ToInt32(null));
			/// Converts the integer value without doing an unboxing cast.
			///
			/// When generating user code through the reflector, we can not specify custom
			/// properties or member access for columns in the user's field, so we use this
			/// class to provide generated accessors for the ADO.NET shell generated code.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly WorkOrderLinkedPurchaseOrdersTreeviewDataTable this_table;
				private readonly WorkOrderLinkedPurchaseOrdersTreeviewRow this_row;
				public FAccessor (WorkOrderLinkedPurchaseOrdersTreeviewRow this_row) {
					this.this_table = (WorkOrderLinkedPurchaseOrdersTreeviewDataTable)(this_row.Table);
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)((dsMB.Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.Id.EffectiveType.GenericAsNativeType(this.this_table.F.Id[this_row], typeof(global::System.Guid))));
					}
				}
				public global::System.Nullable<global::System.Guid> FilterID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.FilterID.EffectiveType.GenericAsNativeType(this.this_table.F.FilterID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.FilterID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> DisplayID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.DisplayID.EffectiveType.GenericAsNativeType(this.this_table.F.DisplayID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.DisplayID[this_row] = value;
					}
				}
				public bool IsPrimary {
					get {
						return (bool)((dsMB.Schema.T.WorkOrderLinkedPurchaseOrdersTreeview.F.IsPrimary.EffectiveType.GenericAsNativeType(this.this_table.F.IsPrimary[this_row], typeof(bool))));
					}
					set {
						this.this_table.F.IsPrimary[this_row] = value;
					}
				}
			} // class FAccessor
		
		} // partial class WorkOrderLinkedPurchaseOrdersTreeviewRow
		
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class PurchaseOrderLinkedWorkOrdersTreeviewDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private PurchaseOrderLinkedWorkOrdersTreeviewDataTable.FAccessor _F;
			internal PurchaseOrderLinkedWorkOrdersTreeviewDataTable (global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : 
					base(tableSchema, s) {
				this.Schema.InitColumns ((global::Dalsavik.Libraries.DBILibrary.DBIDataTable)this);
				this.Columns.CollectionChanged += (object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) => {
					this._F = null;
				};
			}
			/// <summary>
			/// This is a facility for getting a column value without the need to specify
			/// a scope for the column name. It also checks the type consistency between the
			/// C# definition of the table and the actual table schema object used to create the table.
			/// The return value is generally useful only for plugging in as the first argument to
			/// one of the IConvertible.To* methods or similar where the argument type is 'object' to
			/// avoid 'boxing' the value.
			/// In those cases the GenericAs* methods can be used
			/// That is:
			///   int x = ((int)(dataRow.F.intcol)) + 3;
			/// does an unboxing cast from 'object' to 'int'.
			/// Alternatively:
			///   String.Format("{0:x}", dataRow.F.intcol.ToInt32(null));
			/// Converts the integer value without doing an unboxing cast.
			///
			/// When generating user code through the reflector, we can not specify custom
			/// properties or member access for columns in the user's field, so we use this
			/// class to provide generated accessors for the ADO.NET shell generated code.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn FilterID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn DisplayID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn IsPrimary;
				public FAccessor (PurchaseOrderLinkedWorkOrdersTreeviewDataTable t) {
					this.Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					this.FilterID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["FilterID"];
					this.DisplayID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DisplayID"];
					this.IsPrimary = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["IsPrimary"];
				}
			} // class FAccessor
		
			internal PurchaseOrderLinkedWorkOrdersTreeviewDataTable.FAccessor F {
				get {
					if (this._F == null)
						this._F = new PurchaseOrderLinkedWorkOrdersTreeviewDataTable.FAccessor (this);
					return this._F;
				}
			}
			
		
        	protected override global::System.Data.DataTable CreateInstance () {
	            return new PurchaseOrderLinkedWorkOrdersTreeviewDataTable (this.Schema, this.Server);
	        }
			
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			
			public PurchaseOrderLinkedWorkOrdersTreeviewRow this[int index] {
				get {
					return ((PurchaseOrderLinkedWorkOrdersTreeviewRow)(this.Rows[index]));
				}
			}
			
			public void AddPurchaseOrderLinkedWorkOrdersTreeviewRow(PurchaseOrderLinkedWorkOrdersTreeviewRow row) {
				this.Rows.Add(row);
			}
			
			public PurchaseOrderLinkedWorkOrdersTreeviewRow AddNewPurchaseOrderLinkedWorkOrdersTreeviewRow() {
				return ((PurchaseOrderLinkedWorkOrdersTreeviewRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet).DB.AddNewRowAndBases(((global::Dalsavik.Libraries.DBAccess.DBDataSet)this.DataSet), dsMB.Schema.T.PurchaseOrderLinkedWorkOrdersTreeview)));
			}
			protected override global::System.Data.DataRow NewRowFromBuilder (global::System.Data.DataRowBuilder builder) {
				return new PurchaseOrderLinkedWorkOrdersTreeviewRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(PurchaseOrderLinkedWorkOrdersTreeviewRow);
			}
			
			public void RemovePurchaseOrderLinkedWorkOrdersTreeviewRow(PurchaseOrderLinkedWorkOrdersTreeviewRow row) {
				this.Rows.Remove(row);
			}
		} // partial class PurchaseOrderLinkedWorkOrdersTreeviewDataTable
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class PurchaseOrderLinkedWorkOrdersTreeviewRow : global::System.Data.DataRow {
			private PurchaseOrderLinkedWorkOrdersTreeviewRow.FAccessor _F;
			public PurchaseOrderLinkedWorkOrdersTreeviewRow.FAccessor F {
				get {
					if (_F == null)
						_F = new PurchaseOrderLinkedWorkOrdersTreeviewRow.FAccessor (this);
					return _F;
				}
			}
			internal PurchaseOrderLinkedWorkOrdersTreeviewRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
			}
			
			public WorkOrderPurchaseOrderViewRow FilterIDParentRow {
				get {
					return ((WorkOrderPurchaseOrderViewRow)(dsMB.Path.T.PurchaseOrderLinkedWorkOrdersTreeview.F.FilterID.GetParentRow(this)));
				}
			}
			
			public WorkOrderPurchaseOrderViewRow DisplayIDParentRow {
				get {
					return ((WorkOrderPurchaseOrderViewRow)(dsMB.Path.T.PurchaseOrderLinkedWorkOrdersTreeview.F.DisplayID.GetParentRow(this)));
				}
			}
			
			/// <summary>
			/// This is a facility for getting a column value without the need to specify
			/// a scope for the column name. It also checks the type consistency between the
			/// C# definition of the table and the actual table schema object used to create the table.
			/// The return value is generally useful only for plugging in as the first argument to
			/// one of the IConvertible.To* methods or similar where the argument type is 'object' to
			/// avoid 'boxing' the value.
			/// In those cases the GenericAs* methods can be used
			/// That is:
			///   int x = ((int)(dataRow.F.intcol)) + 3;
			/// does an unboxing cast from 'object' to 'int'.
			/// Alternatively:
			///   String.Format("{0:x}", dataRow.F.intcol.ToInt32(null));
			/// Converts the integer value without doing an unboxing cast.
			///
			/// When generating user code through the reflector, we can not specify custom
			/// properties or member access for columns in the user's field, so we use this
			/// class to provide generated accessors for the ADO.NET shell generated code.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public partial class FAccessor {
				private readonly PurchaseOrderLinkedWorkOrdersTreeviewDataTable this_table;
				private readonly PurchaseOrderLinkedWorkOrdersTreeviewRow this_row;
				public FAccessor (PurchaseOrderLinkedWorkOrdersTreeviewRow this_row) {
					this.this_table = (PurchaseOrderLinkedWorkOrdersTreeviewDataTable)(this_row.Table);
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)((dsMB.Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.Id.EffectiveType.GenericAsNativeType(this.this_table.F.Id[this_row], typeof(global::System.Guid))));
					}
				}
				public global::System.Nullable<global::System.Guid> FilterID {
					get {
						return (global::System.Nullable<global::System.Guid>)((dsMB.Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.FilterID.EffectiveType.GenericAsNativeType(this.this_table.F.FilterID[this_row], typeof(global::System.Nullable<global::System.Guid>))));
					}
					set {
						this.this_table.F.FilterID[this_row] = value;
					}
				}
			} // class FAccessor
		
		} // partial class PurchaseOrderLinkedWorkOrdersTreeviewRow

	}
}



#pragma warning restore 1591
