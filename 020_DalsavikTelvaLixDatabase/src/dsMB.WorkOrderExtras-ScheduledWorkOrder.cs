/*
 * Strongly typed System.Data tables and rows for the WorkOrderExtras, PMGenerationDetail and
 * ScheduledWorkOrder tables, so callers can read and write columns as native CLR values. Each
 * table sets up its columns from its schema when it is built, and caches an object holding its
 * column references. That cache is dropped whenever the column collection changes. The
 * WorkOrderExtras and PMGenerationDetail row classes each create their own accessor on first use.
 * It reads through the owning table's current column references and converts raw values with the
 * schema column's effective type. Parent and child navigation goes through the column definitions
 * under Path, and new rows are created by the data set's DB object.
 */
namespace Dalsavik.TelvaLix.Database {
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.XAF.Database.Layout;

	public partial class dsMB : XAFDataSet {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class WorkOrderExtrasDataTable : DBIDataTable {
			/// <summary>
			/// Columns are built from the schema before anything else can use them. The handler
			/// then clears the cached accessor on any add, remove or refresh of Columns, so the
			/// next read of F looks the columns up by name again instead of keeping references to
			/// removed or replaced columns.
			/// </summary>
			internal WorkOrderExtrasDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			/// <summary>
			/// Builds the column accessor on first use and reuses it until the Columns handler
			/// resets it to null. Row accessors go through this property on every read and write,
			/// so they also pick up a rebuilt accessor.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// System.Data calls this when it clones or copies the table. Passing the same schema
			/// and server gives a copy of this typed class, and its constructor sets up the columns
			/// again.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new WorkOrderExtrasDataTable(Schema, Server);
			}

			/// <summary>
			/// Hidden from designers and property grids. It is simply the size of Rows, which also
			/// counts rows marked deleted but not yet accepted.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// The cast succeeds for rows this table built, because NewRowFromBuilder makes them
			/// WorkOrderExtrasRow. An index outside 0 to Count-1 throws from Rows.
			/// </summary>
			public WorkOrderExtrasRow this[int index] {
				get {
					return ((WorkOrderExtrasRow) (Rows[index]));
				}
			}

			/// <summary>
			/// Rows.Add throws if the row already belongs to this or another table.
			/// </summary>
			public void AddWorkOrderExtrasRow(WorkOrderExtrasRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Asks the data set's DB object to create and add a row for this table's schema, then
			/// casts the result. If the owning data set is not a DBDataSet, the cast throws. If the
			/// table has no data set, DataSet is null and reading DB throws.
			/// </summary>
			public WorkOrderExtrasRow AddNewWorkOrderExtrasRow() {
				return (WorkOrderExtrasRow) (
					((DBDataSet) DataSet).DB.AddNewRowAndBases((DBDataSet) DataSet, dsMB.Schema.T.WorkOrderExtras)
					);
			}

			/// <summary>
			/// NewRow reaches this override, so rows built by this table are of the typed row class
			/// that the indexer and row accessor cast to.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new WorkOrderExtrasRow(builder);
			}

			/// <summary>
			/// Tells System.Data which row type to use, for example when it builds arrays of rows
			/// such as the results of Select.
			/// </summary>
			protected override System.Type GetRowType() {
				return typeof(WorkOrderExtrasRow);
			}

