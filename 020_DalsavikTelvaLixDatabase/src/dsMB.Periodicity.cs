/*
 * Defines the typed table and row for Periodicity records. The table's F accessor looks up the
 * five DataColumns by name once and is discarded whenever the column collection changes. The row's
 * F accessor goes through that table accessor on each read and write, converting stored values to
 * .NET types through the schema's EffectiveType. Rows are added either ready-made through
 * AddPeriodicityRow or through AddNewPeriodicityRow, which has the owning DBDataSet's DB create
 * them. Relation helpers walk to the Schedule and MeterClass parents and to the report and
 * generation-detail children.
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
		public partial class PeriodicityDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable
		{
			/// <summary>
			/// Browsable(false) hides Count from designer property lists; the value is simply
			/// Rows.Count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get {
						return this.Rows.Count; }}
			public PeriodicityRow this[int index] { get { return (PeriodicityRow)this.Rows[index]; }}
			/// <summary>
			/// Attaches a row that already exists, such as one made with NewRow; nothing is created
			/// here.
			/// </summary>
			public void AddPeriodicityRow(PeriodicityRow row) {
				this.Rows.Add(row);
			}
			
			public PeriodicityRow AddNewPeriodicityRow() {
				// Both casts require the table to sit inside a DBDataSet. The row is created by
				// that set's DB for the Periodicity schema table and cast back to PeriodicityRow.
				return (PeriodicityRow)((DBDataSet)this.DataSet).DB.AddNewRowAndBases((DBDataSet)this.DataSet, dsMB.Schema.T.Periodicity);
			}
			
			internal PeriodicityDataTable(DBI_Table tableSchema, IServer s):base(tableSchema,s) {
				this.Schema.InitColumns(this);
				// Any change to the column collection clears the cached accessor, so the next F
				// call re-reads the columns by name instead of holding stale DataColumn
				// references.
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
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ScheduleID;
				public readonly DBIDataColumn Interval;
				public readonly DBIDataColumn MeterClassID;
				public readonly DBIDataColumn CalendarUnit;
				public FAccessor(PeriodicityDataTable t) {
					// DataColumnCollection returns null for an unknown name, so a missing column
					// leaves its field null rather than throwing here.
					Id=(DBIDataColumn)t.Columns["Id"];
					ScheduleID=(DBIDataColumn)t.Columns["ScheduleID"];
					Interval=(DBIDataColumn)t.Columns["Interval"];
					MeterClassID=(DBIDataColumn)t.Columns["MeterClassID"];
					CalendarUnit=(DBIDataColumn)t.Columns["CalendarUnit"];
				}
			}
			FAccessor f;

			/// <summary>
			/// DataTable.Clone and Copy call this, so copies stay PeriodicityDataTable instances
			/// with the same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() => new PeriodicityDataTable(Schema, Server);
			/// <summary>
			/// Makes NewRow and loaded rows PeriodicityRow instances, which the typed casts in this
			/// class depend on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new PeriodicityRow(builder);
			protected override Type GetRowType() => typeof(PeriodicityRow);
			public void RemovePeriodicityRow(PeriodicityRow row) {
				this.Rows.Remove(row);
			}
		}
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant()]
		public partial class PeriodicityRow : System.Data.DataRow
		{
			/// <summary>
			/// Per-row accessor cache, built lazily by F.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Access to column values through logical column:Property setting/getting. Also generates conversions to/from
			/// stored representation for the Logical target type if needed.
			/// </summary>
			public FAccessor F { get {
				if (this._F == null)
					this._F = new FAccessor(this);
				return this._F; }}
			[Invariant()]
			public class FAccessor {
				readonly PeriodicityDataTable this_table;
				readonly PeriodicityRow this_row;
				public FAccessor(PeriodicityRow this_row) {
					// Casting Table here ties the accessor to the typed table that owns the row at
					// first use.
					this_table=(PeriodicityDataTable)this_row.Table;
					this.this_row=this_row;
				}
				public System.Guid Id { get {
					// Id has no setter in this accessor, so it is read-only from here.
					return (System.Guid)dsMB.Schema.T.Periodicity.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row],typeof(System.Guid)); }}
				public System.Guid ScheduleID { get {
					return (System.Guid)dsMB.Schema.T.Periodicity.F.ScheduleID.EffectiveType.GenericAsNativeType(this_table.F.ScheduleID[this_row],typeof(System.Guid)); }
				set {
					this_table.F.ScheduleID[this_row]=value; }}
				public int Interval { get {
					return (int)dsMB.Schema.T.Periodicity.F.Interval.EffectiveType.GenericAsNativeType(this_table.F.Interval[this_row],typeof(int)); }
				// The int is stored without conversion; only the getter passes the value through
				// EffectiveType.
				set {
					this_table.F.Interval[this_row]=value; }}
				public System.Guid? MeterClassID { get {
					return (System.Guid?)dsMB.Schema.T.Periodicity.F.MeterClassID.EffectiveType.GenericAsNativeType(this_table.F.MeterClassID[this_row],typeof(System.Guid?)); }
				set {
					this_table.F.MeterClassID[this_row]=value; }}
				public sbyte? CalendarUnit { get {
					return (sbyte?)dsMB.Schema.T.Periodicity.F.CalendarUnit.EffectiveType.GenericAsNativeType(this_table.F.CalendarUnit[this_row],typeof(sbyte?)); }
				set {
					this_table.F.CalendarUnit[this_row]=value; }}
			}
			internal PeriodicityRow(System.Data.DataRowBuilder rb) 
					: base(rb) {
			}
			/// <summary>
			/// The parent is resolved through the schema Path for ScheduleID, not through a
			/// DataRelation held in this class.
			/// </summary>
			public ScheduleRow ScheduleIDParentRow { get { return (ScheduleRow)Path.T.Periodicity.F.ScheduleID.GetParentRow(this); }}
			public MeterClassRow MeterClassIDParentRow { get { return (MeterClassRow)Path.T.Periodicity.F.MeterClassID.GetParentRow(this); }}
			/// <summary>
			/// The child lookups follow the PeriodicityID column of the child table back to this
			/// row and cast the result to that table's typed row array.
			/// </summary>
			public MaintenanceTimingReportRow[] GetMaintenanceTimingReportPeriodicityIDChildRows() => (MaintenanceTimingReportRow[])Path.T.MaintenanceTimingReport.F.PeriodicityID.GetChildRows(this);
			public PMInitializingGenerationDetailRow[] GetPMInitializingGenerationDetailPeriodicityIDChildRows() => (PMInitializingGenerationDetailRow[])Path.T.PMInitializingGenerationDetail.F.PeriodicityID.GetChildRows(this);
		}
	}
}
