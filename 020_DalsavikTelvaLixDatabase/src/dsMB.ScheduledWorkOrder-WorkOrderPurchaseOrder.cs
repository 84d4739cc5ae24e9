using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.XAF.Database.Layout;

	/// <summary>
	/// Representing strongly named DataSet class. A set of <see cref="DataTable"/>, <see cref="DataRow"/>, <see cref="DataColumn"/>, and <see cref="DBI_Path"/> representing relationship among tables of database <see cref="TelvaLix"/>.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// Containing generated strongly typed <see cref="DataTable"/> and the rows of ScheduledWorkOrder table objects of database <see cref="TelvaLix"/>.
		/// </summary>
		public partial class ScheduledWorkOrderDataTable : DBIDataTable {
			/// <summary>
			/// Holds the columns of this table, looked up by name once. The column names here must
			/// match the schema exactly, or the field is left null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn WorkOrderTemplateID;
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn UnitLocationID;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn ScheduleID;
				public readonly DBIDataColumn SlackDays;
				public readonly DBIDataColumn Inhibit;
				public readonly DBIDataColumn RescheduleBasisAlgorithm;
				public readonly DBIDataColumn CurrentPMGenerationDetailID;
				// Constructor binds the columns to their respective data fields
				public FAccessor(ScheduledWorkOrderDataTable t) {
					WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
					Id = (DBIDataColumn)t.Columns["Id"];
					UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"];
					Hidden = (DBIDataColumn)t.Columns["Hidden"];
					ScheduleID = (DBIDataColumn)t.Columns["ScheduleID"];
					SlackDays = (DBIDataColumn)t.Columns["SlackDays"];
					Inhibit = (DBIDataColumn)t.Columns["Inhibit"];
					RescheduleBasisAlgorithm = (DBIDataColumn)t.Columns["RescheduleBasisAlgorithm"];
					CurrentPMGenerationDetailID = (DBIDataColumn)t.Columns["CurrentPMGenerationDetailID"];
				}
			}
		}
		/// <summary>
		/// Containing generated strongly typed <see cref="DataRow"/> for ScheduledWorkOrder objects of database <see cref="TelvaLix"/>.
		/// </summary>
		[Invariant]
		public class ScheduledWorkOrderRow : System.Data.DataRow {
			private FAccessor _F = null;
			/// <summary>
			/// The accessor is created on first use and kept for the life of the row. It only keeps
			/// the row and its table, so reusing it adds no cost.
			/// </summary>
			public FAccessor F { get { if (_F == null)  _F = new FAccessor(this); return _F; } }

			// Row builders only to be initiated by <see cref="DBIDataTable.NewRow"/> while resides in the parent table
			internal ScheduledWorkOrderRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			/// <summary>
			/// Each parent lookup follows the relation path for that column. The result is cast to
			/// the typed row of the parent table.
			/// </summary>
			public LocationRow UnitLocationIDParentRow { get { return (LocationRow)Path.T.ScheduledWorkOrder.F.UnitLocationID.GetParentRow(this); } }
			public ScheduleRow  ScheduleIDParentRow { get { return (ScheduleRow)Path.T.ScheduledWorkOrder.F.ScheduleID.GetParentRow(this); } }
			public WorkOrderTemplateRow WorkOrderTemplateIDParentRow { get { return (WorkOrderTemplateRow)Path.T.ScheduledWorkOrder.F.WorkOrderTemplateID.GetParentRow(this); } }
			public PMGenerationDetailRow CurrentPMGenerationDetailIDParentRow { get { return (PMGenerationDetailRow)Path.T.ScheduledWorkOrder.F.CurrentPMGenerationDetailID.GetParentRow(this); } }

			/// <summary>
			/// Each child lookup returns the rows of the named table whose named column refers to
			/// this row. The array is cast to the typed row array of that table.
			/// </summary>
			public ScheduledWorkOrderReportRow[] GetScheduledWorkOrderReportScheduledWorkOrderIDChildRows() {
				return (ScheduledWorkOrderReportRow[])Path.T.ScheduledWorkOrderReport.F.ScheduledWorkOrderID.GetChildRows(this);
			}
			public PMGenerationDetailRow[] GetPMGenerationDetailScheduledWorkOrderIDChildRows() {
				return (PMGenerationDetailRow[])Path.T.PMGenerationDetail.F.ScheduledWorkOrderID.GetChildRows(this);
			}
			public PMInitializingGenerationDetailRow[] GetPMInitializingGenerationDetailScheduledWorkOrderIDChildRows() {
				return (PMInitializingGenerationDetailRow[])Path.T.PMInitializingGenerationDetail.F.ScheduledWorkOrderID.GetChildRows(this);
			}
			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow[] GetPMGenerationDetailAndScheduledWorkOrderAndLocationScheduledWorkOrderIDChildRows() {
				return (PMGenerationDetailAndScheduledWorkOrderAndLocationRow[])Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.ScheduledWorkOrderID.GetChildRows(this);
			}

			/// <summary>
			/// Representing accessors to data fields of ScheduledWorkOrder object.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly ScheduledWorkOrderDataTable this_table;
				private readonly ScheduledWorkOrderRow this_row;
				public FAccessor(ScheduledWorkOrderRow this_row) {
					// The table is captured once. Column references are still read through the
					// table's own F on every access, so a reset of the table cache after a column
					// change is picked up here.
					this_table = (ScheduledWorkOrderDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid WorkOrderTemplateID {
					// Every getter converts the stored value through the schema column's effective
					// type before the cast. If the conversion yields null, the cast to a
					// non-nullable type such as Guid or Boolean throws.
					get { return (Guid)Schema.T.ScheduledWorkOrder.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(Guid)); }
					set { this_table.F.WorkOrderTemplateID[this_row] = value; }
				}
				public Guid Id {
					// Id has a getter only, so row identity cannot be changed through this
					// accessor.
					get { return (Guid)Schema.T.ScheduledWorkOrder.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); }
				}
				public Guid UnitLocationID {
					get { return (Guid)Schema.T.ScheduledWorkOrder.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row], typeof(Guid)); }
					set { this_table.F.UnitLocationID[this_row] = value; }
				}
				public DateTime? Hidden {
					get { return (DateTime?)Schema.T.ScheduledWorkOrder.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(DateTime?)); }
					set { this_table.F.Hidden[this_row] = value; }
				}
				public Guid ScheduleID {
					get { return (Guid)Schema.T.ScheduledWorkOrder.F.ScheduleID.EffectiveType.GenericAsNativeType(this_table.F.ScheduleID[this_row], typeof(Guid)); }
					set { this_table.F.ScheduleID[this_row] = value; }
				}
				/// <summary>
				/// Nullable, so a row with no value reads back as null rather than a zero span.
				/// </summary>
				public TimeSpan? SlackDays {
					get { return (TimeSpan?)Schema.T.ScheduledWorkOrder.F.SlackDays.EffectiveType.GenericAsNativeType(this_table.F.SlackDays[this_row], typeof(TimeSpan?)); }
					set { this_table.F.SlackDays[this_row] = value; }
				}
				public Boolean Inhibit {
					get { return (Boolean)Schema.T.ScheduledWorkOrder.F.Inhibit.EffectiveType.GenericAsNativeType(this_table.F.Inhibit[this_row], typeof(Boolean)); }
					set { this_table.F.Inhibit[this_row] = value; }
				}
				/// <summary>
				/// Stored as sbyte, so only values from -128 to 127 fit.
				/// </summary>
				public sbyte RescheduleBasisAlgorithm {
					get { return (sbyte)Schema.T.ScheduledWorkOrder.F.RescheduleBasisAlgorithm.EffectiveType.GenericAsNativeType(this_table.F.RescheduleBasisAlgorithm[this_row], typeof(sbyte)); }
					set { this_table.F.RescheduleBasisAlgorithm[this_row] = value; }
				}
				/// <summary>
				/// There is no setter here, so this link can only be read through this accessor.
				/// </summary>
				public Guid? CurrentPMGenerationDetailID {
					get { return (Guid?)Schema.T.ScheduledWorkOrder.F.CurrentPMGenerationDetailID.EffectiveType.GenericAsNativeType(this_table.F.CurrentPMGenerationDetailID[this_row], typeof(Guid?)); }
				}
			}
		}
		/// <summary>
		/// Containing generated strongly typed <see cref="DataTable"/> and the rows of WorkOrderStateTransition table objects of database <see cref="TelvaLix"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderStateTransitionDataTable : DBIDataTable {
			// Typed DataTable constructor is invoked by TelvaLix.Database TelvaLix.Database.Schema generated code
			private FAccessor _F = null;

			/// <summary>
			/// Built on first use and cached until the column collection changes. If a named column
			/// is missing, the matching field holds null, and the failure only shows when that
			/// field is used.
			/// </summary>
			internal FAccessor F { get { if (_F == null)  _F = new FAccessor(this); return _F; } }

			internal WorkOrderStateTransitionDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns must exist before anything reads F, because the column accessor looks
				// each column up by name once and keeps the reference it found.
				Schema.InitColumns(this);
				// We have to reset our cache if the columns change so it can get initialized to the new values in the Schema object
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}

			protected override System.Data.DataTable CreateInstance() {
				// Lets DataTable clone and copy operations produce a table of this same type on
				// the same schema and server, so typed casts still hold on the copy.
				return new WorkOrderStateTransitionDataTable(Schema, Server);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.Rows"/> to provide a strongly typed collection interface for retrieving <see cref="TableName">category</see> rows by their ordinals.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// Overriding <see cref="DataTable.Rows"/> to provide a strongly typed collection interface for retrieving <see cref="TableName">category</see> rows by their ordinals.
			/// </summary>
			public WorkOrderStateTransitionRow this[int index] {
				get {
					// Index runs from 0 to Count - 1. Out of range, the row collection throws.
					// With 3 rows, indexes 0, 1 and 2 are valid.
					return (WorkOrderStateTransitionRow)Rows[index];
				}
			}

			/// <summary>
			/// See <see cref="AddNewDBIRow"/>.
			/// </summary>
			public void AddWorkOrderStateTransitionRow(WorkOrderStateTransitionRow row) {
				// Adds an existing row only. A row that already belongs to a table is rejected by
				// the row collection.
				Rows.Add((System.Data.DataRow)row);
			}

			/// <summary>
			/// See <see cref="AddNewDBIRow"/>.
			/// </summary>
			public WorkOrderStateTransitionRow AddNewWorkOrderStateTransitionRow() {
				// The table must belong to a DBDataSet. Any other data set makes the cast throw,
				// and a table with no data set throws when DB is read. Creation is left to the
				// database object together with the table's bases, and the row it returns is cast
				// to the typed row.
				return (WorkOrderStateTransitionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderStateTransition);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.NewRowFromBuilder"/> to provide strongly typed <see cref="TableName">category</see> row created by runtime.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Every row this table creates is of the typed row class, which is what lets the
				// indexer and the other typed members cast rows without failing.
				return new WorkOrderStateTransitionRow(builder);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.GetRowType"/> to provide strongly typed <see cref="TableName">category</see> row type information.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(WorkOrderStateTransitionRow);
			}

			/// <summary>
			/// See <see cref="DataTable.Rows.Remove(DataRow)"/>.
			/// </summary>
			public void RemoveWorkOrderStateTransitionRow(WorkOrderStateTransitionRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Containing generated <see cref="DataColumn"/>s for WorkOrderStateTransition objects of database <see cref="TelvaLix"/>.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Operation;
				public readonly DBIDataColumn OperationHint;
				public readonly DBIDataColumn CanTransitionWithoutUI;
				public readonly DBIDataColumn CopyStatusFromPrevious;
				public readonly DBIDataColumn FromStateID;
				public readonly DBIDataColumn ToStateID;
				public readonly DBIDataColumn Rank;
				public readonly DBIDataColumn RightName;
				// Constructor binds the columns to their respective data fields
				public FAccessor(WorkOrderStateTransitionDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					Operation = (DBIDataColumn)t.Columns["Operation"];
					OperationHint = (DBIDataColumn)t.Columns["OperationHint"];
					CanTransitionWithoutUI = (DBIDataColumn)t.Columns["CanTransitionWithoutUI"];
					CopyStatusFromPrevious = (DBIDataColumn)t.Columns["CopyStatusFromPrevious"];
					FromStateID = (DBIDataColumn)t.Columns["FromStateID"];
					ToStateID = (DBIDataColumn)t.Columns["ToStateID"];
					Rank = (DBIDataColumn)t.Columns["Rank"];
					RightName = (DBIDataColumn)t.Columns["RightName"];
				}
			}
		}
		/// <summary>
		/// Containing generated strongly typed <see cref="DataRow"/> for WorkOrderStateTransition objects of database <see cref="TelvaLix"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderStateTransitionRow : System.Data.DataRow {
			private FAccessor _F = null;

			/// <summary>
			/// Returns all values of the fields in a <see cref="TableName">category</see> row.
			/// </summary>
			public FAccessor F { get { if (_F == null)  _F = new FAccessor(this); return _F; } }

			// Row builders only to be initiated by <see cref="DBIDataTable.NewRow"/> while resides in the parent table
			internal WorkOrderStateTransitionRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			/// <summary>
			/// Returns the <see cref="TelvaLix.Database.WorkOrderStateRow">parent row</see> of this <see cref="TableName">category</see> row.
			/// </summary>
			public WorkOrderStateRow FromStateIDParentRow { get { return (WorkOrderStateRow)Path.T.WorkOrderStateTransition.F.FromStateID.GetParentRow(this); } }
			/// <summary>
			/// Returns the <see cref="TelvaLix.Database.WorkOrderStateRow">parent row</see> of this <see cref="TableName">category</see> row.
			/// </summary>
			public WorkOrderStateRow ToStateIDParentRow { get { return (WorkOrderStateRow)Path.T.WorkOrderStateTransition.F.ToStateID.GetParentRow(this); } }
			/// <summary>
			/// Representing accessors to data fields of WorkOrderStateTransition object.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly WorkOrderStateTransitionDataTable this_table;
				private readonly WorkOrderStateTransitionRow this_row;
				public FAccessor(WorkOrderStateTransitionRow this_row) {
					// The table is captured once, while column references are read through the
					// table's F each time.
					this_table = (WorkOrderStateTransitionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get { return (Guid)Schema.T.WorkOrderStateTransition.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); }
				}
				public SimpleKey Operation {
					// The stored value is converted to SimpleKey through the schema's effective
					// type of the column.
					get { return (SimpleKey)Schema.T.WorkOrderStateTransition.F.Operation.EffectiveType.GenericAsNativeType(this_table.F.Operation[this_row], typeof( SimpleKey)); }
					set { this_table.F.Operation[this_row] = value; }
				}
				public SimpleKey OperationHint {
					get { return (SimpleKey)Schema.T.WorkOrderStateTransition.F.OperationHint.EffectiveType.GenericAsNativeType(this_table.F.OperationHint[this_row], typeof( SimpleKey)); }
					set { this_table.F.OperationHint[this_row] = value; }
				}
				public bool CanTransitionWithoutUI {
					get { return (bool)Schema.T.WorkOrderStateTransition.F.CanTransitionWithoutUI.EffectiveType.GenericAsNativeType(this_table.F.CanTransitionWithoutUI[this_row], typeof(bool)); }
					set { this_table.F.CanTransitionWithoutUI[this_row] = value; }
				}
				public bool CopyStatusFromPrevious {
					get { return (bool)Schema.T.WorkOrderStateTransition.F.CopyStatusFromPrevious.EffectiveType.GenericAsNativeType(this_table.F.CopyStatusFromPrevious[this_row], typeof(bool)); }
					set { this_table.F.CopyStatusFromPrevious[this_row] = value; }
				}
				public Guid FromStateID {
					get { return (Guid)Schema.T.WorkOrderStateTransition.F.FromStateID.EffectiveType.GenericAsNativeType(this_table.F.FromStateID[this_row], typeof(Guid)); }
					set { this_table.F.FromStateID[this_row] = value; }
				}
				public Guid ToStateID {
					get { return (Guid)Schema.T.WorkOrderStateTransition.F.ToStateID.EffectiveType.GenericAsNativeType(this_table.F.ToStateID[this_row], typeof(Guid)); }
					set { this_table.F.ToStateID[this_row] = value; }
				}
				/// <summary>
				/// Stored as short, so the value must lie between -32768 and 32767.
				/// </summary>
				public short Rank {
					get { return (short)Schema.T.WorkOrderStateTransition.F.Rank.EffectiveType.GenericAsNativeType(this_table.F.Rank[this_row], typeof(short)); }
					set { this_table.F.Rank[this_row] = value; }
				}
				public String RightName {
					get { return (String)Schema.T.WorkOrderStateTransition.F.RightName.EffectiveType.GenericAsNativeType(this_table.F.RightName[this_row], typeof(String)); }
					set { this_table.F.RightName[this_row] = value; }
				}
			}
		}
		/// <summary>
		/// Containing generated strongly typed <see cref="DataTable"/> and the rows of WorkOrderStateHistoryReport table objects of database <see cref="TelvaLix"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderStateHistoryReportDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			// Typed DataTable constructor is invoked by TelvaLix.Database TelvaLix.Database.Schema generated code
			private FAccessor _F = null;
			/// <summary>
			/// Built on first use and cached until the column collection changes. If a named column
			/// is missing, the matching field holds null, and the failure only shows when that
			/// field is used.
			/// </summary>
			internal FAccessor F { get { if (_F == null)  _F = new FAccessor(this); return _F; } }

			internal WorkOrderStateHistoryReportDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns must exist before anything reads F, because the column accessor looks
				// each column up by name once and keeps the reference it found.
				Schema.InitColumns(this);
				// We have to reset our cache if the columns change so it can get initialized to the new values in the Schema object
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}

			/// <summary>
			/// Overriding <see cref="DataTable.Rows"/> to provide a strongly typed collection interface for retrieving <see cref="TableName">category</see> rows by their ordinals.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// Overriding <see cref="DataTable.Rows"/> to provide a strongly typed collection interface for retrieving <see cref="TableName">category</see> rows by their ordinals.
			/// </summary>
			public WorkOrderStateHistoryReportRow this[int index] {
				get {
					return (WorkOrderStateHistoryReportRow)Rows[index];
				}
			}

			/// <summary>
			/// See <see cref="AddNewDBIRow"/>.
			/// </summary>
			public void AddWorkOrderStateHistoryReportRow(WorkOrderStateHistoryReportRow row) {
				Rows.Add((System.Data.DataRow)row);
			}

			/// <summary>
			/// See <see cref="AddNewDBIRow"/>.
			/// </summary>
			public WorkOrderStateHistoryReportRow AddNewWorkOrderStateHistoryReportRow() {
				// The table must belong to a DBDataSet. Any other data set makes the cast throw,
				// and a table with no data set throws when DB is read. Creation is left to the
				// database object together with the table's bases.
				return (WorkOrderStateHistoryReportRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderStateHistoryReport);
			}

			protected override System.Data.DataTable CreateInstance() {
				// Lets DataTable clone and copy operations produce a table of this same type on
				// the same schema and server, so typed casts still hold on the copy.
				return new WorkOrderStateHistoryReportDataTable(Schema, Server);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.NewRowFromBuilder"/> to provide strongly typed <see cref="TableName">category</see> row created by runtime.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Every row this table creates is of the typed row class, which is what lets the
				// indexer and the other typed members cast rows without failing.
				return new WorkOrderStateHistoryReportRow(builder);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.GetRowType"/> to provide strongly typed <see cref="TableName">category</see> row type information.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(WorkOrderStateHistoryReportRow);
			}

			/// <summary>
			/// See <see cref="DataTable.Rows.Remove(DataRow)"/>.
			/// </summary>
			public void RemoveWorkOrderStateHistoryReportRow(WorkOrderStateHistoryReportRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			/// Containing generated <see cref="DataColumn"/>s for WorkOrderStateHistoryReport objects of database <see cref="TelvaLix"/>.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn WorkOrderStateHistoryID;
				public readonly DBIDataColumn PreviousWorkOrderStateHistoryID;
				// Constructor binds the columns to their respective data fields
				public FAccessor(WorkOrderStateHistoryReportDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					WorkOrderStateHistoryID = (DBIDataColumn)t.Columns["WorkOrderStateHistoryID"];
					PreviousWorkOrderStateHistoryID = (DBIDataColumn)t.Columns["PreviousWorkOrderStateHistoryID"];
				}
			}
		}
		/// <summary>
		/// Containing generated strongly typed <see cref="DataRow"/> for WorkOrderStateHistoryReport objects of database <see cref="TelvaLix"/>.
		/// </summary>
		[Invariant]
		public class WorkOrderStateHistoryReportRow : System.Data.DataRow {
			private FAccessor _F = null;
			public FAccessor F { get { if (_F == null)  _F = new FAccessor(this); return _F; } }

			// Row builders only to be initiated by <see cref="DBIDataTable.NewRow"/> while resides in the parent table
			internal WorkOrderStateHistoryReportRow(System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			public WorkOrderStateHistoryRow WorkOrderStateHistoryIDParentRow { get { return (WorkOrderStateHistoryRow)Path.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryID.GetParentRow(this); } }
			/// <summary>
			/// Uses the same parent table as the row above, but follows the relation for the
			/// previous-history column instead.
			/// </summary>
			public WorkOrderStateHistoryRow PreviousWorkOrderStateHistoryIDParentRow { get { return (WorkOrderStateHistoryRow)Path.T.WorkOrderStateHistoryReport.F.PreviousWorkOrderStateHistoryID.GetParentRow(this); } }

			/// <summary>
			/// Representing accessors to data fields of WorkOrderStateHistoryReport object.
			/// </summary>
			[Invariant]
			public class FAccessor {
				private readonly WorkOrderStateHistoryReportDataTable this_table;
				private readonly WorkOrderStateHistoryReportRow this_row;
				public FAccessor(WorkOrderStateHistoryReportRow this_row) {
					// The table is captured once, while column references are read through the
					// table's F each time.
					this_table = (WorkOrderStateHistoryReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public Guid Id {
					get { return (Guid)Schema.T.WorkOrderStateHistoryReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(Guid)); }
				}
				public Guid WorkOrderStateHistoryID {
					get { return (Guid)Schema.T.WorkOrderStateHistoryReport.F.WorkOrderStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderStateHistoryID[this_row], typeof(Guid)); }
					set { this_table.F.WorkOrderStateHistoryID[this_row] = value; }
				}
				/// <summary>
				/// Nullable, so a row with no previous history entry reads back as null, and that
				/// parent lookup has no row to find.
				/// </summary>
				public Guid? PreviousWorkOrderStateHistoryID {
					get { return (Guid?)Schema.T.WorkOrderStateHistoryReport.F.PreviousWorkOrderStateHistoryID.EffectiveType.GenericAsNativeType(this_table.F.PreviousWorkOrderStateHistoryID[this_row], typeof(Guid?)); }
					set { this_table.F.PreviousWorkOrderStateHistoryID[this_row] = value; }
				}
			}
		}
		/// <summary>
		/// Containing generated strongly typed <see cref="DataTable"/> and the rows of WorkOrderPurchaseOrder table objects of database <see cref="TelvaLix"/>.
		/// </summary>
		[Invariant]
		public partial class WorkOrderPurchaseOrderDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			// Typed DataTable constructor is invoked by TelvaLix.Database TelvaLix.Database.Schema generated code
			private FAccessor _F = null;

			/// <summary>
			/// Built on first use and cached until the column collection changes. If a named column
			/// is missing, the matching field holds null, and the failure only shows when that
			/// field is used.
			/// </summary>
			internal FAccessor F { get { if (_F == null)  _F = new FAccessor(this); return _F; } }

			internal WorkOrderPurchaseOrderDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer s)
				: base(tableSchema, s) {
				// Columns must exist before anything reads F, because the column accessor looks
				// each column up by name once and keeps the reference it found.
				Schema.InitColumns(this);
				// We have to reset our cache if the columns change so it can get initialized to the new values in the Schema object
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}

			protected override System.Data.DataTable CreateInstance() {
				// Lets DataTable clone and copy operations produce a table of this same type on
				// the same schema and server, so typed casts still hold on the copy.
				return new WorkOrderPurchaseOrderDataTable(Schema, Server);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.Rows"/> to provide a strongly typed collection interface for retrieving <see cref="TableName">category</see> rows by their ordinals.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// Overriding <see cref="DataTable.Rows"/> to provide a strongly typed collection interface for retrieving <see cref="TableName">category</see> rows by their ordinals.
			/// </summary>
			public WorkOrderPurchaseOrderRow this[int index] {
				get {
					return (WorkOrderPurchaseOrderRow)Rows[index];
				}
			}

			/// <summary>
			/// See <see cref="AddNewDBIRow"/>.
			/// </summary>
			public void AddWorkOrderPurchaseOrderRow(WorkOrderPurchaseOrderRow row) {
				Rows.Add((System.Data.DataRow)row);
			}

			/// <summary>
			/// See <see cref="AddNewDBIRow"/>.
			/// </summary>
			public WorkOrderPurchaseOrderRow AddNewWorkOrderPurchaseOrderRow() {
				// The table must belong to a DBDataSet. Any other data set makes the cast throw,
				// and a table with no data set throws when DB is read. Creation is left to the
				// database object together with the table's bases.
				return (WorkOrderPurchaseOrderRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.WorkOrderPurchaseOrder);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.NewRowFromBuilder"/> to provide strongly typed <see cref="TableName">category</see> row created by runtime.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				// Every row this table creates is of the typed row class, which is what lets the
				// indexer and the other typed members cast rows without failing.
				return new WorkOrderPurchaseOrderRow(builder);
			}

			/// <summary>
			/// Overriding <see cref="DataTable.GetRowType"/> to provide strongly typed <see cref="TableName">category</see> row type information.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(WorkOrderPurchaseOrderRow);
			}

			/// <summary>
			/// See <see cref="DataTable.Rows.Remove(DataRow)"/>.
			/// </summary>
			public void RemoveWorkOrderPurchaseOrderRow(WorkOrderPurchaseOrderRow row) {
				Rows.Remove(row);
			}
		}
	}
}
