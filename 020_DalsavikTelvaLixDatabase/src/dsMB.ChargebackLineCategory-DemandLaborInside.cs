namespace Dalsavik.TelvaLix.Database
{
#pragma warning disable 1591
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class dsMB: global::Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		#region ChargebackLineCategoryRow

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class ChargebackLineCategoryRow: global::System.Data.DataRow
		{
			#region F
			/// <summary>
			/// Provides untyped access to columns by column name.
			/// </summary>
			public partial class FAccessor
			{
				#region CostCenterID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.ChargebackLineCategoryDataTable.CostCenterID"/> column value of this row.
				///</summary>
				public System.Guid CostCenterID {
				get {
					// The stored value is converted through the schema's effective type before the
					// cast to Guid. A value that cannot be converted makes the cast throw.
					return
						(System.Guid)(@dsMB.Schema.T.ChargebackLineCategory.F.CostCenterID.EffectiveType.GenericAsNativeType(this_table.F.CostCenterID[this_row], typeof(System.Guid)));
				}
				set {this_table.F.CostCenterID[this_row]=value;}
				}
				#endregion
				#region Comment
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.ChargebackLineCategoryDataTable.Comment"/> column value of this row.
				///</summary>
				public System.String Comment {
				get {
					return
						(System.String)(@dsMB.Schema.T.ChargebackLineCategory.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(System.String)));
				}
				set {this_table.F.Comment[this_row]=value;}
				}
				#endregion
			}
			#endregion
		}
		#endregion
		#region DemandDataTable

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class DemandDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			#region ctor
			internal DemandDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s)
			{
			// Columns come from the table schema, so they must exist before anything reads F. The
			// FAccessor constructor looks every column up by name and caches what it finds.
			Schema.InitColumns(this);
			// Any change to the column collection drops the cached FAccessor, so the next F access
			// rebinds its column fields by name. Without this, the cached accessor would keep
			// pointing at columns that were removed or replaced.
			Columns.CollectionChanged+=(global::System.Object sender,global::System.ComponentModel.CollectionChangeEventArgs ea) => {_F=null;};}
			#endregion
			#region F
			private FAccessor _F;
			/// <summary>
			/// Provides access to the typed columns of this table.
			/// </summary>
			internal FAccessor F {
				get {
					// The accessor is built lazily and rebuilt after a column change has cleared
					// it.
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Provides a wrapper around a DataRow that allows access to column values or related rows with a minimum of string literals.
			/// </summary>
			internal class FAccessor
			{
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandActualCalculationInitValue;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderExpenseCategoryID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn EntryDate;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn CostEstimate;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ActualCost;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandItemID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandLaborInsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandLaborOutsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandMiscellaneousWorkOrderCostID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandOtherWorkInsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandOtherWorkOutsideID;
				public FAccessor(@dsMB.DemandDataTable t)
				{
					// The column names must match the names that the schema's InitColumns created.
					// A missing name leaves the field null, and the cast does not catch that.
					Id=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					WorkOrderID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderID"];
					DemandActualCalculationInitValue=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandActualCalculationInitValue"];
					WorkOrderExpenseCategoryID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["WorkOrderExpenseCategoryID"];
					EntryDate=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["EntryDate"];
					CostEstimate=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CostEstimate"];
					ActualCost=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ActualCost"];
					DemandItemID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandItemID"];
					DemandLaborInsideID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandLaborInsideID"];
					DemandLaborOutsideID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandLaborOutsideID"];
					DemandMiscellaneousWorkOrderCostID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandMiscellaneousWorkOrderCostID"];
					DemandOtherWorkInsideID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandOtherWorkInsideID"];
					DemandOtherWorkOutsideID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandOtherWorkOutsideID"];
				}
			}
			#endregion
			#region CreateInstance
			///<summary>
			///Constructs an empty DataTable with the correct type to match the current DataTable even in the face of inheritance etc.
			///</summary>
			protected override global::System.Data.DataTable CreateInstance()
			{
				// Passing the same schema and server lets clones and copies build their columns
				// the same way as this table.
				return new @dsMB.DemandDataTable(Schema, Server);
			}
			#endregion
			#region Count
			///<summary>
			///Collection accessor to get the count of rows. Different from regular table Rows (partly by being typed; largely for historical reasons).
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
			get {
				return Rows.Count;
				}
			}
			#endregion
			#region operator[]
			///<summary>
			///Collection accessor to get row number <paramref name="index"/> of this table. Different from regular table Rows (partly by being typed; largely for historical reasons).
			///</summary>
			public dsMB.DemandRow this[int index] {
				get {
					// The cast is valid because NewRowFromBuilder only ever creates DemandRow
					// instances. An out-of-range index throws.
					return ((dsMB.DemandRow)(Rows[index]));
				}
			}
			#endregion
			#region AddDemandRow
			///<summary>
			///Add a row to this table.
			///</summary>
			public void AddDemandRow(dsMB.DemandRow row) {
				// This adds the row as given and creates no base rows, unlike AddNewDemandRow. The
				// row must already belong to this table's row type.
				Rows.Add(row);
			}
			#endregion
			#region AddNewDemandRow
			///<summary>
			///Add a new blank row to the table and to the dataset.
			///</summary>
			public dsMB.DemandRow AddNewDemandRow() {
				// The new row is created through the database layer together with its base rows,
				// not by a plain Rows.Add. DataSet must therefore be a DBDataSet; otherwise the
				// cast throws.
				return ((dsMB.DemandRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, @dsMB.Schema.T.Demand)));
			}
			#endregion
			#region NewRowFromBuilder
			///<summary>
			///Specific builder for the strongly named Row
			///</summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				// DataTable calls this for every new row, so every row in the table is a
				// DemandRow. The indexer and the typed accessors rely on that cast.
				return new dsMB.DemandRow(builder);
			}
			#endregion
			#region GetRowType
			///<summary>
			///If the row type in this file is not what is desired (e.g. because something is derived from this class)
			///then the derived class should specify the desired Type to be returned here.
			///</summary>
			protected override global::System.Type GetRowType() {
				return typeof(global::Dalsavik.TelvaLix.Database.dsMB.DemandRow);
			}
			#endregion
			#region RemoveDemandRow
			///<summary>
			///remove a row from this table.
			///</summary>
			public void RemoveDemandRow(dsMB.DemandRow row) {
				Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region DemandRow

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class DemandRow: global::System.Data.DataRow
		{
			#region F
			private FAccessor _F;
			/// <summary>
			/// Provides a wrapper around a DataRow that allows access to column values or related rows with a minimum of string literals.
			/// </summary>
			public FAccessor F {
				get {
					// The accessor is created lazily and kept for the row's lifetime. It captures
					// the row's table on first use.
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Provides untyped access to columns by column name.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor
			{
				private readonly @dsMB.DemandDataTable this_table;
				private readonly dsMB.DemandRow this_row;

				#region Id
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.Id"/> column value of this row.
				///</summary>
				public System.Guid Id {
				get {
					return
						(System.Guid)(@dsMB.Schema.T.Demand.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
				}
				}
				#endregion
				#region WorkOrderID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.WorkOrderID"/> column value of this row.
				///</summary>
				public System.Guid WorkOrderID {
				get {
					return
						(System.Guid)(@dsMB.Schema.T.Demand.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)));
				}
				set {this_table.F.WorkOrderID[this_row]=value;}
				}
				#endregion
				#region DemandActualCalculationInitValue
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.DemandActualCalculationInitValue"/> column value of this row.
				///</summary>
				public sbyte DemandActualCalculationInitValue {
				get {
					return
						(sbyte)(@dsMB.Schema.T.Demand.F.DemandActualCalculationInitValue.EffectiveType.GenericAsNativeType(this_table.F.DemandActualCalculationInitValue[this_row], typeof(sbyte)));
				}
				set {this_table.F.DemandActualCalculationInitValue[this_row]=value;}
				}
				#endregion
				#region WorkOrderExpenseCategoryID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.WorkOrderExpenseCategoryID"/> column value of this row.
				///</summary>
				public System.Guid WorkOrderExpenseCategoryID {
				get {
					return
						(System.Guid)(@dsMB.Schema.T.Demand.F.WorkOrderExpenseCategoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseCategoryID[this_row], typeof(System.Guid)));
				}
				set {this_table.F.WorkOrderExpenseCategoryID[this_row]=value;}
				}
				#endregion
				#region EntryDate
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.EntryDate"/> column value of this row.
				///</summary>
				public global::System.DateTime EntryDate {
				get {
					return
						(global::System.DateTime)(@dsMB.Schema.T.Demand.F.EntryDate.EffectiveType.GenericAsNativeType(this_table.F.EntryDate[this_row], typeof(global::System.DateTime)));
				}
				set {this_table.F.EntryDate[this_row]=value;}
				}
				#endregion
				#region CostEstimate
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.CostEstimate"/> column value of this row.
				///</summary>
				public System.Nullable<System.Decimal> CostEstimate {
				get {
					return
						(System.Nullable<System.Decimal>)(@dsMB.Schema.T.Demand.F.CostEstimate.EffectiveType.GenericAsNativeType(this_table.F.CostEstimate[this_row], typeof(System.Nullable<System.Decimal>)));
				}
				set {this_table.F.CostEstimate[this_row]=value;}
				}
				#endregion
				#region ActualCost
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.ActualCost"/> column value of this row.
				///</summary>
				public System.Decimal ActualCost {
				get {
					// This property has a getter only; it is read-only through this accessor.
					return
						(System.Decimal)(@dsMB.Schema.T.Demand.F.ActualCost.EffectiveType.GenericAsNativeType(this_table.F.ActualCost[this_row], typeof(System.Decimal)));
				}
				}
				#endregion
				#region DemandItemID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.DemandItemID"/> column value of this row.
				///</summary>
				public System.Nullable<System.Guid> DemandItemID {
				get {
					return
						(System.Nullable<System.Guid>)(@dsMB.Schema.T.Demand.F.DemandItemID.EffectiveType.GenericAsNativeType(this_table.F.DemandItemID[this_row], typeof(System.Nullable<System.Guid>)));
				}
				}
				#endregion
				#region DemandLaborInsideID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.DemandLaborInsideID"/> column value of this row.
				///</summary>
				public System.Nullable<System.Guid> DemandLaborInsideID {
				get {
					return
						(System.Nullable<System.Guid>)(@dsMB.Schema.T.Demand.F.DemandLaborInsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandLaborInsideID[this_row], typeof(System.Nullable<System.Guid>)));
				}
				}
				#endregion
				#region DemandLaborOutsideID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.DemandLaborOutsideID"/> column value of this row.
				///</summary>
				public System.Nullable<System.Guid> DemandLaborOutsideID {
				get {
					return
						(System.Nullable<System.Guid>)(@dsMB.Schema.T.Demand.F.DemandLaborOutsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandLaborOutsideID[this_row], typeof(System.Nullable<System.Guid>)));
				}
				}
				#endregion
				#region DemandMiscellaneousWorkOrderCostID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.DemandMiscellaneousWorkOrderCostID"/> column value of this row.
				///</summary>
				public System.Nullable<System.Guid> DemandMiscellaneousWorkOrderCostID {
				get {
					return
						(System.Nullable<System.Guid>)(@dsMB.Schema.T.Demand.F.DemandMiscellaneousWorkOrderCostID.EffectiveType.GenericAsNativeType(this_table.F.DemandMiscellaneousWorkOrderCostID[this_row], typeof(System.Nullable<System.Guid>)));
				}
				}
				#endregion
				#region DemandOtherWorkInsideID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.DemandOtherWorkInsideID"/> column value of this row.
				///</summary>
				public System.Nullable<System.Guid> DemandOtherWorkInsideID {
				get {
					return
						(System.Nullable<System.Guid>)(@dsMB.Schema.T.Demand.F.DemandOtherWorkInsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkInsideID[this_row], typeof(System.Nullable<System.Guid>)));
				}
				}
				#endregion
				#region DemandOtherWorkOutsideID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandDataTable.DemandOtherWorkOutsideID"/> column value of this row.
				///</summary>
				public System.Nullable<System.Guid> DemandOtherWorkOutsideID {
				get {
					return
						(System.Nullable<System.Guid>)(@dsMB.Schema.T.Demand.F.DemandOtherWorkOutsideID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkOutsideID[this_row], typeof(System.Nullable<System.Guid>)));
				}
				}
				#endregion
				#region Ctor
				///<summary>
				///Construct a FAccessor for the specified Row.
				///</summary>
				public FAccessor(@dsMB.DemandRow this_row) {
					// The table is read once, when the accessor is built. The row must already
					// belong to a DemandDataTable at that point, or the cast fails.
					this_table=(@dsMB.DemandDataTable)this_row.Table;
					this.this_row = this_row;
				}
				#endregion
			}
			#endregion
			#region ctor
			internal DemandRow(global::System.Data.DataRowBuilder rb) : base(rb)
			{
			}
			#endregion
			#region Parent/child accessor methods
			#region WorkOrderIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.WorkOrderID  -  WorkOrder.Id 
			///</summary>
			public dsMB.WorkOrderRow WorkOrderIDParentRow {
				get {
					return ((dsMB.WorkOrderRow)(dsMB.Path.T.Demand.F.WorkOrderID.GetParentRow(this)));
					}
			}
			#endregion
			#region WorkOrderExpenseCategoryIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.WorkOrderExpenseCategoryID  -  WorkOrderExpenseCategory.Id 
			///</summary>
			public dsMB.WorkOrderExpenseCategoryRow WorkOrderExpenseCategoryIDParentRow {
				get {
					return ((dsMB.WorkOrderExpenseCategoryRow)(dsMB.Path.T.Demand.F.WorkOrderExpenseCategoryID.GetParentRow(this)));
					}
			}
			#endregion
			#region DemandItemIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.DemandItemID  -  DemandItem.Id 
			///</summary>
			public dsMB.DemandItemRow DemandItemIDParentRow {
				get {
					// This can return null when DemandItemID is not set.
					return ((dsMB.DemandItemRow)(dsMB.Path.T.Demand.F.DemandItemID.GetParentRow(this)));
					}
			}
			#endregion
			#region DemandLaborInsideIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.DemandLaborInsideID  -  DemandLaborInside.Id 
			///</summary>
			public dsMB.DemandLaborInsideRow DemandLaborInsideIDParentRow {
				get {
					// This can return null when DemandLaborInsideID is not set.
					return ((dsMB.DemandLaborInsideRow)(dsMB.Path.T.Demand.F.DemandLaborInsideID.GetParentRow(this)));
					}
			}
			#endregion
			#region DemandLaborOutsideIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.DemandLaborOutsideID  -  DemandLaborOutside.Id 
			///</summary>
			public dsMB.DemandLaborOutsideRow DemandLaborOutsideIDParentRow {
				get {
					return ((dsMB.DemandLaborOutsideRow)(dsMB.Path.T.Demand.F.DemandLaborOutsideID.GetParentRow(this)));
					}
			}
			#endregion
			#region DemandMiscellaneousWorkOrderCostIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.DemandMiscellaneousWorkOrderCostID  -  DemandMiscellaneousWorkOrderCost.Id 
			///</summary>
			public dsMB.DemandMiscellaneousWorkOrderCostRow DemandMiscellaneousWorkOrderCostIDParentRow {
				get {
					return ((dsMB.DemandMiscellaneousWorkOrderCostRow)(dsMB.Path.T.Demand.F.DemandMiscellaneousWorkOrderCostID.GetParentRow(this)));
					}
			}
			#endregion
			#region DemandOtherWorkInsideIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.DemandOtherWorkInsideID  -  DemandOtherWorkInside.Id 
			///</summary>
			public dsMB.DemandOtherWorkInsideRow DemandOtherWorkInsideIDParentRow {
				get {
					return ((dsMB.DemandOtherWorkInsideRow)(dsMB.Path.T.Demand.F.DemandOtherWorkInsideID.GetParentRow(this)));
					}
			}
			#endregion
			#region DemandOtherWorkOutsideIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key Demand.DemandOtherWorkOutsideID  -  DemandOtherWorkOutside.Id 
			///</summary>
			public dsMB.DemandOtherWorkOutsideRow DemandOtherWorkOutsideIDParentRow {
				get {
					return ((dsMB.DemandOtherWorkOutsideRow)(dsMB.Path.T.Demand.F.DemandOtherWorkOutsideID.GetParentRow(this)));
					}
			}
			#endregion
			#region AccountingTransactionVariantsDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key AccountingTransactionVariants.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.AccountingTransactionVariantsRow[] GetAccountingTransactionVariantsDemandIDChildRows() {
				// The lookup goes through the schema's foreign key path, so it returns an empty
				// array when no child rows are loaded.
				return ((dsMB.AccountingTransactionVariantsRow[])(dsMB.Path.T.AccountingTransactionVariants.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region DemandItemDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key DemandItem.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.DemandItemRow[] GetDemandItemDemandIDChildRows() {
				return ((dsMB.DemandItemRow[])(dsMB.Path.T.DemandItem.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region DemandLaborInsideDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key DemandLaborInside.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.DemandLaborInsideRow[] GetDemandLaborInsideDemandIDChildRows() {
				return ((dsMB.DemandLaborInsideRow[])(dsMB.Path.T.DemandLaborInside.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region DemandLaborOutsideDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key DemandLaborOutside.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.DemandLaborOutsideRow[] GetDemandLaborOutsideDemandIDChildRows() {
				return ((dsMB.DemandLaborOutsideRow[])(dsMB.Path.T.DemandLaborOutside.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region DemandMiscellaneousWorkOrderCostDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key DemandMiscellaneousWorkOrderCost.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.DemandMiscellaneousWorkOrderCostRow[] GetDemandMiscellaneousWorkOrderCostDemandIDChildRows() {
				return ((dsMB.DemandMiscellaneousWorkOrderCostRow[])(dsMB.Path.T.DemandMiscellaneousWorkOrderCost.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region DemandOtherWorkInsideDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key DemandOtherWorkInside.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.DemandOtherWorkInsideRow[] GetDemandOtherWorkInsideDemandIDChildRows() {
				return ((dsMB.DemandOtherWorkInsideRow[])(dsMB.Path.T.DemandOtherWorkInside.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region DemandOtherWorkOutsideDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key DemandOtherWorkOutside.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.DemandOtherWorkOutsideRow[] GetDemandOtherWorkOutsideDemandIDChildRows() {
				return ((dsMB.DemandOtherWorkOutsideRow[])(dsMB.Path.T.DemandOtherWorkOutside.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region WorkOrderInsideDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key WorkOrderInside.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.WorkOrderInsideRow[] GetWorkOrderInsideDemandIDChildRows() {
				return ((dsMB.WorkOrderInsideRow[])(dsMB.Path.T.WorkOrderInside.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region WorkOrderItemsDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key WorkOrderItems.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.WorkOrderItemsRow[] GetWorkOrderItemsDemandIDChildRows() {
				return ((dsMB.WorkOrderItemsRow[])(dsMB.Path.T.WorkOrderItems.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region WorkOrderMiscellaneousDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key WorkOrderMiscellaneous.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.WorkOrderMiscellaneousRow[] GetWorkOrderMiscellaneousDemandIDChildRows() {
				return ((dsMB.WorkOrderMiscellaneousRow[])(dsMB.Path.T.WorkOrderMiscellaneous.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region WorkOrderOutsideDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key WorkOrderOutside.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.WorkOrderOutsideRow[] GetWorkOrderOutsideDemandIDChildRows() {
				return ((dsMB.WorkOrderOutsideRow[])(dsMB.Path.T.WorkOrderOutside.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region WorkOrderFormReportDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key WorkOrderFormReport.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.WorkOrderFormReportRow[] GetWorkOrderFormReportDemandIDChildRows() {
				return ((dsMB.WorkOrderFormReportRow[])(dsMB.Path.T.WorkOrderFormReport.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#region ExistingAndForecastResourcesDemandIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key ExistingAndForecastResources.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesDemandIDChildRows() {
				return ((dsMB.ExistingAndForecastResourcesRow[])(dsMB.Path.T.ExistingAndForecastResources.F.DemandID.GetChildRows(this)));
				}
			#endregion
			#endregion
		}
		#endregion
		#region DemandItemDataTable

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class DemandItemDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			#region ctor
			internal DemandItemDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s)
			{
			// Columns come from the table schema, so they must exist before anything reads F. The
			// FAccessor constructor looks every column up by name and caches what it finds.
			Schema.InitColumns(this);
			// Any change to the column collection drops the cached FAccessor, so the next F access
			// rebinds its column fields by name. Without this, the cached accessor would keep
			// pointing at columns that were removed or replaced.
			Columns.CollectionChanged+=(global::System.Object sender,global::System.ComponentModel.CollectionChangeEventArgs ea) => {_F=null;};}
			#endregion
			#region F
			private FAccessor _F;
			/// <summary>
			/// Provides access to the typed columns of this table.
			/// </summary>
			internal FAccessor F {
				get {
					// The accessor is built lazily and rebuilt after a column change has cleared
					// it.
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Provides a wrapper around a DataRow that allows access to column values or related rows with a minimum of string literals.
			/// </summary>
			internal class FAccessor
			{
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ActualQuantity;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ItemLocationID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandID;
				public FAccessor(@dsMB.DemandItemDataTable t)
				{
					// The column names must match the names that the schema's InitColumns created.
					// A missing name leaves the field null, and the cast does not catch that.
					Id=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Quantity=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					ActualQuantity=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ActualQuantity"];
					ItemLocationID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ItemLocationID"];
					DemandID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandID"];
				}
			}
			#endregion
			#region CreateInstance
			///<summary>
			///Constructs an empty DataTable with the correct type to match the current DataTable even in the face of inheritance etc.
			///</summary>
			protected override global::System.Data.DataTable CreateInstance()
			{
				// Passing the same schema and server lets clones and copies build their columns
				// the same way as this table.
				return new @dsMB.DemandItemDataTable(Schema, Server);
			}
			#endregion
			#region Count
			///<summary>
			///Collection accessor to get the count of rows. Different from regular table Rows (partly by being typed; largely for historical reasons).
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
			get {
				return Rows.Count;
				}
			}
			#endregion
			#region operator[]
			///<summary>
			///Collection accessor to get row number <paramref name="index"/> of this table. Different from regular table Rows (partly by being typed; largely for historical reasons).
			///</summary>
			public dsMB.DemandItemRow this[int index] {
				get {
					return ((dsMB.DemandItemRow)(Rows[index]));
				}
			}
			#endregion
			#region AddDemandItemRow
			///<summary>
			///Add a row to this table.
			///</summary>
			public void AddDemandItemRow(dsMB.DemandItemRow row) {
				// This adds the row as given and creates no base rows, unlike AddNewDemandItemRow.
				Rows.Add(row);
			}
			#endregion
			#region AddNewDemandItemRow
			///<summary>
			///Add a new blank row to the table and to the dataset.
			///</summary>
			public dsMB.DemandItemRow AddNewDemandItemRow() {
				// The new row is created through the database layer together with its base rows,
				// not by a plain Rows.Add. DataSet must therefore be a DBDataSet; otherwise the
				// cast throws.
				return ((dsMB.DemandItemRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, @dsMB.Schema.T.DemandItem)));
			}
			#endregion
			#region NewRowFromBuilder
			///<summary>
			///Specific builder for the strongly named Row
			///</summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				// DataTable calls this for every new row, so every row in the table is a
				// DemandItemRow.
				return new dsMB.DemandItemRow(builder);
			}
			#endregion
			#region GetRowType
			///<summary>
			///If the row type in this file is not what is desired (e.g. because something is derived from this class)
			///then the derived class should specify the desired Type to be returned here.
			///</summary>
			protected override global::System.Type GetRowType() {
				return typeof(global::Dalsavik.TelvaLix.Database.dsMB.DemandItemRow);
			}
			#endregion
			#region RemoveDemandItemRow
			///<summary>
			///remove a row from this table.
			///</summary>
			public void RemoveDemandItemRow(dsMB.DemandItemRow row) {
				Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region DemandItemRow

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class DemandItemRow: global::System.Data.DataRow
		{
			#region F
			private FAccessor _F;
			/// <summary>
			/// Provides a wrapper around a DataRow that allows access to column values or related rows with a minimum of string literals.
			/// </summary>
			public FAccessor F {
				get {
					// The accessor is created lazily and kept for the row's lifetime. It captures
					// the row's table on first use.
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Provides untyped access to columns by column name.
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor
			{
				private readonly @dsMB.DemandItemDataTable this_table;
				private readonly dsMB.DemandItemRow this_row;

				#region Id
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandItemDataTable.Id"/> column value of this row.
				///</summary>
				public System.Guid Id {
				get {
					return
						(System.Guid)(@dsMB.Schema.T.DemandItem.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
				}
				}
				#endregion
				#region Quantity
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandItemDataTable.Quantity"/> column value of this row.
				///</summary>
				public System.Nullable<System.Int32> Quantity {
				get {
					return
						(System.Nullable<System.Int32>)(@dsMB.Schema.T.DemandItem.F.Quantity.EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.Nullable<System.Int32>)));
				}
				set {this_table.F.Quantity[this_row]=value;}
				}
				#endregion
				#region ActualQuantity
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandItemDataTable.ActualQuantity"/> column value of this row.
				///</summary>
				public System.Int32 ActualQuantity {
				get {
					return
						(System.Int32)(@dsMB.Schema.T.DemandItem.F.ActualQuantity.EffectiveType.GenericAsNativeType(this_table.F.ActualQuantity[this_row], typeof(System.Int32)));
				}
				}
				#endregion
				#region ItemLocationID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandItemDataTable.ItemLocationID"/> column value of this row.
				///</summary>
				public System.Guid ItemLocationID {
				get {
					return
						(System.Guid)(@dsMB.Schema.T.DemandItem.F.ItemLocationID.EffectiveType.GenericAsNativeType(this_table.F.ItemLocationID[this_row], typeof(System.Guid)));
				}
				set {this_table.F.ItemLocationID[this_row]=value;}
				}
				#endregion
				#region DemandID
				/// <summary>
				///Getter and setter for the <see cref="global::Dalsavik.TelvaLix.Database.dsMB.DemandItemDataTable.DemandID"/> column value of this row.
				///</summary>
				public System.Guid DemandID {
				get {
					return
						(System.Guid)(@dsMB.Schema.T.DemandItem.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid)));
				}
				}
				#endregion
				#region Ctor
				///<summary>
				///Construct a FAccessor for the specified Row.
				///</summary>
				public FAccessor(@dsMB.DemandItemRow this_row) {
					// The table is read once, when the accessor is built. The row must already
					// belong to a DemandItemDataTable at that point.
					this_table=(@dsMB.DemandItemDataTable)this_row.Table;
					this.this_row = this_row;
				}
				#endregion
			}
			#endregion
			#region ctor
			internal DemandItemRow(global::System.Data.DataRowBuilder rb) : base(rb)
			{
			}
			#endregion
			#region Parent/child accessor methods
			#region DemandIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key DemandItem.DemandID  -  Demand.Id 
			///</summary>
			public dsMB.DemandRow DemandIDParentRow {
				get {
					return ((dsMB.DemandRow)(dsMB.Path.T.DemandItem.F.DemandID.GetParentRow(this)));
					}
			}
			#endregion
			#region ItemLocationIDParentRow
			///<summary>
			///Returns the parent row of this row that is related via the Foreign Key DemandItem.ItemLocationID  -  ItemLocation.Id 
			///</summary>
			public dsMB.ItemLocationRow ItemLocationIDParentRow {
				get {
					return ((dsMB.ItemLocationRow)(dsMB.Path.T.DemandItem.F.ItemLocationID.GetParentRow(this)));
					}
			}
			#endregion
			#region ActualItemDemandItemIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key ActualItem.DemandItemID  -  DemandItem.Id 
			///</summary>
			public dsMB.ActualItemRow[] GetActualItemDemandItemIDChildRows() {
				return ((dsMB.ActualItemRow[])(dsMB.Path.T.ActualItem.F.DemandItemID.GetChildRows(this)));
				}
			#endregion
			#region DemandDemandItemIDChildRows
			///<summary>
			///Returns the child rows of this row that are related via the Foreign Key Demand.DemandItemID  -  DemandItem.Id 
			///</summary>
			public dsMB.DemandRow[] GetDemandDemandItemIDChildRows() {
				// The relationship runs both ways: Demand points at DemandItem, and DemandItem
				// points back at Demand.
				return ((dsMB.DemandRow[])(dsMB.Path.T.Demand.F.DemandItemID.GetChildRows(this)));
				}
			#endregion
			#endregion
		}
		#endregion
		#region DemandLaborInsideDataTable

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class DemandLaborInsideDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			#region ctor
			internal DemandLaborInsideDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s)
			{
			// Columns come from the table schema, so they must exist before anything reads F. The
			// FAccessor constructor looks every column up by name and caches what it finds.
			Schema.InitColumns(this);
			// Any change to the column collection drops the cached FAccessor, so the next F access
			// rebinds its column fields by name. Without this, the cached accessor would keep
			// pointing at columns that were removed or replaced.
			Columns.CollectionChanged+=(global::System.Object sender,global::System.ComponentModel.CollectionChangeEventArgs ea) => {_F=null;};}
			#endregion
			#region F
			private FAccessor _F;
			/// <summary>
			/// Provides access to the typed columns of this table.
			/// </summary>
			internal FAccessor F {
				get {
					// The accessor is built lazily and rebuilt after a column change has cleared
					// it.
					if (_F==null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Provides a wrapper around a DataRow that allows access to column values or related rows with a minimum of string literals.
			/// </summary>
			internal class FAccessor
			{
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LaborInsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Quantity;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ActualQuantity;
				public FAccessor(@dsMB.DemandLaborInsideDataTable t)
				{
					// The column names must match the names that the schema's InitColumns created.
					// A missing name leaves the field null, and the cast does not catch that.
					Id=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					DemandID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandID"];
					LaborInsideID=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["LaborInsideID"];
					Quantity=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Quantity"];
					ActualQuantity=(global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ActualQuantity"];
				}
			}
			#endregion
			#region CreateInstance
			///<summary>
			///Constructs an empty DataTable with the correct type to match the current DataTable even in the face of inheritance etc.
			///</summary>
			protected override global::System.Data.DataTable CreateInstance()
			{
				// Passing the same schema and server lets clones and copies build their columns
				// the same way as this table.
				return new @dsMB.DemandLaborInsideDataTable(Schema, Server);
			}
			#endregion
			#region Count
			///<summary>
			///Collection accessor to get the count of rows. Different from regular table Rows (partly by being typed; largely for historical reasons).
			///</summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
			get {
				return Rows.Count;
				}
			}
			#endregion
			#region operator[]
			///<summary>
			///Collection accessor to get row number <paramref name="index"/> of this table. Different from regular table Rows (partly by being typed; largely for historical reasons).
			///</summary>
			public dsMB.DemandLaborInsideRow this[int index] {
				get {
					return ((dsMB.DemandLaborInsideRow)(Rows[index]));
				}
			}
			#endregion
			#region AddDemandLaborInsideRow
			///<summary>
			///Add a row to this table.
			///</summary>
			public void AddDemandLaborInsideRow(dsMB.DemandLaborInsideRow row) {
				// This adds the row as given and creates no base rows, unlike
				// AddNewDemandLaborInsideRow.
				Rows.Add(row);
			}
			#endregion
			#region AddNewDemandLaborInsideRow
			///<summary>
			///Add a new blank row to the table and to the dataset.
			///</summary>
			public dsMB.DemandLaborInsideRow AddNewDemandLaborInsideRow() {
				// The new row is created through the database layer together with its base rows,
				// not by a plain Rows.Add. DataSet must therefore be a DBDataSet; otherwise the
				// cast throws.
				return ((dsMB.DemandLaborInsideRow)(((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, @dsMB.Schema.T.DemandLaborInside)));
			}
			#endregion
			#region NewRowFromBuilder
			///<summary>
			///Specific builder for the strongly named Row
			///</summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				// DataTable calls this for every new row, so every row in the table is a
				// DemandLaborInsideRow.
				return new dsMB.DemandLaborInsideRow(builder);
			}
			#endregion
			#region GetRowType
			///<summary>
			///If the row type in this file is not what is desired (e.g. because something is derived from this class)
			///then the derived class should specify the desired Type to be returned here.
			///</summary>
			protected override global::System.Type GetRowType() {
				return typeof(global::Dalsavik.TelvaLix.Database.dsMB.DemandLaborInsideRow);
			}
			#endregion
			#region RemoveDemandLaborInsideRow
			///<summary>
			///remove a row from this table.
			///</summary>
			public void RemoveDemandLaborInsideRow(dsMB.DemandLaborInsideRow row) {
				Rows.Remove(row);
			}
			#endregion
		}
		#endregion
		#region DemandLaborInsideRow

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class DemandLaborInsideRow: global::System.Data.DataRow
		{
			#region F
			private FAccessor _F;
			#endregion
		}
		#endregion
	}
}