			/// <summary>
			/// Rows.Remove takes the row out at once rather than marking it deleted, so no pending
			/// delete is left for the row.
			/// </summary>
			public void RemoveWorkOrderExtrasRow(WorkOrderExtrasRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			///Provides quick access to Columns by name.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Resolved once by name when the accessor is built. The string indexer of Columns
				/// returns null for an unknown name, and casting null succeeds, so a missing column
				/// leaves its field null until it is used.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn WorkOrderID;
				public readonly DBIDataColumn CreatedDate;
				public readonly DBIDataColumn FirstOpenedDate;
				public readonly DBIDataColumn EndedDateIfEnded;
				public readonly DBIDataColumn EarliestOpenDate;
				public readonly DBIDataColumn EarliestEndDate;
				public readonly DBIDataColumn WorkOrderAssigneesAsText;
				public readonly DBIDataColumn WorkOrderTemplateID;
				public readonly DBIDataColumn StateHistoryAsText;
				public FAccessor(WorkOrderExtrasDataTable t) {
					this.Id = (DBIDataColumn) t.Columns["Id"];
					this.WorkOrderID = (DBIDataColumn) t.Columns["WorkOrderID"];
					this.CreatedDate = (DBIDataColumn) t.Columns["CreatedDate"];
					this.FirstOpenedDate = (DBIDataColumn) t.Columns["FirstOpenedDate"];
					this.EndedDateIfEnded = (DBIDataColumn) t.Columns["EndedDateIfEnded"];
					this.EarliestOpenDate = (DBIDataColumn) t.Columns["EarliestOpenDate"];
					this.EarliestEndDate = (DBIDataColumn) t.Columns["EarliestEndDate"];
					this.WorkOrderAssigneesAsText = (DBIDataColumn) t.Columns["WorkOrderAssigneesAsText"];
					this.WorkOrderTemplateID = (DBIDataColumn) t.Columns["WorkOrderTemplateID"];
					this.StateHistoryAsText = (DBIDataColumn) t.Columns["StateHistoryAsText"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public class WorkOrderExtrasRow : System.Data.DataRow {
			/// <summary>
			/// Created on the first read of F and kept for the row's lifetime. Unlike the table
			/// cache it is never reset, which still works after column changes because it holds the
			/// table rather than the columns.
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
			/// Receives the builder that System.Data supplies when the table's NewRowFromBuilder
			/// runs.
			/// </summary>
			internal WorkOrderExtrasRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Finds the WorkOrder row referenced by this row's WorkOrderID through the column
			/// definition under Path rather than by relation name. The cast requires that
			/// definition to return a WorkOrderRow.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow {
				get {
					return ((WorkOrderRow) (Path.T.WorkOrderExtras.F.WorkOrderID.GetParentRow(this))
					);
				}
			}

			/// <summary>
			/// Same lookup for the template reference. The row accessor exposes WorkOrderTemplateID
			/// as nullable, so a row can carry no template reference.
			/// </summary>
			public WorkOrderTemplateRow WorkOrderTemplateIDParentRow {
				get {
					return ((WorkOrderTemplateRow) (Path.T.WorkOrderExtras.F.WorkOrderTemplateID.GetParentRow(this))
					);
				}
			}

			/// <summary>
			///Provides quick access to Columns by name.
			///</summary>
			[Invariant]
			public class FAccessor {
				private readonly WorkOrderExtrasDataTable this_table;
				private readonly WorkOrderExtrasRow this_row;
				/// <summary>
				/// The cast assumes the row belongs to a WorkOrderExtrasDataTable, which holds for
				/// rows that table built. The table is captured once, while column references are
				/// fetched from it on every access.
				/// </summary>
				public FAccessor(WorkOrderExtrasRow this_row) {
					this_table = ((WorkOrderExtrasDataTable) (this_row.Table));
					this.this_row = this_row;
				}

				/// <summary>
				/// Each getter reads the raw value through the table's current column accessor. It
				/// converts the value to the named CLR type with the schema column's effective
				/// type, then casts. Id has no setter, so this accessor can only read it.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid) (Schema.T.WorkOrderExtras.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

				/// <summary>
				/// Setters store the given value directly through the same column reference, with
				/// no conversion. If the conversion in the getter returns null, unboxing to Guid
				/// throws.
				/// </summary>
				public System.Guid WorkOrderID {
					get {
						return (System.Guid) (Schema.T.WorkOrderExtras.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)));
					}

					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}

				/// <summary>
				/// The getter asks the conversion for Nullable&lt;DateTime&gt;, so a null result
				/// casts to a null DateTime? instead of throwing as the non-nullable getters would.
				/// </summary>
				public System.Nullable<System.DateTime> CreatedDate {
					get {
						return (System.Nullable<System.DateTime>) (Schema.T.WorkOrderExtras.F.CreatedDate.EffectiveType.GenericAsNativeType(this_table.F.CreatedDate[this_row], typeof(System.Nullable<System.DateTime>)));
					}

					set {
						this_table.F.CreatedDate[this_row] = value;
					}
				}

				public System.Nullable<System.DateTime> FirstOpenedDate {
					get {
						return (System.Nullable<System.DateTime>) (Schema.T.WorkOrderExtras.F.FirstOpenedDate.EffectiveType.GenericAsNativeType(this_table.F.FirstOpenedDate[this_row], typeof(System.Nullable<System.DateTime>)));
					}

					set {
						this_table.F.FirstOpenedDate[this_row] = value;
					}
				}

				public System.Nullable<System.DateTime> EndedDateIfEnded {
					get {
						return (System.Nullable<System.DateTime>) (Schema.T.WorkOrderExtras.F.EndedDateIfEnded.EffectiveType.GenericAsNativeType(this_table.F.EndedDateIfEnded[this_row], typeof(System.Nullable<System.DateTime>)));
					}

					set {
						this_table.F.EndedDateIfEnded[this_row] = value;
					}
				}

				public System.Nullable<System.DateTime> EarliestOpenDate {
					get {
						return (System.Nullable<System.DateTime>) (Schema.T.WorkOrderExtras.F.EarliestOpenDate.EffectiveType.GenericAsNativeType(this_table.F.EarliestOpenDate[this_row], typeof(System.Nullable<System.DateTime>)));
					}

					set {
						this_table.F.EarliestOpenDate[this_row] = value;
					}
				}

				public System.Nullable<System.DateTime> EarliestEndDate {
					get {
						return (System.Nullable<System.DateTime>) (Schema.T.WorkOrderExtras.F.EarliestEndDate.EffectiveType.GenericAsNativeType(this_table.F.EarliestEndDate[this_row], typeof(System.Nullable<System.DateTime>)));
					}

					set {
						this_table.F.EarliestEndDate[this_row] = value;
					}
				}

				/// <summary>
				/// A null from the conversion passes straight through the cast to string.
				/// </summary>
				public string WorkOrderAssigneesAsText {
					get {
						return (string) (Schema.T.WorkOrderExtras.F.WorkOrderAssigneesAsText.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneesAsText[this_row], typeof(string)));
					}

					set {
						this_table.F.WorkOrderAssigneesAsText[this_row] = value;
					}
				}

				/// <summary>
				/// Nullable Guid, matching the parent lookup above, which may find no template row.
				/// </summary>
				public System.Nullable<System.Guid> WorkOrderTemplateID {
					get {
						return (System.Nullable<System.Guid>) (Schema.T.WorkOrderExtras.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Nullable<System.Guid>)));
					}

