/*
 * Defines the typed table and row for Schedule records. Each record has a code, a description and
 * comment, a nullable Hidden date, inhibit flags, one enable flag per weekday and an optional
 * season start and end. ScheduleDataTable resolves its seventeen columns by name into a cached
 * FAccessor that is dropped whenever the column set changes. ScheduleRow.F reads each value
 * through that table accessor and converts it with the schema column's EffectiveType, while
 * setters store values unchanged. Rows come from the owning DBDataSet's DB or are added
 * ready-made, and each row can look up the Periodicity, ScheduledWorkOrder and report rows that
 * point to it by ScheduleID.
 */
using System;
using System.Data;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database
{
	// Typed DataSet
	public partial class dsMB {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant()]
		public partial class ScheduleDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			/// <summary>
			/// Browsable(false) keeps Count out of designer property lists; it just reports
			/// Rows.Count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get {
						return this.Rows.Count; }}
			/// <summary>
			/// The indexer casts the row at that position; an index outside 0 to Count-1 throws
			/// from the Rows collection.
			/// </summary>
			public ScheduleRow this[int index] { get { return (ScheduleRow)this.Rows[index]; }}
			/// <summary>
			/// Only attaches a row already built for this table; for a row created by the DB layer,
			/// use AddNewScheduleRow.
			/// </summary>
			public void AddScheduleRow(ScheduleRow row) {
				this.Rows.Add(row);
			}
			
			public ScheduleRow AddNewScheduleRow() {
				// Both casts assume the table belongs to a DBDataSet. That set's DB creates the
				// row for the Schedule schema table, and the result is cast back to ScheduleRow.
				return (ScheduleRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.Schedule);
			}
			
			internal ScheduleDataTable(DBI_Table tableSchema, IServer s):base(tableSchema,s) {
				// Columns are set up from the schema before any FAccessor can be built, because
				// the accessor finds them by name.
				this.Schema.InitColumns(this);
				// Adding or removing a column throws the cached accessor away, so the next F call
				// rebinds the fields by name.
				this.Columns.CollectionChanged+=delegate{f=null;};
			}
			/// <summary>
			/// Access to DataColumn objects in typesafe manner using a logical naming that shortens the SQL name without changing the underlying
			/// structure of the DataSet.
			/// </summary>
			internal FAccessor F { get {
				if (this.f==null)
					this.f=new FAccessor(this);
				return this.f; }}
			/// <summary>
			/// Holds direct DataColumn references under logical names, so row accessors avoid a
			/// name lookup on every value read.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn Code;
				public readonly DBIDataColumn Hidden;
				public readonly DBIDataColumn Desc;
				public readonly DBIDataColumn Comment;
				public readonly DBIDataColumn InhibitSeason;
				public readonly DBIDataColumn InhibitWeek;
				public readonly DBIDataColumn EnableSunday;
				public readonly DBIDataColumn EnableMonday;
				public readonly DBIDataColumn EnableTuesday;
				public readonly DBIDataColumn EnableWednesday;
				public readonly DBIDataColumn EnableThursday;
				public readonly DBIDataColumn EnableFriday;
				public readonly DBIDataColumn EnableSaturday;
				public readonly DBIDataColumn InhibitIfOverdue;
				public readonly DBIDataColumn SeasonStart;
				public readonly DBIDataColumn SeasonEnd;
				public FAccessor(ScheduleDataTable t) {
					// A name missing from Columns yields null rather than an exception, so a wrong
					// name only shows up when the field is used.
					Id=(DBIDataColumn)t.Columns["Id"];
					Code=(DBIDataColumn)t.Columns["Code"];
					Hidden=(DBIDataColumn)t.Columns["Hidden"];
					Desc=(DBIDataColumn)t.Columns["Desc"];
					Comment=(DBIDataColumn)t.Columns["Comment"];
					InhibitSeason=(DBIDataColumn)t.Columns["InhibitSeason"];
					InhibitWeek=(DBIDataColumn)t.Columns["InhibitWeek"];
					EnableSunday=(DBIDataColumn)t.Columns["EnableSunday"];
					EnableMonday=(DBIDataColumn)t.Columns["EnableMonday"];
					EnableTuesday=(DBIDataColumn)t.Columns["EnableTuesday"];
					EnableWednesday=(DBIDataColumn)t.Columns["EnableWednesday"];
					EnableThursday=(DBIDataColumn)t.Columns["EnableThursday"];
					EnableFriday=(DBIDataColumn)t.Columns["EnableFriday"];
					EnableSaturday=(DBIDataColumn)t.Columns["EnableSaturday"];
					InhibitIfOverdue=(DBIDataColumn)t.Columns["InhibitIfOverdue"];
					SeasonStart=(DBIDataColumn)t.Columns["SeasonStart"];
					SeasonEnd=(DBIDataColumn)t.Columns["SeasonEnd"];
				}
			}
			FAccessor f;

			/// <summary>
			/// DataTable.Clone and Copy use this, so the copy is again a ScheduleDataTable bound to
			/// the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() => new ScheduleDataTable(Schema, Server);
			/// <summary>
			/// Ensures that NewRow and rows loaded into the table are ScheduleRow instances, which
			/// the casts in the indexer and accessors need.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new ScheduleRow(builder);
			protected override Type GetRowType() => typeof(ScheduleRow);
			/// <summary>
			/// Removes the row from the collection outright, unlike DataRow.Delete, which only
			/// marks it as deleted.
			/// </summary>
			public void RemoveScheduleRow(ScheduleRow row) {
				this.Rows.Remove(row);
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant()]
		public partial class ScheduleRow : System.Data.DataRow
		{
			/// <summary>
			/// Per-row column-value accessor, null until F is first read.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Access to column values through logical column:Property setting/getting. Also generates conversions to/from
			/// stored representation for the Logical target type if needed.
			/// </summary>
			public FAccessor F { get {
				// The accessor is built once per row and kept, so repeated F calls share one
				// instance.
				if (this._F == null)
					this._F = new FAccessor(this);
				return this._F; }}
			[Invariant()]
			public class FAccessor {
				readonly ScheduleDataTable this_table;
				readonly ScheduleRow this_row;
				public FAccessor(ScheduleRow this_row) {
					// The table is captured once, but the columns are still looked up through
					// this_table.F on each access, so a rebuilt table accessor takes effect.
					this_table=(ScheduleDataTable)this_row.Table;
					this.this_row=this_row;
				}
				/// <summary>
				/// No setter: Id is read-only through this accessor.
				/// </summary>
				public System.Guid Id { get {
					return (System.Guid)dsMB.Schema.T.Schedule.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)); }}
				public string Code { get {
					return (string)dsMB.Schema.T.Schedule.F.Code.EffectiveType.GenericAsNativeType(this_table.F.Code[this_row],typeof(string)); }
				// Setters assign the value unconverted; only the getters pass through
				// EffectiveType.
				set {
					this_table.F.Code[this_row]=value; }}
				/// <summary>
				/// Hidden is read as a nullable DateTime, unlike the flags, which are cast to plain
				/// bool.
				/// </summary>
				public System.DateTime? Hidden { get {
					return (System.DateTime?)dsMB.Schema.T.Schedule.F.Hidden.EffectiveType.GenericAsNativeType(this_table.F.Hidden[this_row],typeof(System.DateTime?)); }
				set {
					this_table.F.Hidden[this_row]=value; }}
				public string Desc { get {
					return (string)dsMB.Schema.T.Schedule.F.Desc.EffectiveType.GenericAsNativeType(this_table.F.Desc[this_row],typeof(string)); }
				set {
					this_table.F.Desc[this_row]=value; }}
				public string Comment { get {
					return (string)dsMB.Schema.T.Schedule.F.Comment.EffectiveType.GenericAsNativeType(this_table.F.Comment[this_row],typeof(string)); }
				set {
					this_table.F.Comment[this_row]=value; }}
				public bool InhibitSeason { get {
					return (bool)dsMB.Schema.T.Schedule.F.InhibitSeason.EffectiveType.GenericAsNativeType(this_table.F.InhibitSeason[this_row],typeof(bool)); }
				set {
					this_table.F.InhibitSeason[this_row]=value; }}
				public bool InhibitWeek { get {
					return (bool)dsMB.Schema.T.Schedule.F.InhibitWeek.EffectiveType.GenericAsNativeType(this_table.F.InhibitWeek[this_row],typeof(bool)); }
				set {
					this_table.F.InhibitWeek[this_row]=value; }}
				/// <summary>
				/// Each weekday has its own bool column, read and written separately from the
				/// others and from InhibitWeek.
				/// </summary>
				public bool EnableSunday { get {
					return (bool)dsMB.Schema.T.Schedule.F.EnableSunday.EffectiveType.GenericAsNativeType(this_table.F.EnableSunday[this_row],typeof(bool)); }
				set {
					this_table.F.EnableSunday[this_row]=value; }}
				public bool EnableMonday { get {
					return (bool)dsMB.Schema.T.Schedule.F.EnableMonday.EffectiveType.GenericAsNativeType(this_table.F.EnableMonday[this_row],typeof(bool)); }
				set {
					this_table.F.EnableMonday[this_row]=value; }}
				public bool EnableTuesday { get {
					return (bool)dsMB.Schema.T.Schedule.F.EnableTuesday.EffectiveType.GenericAsNativeType(this_table.F.EnableTuesday[this_row],typeof(bool)); }
				set {
					this_table.F.EnableTuesday[this_row]=value; }}
				public bool EnableWednesday { get {
					return (bool)dsMB.Schema.T.Schedule.F.EnableWednesday.EffectiveType.GenericAsNativeType(this_table.F.EnableWednesday[this_row],typeof(bool)); }
				set {
					this_table.F.EnableWednesday[this_row]=value; }}
				public bool EnableThursday { get {
					return (bool)dsMB.Schema.T.Schedule.F.EnableThursday.EffectiveType.GenericAsNativeType(this_table.F.EnableThursday[this_row],typeof(bool)); }
				set {
					this_table.F.EnableThursday[this_row]=value; }}
				public bool EnableFriday { get {
					return (bool)dsMB.Schema.T.Schedule.F.EnableFriday.EffectiveType.GenericAsNativeType(this_table.F.EnableFriday[this_row],typeof(bool)); }
				set {
					this_table.F.EnableFriday[this_row]=value; }}
				public bool EnableSaturday { get {
					return (bool)dsMB.Schema.T.Schedule.F.EnableSaturday.EffectiveType.GenericAsNativeType(this_table.F.EnableSaturday[this_row],typeof(bool)); }
				set {
					this_table.F.EnableSaturday[this_row]=value; }}
				public bool InhibitIfOverdue { get {
					return (bool)dsMB.Schema.T.Schedule.F.InhibitIfOverdue.EffectiveType.GenericAsNativeType(this_table.F.InhibitIfOverdue[this_row],typeof(bool)); }
				set {
					this_table.F.InhibitIfOverdue[this_row]=value; }}
				/// <summary>
				/// SeasonStart and SeasonEnd are TimeSpan? values, so either one can be absent on
				/// its own.
				/// </summary>
				public System.TimeSpan? SeasonStart { get {
					return (System.TimeSpan?)dsMB.Schema.T.Schedule.F.SeasonStart.EffectiveType.GenericAsNativeType(this_table.F.SeasonStart[this_row],typeof(System.TimeSpan?)); }
				set {
					this_table.F.SeasonStart[this_row]=value; }}
				public System.TimeSpan? SeasonEnd { get {
					return (System.TimeSpan?)dsMB.Schema.T.Schedule.F.SeasonEnd.EffectiveType.GenericAsNativeType(this_table.F.SeasonEnd[this_row],typeof(System.TimeSpan?)); }
				set {
					this_table.F.SeasonEnd[this_row]=value; }}
			}
			/// <summary>
			/// The internal constructor means rows are created through the table's
			/// NewRowFromBuilder rather than by outside callers.
			/// </summary>
			internal ScheduleRow(System.Data.DataRowBuilder rb) 
					: base(rb) {
			}
			/// <summary>
			/// Each child lookup follows the ScheduleID column of the child table back to this row
			/// and casts the result to that table's typed row array.
			/// </summary>
			public PeriodicityRow[] GetPeriodicityScheduleIDChildRows() => (PeriodicityRow[])Path.T.Periodicity.F.ScheduleID.GetChildRows(this);
			public MaintenanceTimingReportRow[] GetMaintenanceTimingReportScheduleIDChildRows() => (MaintenanceTimingReportRow[])Path.T.MaintenanceTimingReport.F.ScheduleID.GetChildRows(this);
			public ScheduledWorkOrderRow[] GetScheduledWorkOrderScheduleIDChildRows() => (ScheduledWorkOrderRow[])Path.T.ScheduledWorkOrder.F.ScheduleID.GetChildRows(this);
			public MaintenanceForecastReportRow[] GetMaintenanceForecastReportScheduleIDChildRows() => (MaintenanceForecastReportRow[])Path.T.MaintenanceForecastReport.F.ScheduleID.GetChildRows(this);
		}
	}
}
