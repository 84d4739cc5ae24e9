namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries.DBILibrary;
	using System;
	using System.Data;
	using Dalsavik.Libraries.XAF.Database.Layout;
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;

	public partial class dsMB : XAFDataSet {
		#region PurchaseOrderLinkedWorkOrdersTreeview
		public partial class PurchaseOrderLinkedWorkOrdersTreeviewRow : System.Data.DataRow {
			public partial class FAccessor {
				public System.Nullable<System.Guid> DisplayID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Nullable<System.Guid>)); }
					set { this_table.F.DisplayID[this_row] = value; }
				}
				public bool IsPrimary {
					get { return (bool)dsMB.Schema.T.PurchaseOrderLinkedWorkOrdersTreeview.F.IsPrimary.EffectiveType.GenericAsNativeType(this_table.F.IsPrimary[this_row], typeof(bool)); }
					set { this_table.F.IsPrimary[this_row] = value; }
				}
			}
		}
		#endregion
		#region WorkOrderSequenceCounter
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderSequenceCounterDataTable : DBIDataTable {
			internal   WorkOrderSequenceCounterDataTable(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
									_F = null;
				};
			}
			#region F
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal class FAccessor {
				public FAccessor(WorkOrderSequenceCounterDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.SpoiledValue = (DBIDataColumn)t.Columns["SpoiledValue"];
					this.FormattedValue = (DBIDataColumn)t.Columns["FormattedValue"];
				}
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn SpoiledValue;
				public readonly DBIDataColumn FormattedValue;
			}
			private FAccessor _F;
			#endregion
			protected override DataTable CreateInstance() {
				return new WorkOrderSequenceCounterDataTable(Schema, Server);
			} // End of CreateInstance
			#region IDataSetStronglyTyped
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count;	} }
			public WorkOrderSequenceCounterRow this[int index] { get { return (WorkOrderSequenceCounterRow)Rows[index]; } }
			public void AddWorkOrderSequenceCounterRow(WorkOrderSequenceCounterRow row) {
				Rows.Add(row);
			} // End of AddWorkOrderSequenceCounterRow
			public WorkOrderSequenceCounterRow AddNewWorkOrderSequenceCounterRow() {
				return (WorkOrderSequenceCounterRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderSequenceCounter);
			} // End of AddNewWorkOrderSequenceCounterRow
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new WorkOrderSequenceCounterRow(builder);
			} // End of NewRowFromBuilder
			protected override System.Type GetRowType() {
				return typeof(WorkOrderSequenceCounterRow);
			} // End of GetRowType
			public void RemoveWorkOrderSequenceCounterRow(WorkOrderSequenceCounterRow row) {
				Rows.Remove(row);
			} // End of RemoveWorkOrderSequenceCounterRow
			#endregion
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class WorkOrderSequenceCounterRow : System.Data.DataRow {
			#region F
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				public  FAccessor(WorkOrderSequenceCounterRow this_row) {
					this_table = (WorkOrderSequenceCounterDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get { return (System.Guid)dsMB.Schema.T.WorkOrderSequenceCounter.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public long SpoiledValue {
					get { return (long)dsMB.Schema.T.WorkOrderSequenceCounter.F.SpoiledValue.EffectiveType.GenericAsNativeType(this_table.F.SpoiledValue[this_row], typeof(long)); }
					set { this_table.F.SpoiledValue[this_row] = value; }
				}
				public string FormattedValue {
					get { return (string)dsMB.Schema.T.WorkOrderSequenceCounter.F.FormattedValue.EffectiveType.GenericAsNativeType(this_table.F.FormattedValue[this_row], typeof(string)); }
					set { this_table.F.FormattedValue[this_row] = value; }
				}
				private readonly WorkOrderSequenceCounterDataTable this_table;
				private readonly WorkOrderSequenceCounterRow this_row;
			}
			#endregion
			internal WorkOrderSequenceCounterRow(System.Data.DataRowBuilder rb) : base(rb) { 
			}
		}
		#endregion
		#region NonLoopedWorkOrderTemplates
		[Dalsavik.Libraries.Translation.Invariant]
		public class NonLoopedWorkOrderTemplatesDataTable : DBIDataTable {
			internal   NonLoopedWorkOrderTemplatesDataTable(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
									_F = null;
				};
			}
			#region F
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal class FAccessor {
				public FAccessor(NonLoopedWorkOrderTemplatesDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
				}
				public readonly DBIDataColumn Id;
			}
			private FAccessor _F;
			#endregion
			protected override DataTable CreateInstance() {
				return new NonLoopedWorkOrderTemplatesDataTable(Schema, Server);
			} // End of CreateInstance
			#region IDataSetStronglyTyped
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count;	} }
			public NonLoopedWorkOrderTemplatesRow this[int index] { get { return (NonLoopedWorkOrderTemplatesRow)Rows[index]; } }
			public void AddNonLoopedWorkOrderTemplatesRow(NonLoopedWorkOrderTemplatesRow row) {
				Rows.Add(row);
			} // End of AddNonLoopedWorkOrderTemplatesRow
			public NonLoopedWorkOrderTemplatesRow AddNewNonLoopedWorkOrderTemplatesRow() {
				return (NonLoopedWorkOrderTemplatesRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.NonLoopedWorkOrderTemplates);
			} // End of AddNewNonLoopedWorkOrderTemplatesRow
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new NonLoopedWorkOrderTemplatesRow(builder);
			} // End of NewRowFromBuilder
			protected override System.Type GetRowType() {
				return typeof(NonLoopedWorkOrderTemplatesRow);
			} // End of GetRowType
			public void RemoveNonLoopedWorkOrderTemplatesRow(NonLoopedWorkOrderTemplatesRow row) {
				Rows.Remove(row);
			} // End of RemoveNonLoopedWorkOrderTemplatesRow
			#endregion
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class NonLoopedWorkOrderTemplatesRow : System.Data.DataRow {
			#region F
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				public  FAccessor(NonLoopedWorkOrderTemplatesRow this_row) {
					this_table = (NonLoopedWorkOrderTemplatesDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get { return (System.Guid)dsMB.Schema.T.NonLoopedWorkOrderTemplates.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				private readonly NonLoopedWorkOrderTemplatesDataTable this_table;
				private readonly NonLoopedWorkOrderTemplatesRow this_row;
			}
			#endregion
			internal NonLoopedWorkOrderTemplatesRow(System.Data.DataRowBuilder rb) : base(rb) { 
			}
		}
		#endregion
		#region DemandTemplate
		[Dalsavik.Libraries.Translation.Invariant]
		public class DemandTemplateDataTable : DBIDataTable {
			internal   DemandTemplateDataTable(DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				this.Schema.InitColumns(this);
				this.Columns.CollectionChanged += delegate(object sender, System.ComponentModel.CollectionChangeEventArgs ea) {
									_F = null;
				};
			}
			#region F
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal class FAccessor {
				public FAccessor(DemandTemplateDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
					this.DemandActualCalculationInitValue = (DBIDataColumn)t.Columns["DemandActualCalculationInitValue"];
					this.WorkOrderExpenseCategoryID = (DBIDataColumn)t.Columns["WorkOrderExpenseCategoryID"];
					this.EstimateCost = (DBIDataColumn)t.Columns["EstimateCost"];
					this.DemandLaborOutsideTemplateID = (DBIDataColumn)t.Columns["DemandLaborOutsideTemplateID"];
					this.DemandOtherWorkOutsideTemplateID = (DBIDataColumn)t.Columns["DemandOtherWorkOutsideTemplateID"];
					this.DemandLaborInsideTemplateID = (DBIDataColumn)t.Columns["DemandLaborInsideTemplateID"];
					this.DemandOtherWorkInsideTemplateID = (DBIDataColumn)t.Columns["DemandOtherWorkInsideTemplateID"];
					this.DemandItemTemplateID = (DBIDataColumn)t.Columns["DemandItemTemplateID"];
					this.DemandMiscellaneousWorkOrderCostTemplateID = (DBIDataColumn)t.Columns["DemandMiscellaneousWorkOrderCostTemplateID"];
				}
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn WorkOrderTemplateID;
				public readonly DBIDataColumn DemandActualCalculationInitValue;
				public readonly DBIDataColumn WorkOrderExpenseCategoryID;
				public readonly DBIDataColumn EstimateCost;
				public readonly DBIDataColumn DemandLaborOutsideTemplateID;
				public readonly DBIDataColumn DemandOtherWorkOutsideTemplateID;
				public readonly DBIDataColumn DemandLaborInsideTemplateID;
				public readonly DBIDataColumn DemandOtherWorkInsideTemplateID;
				public readonly DBIDataColumn DemandItemTemplateID;
				public readonly DBIDataColumn DemandMiscellaneousWorkOrderCostTemplateID;
			}
			private FAccessor _F;
			#endregion
			protected override DataTable CreateInstance() {
				return new DemandTemplateDataTable(Schema, Server);
			} // End of CreateInstance
			#region IDataSetStronglyTyped
			[System.ComponentModel.Browsable(false)]
			public int Count { get { return Rows.Count;	} }
			public DemandTemplateRow this[int index] { get { return (DemandTemplateRow)Rows[index]; } }
			public void AddDemandTemplateRow(DemandTemplateRow row) {
				Rows.Add(row);
			} // End of AddDemandTemplateRow
			public DemandTemplateRow AddNewDemandTemplateRow() {
				return (DemandTemplateRow)((DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((DBAccess.DBDataSet)DataSet, dsMB.Schema.T.DemandTemplate);
			} // End of AddNewDemandTemplateRow
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new DemandTemplateRow(builder);
			} // End of NewRowFromBuilder
			protected override System.Type GetRowType() {
				return typeof(DemandTemplateRow);
			} // End of GetRowType
			public void RemoveDemandTemplateRow(DemandTemplateRow row) {
				Rows.Remove(row);
			} // End of RemoveDemandTemplateRow
			#endregion
		}
		[Dalsavik.Libraries.Translation.Invariant]
		public class DemandTemplateRow : System.Data.DataRow {
			#region Relationships
			public WorkOrderTemplateRow WorkOrderTemplateIDParentRow
			{
				get { return (WorkOrderTemplateRow)dsMB.Path.T.DemandTemplate.F.WorkOrderTemplateID.GetParentRow(this);  }
			}
			public WorkOrderExpenseCategoryRow WorkOrderExpenseCategoryIDParentRow
			{
				get { return (WorkOrderExpenseCategoryRow)dsMB.Path.T.DemandTemplate.F.WorkOrderExpenseCategoryID.GetParentRow(this);  }
			}
			public DemandLaborOutsideTemplateRow DemandLaborOutsideTemplateIDParentRow
			{
				get { return (DemandLaborOutsideTemplateRow)dsMB.Path.T.DemandTemplate.F.DemandLaborOutsideTemplateID.GetParentRow(this);  }
			}
			public DemandOtherWorkOutsideTemplateRow DemandOtherWorkOutsideTemplateIDParentRow
			{
				get { return (DemandOtherWorkOutsideTemplateRow)dsMB.Path.T.DemandTemplate.F.DemandOtherWorkOutsideTemplateID.GetParentRow(this);  }
			}
			public DemandLaborInsideTemplateRow DemandLaborInsideTemplateIDParentRow
			{
				get { return (DemandLaborInsideTemplateRow)dsMB.Path.T.DemandTemplate.F.DemandLaborInsideTemplateID.GetParentRow(this);  }
			}
			public DemandOtherWorkInsideTemplateRow DemandOtherWorkInsideTemplateIDParentRow
			{
				get { return (DemandOtherWorkInsideTemplateRow)dsMB.Path.T.DemandTemplate.F.DemandOtherWorkInsideTemplateID.GetParentRow(this);  }
			}
			public DemandItemTemplateRow DemandItemTemplateIDParentRow
			{
				get { return (DemandItemTemplateRow)dsMB.Path.T.DemandTemplate.F.DemandItemTemplateID.GetParentRow(this);  }
			}
			public DemandMiscellaneousWorkOrderCostTemplateRow DemandMiscellaneousWorkOrderCostTemplateIDParentRow
			{
				get { return (DemandMiscellaneousWorkOrderCostTemplateRow)dsMB.Path.T.DemandTemplate.F.DemandMiscellaneousWorkOrderCostTemplateID.GetParentRow(this);  }
			}
			public WorkOrderTemplateInsideRow[] GetWorkOrderTemplateInsideDemandTemplateIDChildRows() {
				 return (WorkOrderTemplateInsideRow[])dsMB.Path.T.WorkOrderTemplateInside.F.DemandTemplateID.GetChildRows(this);
			}
			public WorkOrderTemplateItemsRow[] GetWorkOrderTemplateItemsDemandTemplateIDChildRows() {
				 return (WorkOrderTemplateItemsRow[])dsMB.Path.T.WorkOrderTemplateItems.F.DemandTemplateID.GetChildRows(this);
			}
			public WorkOrderTemplateOutsideRow[] GetWorkOrderTemplateOutsideDemandTemplateIDChildRows() {
				 return (WorkOrderTemplateOutsideRow[])dsMB.Path.T.WorkOrderTemplateOutside.F.DemandTemplateID.GetChildRows(this);
			}
			public WorkOrderTemplateMiscellaneousRow[] GetWorkOrderTemplateMiscellaneousDemandTemplateIDChildRows() {
				 return (WorkOrderTemplateMiscellaneousRow[])dsMB.Path.T.WorkOrderTemplateMiscellaneous.F.DemandTemplateID.GetChildRows(this);
			}
			public DemandItemTemplateRow[] GetDemandItemTemplateDemandTemplateIDChildRows() {
				 return (DemandItemTemplateRow[])dsMB.Path.T.DemandItemTemplate.F.DemandTemplateID.GetChildRows(this);
			}
			public DemandLaborInsideTemplateRow[] GetDemandLaborInsideTemplateDemandTemplateIDChildRows() {
				 return (DemandLaborInsideTemplateRow[])dsMB.Path.T.DemandLaborInsideTemplate.F.DemandTemplateID.GetChildRows(this);
			}
			public DemandLaborOutsideTemplateRow[] GetDemandLaborOutsideTemplateDemandTemplateIDChildRows() {
				 return (DemandLaborOutsideTemplateRow[])dsMB.Path.T.DemandLaborOutsideTemplate.F.DemandTemplateID.GetChildRows(this);
			}
			public DemandMiscellaneousWorkOrderCostTemplateRow[] GetDemandMiscellaneousWorkOrderCostTemplateDemandTemplateIDChildRows() {
				 return (DemandMiscellaneousWorkOrderCostTemplateRow[])dsMB.Path.T.DemandMiscellaneousWorkOrderCostTemplate.F.DemandTemplateID.GetChildRows(this);
			}
			public DemandOtherWorkInsideTemplateRow[] GetDemandOtherWorkInsideTemplateDemandTemplateIDChildRows() {
				 return (DemandOtherWorkInsideTemplateRow[])dsMB.Path.T.DemandOtherWorkInsideTemplate.F.DemandTemplateID.GetChildRows(this);
			}
			public DemandOtherWorkOutsideTemplateRow[] GetDemandOtherWorkOutsideTemplateDemandTemplateIDChildRows() {
				 return (DemandOtherWorkOutsideTemplateRow[])dsMB.Path.T.DemandOtherWorkOutsideTemplate.F.DemandTemplateID.GetChildRows(this);
			}
			public ScheduledWorkOrderReportRow[] GetScheduledWorkOrderReportDemandTemplateIDChildRows() {
				 return (ScheduledWorkOrderReportRow[])dsMB.Path.T.ScheduledWorkOrderReport.F.DemandTemplateID.GetChildRows(this);
			}
			public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesDemandTemplateIDChildRows() {
				 return (ExistingAndForecastResourcesRow[])dsMB.Path.T.ExistingAndForecastResources.F.DemandTemplateID.GetChildRows(this);
			}
			#endregion
			#region F
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			private FAccessor _F;
			[Dalsavik.Libraries.Translation.Invariant]
			public class FAccessor {
				public  FAccessor(DemandTemplateRow this_row) {
					this_table = (DemandTemplateDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get { return (System.Guid)dsMB.Schema.T.DemandTemplate.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); }
				}
				public System.Guid WorkOrderTemplateID {
					get { return (System.Guid)dsMB.Schema.T.DemandTemplate.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid)); }
					set { this_table.F.WorkOrderTemplateID[this_row] = value; }
				}
				public sbyte DemandActualCalculationInitValue {
					get { return (sbyte)dsMB.Schema.T.DemandTemplate.F.DemandActualCalculationInitValue.EffectiveType.GenericAsNativeType(this_table.F.DemandActualCalculationInitValue[this_row], typeof(sbyte)); }
					set { this_table.F.DemandActualCalculationInitValue[this_row] = value; }
				}
				public System.Nullable<System.Guid> WorkOrderExpenseCategoryID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.DemandTemplate.F.WorkOrderExpenseCategoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseCategoryID[this_row], typeof(System.Nullable<System.Guid>)); }
					set { this_table.F.WorkOrderExpenseCategoryID[this_row] = value; }
				}
				public bool EstimateCost {
					get { return (bool)dsMB.Schema.T.DemandTemplate.F.EstimateCost.EffectiveType.GenericAsNativeType(this_table.F.EstimateCost[this_row], typeof(bool)); }
					set { this_table.F.EstimateCost[this_row] = value; }
				}
				public System.Nullable<System.Guid> DemandLaborOutsideTemplateID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.DemandTemplate.F.DemandLaborOutsideTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandLaborOutsideTemplateID[this_row], typeof(System.Nullable<System.Guid>)); }
				}
				public System.Nullable<System.Guid> DemandOtherWorkOutsideTemplateID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.DemandTemplate.F.DemandOtherWorkOutsideTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkOutsideTemplateID[this_row], typeof(System.Nullable<System.Guid>)); }
				}
				public System.Nullable<System.Guid> DemandLaborInsideTemplateID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.DemandTemplate.F.DemandLaborInsideTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandLaborInsideTemplateID[this_row], typeof(System.Nullable<System.Guid>)); }
				}
				public System.Nullable<System.Guid> DemandOtherWorkInsideTemplateID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.DemandTemplate.F.DemandOtherWorkInsideTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandOtherWorkInsideTemplateID[this_row], typeof(System.Nullable<System.Guid>)); }
				}
				public System.Nullable<System.Guid> DemandItemTemplateID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.DemandTemplate.F.DemandItemTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandItemTemplateID[this_row], typeof(System.Nullable<System.Guid>)); }
				}
				public System.Nullable<System.Guid> DemandMiscellaneousWorkOrderCostTemplateID {
					get { return (System.Nullable<System.Guid>)dsMB.Schema.T.DemandTemplate.F.DemandMiscellaneousWorkOrderCostTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandMiscellaneousWorkOrderCostTemplateID[this_row], typeof(System.Nullable<System.Guid>)); }
				}
				private readonly DemandTemplateDataTable this_table;
				private readonly DemandTemplateRow this_row;
			}
			#endregion
			internal DemandTemplateRow(System.Data.DataRowBuilder rb) : base(rb) { 
			}
		}
		#endregion
		#region WorkOrderTemplateContainment
		[Dalsavik.Libraries.Translation.Invariant]
		public partial class WorkOrderTemplateContainmentDataTable : DBIDataTable {
			#region F
			private FAccessor _F;
			#endregion
		} // End of WorkOrderTemplateContainmentDataTable
		#endregion
	}
}
