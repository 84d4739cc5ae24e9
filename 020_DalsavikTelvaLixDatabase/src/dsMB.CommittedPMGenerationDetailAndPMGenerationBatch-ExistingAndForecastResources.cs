/*
 * Gives typed access to rows and columns of several dsMB tables: child-row lookups and field
 * accessors for committed PM generation detail and batch rows, and full table and row classes for
 * CommittedPMGenerationDetailAndBatches, MaintenanceForecastReport and
 * ExistingAndForecastResources. Each table class creates its columns from its schema when it is
 * built. It then keeps a column accessor, which it throws away whenever the column set changes, so
 * name lookups run once per column layout. Each row lazily builds its own accessor. The accessor
 * reads a field by taking the raw cell through the table's cached column and converting it with
 * the schema column's effective type, and writes by storing the CLR value straight into that cell.
 * Parent and child rows are resolved through the static dsMB.Path descriptors rather than through
 * ADO.NET relations held here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	public partial class dsMB : XAFDataSet {
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		public partial class CommittedPMGenerationDetailAndPMGenerationBatchRow : global::System.Data.DataRow {
			/// <summary>
			/// Return related child rows for {CommittedPMGenerationDetailAndBatches, FilterID, }.
			/// </summary>
			/// <returns></returns>
			public CommittedPMGenerationDetailAndBatchesRow[] GetCommittedPMGenerationDetailAndBatchesFilterIDChildRows() {
				// Follows the FilterID relation from the CommittedPMGenerationDetailAndBatches
				// side back to this row. The result is cast to the typed array, so the descriptor
				// must return an array whose runtime element type is
				// CommittedPMGenerationDetailAndBatchesRow; any other array type makes the cast
				// throw InvalidCastException.
				return ((CommittedPMGenerationDetailAndBatchesRow[])(dsMB.Path.T.CommittedPMGenerationDetailAndBatches.F.FilterID.GetChildRows(this)));
			}

			/// <summary>
			/// Return related child rows for {CommittedPMGenerationDetailAndBatches, DisplayID, }.
			/// </summary>
			/// <returns></returns>
			public CommittedPMGenerationDetailAndBatchesRow[] GetCommittedPMGenerationDetailAndBatchesDisplayIDChildRows() {
				// Same lookup as the FilterID variant, but it matches on the child's DisplayID
				// column. A child row can therefore show up in this result, in the FilterID
				// result, in both, or in neither.
				return ((CommittedPMGenerationDetailAndBatchesRow[])(dsMB.Path.T.CommittedPMGenerationDetailAndBatches.F.DisplayID.GetChildRows(this)));
			}

			/// <summary>
			/// Typed 'accessor' for public fields of rows of this type.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Captured once so that every property reaches the table-level columns through the
				/// typed table's F accessor without casting Table again on each call.
				/// </summary>
				private readonly CommittedPMGenerationDetailAndPMGenerationBatchDataTable this_table;
				private readonly CommittedPMGenerationDetailAndPMGenerationBatchRow this_row;
				/// <summary>
				/// The row must belong to a
				/// CommittedPMGenerationDetailAndPMGenerationBatchDataTable. Its Table is cast
				/// here, so a row held by any other table type makes this constructor throw
				/// InvalidCastException.
				/// </summary>
				public FAccessor(CommittedPMGenerationDetailAndPMGenerationBatchRow this_row) {
					this_table = (CommittedPMGenerationDetailAndPMGenerationBatchDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndPMGenerationBatch)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch)).Id).
				/// </summary>
				public System.Guid Id { get { return (System.Guid)dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndPMGenerationBatch)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch)).TableEnum).
				/// </summary>
				public sbyte TableEnum {
					// Takes the raw cell through the table column, then asks the schema column's
					// effective type for a native sbyte. The explicit cast unboxes that result, so
					// the conversion must hand back a boxed sbyte exactly; a boxed int of the same
					// value would throw. The readable range is -128 to 127.
					get { return (sbyte)dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.TableEnum.EffectiveType.GenericAsNativeType(this_table.F.TableEnum[this_row], typeof(sbyte)); }
					// The setter skips the effective-type conversion that the getter uses and
					// hands the boxed sbyte directly to the column indexer.
					set { this_table.F.TableEnum[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndPMGenerationBatch)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch)).ParentID).
				/// </summary>
				public System.Guid? ParentID {
					// The conversion is asked for Guid?, and casting a null object to Guid? gives
					// an empty nullable instead of throwing. This is how a row with no parent
					// reads back.
					get { return (System.Guid?)dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.ParentID.EffectiveType.GenericAsNativeType(this_table.F.ParentID[this_row], typeof(System.Guid?)); }
					// Assigning null boxes to a null reference, and that null reference is what
					// the column indexer receives when ParentID is cleared.
					set { this_table.F.ParentID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndPMGenerationBatch)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch)).PMGenerationBatchID).
				/// </summary>
				public System.Guid? PMGenerationBatchID {
					// Follows the ParentID pattern: a nullable read through the schema type and a
					// direct write of the boxed value.
					get { return (System.Guid?)dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationBatchID.EffectiveType.GenericAsNativeType(this_table.F.PMGenerationBatchID[this_row], typeof(System.Guid?)); }
					set { this_table.F.PMGenerationBatchID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndPMGenerationBatch)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch)).PMGenerationDetailID).
				/// </summary>
				public System.Guid? PMGenerationDetailID {
					// Also nullable, so a combined row can carry a batch ID, a detail ID, both, or
					// neither as far as these accessors are concerned.
					get { return (System.Guid?)dsMB.Schema.T.CommittedPMGenerationDetailAndPMGenerationBatch.F.PMGenerationDetailID.EffectiveType.GenericAsNativeType(this_table.F.PMGenerationDetailID[this_row], typeof(System.Guid?)); }
					set { this_table.F.PMGenerationDetailID[this_row] = value; }
				}
			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public class CommittedPMGenerationDetailAndBatchesDataTable : DBIDataTable {
			/// <summary>
			/// Cached column accessor; null means it must be rebuilt from the current Columns
			/// collection the next time F is read.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Internal, so only code inside this assembly creates these tables; the schema passed
			/// in supplies the column definitions that InitColumns adds.
			/// </summary>
			internal CommittedPMGenerationDetailAndBatchesDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Must run before F is first read, because FAccessor looks columns up by name and
				// would store null for any column not yet present.
				Schema.InitColumns(this);
				// Any add or remove on Columns discards the cached accessor, because its fields
				// hold the column objects that existed when it was built. Without this reset, a
				// removed column would still be handed out and a newly added one would be missed.
				this.Columns.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { this._F = null; };
			}

			/// <summary>
			/// Built lazily. With this table's three columns, the first access does three name
			/// lookups, and later accesses reuse the same object until the column set changes
			/// again.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable calls this when it needs an empty table of the same kind, as in Clone and
			/// Copy. Passing the same Schema and Server makes the new table run InitColumns with
			/// identical definitions.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new CommittedPMGenerationDetailAndBatchesDataTable(Schema, Server);
			}
			/// <summary>
			/// Hidden from designers and property grids. It mirrors Rows.Count, so a table holding
			/// 3 rows reports 3, including rows marked deleted that are still in the collection.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Casts the untyped row. Valid indices run from 0 to Count - 1, and the row collection
			/// throws IndexOutOfRangeException outside that range, for example at index 3 when
			/// Count is 3.
			/// </summary>
			public CommittedPMGenerationDetailAndBatchesRow this[int index] {
				get {
					return ((CommittedPMGenerationDetailAndBatchesRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Attaches a row created for this table, such as one from NewRow. Rows.Add throws if
			/// the row already belongs to this or another table.
			/// </summary>
			public void AddCommittedPMGenerationDetailAndBatchesRow(CommittedPMGenerationDetailAndBatchesRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Hands creation to the owning data set's database layer, which adds the new row
			/// together with its base rows. The table must sit in a DBDataSet: any other data set
			/// type makes the cast throw InvalidCastException, and with no data set the cast yields
			/// null and reading DB throws NullReferenceException.
			/// </summary>
			public new CommittedPMGenerationDetailAndBatchesRow AddNewCommittedPMGenerationDetailAndBatchesRow() {
				return (CommittedPMGenerationDetailAndBatchesRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.CommittedPMGenerationDetailAndBatches);
			}

			/// <summary>
			/// DataTable calls this whenever it materialises a row, so every row in this table is a
			/// CommittedPMGenerationDetailAndBatchesRow and the casts elsewhere in the class hold.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new CommittedPMGenerationDetailAndBatchesRow(builder);
			}

			/// <summary>
			/// Reports the same type that NewRowFromBuilder creates; the two overrides must stay in
			/// step.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(CommittedPMGenerationDetailAndBatchesRow);
			}

			/// <summary>
			/// Removes the row outright. Unlike Delete, it leaves no deleted row behind to be
			/// carried into an update, and Rows.Remove throws if the row is not in this table.
			/// </summary>
			public void RemoveCommittedPMGenerationDetailAndBatchesRow(CommittedPMGenerationDetailAndBatchesRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Snapshot of this table's column objects, looked up by name once. A field is null
			/// when no column has that name, because the string indexer of DataColumnCollection
			/// returns null for unknown names.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn FilterID;
				public readonly DBIDataColumn DisplayID;
				/// <summary>
				/// The names here must match those InitColumns created. A mismatch produces no
				/// error at this point; it only shows when a row accessor indexes the null field.
				/// </summary>
				public FAccessor(CommittedPMGenerationDetailAndBatchesDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.FilterID = (DBIDataColumn)t.Columns["FilterID"];
					this.DisplayID = (DBIDataColumn)t.Columns["DisplayID"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		/// <example><code>
		///       CommittedPMGenerationDetailAndBatchesRow row = dsMB.Path.T.CommittedPMGenerationDetailAndBatches.FilterIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.CommittedPMGenerationDetailAndBatchesRow[] related = dsMB.Path.T.CommittedPMGenerationDetailAndPMGenerationBatch.GetCommittedPMGenerationDetailAndBatchesFilterIDChildRows();
		///  </code></example>
		[Invariant]
		public class CommittedPMGenerationDetailAndBatchesRow : global::System.Data.DataRow {
			/// <summary>
			/// Field accessor built on first use and then kept for as long as the row object
			/// exists.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Typed 'accessor' for public fields of this row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Internal, so rows come only from the table's NewRowFromBuilder, which receives the
			/// builder that DataTable supplies.
			/// </summary>
			internal CommittedPMGenerationDetailAndBatchesRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			/// <summary>
			/// Resolves this row's FilterID parent through the static path descriptor and casts it
			/// to the typed parent. Casting a null result gives null, while a row of any other
			/// class throws InvalidCastException.
			/// </summary>
			public CommittedPMGenerationDetailAndPMGenerationBatchRow FilterIDParentRow { get { return ((CommittedPMGenerationDetailAndPMGenerationBatchRow)dsMB.Path.T.CommittedPMGenerationDetailAndBatches.F.FilterID.GetParentRow(this)); } }

			/// <summary>
			/// Independent of FilterIDParentRow, because it resolves through the DisplayID
			/// relation; the two properties can return different parent rows.
			/// </summary>
			public CommittedPMGenerationDetailAndPMGenerationBatchRow DisplayIDParentRow { get { return ((CommittedPMGenerationDetailAndPMGenerationBatchRow)dsMB.Path.T.CommittedPMGenerationDetailAndBatches.F.DisplayID.GetParentRow(this)); } }

			/// <summary>
			/// Typed 'accessor' for public fields of rows of this type.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Typed table held for the row's lifetime; a DataRow cannot move to another table,
				/// so the cached reference stays correct.
				/// </summary>
				private readonly CommittedPMGenerationDetailAndBatchesDataTable this_table;
				private readonly CommittedPMGenerationDetailAndBatchesRow this_row;
				/// <summary>
				/// Same precondition as the other row accessors: this_row.Table must be a
				/// CommittedPMGenerationDetailAndBatchesDataTable, or the cast throws.
				/// </summary>
				public FAccessor(CommittedPMGenerationDetailAndBatchesRow this_row) {
					this_table = (CommittedPMGenerationDetailAndBatchesDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndBatches)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndBatches)).Id).
				/// </summary>
				public System.Guid Id { get { return (System.Guid)dsMB.Schema.T.CommittedPMGenerationDetailAndBatches.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndBatches)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndBatches)).FilterID).
				/// </summary>
				public System.Guid FilterID {
					// The target type is a non-nullable Guid, so the getter succeeds only when the
					// conversion returns a boxed Guid. Unboxing a null result throws
					// NullReferenceException.
					get { return (System.Guid)dsMB.Schema.T.CommittedPMGenerationDetailAndBatches.F.FilterID.EffectiveType.GenericAsNativeType(this_table.F.FilterID[this_row], typeof(System.Guid)); }
					set { this_table.F.FilterID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.CommittedPMGenerationDetailAndBatches)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.CommittedPMGenerationDetailAndBatches)).DisplayID).
				/// </summary>
				public System.Guid DisplayID {
					// Same non-nullable read as FilterID. The setter stores the Guid boxed, with
					// no conversion.
					get { return (System.Guid)dsMB.Schema.T.CommittedPMGenerationDetailAndBatches.F.DisplayID.EffectiveType.GenericAsNativeType(this_table.F.DisplayID[this_row], typeof(System.Guid)); }
					set { this_table.F.DisplayID[this_row] = value; }
				}
			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public class MaintenanceForecastReportDataTable : DBIDataTable {
			/// <summary>
			/// Cached column accessor for the fifteen forecast columns; it is reset to null on
			/// every column-set change.
			/// </summary>
			private FAccessor _F;
			internal MaintenanceForecastReportDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Creates the columns from the schema before the CollectionChanged handler is
				// attached, so these additions never clear an accessor; none exists yet.
				Schema.InitColumns(this);
				// Keeps the cached accessor from pointing at column objects that are no longer, or
				// not yet, in Columns.
				this.Columns.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { this._F = null; };
			}

			/// <summary>
			/// The first read performs fifteen name lookups; later reads return the same accessor
			/// until Columns changes.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Used by Clone and Copy to create an empty MaintenanceForecastReportDataTable with
			/// the same schema and server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new MaintenanceForecastReportDataTable(Schema, Server);
			}
			/// <summary>
			/// Counts every row in the collection, so after two rows are added and one is removed
			/// it reports 1.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Valid indices are 0 to Count - 1, and the cast succeeds because NewRowFromBuilder
			/// makes every row a MaintenanceForecastReportRow.
			/// </summary>
			public MaintenanceForecastReportRow this[int index] {
				get {
					return ((MaintenanceForecastReportRow)(this.Rows[index]));
				}
			}

			/// <summary>
			/// Rows.Add throws for a row that already belongs to this or another table, so pass a
			/// fresh row from NewRow.
			/// </summary>
			public void AddMaintenanceForecastReportRow(MaintenanceForecastReportRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Requires the table to sit inside a DBDataSet. The database layer creates the
			/// forecast row together with its base rows, and the result is cast back to the typed
			/// row.
			/// </summary>
			public new MaintenanceForecastReportRow AddNewMaintenanceForecastReportRow() {
				return (MaintenanceForecastReportRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.MaintenanceForecastReport);
			}

			/// <summary>
			/// Every row materialised by this table goes through here, which keeps the typed casts
			/// in this class valid.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new MaintenanceForecastReportRow(builder);
			}

			/// <summary>
			/// Must name the same class that NewRowFromBuilder creates.
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(MaintenanceForecastReportRow);
			}

			/// <summary>
			/// Rows.Remove takes the row out of the collection at once, with no deleted state kept
			/// for an update, and throws if the row is not in this table.
			/// </summary>
			public void RemoveMaintenanceForecastReportRow(MaintenanceForecastReportRow row) {
				this.Rows.Remove(row);
			}

			/// <summary>
			/// One field per column, filled by name lookup. A name that InitColumns did not create
			/// leaves its field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PMGenerationDetailType;
				public readonly DBIDataColumn PMGenerationBatchID;
				public readonly DBIDataColumn ScheduleID;
				public readonly DBIDataColumn WorkOrderTemplateID;
				public readonly DBIDataColumn WorkOrderID;
				public readonly DBIDataColumn Subject;
				public readonly DBIDataColumn WorkCategoryID;
				public readonly DBIDataColumn AccessCodeID;
				public readonly DBIDataColumn WorkOrderExpenseModelID;
				public readonly DBIDataColumn ProjectID;
				public readonly DBIDataColumn WorkOrderPriorityID;
				public readonly DBIDataColumn WorkOrderCurrentStateID;
				public readonly DBIDataColumn UnitLocationID;
				public readonly DBIDataColumn WorkStartDate;
				/// <summary>
				/// The string literals must match the schema column names exactly; the
				/// DataColumnCollection string indexer matches case-insensitively only when no
				/// exact-case match exists.
				/// </summary>
				public FAccessor(MaintenanceForecastReportDataTable t) {
					this.Id = (DBIDataColumn)t.Columns["Id"];
					this.PMGenerationDetailType = (DBIDataColumn)t.Columns["PMGenerationDetailType"];
					this.PMGenerationBatchID = (DBIDataColumn)t.Columns["PMGenerationBatchID"];
					this.ScheduleID = (DBIDataColumn)t.Columns["ScheduleID"];
					this.WorkOrderTemplateID = (DBIDataColumn)t.Columns["WorkOrderTemplateID"];
					this.WorkOrderID = (DBIDataColumn)t.Columns["WorkOrderID"];
					this.Subject = (DBIDataColumn)t.Columns["Subject"];
					this.WorkCategoryID = (DBIDataColumn)t.Columns["WorkCategoryID"];
					this.AccessCodeID = (DBIDataColumn)t.Columns["AccessCodeID"];
					this.WorkOrderExpenseModelID = (DBIDataColumn)t.Columns["WorkOrderExpenseModelID"];
					this.ProjectID = (DBIDataColumn)t.Columns["ProjectID"];
					this.WorkOrderPriorityID = (DBIDataColumn)t.Columns["WorkOrderPriorityID"];
					this.WorkOrderCurrentStateID = (DBIDataColumn)t.Columns["WorkOrderCurrentStateID"];
					this.UnitLocationID = (DBIDataColumn)t.Columns["UnitLocationID"];
					this.WorkStartDate = (DBIDataColumn)t.Columns["WorkStartDate"];
				}
			}
		}

		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.PMGenerationBatchIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.PMGenerationBatch.GetMaintenanceForecastReportPMGenerationBatchIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.ScheduleIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.Schedule.GetMaintenanceForecastReportScheduleIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.WorkOrderTemplateIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.WorkOrderTemplate.GetMaintenanceForecastReportWorkOrderTemplateIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.WorkOrderIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.WorkOrder.GetMaintenanceForecastReportWorkOrderIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.WorkCategoryIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.WorkCategory.GetMaintenanceForecastReportWorkCategoryIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.AccessCodeIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.AccessCode.GetMaintenanceForecastReportAccessCodeIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.WorkOrderExpenseModelIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.WorkOrderExpenseModel.GetMaintenanceForecastReportWorkOrderExpenseModelIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.ProjectIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.Project.GetMaintenanceForecastReportProjectIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.WorkOrderPriorityIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.WorkOrderPriority.GetMaintenanceForecastReportWorkOrderPriorityIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.WorkOrderCurrentStateIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.WorkOrderStateHistory.GetMaintenanceForecastReportWorkOrderCurrentStateIDChildRows();
		/// </code></example>
		/// <example><code>
		///       MaintenanceForecastReportRow row = dsMB.Path.T.MaintenanceForecastReport.UnitLocationIDParentRow;
		/// </code></example>
		/// <example><code>
		///     dsMB.MaindataSet.MaintenanceForecastReportRow[] related = dsMB.Path.T.Location.GetMaintenanceForecastReportUnitLocationIDChildRows();
		///  </code></example>
		[Invariant]
		public class MaintenanceForecastReportRow : global::System.Data.DataRow {
			/// <summary>
			/// Field accessor created on first use and reused afterwards.
			/// </summary>
			private FAccessor _F;
			/// <summary>
			/// Typed 'accessor' for public fields of this row.
			/// </summary>
			public FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}

			/// <summary>
			/// Only the table's NewRowFromBuilder calls this, using the builder DataTable provides.
			/// </summary>
			internal MaintenanceForecastReportRow(global::System.Data.DataRowBuilder rb)
				: base(rb) {
			}

			/// <summary>
			/// Each parent-row property resolves one foreign-key column through the dsMB.Path
			/// descriptor and casts the result to that parent's typed row. A null result stays
			/// null, and a row of another class throws InvalidCastException.
			/// </summary>
			public PMGenerationBatchRow PMGenerationBatchIDParentRow { get { return ((PMGenerationBatchRow)dsMB.Path.T.MaintenanceForecastReport.F.PMGenerationBatchID.GetParentRow(this)); } }

			public ScheduleRow ScheduleIDParentRow { get { return ((ScheduleRow)dsMB.Path.T.MaintenanceForecastReport.F.ScheduleID.GetParentRow(this)); } }

			public WorkOrderTemplateRow WorkOrderTemplateIDParentRow { get { return ((WorkOrderTemplateRow)dsMB.Path.T.MaintenanceForecastReport.F.WorkOrderTemplateID.GetParentRow(this)); } }

			/// <summary>
			/// Resolves through the WorkOrderID column, which is separate from the
			/// WorkOrderTemplateID column above, so a forecast row can reach a template, a work
			/// order, or both.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow { get { return ((WorkOrderRow)dsMB.Path.T.MaintenanceForecastReport.F.WorkOrderID.GetParentRow(this)); } }

			public WorkCategoryRow WorkCategoryIDParentRow { get { return ((WorkCategoryRow)dsMB.Path.T.MaintenanceForecastReport.F.WorkCategoryID.GetParentRow(this)); } }

			public AccessCodeRow AccessCodeIDParentRow { get { return ((AccessCodeRow)dsMB.Path.T.MaintenanceForecastReport.F.AccessCodeID.GetParentRow(this)); } }

			public WorkOrderExpenseModelRow WorkOrderExpenseModelIDParentRow { get { return ((WorkOrderExpenseModelRow)dsMB.Path.T.MaintenanceForecastReport.F.WorkOrderExpenseModelID.GetParentRow(this)); } }

			public ProjectRow ProjectIDParentRow { get { return ((ProjectRow)dsMB.Path.T.MaintenanceForecastReport.F.ProjectID.GetParentRow(this)); } }

			public WorkOrderPriorityRow WorkOrderPriorityIDParentRow { get { return ((WorkOrderPriorityRow)dsMB.Path.T.MaintenanceForecastReport.F.WorkOrderPriorityID.GetParentRow(this)); } }

			/// <summary>
			/// The WorkOrderCurrentStateID column resolves to a WorkOrderStateHistoryRow, not to a
			/// state definition row, so callers get a history entry here.
			/// </summary>
			public WorkOrderStateHistoryRow WorkOrderCurrentStateIDParentRow { get { return ((WorkOrderStateHistoryRow)dsMB.Path.T.MaintenanceForecastReport.F.WorkOrderCurrentStateID.GetParentRow(this)); } }

			/// <summary>
			/// The UnitLocationID column resolves to a LocationRow.
			/// </summary>
			public LocationRow UnitLocationIDParentRow { get { return ((LocationRow)dsMB.Path.T.MaintenanceForecastReport.F.UnitLocationID.GetParentRow(this)); } }

			/// <summary>
			/// Typed 'accessor' for public fields of rows of this type.
			/// </summary>
			[Invariant]
			public class FAccessor {
				/// <summary>
				/// Typed table captured when the accessor is built, so each property reaches the
				/// fifteen table-level columns without recasting.
				/// </summary>
				private readonly MaintenanceForecastReportDataTable this_table;
				private readonly MaintenanceForecastReportRow this_row;
				/// <summary>
				/// this_row.Table must be a MaintenanceForecastReportDataTable, or the cast throws
				/// InvalidCastException.
				/// </summary>
				public FAccessor(MaintenanceForecastReportRow this_row) {
					this_table = (MaintenanceForecastReportDataTable)this_row.Table;
					this.this_row = this_row;
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).Id).
				/// </summary>
				public System.Guid Id { get { return (System.Guid)dsMB.Schema.T.MaintenanceForecastReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)); } }

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).PMGenerationDetailType).
				/// </summary>
				public short PMGenerationDetailType {
					// The conversion must return a boxed short exactly, because the cast unboxes
					// it; readable values run from -32768 to 32767.
					get { return (short)dsMB.Schema.T.MaintenanceForecastReport.F.PMGenerationDetailType.EffectiveType.GenericAsNativeType(this_table.F.PMGenerationDetailType[this_row], typeof(short)); }
					set { this_table.F.PMGenerationDetailType[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).PMGenerationBatchID).
				/// </summary>
				public System.Guid? PMGenerationBatchID {
					// Nullable reads: casting a null object to Guid? yields an empty value, and
					// the nullable foreign-key properties below behave the same way.
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.PMGenerationBatchID.EffectiveType.GenericAsNativeType(this_table.F.PMGenerationBatchID[this_row], typeof(System.Guid?)); }
					set { this_table.F.PMGenerationBatchID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).ScheduleID).
				/// </summary>
				public System.Guid? ScheduleID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.ScheduleID.EffectiveType.GenericAsNativeType(this_table.F.ScheduleID[this_row], typeof(System.Guid?)); }
					set { this_table.F.ScheduleID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).WorkOrderTemplateID).
				/// </summary>
				public System.Guid? WorkOrderTemplateID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.WorkOrderTemplateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderTemplateID[this_row], typeof(System.Guid?)); }
					set { this_table.F.WorkOrderTemplateID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).WorkOrderID).
				/// </summary>
				public System.Guid? WorkOrderID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid?)); }
					set { this_table.F.WorkOrderID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).Subject).
				/// </summary>
				public string Subject {
					// string is a reference type, so a null conversion result passes through the
					// cast as null instead of throwing.
					get { return (string)dsMB.Schema.T.MaintenanceForecastReport.F.Subject.EffectiveType.GenericAsNativeType(this_table.F.Subject[this_row], typeof(string)); }
					set { this_table.F.Subject[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).WorkCategoryID).
				/// </summary>
				public System.Guid? WorkCategoryID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.WorkCategoryID.EffectiveType.GenericAsNativeType(this_table.F.WorkCategoryID[this_row], typeof(System.Guid?)); }
					set { this_table.F.WorkCategoryID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).AccessCodeID).
				/// </summary>
				public System.Guid? AccessCodeID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.AccessCodeID.EffectiveType.GenericAsNativeType(this_table.F.AccessCodeID[this_row], typeof(System.Guid?)); }
					set { this_table.F.AccessCodeID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).WorkOrderExpenseModelID).
				/// </summary>
				public System.Guid? WorkOrderExpenseModelID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.WorkOrderExpenseModelID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderExpenseModelID[this_row], typeof(System.Guid?)); }
					set { this_table.F.WorkOrderExpenseModelID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).ProjectID).
				/// </summary>
				public System.Guid? ProjectID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.ProjectID.EffectiveType.GenericAsNativeType(this_table.F.ProjectID[this_row], typeof(System.Guid?)); }
					set { this_table.F.ProjectID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).WorkOrderPriorityID).
				/// </summary>
				public System.Guid? WorkOrderPriorityID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.WorkOrderPriorityID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderPriorityID[this_row], typeof(System.Guid?)); }
					set { this_table.F.WorkOrderPriorityID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).WorkOrderCurrentStateID).
				/// </summary>
				public System.Guid? WorkOrderCurrentStateID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.WorkOrderCurrentStateID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderCurrentStateID[this_row], typeof(System.Guid?)); }
					set { this_table.F.WorkOrderCurrentStateID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).UnitLocationID).
				/// </summary>
				public System.Guid? UnitLocationID {
					get { return (System.Guid?)dsMB.Schema.T.MaintenanceForecastReport.F.UnitLocationID.EffectiveType.GenericAsNativeType(this_table.F.UnitLocationID[this_row], typeof(System.Guid?)); }
					set { this_table.F.UnitLocationID[this_row] = value; }
				}

				/// <summary>
				/// Type-safe access function for column (((Dalsavik.TelvaLix.Database.Schema.MaintenanceForecastReport)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.MaintenanceForecastReport)).WorkStartDate).
				/// </summary>
				public System.DateTime WorkStartDate {
					// Non-nullable like Id. The conversion must return a boxed DateTime, because
					// unboxing null throws NullReferenceException.
					get { return (System.DateTime)dsMB.Schema.T.MaintenanceForecastReport.F.WorkStartDate.EffectiveType.GenericAsNativeType(this_table.F.WorkStartDate[this_row], typeof(System.DateTime)); }
					set { this_table.F.WorkStartDate[this_row] = value; }
				}
			}
		}

		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
		[Invariant]
		public partial class ExistingAndForecastResourcesDataTable : DBIDataTable {
			/// <summary>
			/// Cached column accessor, rebuilt lazily after any change to Columns.
			/// </summary>
			private FAccessor _F;
			internal ExistingAndForecastResourcesDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				// Creates the columns from the schema first, so the accessor built later finds
				// every column by name.
				Schema.InitColumns(this);
				// Drops the cached accessor on any add or remove, since it holds the column
				// objects present when it was built.
				this.Columns.CollectionChanged += delegate(object sender, global::System.ComponentModel.CollectionChangeEventArgs ea) { this._F = null; };
			}

			/// <summary>
			/// Built on first use; later reads share one instance until the column set changes.
			/// </summary>
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// Clone and Copy get an empty ExistingAndForecastResourcesDataTable with the same
			/// schema and server.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new ExistingAndForecastResourcesDataTable(Schema, Server);
			}
			/// <summary>
			/// Mirrors Rows.Count and is hidden from designers.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}

			/// <summary>
			/// Cast to the typed row; indices outside 0 to Count - 1 make the row collection throw
			/// IndexOutOfRangeException.
			/// </summary>
			public ExistingAndForecastResourcesRow this[int index] {
				get {
					return ((ExistingAndForecastResourcesRow)(this.Rows[index]));
				}
			}
		}
	}
}
