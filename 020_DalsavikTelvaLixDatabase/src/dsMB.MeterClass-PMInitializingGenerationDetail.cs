/*
 * Typed table and row wrappers over a data set for meter classes, meters, two report tables, and
 * the start of a generation-detail table. Each table keeps a lazily built column accessor F that
 * looks up its columns by name and is dropped whenever the column collection changes. Each row
 * keeps its own F, whose getters read the raw value through the table's F and convert it with the
 * schema column's EffectiveType.GenericAsNativeType, while its setters store the value in the
 * column unchanged. Parent and child navigation goes through the Path schema's columns, and new
 * rows are created by the data set's DB object, not by NewRow.
 */
namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : global::Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class MeterClassDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// Adds a row that already exists. DataRowCollection.Add throws ArgumentException if
			/// the row belongs to another table, or if it is already in this one.
			/// </summary>
			public void AddMeterClassRow(MeterClassRow row) {
				Rows.Add(row);
			}
			/// <summary>
			/// Hands the row's creation to the DB object of the owning data set, passing this
			/// table's schema entry. The table must sit in a DBDataSet: any other data set makes
			/// the cast throw InvalidCastException, and a table with no data set fails at .DB.
			/// </summary>
			public MeterClassRow AddNewMeterClassRow() {
			    return (MeterClassRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.MeterClass);
			}
			/// <summary>
			/// DataTable calls this override whenever it builds a row, so NewRow and loading both
			/// produce MeterClassRow. The row's constructor is internal, and this override is the
			/// only place in this class that calls it.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new MeterClassRow(builder);
			}
			/// <summary>
			/// DataTable creates its typed row arrays from this type. The child-row getters cast
			/// whole arrays to a row array type, and that cast only works when the array's runtime
			/// element type is the row class.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(MeterClassRow);
			}
			/// <summary>
			/// Remove takes the row out of the collection entirely rather than marking it Deleted.
			/// Change tracking therefore keeps no pending deletion for it, which is what Delete
			/// would leave.
			/// </summary>
			public void RemoveMeterClassRow(MeterClassRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Looks each column up by name once, so the row accessors do not repeat the string
			/// lookup on every access.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Code;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Desc;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitOfMeasureID;
				public FAccessor(MeterClassDataTable t) {
					// The name indexer of DataColumnCollection returns null for an unknown name,
					// and casting null succeeds. A missing column therefore shows up later as a
					// NullReferenceException, not here. A column of another type throws
					// InvalidCastException at this point.
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					Code = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Code"];
					Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Desc = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Desc"];
					Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					UnitOfMeasureID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitOfMeasureID"];
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class MeterClassRow : global::System.Data.DataRow {
			private FAccessor _F;
			/// <summary>
			/// Built on first use and then kept for the life of the row. It holds only the row and
			/// its table, so it needs no refresh when the row's values change.
			/// </summary>
			public FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			internal MeterClassRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Uses the UnitOfMeasureID column from the Path schema, not this table's own column
			/// object. If GetParentRow yields null, the cast passes it through as null.
			/// </summary>
			public UnitOfMeasureRow UnitOfMeasureIDParentRow {
				get {
					return (UnitOfMeasureRow)Path.T.MeterClass.F.UnitOfMeasureID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Starts from the child table's foreign-key column, here Periodicity.MeterClassID, and
			/// passes this row as the parent. The result is cast as a whole array to
			/// PeriodicityRow[].
			/// </summary>
			public PeriodicityRow[] GetPeriodicityMeterClassIDChildRows() {
				return (PeriodicityRow[])Path.T.Periodicity.F.MeterClassID.GetChildRows(this);
			}
			/// <summary>
			/// Works the same way as the Periodicity lookup, but goes through the Meter table's
			/// MeterClassID column.
			/// </summary>
			public MeterRow[] GetMeterMeterClassIDChildRows() {
				return (MeterRow[])Path.T.Meter.F.MeterClassID.GetChildRows(this);
			}
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly MeterClassDataTable this_table;
				private readonly MeterClassRow this_row;
				/// <summary>
				/// Stores the row's table already cast to the typed table. Its F is read again on
				/// every property access, so a rebuilt column accessor on the table is picked up
				/// without renewing this object.
				/// </summary>
				public FAccessor(MeterClassRow this_row) {
					this_table = (MeterClassDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Read-only here: the key has no setter, so it cannot be changed through this
				/// accessor. The raw cell value and the wanted CLR type go to the schema column's
				/// converter. If that returns null, unboxing to the non-nullable Guid throws
				/// NullReferenceException.
				/// </summary>
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.MeterClass.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				/// <summary>
				/// The getter converts through the schema type, but the setter skips that
				/// conversion and assigns the string directly to the column for this row.
				/// </summary>
				public string Code {
					get {
						return (string)Schema.T.MeterClass.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row], typeof(string));
					}
					set {
						this_table.F.Code[this_row] = value;
					}
				}
				/// <summary>
				/// A null Nullable&lt;DateTime&gt; boxes to a null reference, so the setter hands
				/// the column null rather than a boxed empty struct.
				/// </summary>
				public global::System.Nullable<global::System.DateTime> Hidden {
					get {
						return (global::System.Nullable<global::System.DateTime>)Schema.T.MeterClass.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.Nullable<global::System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Desc {
					get {
						return (string)Schema.T.MeterClass.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row], typeof(string));
					}
					set {
						this_table.F.Desc[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.MeterClass.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				/// <summary>
				/// Nullable, unlike Meter's MeterClassID, so a meter class may be stored without a
				/// unit of measure. The parent-row getter above reads this column.
				/// </summary>
				public global::System.Nullable<global::System.Guid> UnitOfMeasureID {
					get {
						return (global::System.Nullable<global::System.Guid>)Schema.T.MeterClass.F.UnitOfMeasureID.EffectiveType.GenericAsNativeType(this_table.F.UnitOfMeasureID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					}
					set {
						this_table.F.UnitOfMeasureID[this_row] = value;
					}
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class MaintenanceTimingReportDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// InitColumns fills the column collection before the handler is attached, so building
			/// the columns does not fire it. The handler then clears the cached accessor after any
			/// later add or remove, and the next F access rebuilds it against the current columns.
			/// </summary>
			internal MaintenanceTimingReportDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += (_, _ea) => _F = null;
			}
			/// <summary>
			/// Declared with new, so it hides the base class's F member. Code that only sees the
			/// base type still reaches the base member, not this accessor.
			/// </summary>
			internal new FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			/// <summary>
			/// DataTable.Clone and Copy call CreateInstance. Passing the same schema and server
			/// keeps the copy typed and bound to the same server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new MaintenanceTimingReportDataTable(Schema, Server);
			}
			/// <summary>
			/// Browsable(false) hides the property from property grids and designers. The value is
			/// simply the size of the row collection.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// The cast throws InvalidCastException if a row of another type was added. An index
			/// outside 0 to Count-1 throws from Rows.
			/// </summary>
			public MaintenanceTimingReportRow this[int index] {
				get {
					return ((MaintenanceTimingReportRow)(this.Rows[index]));
				}
			}
			public void AddMaintenanceTimingReportRow(MaintenanceTimingReportRow row) {
				Rows.Add(row);
			}
			public MaintenanceTimingReportRow AddNewMaintenanceTimingReportRow() {
			    // Uses the same creation path as the other tables, but passes the
			    // MaintenanceTimingReport schema entry. It has the same requirement that the table
			    // sit in a DBDataSet.
			    return (MaintenanceTimingReportRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.MaintenanceTimingReport);
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new MaintenanceTimingReportRow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(MaintenanceTimingReportRow);
			}
			public void RemoveMaintenanceTimingReportRow(MaintenanceTimingReportRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// This table has only three columns: its key and two nullable references, one to a
			/// schedule and one to a periodicity.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ScheduleID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn PeriodicityID;
				public FAccessor(MaintenanceTimingReportDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					ScheduleID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ScheduleID"];
					PeriodicityID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["PeriodicityID"];
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class MaintenanceTimingReportRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			internal MaintenanceTimingReportRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Both parent lookups resolve through Path.T.MaintenanceTimingReport. ScheduleID and
			/// PeriodicityID are nullable, so either link may be absent.
			/// </summary>
			public ScheduleRow ScheduleIDParentRow {
				get {
					return (ScheduleRow)Path.T.MaintenanceTimingReport.F.ScheduleID.GetParentRow(this);
				}
			}
			public PeriodicityRow PeriodicityIDParentRow {
				get {
					return (PeriodicityRow)Path.T.MaintenanceTimingReport.F.PeriodicityID.GetParentRow(this);
				}
			}
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly MaintenanceTimingReportDataTable this_table;
				private readonly MaintenanceTimingReportRow this_row;
				public FAccessor(MaintenanceTimingReportRow this_row) {
					this_table = (MaintenanceTimingReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						// Here the key is a non-nullable Guid, so a null converted value throws
						// while unboxing, as it does for MeterClass.Id.
						return (global::System.Guid)Schema.T.MaintenanceTimingReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public global::System.Nullable<global::System.Guid> ScheduleID {
					get {
						// The result is cast to Nullable<Guid>, so a null from the converter
						// becomes an empty nullable instead of throwing.
						return (global::System.Nullable<global::System.Guid>)Schema.T.MaintenanceTimingReport.F.ScheduleID.EffectiveType.GenericAsNativeType(this_table.F.ScheduleID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					}
					set {
						this_table.F.ScheduleID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> PeriodicityID {
					get {
						return (global::System.Nullable<global::System.Guid>)Schema.T.MaintenanceTimingReport.F.PeriodicityID.EffectiveType.GenericAsNativeType(this_table.F.PeriodicityID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					}
					set {
						this_table.F.PeriodicityID[this_row] = value;
					}
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class ScheduledWorkOrderReportDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Built the same way as the other tables: columns are filled first, then the handler
			/// is attached that clears the cached accessor on later column changes.
			/// </summary>
			internal ScheduledWorkOrderReportDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += (_, _ea) => _F = null;
			}
			internal new FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			protected override global::System.Data.DataTable CreateInstance() {
				return new ScheduledWorkOrderReportDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public ScheduledWorkOrderReportRow this[int index] {
				get {
					return ((ScheduledWorkOrderReportRow)(this.Rows[index]));
				}
			}
			public void AddScheduledWorkOrderReportRow(ScheduledWorkOrderReportRow row) {
				Rows.Add(row);
			}
			public ScheduledWorkOrderReportRow AddNewScheduledWorkOrderReportRow() {
			    // Creates the row through the DB object, passing the ScheduledWorkOrderReport
			    // schema entry. A table outside a DBDataSet fails on the cast.
			    return (ScheduledWorkOrderReportRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.ScheduledWorkOrderReport);
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new ScheduledWorkOrderReportRow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(ScheduledWorkOrderReportRow);
			}
			public void RemoveScheduledWorkOrderReportRow(ScheduledWorkOrderReportRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Resolves Id, ScheduledWorkOrderID and DemandTemplateID by name, following the same
			/// null and cast rules as the MeterClass accessor.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn ScheduledWorkOrderID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandTemplateID;
				public FAccessor(ScheduledWorkOrderReportDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					ScheduledWorkOrderID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["ScheduledWorkOrderID"];
					DemandTemplateID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["DemandTemplateID"];
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class ScheduledWorkOrderReportRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			internal ScheduledWorkOrderReportRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Goes through the non-nullable ScheduledWorkOrderID column. The demand-template link
			/// below uses a nullable column and may be absent.
			/// </summary>
			public ScheduledWorkOrderRow ScheduledWorkOrderIDParentRow {
				get {
					return (ScheduledWorkOrderRow)Path.T.ScheduledWorkOrderReport.F.ScheduledWorkOrderID.GetParentRow(this);
				}
			}
			public DemandTemplateRow DemandTemplateIDParentRow {
				get {
					return (DemandTemplateRow)Path.T.ScheduledWorkOrderReport.F.DemandTemplateID.GetParentRow(this);
				}
			}
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly ScheduledWorkOrderReportDataTable this_table;
				private readonly ScheduledWorkOrderReportRow this_row;
				public FAccessor(ScheduledWorkOrderReportRow this_row) {
					this_table = (ScheduledWorkOrderReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Unlike the other tables, this key is a byte array. The cast is a reference cast,
				/// so a null result comes back as null without throwing, and the caller receives
				/// whatever array the converter returns.
				/// </summary>
				public byte[] Id {
					get {
						return (byte[])Schema.T.ScheduledWorkOrderReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(byte[]));
					}
				}
				/// <summary>
				/// Non-nullable with a setter, so reading a row whose converted value is null
				/// throws during unboxing.
				/// </summary>
				public global::System.Guid ScheduledWorkOrderID {
					get {
						return (global::System.Guid)Schema.T.ScheduledWorkOrderReport.F.ScheduledWorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.ScheduledWorkOrderID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.ScheduledWorkOrderID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.Guid> DemandTemplateID {
					get {
						return (global::System.Nullable<global::System.Guid>)Schema.T.ScheduledWorkOrderReport.F.DemandTemplateID.EffectiveType.GenericAsNativeType(this_table.F.DemandTemplateID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					}
					set {
						this_table.F.DemandTemplateID[this_row] = value;
					}
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class MeterDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// The accessor cached in _F is rebuilt lazily after any column add or remove, so each
			/// access through F sees the current columns.
			/// </summary>
			internal MeterDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += (_, _ea) => _F = null;
			}
			internal new FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			protected override global::System.Data.DataTable CreateInstance() {
				return new MeterDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public MeterRow this[int index] {
				get {
					return ((MeterRow)(this.Rows[index]));
				}
			}
			public void AddMeterRow(MeterRow row) {
				Rows.Add(row);
			}
			public MeterRow AddNewMeterRow() {
			    // Creates the row through the DB object, passing the Meter schema entry. It has
			    // the same DBDataSet requirement as the other tables.
			    return (MeterRow)((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((global::Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.Meter);
			}
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new MeterRow(builder);
			}
			protected override global::System.Type GetRowType() {
				return typeof(MeterRow);
			}
			public void RemoveMeterRow(MeterRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Resolves the seven Meter columns by name; CurrentMeterReadingID is among them,
			/// although the row accessor gives it no setter.
			/// </summary>
			internal class FAccessor {
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn UnitLocationID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn MeterClassID;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Hidden;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn Comment;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn MeterReadingOffset;
				public readonly global::Dalsavik.Libraries.DBILibrary.DBIDataColumn CurrentMeterReadingID;
				public FAccessor(MeterDataTable t) {
					Id = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Id"];
					UnitLocationID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["UnitLocationID"];
					MeterClassID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["MeterClassID"];
					Hidden = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Hidden"];
					Comment = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["Comment"];
					MeterReadingOffset = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["MeterReadingOffset"];
					CurrentMeterReadingID = (global::Dalsavik.Libraries.DBILibrary.DBIDataColumn)t.Columns["CurrentMeterReadingID"];
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class MeterRow : global::System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			internal MeterRow(global::System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Each parent getter resolves through the matching Path.T.Meter column: location,
			/// meter class, and current reading.
			/// </summary>
			public LocationRow UnitLocationIDParentRow {
				get {
					return (LocationRow)Path.T.Meter.F.UnitLocationID.GetParentRow(this);
				}
			}
			public MeterClassRow MeterClassIDParentRow {
				get {
					return (MeterClassRow)Path.T.Meter.F.MeterClassID.GetParentRow(this);
				}
			}
			public MeterReadingRow CurrentMeterReadingIDParentRow {
				get {
					return (MeterReadingRow)Path.T.Meter.F.CurrentMeterReadingID.GetParentRow(this);
				}
			}
			/// <summary>
			/// Each of the following getters starts from another table's column that references a
			/// meter and passes this row as the parent. The array cast needs that table's row type.
			/// </summary>
			public PMGenerationDetailRow[] GetPMGenerationDetailTriggeringMeterIDChildRows() {
				return (PMGenerationDetailRow[])Path.T.PMGenerationDetail.F.TriggeringMeterID.GetChildRows(this);
			}
			public PMInitializingGenerationDetailRow[] GetPMInitializingGenerationDetailMeterIDChildRows() {
				return (PMInitializingGenerationDetailRow[])Path.T.PMInitializingGenerationDetail.F.MeterID.GetChildRows(this);
			}
			public MeterReadingRow[] GetMeterReadingMeterIDChildRows() {
				return (MeterReadingRow[])Path.T.MeterReading.F.MeterID.GetChildRows(this);
			}
			public MeterAndReadingVariantsRow[] GetMeterAndReadingVariantsMeterIDChildRows() {
				return (MeterAndReadingVariantsRow[])Path.T.MeterAndReadingVariants.F.MeterID.GetChildRows(this);
			}
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				private readonly MeterDataTable this_table;
				private readonly MeterRow this_row;
				public FAccessor(MeterRow this_row) {
					this_table = (MeterDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public global::System.Guid Id {
					get {
						return (global::System.Guid)Schema.T.Meter.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(global::System.Guid));
					}
				}
				public global::System.Guid UnitLocationID {
					get {
						return (global::System.Guid)Schema.T.Meter.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.UnitLocationID[this_row] = value;
					}
				}
				/// <summary>
				/// Non-nullable, so every meter must carry a meter class Guid. A null converted
				/// value throws when unboxed.
				/// </summary>
				public global::System.Guid MeterClassID {
					get {
						return (global::System.Guid)Schema.T.Meter.F.MeterClassID.EffectiveType.GenericAsNativeType(this_table.F.MeterClassID[this_row], typeof(global::System.Guid));
					}
					set {
						this_table.F.MeterClassID[this_row] = value;
					}
				}
				public global::System.Nullable<global::System.DateTime> Hidden {
					get {
						return (global::System.Nullable<global::System.DateTime>)Schema.T.Meter.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row], typeof(global::System.Nullable<global::System.DateTime>));
					}
					set {
						this_table.F.Hidden[this_row] = value;
					}
				}
				public string Comment {
					get {
						return (string)Schema.T.Meter.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row], typeof(string));
					}
					set {
						this_table.F.Comment[this_row] = value;
					}
				}
				/// <summary>
				/// The boxed result is unboxed to long, which succeeds only if the converter
				/// returns a boxed long; any other numeric type throws InvalidCastException.
				/// </summary>
				public long MeterReadingOffset {
					get {
						return (long)Schema.T.Meter.F.MeterReadingOffset.EffectiveType.GenericAsNativeType(this_table.F.MeterReadingOffset[this_row], typeof(long));
					}
					set {
						this_table.F.MeterReadingOffset[this_row] = value;
					}
				}
				/// <summary>
				/// Exposed read-only: there is no setter, so the current reading link cannot be
				/// assigned through this accessor.
				/// </summary>
				public global::System.Nullable<global::System.Guid> CurrentMeterReadingID {
					get {
						return (global::System.Nullable<global::System.Guid>)Schema.T.Meter.F.CurrentMeterReadingID.EffectiveType.GenericAsNativeType(this_table.F.CurrentMeterReadingID[this_row], typeof(global::System.Nullable<global::System.Guid>));
					}
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class PMInitializingGenerationDetailDataTable : global::Dalsavik.Libraries.DBILibrary.DBIDataTable {
			private FAccessor _F;
			/// <summary>
			/// Built like the other tables: InitColumns first, then the handler that clears the
			/// cached column accessor when the column collection changes.
			/// </summary>
			internal PMInitializingGenerationDetailDataTable(global::Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, global::Dalsavik.Libraries.DBILibrary.IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				this.Columns.CollectionChanged += (_, _ea) => _F = null;
			}
			internal new FAccessor F { get {
				if (_F == null)
					_F = new FAccessor(this);
				return _F;
			}}
			/// <summary>
			/// CreateInstance keeps clones of this table typed and bound to the same schema and
			/// server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new PMInitializingGenerationDetailDataTable(Schema, Server);
			}
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// The cast throws InvalidCastException if a row of another type is present; an index
			/// out of range throws from Rows.
			/// </summary>
			public PMInitializingGenerationDetailRow this[int index] {
				get {
					return ((PMInitializingGenerationDetailRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Rows.Add throws ArgumentException if the row already belongs to a table.
			/// </summary>
			public void AddPMInitializingGenerationDetailRow(PMInitializingGenerationDetailRow row) {
				Rows.Add(row);
			}
		}
	}
}
#pragma warning restore 1591