					set {
						this_table.F.WorkOrderTemplateID[this_row] = value;
					}
				}

				public string StateHistoryAsText {
					get {
						return (string) (Schema.T.WorkOrderExtras.F.StateHistoryAsText.EffectiveType.GenericAsNativeType(this_table.F.StateHistoryAsText[this_row], typeof(string)));
					}

					set {
						this_table.F.StateHistoryAsText[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public class PMGenerationDetailDataTable : DBIDataTable {
			/// <summary>
			/// Column accessor cache. The Columns handler set up in the constructor clears it, and
			/// the F getter rebuilds it.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Same setup as the WorkOrderExtras table: columns come from the schema, then any
			/// change to Columns clears the cache.
			/// </summary>
			internal PMGenerationDetailDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Clones and copies keep this typed class, with the same schema and server.
			/// </summary>
			protected override System.Data.DataTable CreateInstance() {
				return new PMGenerationDetailDataTable(Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			public PMGenerationDetailRow this[int index] {
				get {
					return ((PMGenerationDetailRow) (Rows[index]));
				}
			}

			public void AddPMGenerationDetailRow(PMGenerationDetailRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Same precondition as the other AddNew method: the owning data set must be a
			/// DBDataSet. The schema passed is PMGenerationDetail's, so the DB object creates a row
			/// of this table.
			/// </summary>
			public PMGenerationDetailRow AddNewPMGenerationDetailRow() {
				return (PMGenerationDetailRow) (
					((DBDataSet) DataSet).DB.AddNewRowAndBases((DBDataSet) DataSet, dsMB.Schema.T.PMGenerationDetail)
					);
			}

			/// <summary>
			/// Rows built here are PMGenerationDetailRow, which the indexer and row accessor rely
			/// on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new PMGenerationDetailRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(PMGenerationDetailRow);
			}

			/// <summary>
			/// The row is removed outright rather than marked deleted.
			/// </summary>
			public void RemovePMGenerationDetailRow(PMGenerationDetailRow row) {
				Rows.Remove(row);
			}

			/// <summary>
			///Provides quick access to Columns by name.
			///</summary>
			internal class FAccessor {
				/// <summary>
				/// Looked up by name once per cache rebuild. A name missing from Columns leaves its
				/// field null.
				/// </summary>
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn FirmScheduleData;
				public readonly DBIDataColumn DetailType;
				public readonly DBIDataColumn ScheduledWorkOrderID;
				public readonly DBIDataColumn PMGenerationBatchID;
				public readonly DBIDataColumn ScheduleDate;
				public readonly DBIDataColumn ScheduleReading;
				public readonly DBIDataColumn TriggeringMeterID;
				public readonly DBIDataColumn WorkOrderID;
				public readonly DBIDataColumn WorkStartDate;
				public readonly DBIDataColumn NextAvailableDate;
				public readonly DBIDataColumn DetailContext;
				public readonly DBIDataColumn BasisDetails;
				public readonly DBIDataColumn Sequence;
				public FAccessor(PMGenerationDetailDataTable t) {
					this.Id = (DBIDataColumn) t.Columns["Id"];
					this.FirmScheduleData = (DBIDataColumn) t.Columns["FirmScheduleData"];
					this.DetailType = (DBIDataColumn) t.Columns["DetailType"];
					this.ScheduledWorkOrderID = (DBIDataColumn) t.Columns["ScheduledWorkOrderID"];
					this.PMGenerationBatchID = (DBIDataColumn) t.Columns["PMGenerationBatchID"];
					this.ScheduleDate = (DBIDataColumn) t.Columns["ScheduleDate"];
					this.ScheduleReading = (DBIDataColumn) t.Columns["ScheduleReading"];
					this.TriggeringMeterID = (DBIDataColumn) t.Columns["TriggeringMeterID"];
					this.WorkOrderID = (DBIDataColumn) t.Columns["WorkOrderID"];
					this.WorkStartDate = (DBIDataColumn) t.Columns["WorkStartDate"];
					this.NextAvailableDate = (DBIDataColumn) t.Columns["NextAvailableDate"];
					this.DetailContext = (DBIDataColumn) t.Columns["DetailContext"];
					this.BasisDetails = (DBIDataColumn) t.Columns["BasisDetails"];
					this.Sequence = (DBIDataColumn) t.Columns["Sequence"];
				}
			}
		}

		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[Invariant]
		public class PMGenerationDetailRow : System.Data.DataRow {
			private FAccessor _F;
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			internal PMGenerationDetailRow(System.Data.DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Parent lookups use the column definitions under Path for each foreign key column.
			/// Each cast requires the definition to return the named row type.
			/// </summary>
			public PMGenerationBatchRow PMGenerationBatchIDParentRow {
				get {
					return ((PMGenerationBatchRow) (Path.T.PMGenerationDetail.F.PMGenerationBatchID.GetParentRow(this))
					);
				}
			}

			public ScheduledWorkOrderRow ScheduledWorkOrderIDParentRow {
				get {
					return ((ScheduledWorkOrderRow) (Path.T.PMGenerationDetail.F.ScheduledWorkOrderID.GetParentRow(this))
					);
				}
			}

			/// <summary>
			/// The meter reference is exposed as nullable by the row accessor, so a detail can have
			/// no triggering meter.
			/// </summary>
			public MeterRow TriggeringMeterIDParentRow {
				get {
					return ((MeterRow) (Path.T.PMGenerationDetail.F.TriggeringMeterID.GetParentRow(this))
					);
				}
			}

			public WorkOrderRow WorkOrderIDParentRow {
				get {
					return ((WorkOrderRow) (Path.T.PMGenerationDetail.F.WorkOrderID.GetParentRow(this))
					);
				}
			}

			/// <summary>
			/// Child lookups go the other way: they find rows in other tables whose named column
			/// refers to this detail, and cast the result to a typed array. Here that is
			/// ScheduledWorkOrder rows through CurrentPMGenerationDetailID.
			/// </summary>
			public ScheduledWorkOrderRow[] GetScheduledWorkOrderCurrentPMGenerationDetailIDChildRows() {
				return ((ScheduledWorkOrderRow[]) (Path.T.ScheduledWorkOrder.F.CurrentPMGenerationDetailID.GetChildRows(this)));
			}

			/// <summary>
			/// Rows of the combined detail, scheduled work order and location table that refer to
			/// this detail.
			/// </summary>
			public PMGenerationDetailAndScheduledWorkOrderAndLocationRow[] GetPMGenerationDetailAndScheduledWorkOrderAndLocationPMGenerationDetailIDChildRows() {
				return ((PMGenerationDetailAndScheduledWorkOrderAndLocationRow[]) (Path.T.PMGenerationDetailAndScheduledWorkOrderAndLocation.F.PMGenerationDetailID.GetChildRows(this)));
			}

			/// <summary>
			/// Committed detail and batch rows that point back at this detail through
			/// PMGenerationDetailID.
			/// </summary>
			public CommittedPMGenerationDetailAndPMGenerationBatchRow[] GetCommittedPMGenerationDetailAndPMGenerationBatchPMGenerationDetailIDChildRows() {
				return ((CommittedPMGenerationDetailAndPMGenerationBatchRow[]) (Path.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationDetailID.GetChildRows(this)));
			}

			/// <summary>
			/// Resource rows linked to this detail through their PMGenerationDetailID column.
			/// </summary>
			public ExistingAndForecastResourcesRow[] GetExistingAndForecastResourcesPMGenerationDetailIDChildRows() {
				return ((ExistingAndForecastResourcesRow[]) (Path.T.ExistingAndForecastResources.F.PMGenerationDetailID.GetChildRows(this)));
			}

			/// <summary>
			///Provides quick access to Columns by name.
			///</summary>
			[Invariant]
			public class FAccessor {
				private readonly PMGenerationDetailDataTable this_table;
				private readonly PMGenerationDetailRow this_row;
				/// <summary>
				/// Captures the owning table once. The cast holds for rows built by
				/// PMGenerationDetailDataTable.
				/// </summary>
				public FAccessor(PMGenerationDetailRow this_row) {
					this_table = ((PMGenerationDetailDataTable) (this_row.Table));
					this.this_row = this_row;
				}

				/// <summary>
				/// Read only through this accessor, like Id on WorkOrderExtras. The conversion
				/// result is unboxed to Guid.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid) (Schema.T.PMGenerationDetail.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

				/// <summary>
				/// A non-nullable cast, so a null from the conversion throws here rather than
				/// reading as false.
				/// </summary>
				public bool FirmScheduleData {
					get {
						return (bool) (Schema.T.PMGenerationDetail.F.FirmScheduleData.EffectiveType.GenericAsNativeType(this_table.F.FirmScheduleData[this_row], typeof(bool)));
					}

					set {
						this_table.F.FirmScheduleData[this_row] = value;
					}
				}

				/// <summary>
				/// The value is a signed byte. Callers assigning an int expression need an explicit
				/// cast to sbyte.
				/// </summary>
				public sbyte DetailType {
					get {
						return (sbyte) (Schema.T.PMGenerationDetail.F.DetailType.EffectiveType.GenericAsNativeType(this_table.F.DetailType[this_row], typeof(sbyte)));
					}

					set {
						this_table.F.DetailType[this_row] = value;
					}
				}

				public System.Guid ScheduledWorkOrderID {
					get {
						return (System.Guid) (Schema.T.PMGenerationDetail.F.ScheduledWorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.ScheduledWorkOrderID[this_row], typeof(System.Guid)));
					}

					set {
						this_table.F.ScheduledWorkOrderID[this_row] = value;
					}
				}

				public System.Guid PMGenerationBatchID {
					get {
						return (System.Guid) (Schema.T.PMGenerationDetail.F.PMGenerationBatchID.EffectiveType.GenericAsNativeType(this_table.F.PMGenerationBatchID[this_row], typeof(System.Guid)));
					}

					set {
						this_table.F.PMGenerationBatchID[this_row] = value;
					}
				}

				/// <summary>
				/// The DateTime getters here are not nullable, unlike the WorkOrderExtras dates, so
				/// a null conversion result throws on unboxing.
				/// </summary>
				public System.DateTime ScheduleDate {
					get {
						return (System.DateTime) (Schema.T.PMGenerationDetail.F.ScheduleDate.EffectiveType.GenericAsNativeType(this_table.F.ScheduleDate[this_row], typeof(System.DateTime)));
					}

					set {
						this_table.F.ScheduleDate[this_row] = value;
					}
				}

				/// <summary>
				/// A nullable long, so an absent reading comes back as null.
				/// </summary>
				public System.Nullable<long> ScheduleReading {
					get {
						return (System.Nullable<long>) (Schema.T.PMGenerationDetail.F.ScheduleReading.EffectiveType.GenericAsNativeType(this_table.F.ScheduleReading[this_row], typeof(System.Nullable<long>)));
					}

					set {
						this_table.F.ScheduleReading[this_row] = value;
					}
				}

				public System.Nullable<System.Guid> TriggeringMeterID {
					get {
						return (System.Nullable<System.Guid>) (Schema.T.PMGenerationDetail.F.TriggeringMeterID.EffectiveType.GenericAsNativeType(this_table.F.TriggeringMeterID[this_row], typeof(System.Nullable<System.Guid>)));
					}

					set {
						this_table.F.TriggeringMeterID[this_row] = value;
					}
				}

				/// <summary>
				/// Nullable here, unlike WorkOrderExtras, where WorkOrderID is a plain Guid.
				/// </summary>
				public System.Nullable<System.Guid> WorkOrderID {
					get {
						return (System.Nullable<System.Guid>) (Schema.T.PMGenerationDetail.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Nullable<System.Guid>)));
					}

					set {
						this_table.F.WorkOrderID[this_row] = value;
					}
				}

				public System.DateTime WorkStartDate {
					get {
						return (System.DateTime) (Schema.T.PMGenerationDetail.F.WorkStartDate.EffectiveType.GenericAsNativeType(this_table.F.WorkStartDate[this_row], typeof(System.DateTime)));
					}

					set {
						this_table.F.WorkStartDate[this_row] = value;
					}
				}

				public System.DateTime NextAvailableDate {
					get {
						return (System.DateTime) (Schema.T.PMGenerationDetail.F.NextAvailableDate.EffectiveType.GenericAsNativeType(this_table.F.NextAvailableDate[this_row], typeof(System.DateTime)));
					}

					set {
						this_table.F.NextAvailableDate[this_row] = value;
					}
				}

				/// <summary>
				/// Text columns pass a null conversion result through as null.
				/// </summary>
				public string DetailContext {
					get {
						return (string) (Schema.T.PMGenerationDetail.F.DetailContext.EffectiveType.GenericAsNativeType(this_table.F.DetailContext[this_row], typeof(string)));
					}

					set {
						this_table.F.DetailContext[this_row] = value;
					}
				}

				public string BasisDetails {
					get {
						return (string) (Schema.T.PMGenerationDetail.F.BasisDetails.EffectiveType.GenericAsNativeType(this_table.F.BasisDetails[this_row], typeof(string)));
					}

					set {
						this_table.F.BasisDetails[this_row] = value;
					}
				}

				/// <summary>
				/// Unboxed to int, so a null result from the conversion throws.
				/// </summary>
				public int Sequence {
					get {
						return (int) (Schema.T.PMGenerationDetail.F.Sequence.EffectiveType.GenericAsNativeType(this_table.F.Sequence[this_row], typeof(int)));
					}

					set {
						this_table.F.Sequence[this_row] = value;
					}
				}
			}
		}

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[Invariant]
		public partial class ScheduledWorkOrderDataTable : DBIDataTable {
			/// <summary>
			/// Column accessor cache for ScheduledWorkOrder, cleared by the same kind of Columns
			/// handler.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Columns come from the schema first, then any change to Columns clears the accessor
			/// cache.
			/// </summary>
			internal ScheduledWorkOrderDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (object sender, System.ComponentModel.CollectionChangeEventArgs ea) => { _F = null; };
			}
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			protected override System.Data.DataTable CreateInstance() {
				return new ScheduledWorkOrderDataTable(Schema, Server);
			}

			[System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return Rows.Count;
				}
			}

			/// <summary>
			/// Typed access to rows of the same type that the detail row's parent and child lookups
			/// return.
			/// </summary>
			public ScheduledWorkOrderRow this[int index] {
				get {
					return ((ScheduledWorkOrderRow) (Rows[index]));
				}
			}

			public void AddScheduledWorkOrderRow(ScheduledWorkOrderRow row) {
				Rows.Add(row);
			}

			/// <summary>
			/// Requires the owning data set to be a DBDataSet, as with the other tables, and passes
			/// the ScheduledWorkOrder schema.
			/// </summary>
			public ScheduledWorkOrderRow AddNewScheduledWorkOrderRow() {
				return (ScheduledWorkOrderRow) (
					((DBDataSet) DataSet).DB.AddNewRowAndBases((DBDataSet) DataSet, dsMB.Schema.T.ScheduledWorkOrder)
					);
			}

			/// <summary>
			/// Rows built here are ScheduledWorkOrderRow, which the indexer's cast depends on.
			/// </summary>
			protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
				return new ScheduledWorkOrderRow(builder);
			}

			protected override System.Type GetRowType() {
				return typeof(ScheduledWorkOrderRow);
			}

			/// <summary>
			/// The row is removed outright rather than marked deleted.
			/// </summary>
			public void RemoveScheduledWorkOrderRow(ScheduledWorkOrderRow row) {
				Rows.Remove(row);
			}
		}
	}
}
