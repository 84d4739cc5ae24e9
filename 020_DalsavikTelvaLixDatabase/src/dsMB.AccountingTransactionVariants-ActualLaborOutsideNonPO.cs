namespace Dalsavik.TelvaLix.Database {
	using System;
	using System.Data;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.XAF.Database.Layout;

	#region DataSet

	public partial class dsMB : Libraries.DBAccess.XAFDataSet {
		[Translation.Invariant()]
		public partial class ActualItemDataTable : DBIDataTable {
			private FAccessor _F;
			internal ActualItemDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new ActualItemDataTable(Schema, Server);
			}
			new internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn DemandItemID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedQuantity;
				public readonly DBIDataColumn CorrectedCost;
				public readonly DBIDataColumn TotalQuantity;
				public readonly DBIDataColumn TotalCost;
				public FAccessor(ActualItemDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					this.DemandItemID = (DBIDataColumn)t.Columns["DemandItemID"];
					this.Quantity = (DBIDataColumn)t.Columns["Quantity"];
					this.CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					this.CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					this.CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
					this.TotalQuantity = (DBIDataColumn)t.Columns["TotalQuantity"];
					this.TotalCost = (DBIDataColumn)t.Columns["TotalCost"];
				}
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ActualItemRow this[int index] {
				get {
					return ((ActualItemRow)(this.Rows[index]));
				}
			}
			public void AddActualItemRow(ActualItemRow row) {
				this.Rows.Add(row);
			}
			public ActualItemRow AddNewActualItemRow() {
				return ((ActualItemRow)(((DBDataSet)(this.DataSet)).DB.AddNewRowAndBases((DBDataSet)(this.DataSet), dsMB.Schema.T.ActualItem)));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ActualItemRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ActualItemRow);
			}
			public void RemoveActualItemRow(ActualItemRow row) {
				this.Rows.Remove(row);
			}
		}
		[Translation.Invariant()]
		public partial class ActualItemRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal ActualItemRow(DataRowBuilder rb)
				: base(rb) {
			}
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
						return ((AccountingTransactionRow)(Path.T.ActualItem.F.AccountingTransactionID.GetParentRow(this)));
				}
			}
			public DemandItemRow DemandItemIDParentRow {
				get {
						return ((DemandItemRow)(Path.T.ActualItem.F.DemandItemID.GetParentRow(this)));
				}
			}
			public ActualItemRow CorrectionIDParentRow {
				get {
						return ((ActualItemRow)(Path.T.ActualItem.F.CorrectionID.GetParentRow(this)));
				}
			}
			public ActualItemRow[] GetActualItemCorrectionIDChildRows() {
				return ((ActualItemRow[])(Path.T.ActualItem.F.CorrectionID.GetChildRows(this)));
			}
			public AccountingTransactionRow[] GetAccountingTransactionActualItemIDChildRows() {
				return ((AccountingTransactionRow[])(Path.T.AccountingTransaction.F.ActualItemID.GetChildRows(this)));
			}
			[Translation.Invariant()]
			public class FAccessor {
				readonly dsMB.ActualItemDataTable this_table;
				readonly dsMB.ActualItemRow this_row;
				public FAccessor(dsMB.ActualItemRow this_row) {
					this_table = ((dsMB.ActualItemDataTable)(this_row.Table));
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualItem.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualItem.F.AccountingTransactionID)).EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid))));
					}
				}
				public System.Guid DemandItemID {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualItem.F.DemandItemID)).EffectiveType.GenericAsNativeType(this_table.F.DemandItemID[this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.DemandItemID[this_row] = value;
					}
				}
				public int Quantity {
					get {
						return ((int)(((TypedObject)(Schema.T.ActualItem.F.Quantity)).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(int))));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public System.Guid CorrectionID {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualItem.F.CorrectionID)).EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}
					public System.Nullable<int> CorrectedQuantity {
						get {
							return ((System.Nullable<int>)(((TypedObject)(Schema.T.ActualItem.F.CorrectedQuantity)).EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(System.Nullable<int>))));
						}
					}
					public System.Nullable<decimal> CorrectedCost {
						get {
							return ((System.Nullable<decimal>)(((TypedObject)(Schema.T.ActualItem.F.CorrectedCost)).EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(System.Nullable<decimal>))));
						}
					}
				public int TotalQuantity {
					get {
						return ((int)(((TypedObject)(Schema.T.ActualItem.F.TotalQuantity)).EffectiveType.GenericAsNativeType(this_table.F.TotalQuantity[this_row], typeof(int))));
					}
				}
				public decimal TotalCost {
					get {
						return ((decimal)(((TypedObject)(Schema.T.ActualItem.F.TotalCost)).EffectiveType.GenericAsNativeType(this_table.F.TotalCost[this_row], typeof(decimal))));
					}
				}
			}
		}
		[Translation.Invariant()]
		public partial class ActualLaborInsideDataTable : DBIDataTable {
			private FAccessor _F;
			internal ActualLaborInsideDataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new ActualLaborInsideDataTable(Schema, Server);
			}
			new internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn DemandLaborInsideID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedQuantity;
				public readonly DBIDataColumn CorrectedCost;
				public FAccessor(ActualLaborInsideDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					this.DemandLaborInsideID = (DBIDataColumn)t.Columns["DemandLaborInsideID"];
					this.Quantity = (DBIDataColumn)t.Columns["Quantity"];
					this.CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					this.CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					this.CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ActualLaborInsideRow this[int index] {
				get {
					return ((ActualLaborInsideRow)(this.Rows[index]));
				}
			}
			public void AddActualLaborInsideRow(ActualLaborInsideRow row) {
				this.Rows.Add(row);
			}
			public ActualLaborInsideRow AddNewActualLaborInsideRow() {
				return ((ActualLaborInsideRow)(((DBDataSet)(this.DataSet)).DB.AddNewRowAndBases((DBDataSet)(this.DataSet), dsMB.Schema.T.ActualLaborInside)));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ActualLaborInsideRow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ActualLaborInsideRow);
			}
			public void RemoveActualLaborInsideRow(ActualLaborInsideRow row) {
				this.Rows.Remove(row);
			}
		}
		[Translation.Invariant()]
		public partial class ActualLaborInsideRow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal ActualLaborInsideRow(DataRowBuilder rb)
				: base(rb) {
			}
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
						return ((AccountingTransactionRow)(Path.T.ActualLaborInside.F.AccountingTransactionID.GetParentRow(this)));
				}
			}
			public DemandLaborInsideRow DemandLaborInsideIDParentRow {
				get {
						return ((DemandLaborInsideRow)(Path.T.ActualLaborInside.F.DemandLaborInsideID.GetParentRow(this)));
				}
			}
			public ActualLaborInsideRow CorrectionIDParentRow {
				get {
						return ((ActualLaborInsideRow)(Path.T.ActualLaborInside.F.CorrectionID.GetParentRow(this)));
				}
			}
			public ActualLaborInsideRow[] GetActualLaborInsideCorrectionIDChildRows() {
				return ((ActualLaborInsideRow[])(Path.T.ActualLaborInside.F.CorrectionID.GetChildRows(this)));
			}
			public AccountingTransactionRow[] GetAccountingTransactionActualLaborInsideIDChildRows() {
				return ((AccountingTransactionRow[])(Path.T.AccountingTransaction.F.ActualLaborInsideID.GetChildRows(this)));
			}
			[Translation.Invariant()]
			public class FAccessor {
				readonly dsMB.ActualLaborInsideDataTable this_table;
				readonly dsMB.ActualLaborInsideRow this_row;
				public FAccessor(dsMB.ActualLaborInsideRow this_row) {
					this_table = ((dsMB.ActualLaborInsideDataTable)(this_row.Table));
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualLaborInside.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualLaborInside.F.AccountingTransactionID)).EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid))));
					}
				}
				public System.Guid DemandLaborInsideID {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualLaborInside.F.DemandLaborInsideID)).EffectiveType.GenericAsNativeType(this_table.F.DemandLaborInsideID[this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.DemandLaborInsideID[this_row] = value;
					}
				}
				public System.TimeSpan Quantity {
					get {
						return ((System.TimeSpan)(((TypedObject)(Schema.T.ActualLaborInside.F.Quantity)).EffectiveType.GenericAsNativeType(this_table.F.Quantity[this_row], typeof(System.TimeSpan))));
					}
					set {
						this_table.F.Quantity[this_row] = value;
					}
				}
				public System.Guid CorrectionID {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.ActualLaborInside.F.CorrectionID)).EffectiveType.GenericAsNativeType(this_table.F.CorrectionID[this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.CorrectionID[this_row] = value;
					}
				}
					public System.Nullable<System.TimeSpan> CorrectedQuantity {
						get {
							return ((System.Nullable<System.TimeSpan>)(((TypedObject)(Schema.T.ActualLaborInside.F.CorrectedQuantity)).EffectiveType.GenericAsNativeType(this_table.F.CorrectedQuantity[this_row], typeof(System.Nullable<System.TimeSpan>))));
						}
					}
					public System.Nullable<decimal> CorrectedCost {
						get {
							return ((System.Nullable<decimal>)(((TypedObject)(Schema.T.ActualLaborInside.F.CorrectedCost)).EffectiveType.GenericAsNativeType(this_table.F.CorrectedCost[this_row], typeof(System.Nullable<decimal>))));
						}
					}
			}
		}
		[Translation.Invariant()]
		public partial class ActualLaborOutsideNonPODataTable : DBIDataTable {
			private FAccessor _F;
			internal ActualLaborOutsideNonPODataTable(DBI_Table tableSchema, IServer s)
				: base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new ActualLaborOutsideNonPODataTable(Schema, Server);
			}
			new internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn AccountingTransactionID;
				public readonly DBIDataColumn DemandLaborOutsideID;
				public readonly DBIDataColumn VendorID;
				public readonly DBIDataColumn Quantity;
				public readonly DBIDataColumn CorrectionID;
				public readonly DBIDataColumn CorrectedQuantity;
				public readonly DBIDataColumn CorrectedCost;
				public FAccessor(ActualLaborOutsideNonPODataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.AccountingTransactionID = (DBIDataColumn)t.Columns["AccountingTransactionID"];
					this.DemandLaborOutsideID = (DBIDataColumn)t.Columns["DemandLaborOutsideID"];
					this.VendorID = (DBIDataColumn)t.Columns["VendorID"];
					this.Quantity = (DBIDataColumn)t.Columns["Quantity"];
					this.CorrectionID = (DBIDataColumn)t.Columns["CorrectionID"];
					this.CorrectedQuantity = (DBIDataColumn)t.Columns["CorrectedQuantity"];
					this.CorrectedCost = (DBIDataColumn)t.Columns["CorrectedCost"];
				}
			}
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ActualLaborOutsideNonPORow this[int index] {
				get {
					return ((ActualLaborOutsideNonPORow)(this.Rows[index]));
				}
			}
			public void AddActualLaborOutsideNonPORow(ActualLaborOutsideNonPORow row) {
				this.Rows.Add(row);
			}
			public ActualLaborOutsideNonPORow AddNewActualLaborOutsideNonPORow() {
				return ((ActualLaborOutsideNonPORow)(((DBDataSet)(this.DataSet)).DB.AddNewRowAndBases((DBDataSet)(this.DataSet), dsMB.Schema.T.ActualLaborOutsideNonPO)));
			}
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ActualLaborOutsideNonPORow(builder);
			}
			protected override System.Type GetRowType() {
				return typeof(ActualLaborOutsideNonPORow);
			}
			public void RemoveActualLaborOutsideNonPORow(ActualLaborOutsideNonPORow row) {
				this.Rows.Remove(row);
			}
		}
		[Translation.Invariant()]
		public partial class ActualLaborOutsideNonPORow : DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal ActualLaborOutsideNonPORow(DataRowBuilder rb)
				: base(rb) {
			}
			public AccountingTransactionRow AccountingTransactionIDParentRow {
				get {
						return ((AccountingTransactionRow)(Path.T.ActualLaborOutsideNonPO.F.AccountingTransactionID.GetParentRow(this)));
				}
			}
			public DemandLaborOutsideRow DemandLaborOutsideIDParentRow {
				get {
						return ((DemandLaborOutsideRow)(Path.T.ActualLaborOutsideNonPO.F.DemandLaborOutsideID.GetParentRow(this)));
				}
			}
			public VendorRow VendorIDParentRow {
				get {
						return ((VendorRow)(Path.T.ActualLaborOutsideNonPO.F.VendorID.GetParentRow(this)));
				}
			}
		}
		public partial class AccountingTransactionVariantsRow : DataRow {
			[Translation.Invariant()]
			public class FAccessor {
				readonly dsMB.AccountingTransactionVariantsDataTable this_table;
				readonly dsMB.AccountingTransactionVariantsRow this_row;
				public FAccessor(dsMB.AccountingTransactionVariantsRow this_row) {
					this_table = ((dsMB.AccountingTransactionVariantsDataTable)(this_row.Table));
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.Id)).EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid))));
					}
				}
				public System.Guid AccountingTransactionID {
					get {
						return ((System.Guid)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.AccountingTransactionID)).EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid))));
					}
					set {
						this_table.F.AccountingTransactionID[this_row] = value;
					}
				}
				public string FromReference {
					get {
						return ((string)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.FromReference)).EffectiveType.GenericAsNativeType(this_table.F.FromReference[this_row], typeof(string))));
					}
					set {
						this_table.F.FromReference[this_row] = value;
					}
				}
				public string ReasonReference {
					get {
						return ((string)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.ReasonReference)).EffectiveType.GenericAsNativeType(this_table.F.ReasonReference[this_row], typeof(string))));
					}
					set {
						this_table.F.ReasonReference[this_row] = value;
					}
				}
				public string ToReference {
					get {
						return ((string)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.ToReference)).EffectiveType.GenericAsNativeType(this_table.F.ToReference[this_row], typeof(string))));
					}
					set {
						this_table.F.ToReference[this_row] = value;
					}
				}
				public sbyte TransactionType {
					get {
						return ((sbyte)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.TransactionType)).EffectiveType.GenericAsNativeType(this_table.F.TransactionType[this_row], typeof(sbyte))));
					}
					set {
						this_table.F.TransactionType[this_row] = value;
					}
				}
					public System.Nullable<bool> IsCorrection {
						get {
							return ((System.Nullable<bool>)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.IsCorrection)).EffectiveType.GenericAsNativeType(this_table.F.IsCorrection[this_row], typeof(System.Nullable<bool>))));
						}
						set {
							this_table.F.IsCorrection[this_row] = value;
						}
					}
					public System.Nullable<System.Guid> DemandID {
						get {
							return ((System.Nullable<System.Guid>)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.DemandID)).EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Nullable<System.Guid>))));
						}
						set {
							this_table.F.DemandID[this_row] = value;
						}
					}
					public System.Nullable<System.Guid> POLineID {
						get {
							return ((System.Nullable<System.Guid>)(((TypedObject)(Schema.T.AccountingTransactionVariants.F.POLineID)).EffectiveType.GenericAsNativeType(this_table.F.POLineID[this_row], typeof(System.Nullable<System.Guid>))));
						}
						set {
							this_table.F.POLineID[this_row] = value;
						}
					}
			}
		}
	}
	#endregion // DataSet
}
