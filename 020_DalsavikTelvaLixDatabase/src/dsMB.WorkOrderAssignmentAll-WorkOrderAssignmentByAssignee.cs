namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {

		public partial class WorkOrderAssignmentAllDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			/// <summary>
			/// The public wrapper for access to row number <paramref name="index"/>
			/// </summary>
			public WorkOrderAssignmentAllRow this[int index] {
				get {
					// The cast holds because NewRowFromBuilder only creates
					// WorkOrderAssignmentAllRow objects. An index outside 0 to Rows.Count - 1
					// throws IndexOutOfRangeException.
					return ((Dalsavik.TelvaLix.Database.dsMB.WorkOrderAssignmentAllRow)(this.Rows[index]));
				}
			}
			/// <summary>
			/// Add a row (typed) to the table.
			/// </summary>
			/// <param name="row"></param>
			public void AddWorkOrderAssignmentAllRow(WorkOrderAssignmentAllRow row) {
				// DataRowCollection.Add throws if the row already belongs to this or another
				// table.
				this.Rows.Add(row);
			}
			/// <summary>
			/// Call the appropriate database-specific New-Row routine as defined by the database connection in question.
			/// </summary>
			/// <returns></returns>
			public WorkOrderAssignmentAllRow AddNewWorkOrderAssignmentAllRow() {
				// The table must belong to a DBDataSet. With no DataSet, the cast yields null and
				// reading DB throws a NullReferenceException.
				return (WorkOrderAssignmentAllRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderAssignmentAll);
			}

			/// <summary>
			/// Call the constructor specific to this class of row (in database-specific routines)
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Data .DataRow NewRowFromBuilder (global:: System .Data .DataRowBuilder builder ) {
				// DataTable.NewRow calls this, so every row in this table is a
				// WorkOrderAssignmentAllRow. The typed indexer cast relies on this.
				return new WorkOrderAssignmentAllRow(builder);
			}

			/// <summary>
			/// Description for GetRowType.
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Type GetRowType () {
				// Must name the same type that NewRowFromBuilder builds, or the DataTable row type
				// checks disagree.
				return typeof(WorkOrderAssignmentAllRow);
			}

			/// <summary>
			/// Remove the given row from the rows collection
			/// </summary>
			/// <param name="row"></param>
			public void RemoveWorkOrderAssignmentAllRow(WorkOrderAssignmentAllRow row) {
				// DataRowCollection.Remove detaches the row at once instead of marking it deleted.
				// A later update therefore sends no delete for it; use Delete on the row when the
				// database should lose the row.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Holds the column objects found by name in the table passed in. The
			/// DataColumnCollection name indexer returns null for an unknown name, so a missing
			/// column shows up later as a null reference when a row accessor indexes it.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssignmentID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssigneeID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
				public FAccessor(WorkOrderAssignmentAllDataTable t) {
					Id = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["Id"]));
					WorkOrderAssignmentID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderAssignmentID"]));
					WorkOrderAssigneeID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderAssigneeID"]));
					WorkOrderID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderID"]));
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class WorkOrderAssignmentAllRow : System.Data.DataRow {
			/// <summary>
			/// Created lazily and never reset, so it keeps the table the row had when F was first
			/// used.
			/// </summary>
			private FAccessor _F = null;
			/// <summary>
			/// Indexing accessor for this_table.
			/// </summary>
			public FAccessor F { get { return _F==null ? _F = new FAccessor(this) : _F; } }
			internal WorkOrderAssignmentAllRow ( global:: System .Data .DataRowBuilder rb ) : base ( rb ) {
			}
			#region Expression Columns
			#endregion

			#region Children
			#endregion

			#region Parents
			/// <summary>
			/// If there is a related parent row in the WorkOrderAssignment table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderAssignmentRow WorkOrderAssignmentIDParentRow
			{
				get {
					// Returns null when no related WorkOrderAssignment row is loaded, including
					// when WorkOrderAssignmentID is null.
					return (WorkOrderAssignmentRow)(Path.T.WorkOrderAssignmentAll.F.WorkOrderAssignmentID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the WorkOrderAssignee table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow
			{
				get {
					// Returns null if the matching assignee row is not in the data set.
					return (WorkOrderAssigneeRow)(Path.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the WorkOrder table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow
			{
				get {
					return (WorkOrderRow)(Path.T.WorkOrderAssignmentAll.F.WorkOrderID.GetParentRow(this));
				}
			}
			#endregion

			#region Column and Indexing Accessors

			/// <summary>
			/// Access to the various related typed columns
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				readonly WorkOrderAssignmentAllDataTable this_table;
				readonly WorkOrderAssignmentAllRow this_row;
				/// <summary>
				/// Constructor used by the owningRow to construct its F property.
				/// </summary>
				public FAccessor(WorkOrderAssignmentAllRow this_row) {
					// The cast fails if the row belongs to a table of another type. Because the
					// row keeps this accessor, this_table stays fixed even if the row later moves
					// to a different table.
					this_table = (WorkOrderAssignmentAllDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid Id {
					get {
						// The stored value is converted by the schema column's effective type
						// before the cast. If the conversion yields null, unboxing to the
						// non-nullable Guid throws, so this getter expects the column to hold a
						// value. Id has no setter here, so it is read-only through this accessor.
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssignmentAll.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid? WorkOrderAssignmentID {
					get {
						// Nullable Guid, so a missing value comes back as null and does not throw.
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssignmentAll.F.WorkOrderAssignmentID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssignmentID[this_row], typeof(System.Guid?)));
					}
					set {
						// The value is stored as given, without the type conversion the getter
						// applies.
						this_table.F.WorkOrderAssignmentID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid WorkOrderAssigneeID {
					get {
						// Non-nullable: if the converted value is null, the cast to Guid throws.
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssignmentAll.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.WorkOrderAssigneeID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid WorkOrderID {
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssignmentAll.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.WorkOrderID[this_row]=value;
					}
				}
			}
			#endregion
		}

		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class WorkOrderAssignmentReportDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal WorkOrderAssignmentReportDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer/*!*/ s) : base(tableSchema, s) {
				// Columns are created from the schema before the change handler is attached, so
				// filling the table here does not reset F. F is not built yet anyway, because it
				// is created lazily.
				Schema.InitColumns(this);
				// The table-level F caches column objects looked up by name, so it is dropped
				// whenever the column collection changes. Without this reset, a column added,
				// removed or replaced after the first use of F would leave the accessor holding a
				// stale column, or null.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			private FAccessor _F = null;
			/// <summary>
			/// Built on first use and rebuilt after a column change. Callers should read F each
			/// time rather than keep the returned accessor.
			/// </summary>
			internal FAccessor F { get { return _F==null ? _F = new FAccessor(this) : _F; } }

			/// <summary>
			/// Call the constructor appropriate to this table object.
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Data .DataTable CreateInstance () {
				// DataTable.Clone and Copy call this. Passing Schema and Server keeps the schema
				// and server of the copy the same as this table's.
				return new WorkOrderAssignmentReportDataTable(Schema, Server);
			}

			/// <summary>
			/// The public access to the row-count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return this.Rows.Count; } }
			/// <summary>
			/// The public wrapper for access to row number <paramref name="index"/>
			/// </summary>
			public WorkOrderAssignmentReportRow this[int index] {
				get {
					// Valid indexes run from 0 to Count - 1; any other value throws
					// IndexOutOfRangeException.
					return (WorkOrderAssignmentReportRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// Add a row (typed) to the table.
			/// </summary>
			/// <param name="row"></param>
			public void AddWorkOrderAssignmentReportRow(WorkOrderAssignmentReportRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Call the appropriate database-specific New-Row routine as defined by the database connection in question.
			/// </summary>
			/// <returns></returns>
			public WorkOrderAssignmentReportRow AddNewWorkOrderAssignmentReportRow() {
				// Requires the table to belong to a DBDataSet; its DB creates the new row together
				// with its base rows.
				return (WorkOrderAssignmentReportRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderAssignmentReport);
			}

			/// <summary>
			/// Call the constructor specific to this class of row (in database-specific routines)
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Data .DataRow NewRowFromBuilder (global:: System .Data .DataRowBuilder builder ) {
				return new WorkOrderAssignmentReportRow(builder);
			}

			/// <summary>
			/// Description for GetRowType.
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Type GetRowType () {
				return typeof(WorkOrderAssignmentReportRow);
			}

			/// <summary>
			/// Remove the given row from the rows collection
			/// </summary>
			/// <param name="row"></param>
			public void RemoveWorkOrderAssignmentReportRow(WorkOrderAssignmentReportRow row) {
				// Detaches the row without leaving a deleted state, so no delete reaches the
				// database.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Each field is the column with that name at the time the accessor was built. A name
			/// not in the table leaves the field null, and the failure only appears when a row
			/// value is read or written through it.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssigneeID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderFormReportID;
				public FAccessor(WorkOrderAssignmentReportDataTable t) {
					Id = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["Id"]));
					WorkOrderAssigneeID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderAssigneeID"]));
					WorkOrderFormReportID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderFormReportID"]));
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class WorkOrderAssignmentReportRow : System.Data.DataRow {
			private FAccessor _F = null;
			/// <summary>
			/// Indexing accessor for this_table.
			/// </summary>
			public FAccessor F { get { return _F==null ? _F = new FAccessor(this) : _F; } }
			internal WorkOrderAssignmentReportRow ( global:: System .Data .DataRowBuilder rb ) : base ( rb ) {
			}
			#region Expression Columns
			#endregion

			#region Children
			#endregion

			#region Parents
			/// <summary>
			/// If there is a related parent row in the WorkOrderAssignee table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderAssigneeRow WorkOrderAssigneeIDParentRow
			{
				get {
					return (WorkOrderAssigneeRow)(Path.T.WorkOrderAssignmentReport.F.WorkOrderAssigneeID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the WorkOrderFormReport table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderFormReportRow WorkOrderFormReportIDParentRow
			{
				get {
					return (WorkOrderFormReportRow)(Path.T.WorkOrderAssignmentReport.F.WorkOrderFormReportID.GetParentRow(this));
				}
			}
			#endregion

			#region Column and Indexing Accessors

			/// <summary>
			/// Access to the various related typed columns
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				readonly WorkOrderAssignmentReportDataTable this_table;
				readonly WorkOrderAssignmentReportRow this_row;
				/// <summary>
				/// Constructor used by the owningRow to construct its F property.
				/// </summary>
				public FAccessor(WorkOrderAssignmentReportRow this_row) {
					// Fixes the owning table at the moment F is first read. A row that has not
					// been added to a table still has a Table from its builder, so this works
					// before Rows.Add.
					this_table = (WorkOrderAssignmentReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid Id {
					get {
						// Read-only here; the row's identity is not set through this accessor.
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssignmentReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid? WorkOrderAssigneeID {
					get {
						// Nullable, so a report row without an assignee reads as null.
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssignmentReport.F.WorkOrderAssigneeID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderAssigneeID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.WorkOrderAssigneeID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid WorkOrderFormReportID {
					get {
						// Cast to non-nullable Guid: the cast throws when the converted value is
						// null.
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderAssignmentReport.F.WorkOrderFormReportID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderFormReportID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.WorkOrderFormReportID[this_row]=value;
					}
				}
			}
			#endregion
		}

		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class WorkOrderFormReportDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal WorkOrderFormReportDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer/*!*/ s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// The cached F holds column objects found by name, so it is cleared on any change
				// to the column collection. The next use of F then rebuilds it against the current
				// columns.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			private FAccessor _F = null;
			internal FAccessor F { get { return _F==null ? _F = new FAccessor(this) : _F; } }

			/// <summary>
			/// Call the constructor appropriate to this table object.
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Data .DataTable CreateInstance () {
				// Used when the table is cloned; the copy shares this table's schema and server.
				return new WorkOrderFormReportDataTable(Schema, Server);
			}

			/// <summary>
			/// The public access to the row-count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return this.Rows.Count; } }
			/// <summary>
			/// The public wrapper for access to row number <paramref name="index"/>
			/// </summary>
			public WorkOrderFormReportRow this[int index] {
				get {
					return (WorkOrderFormReportRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// Add a row (typed) to the table.
			/// </summary>
			/// <param name="row"></param>
			public void AddWorkOrderFormReportRow(WorkOrderFormReportRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Call the appropriate database-specific New-Row routine as defined by the database connection in question.
			/// </summary>
			/// <returns></returns>
			public WorkOrderFormReportRow AddNewWorkOrderFormReportRow() {
				// The new row comes from the data set's DB, not from NewRow, so any base rows are
				// added with it.
				return (WorkOrderFormReportRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderFormReport);
			}

			/// <summary>
			/// Call the constructor specific to this class of row (in database-specific routines)
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Data .DataRow NewRowFromBuilder (global:: System .Data .DataRowBuilder builder ) {
				return new WorkOrderFormReportRow(builder);
			}

			/// <summary>
			/// Description for GetRowType.
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Type GetRowType () {
				return typeof(WorkOrderFormReportRow);
			}

			/// <summary>
			/// Remove the given row from the rows collection
			/// </summary>
			/// <param name="row"></param>
			public void RemoveWorkOrderFormReportRow(WorkOrderFormReportRow row) {
				// Removes the row outright, not as a pending delete.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Built once per column set. The owning table discards it when its columns change, so
			/// these references never outlive a column rebuild.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn NoLabelWorkOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn DemandID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn AccountingTransactionID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn TradeID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LaborInsideID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn LaborOutsideID;
				public FAccessor(WorkOrderFormReportDataTable t) {
					Id = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["Id"]));
					WorkOrderID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderID"]));
					NoLabelWorkOrderID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["NoLabelWorkOrderID"]));
					DemandID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["DemandID"]));
					AccountingTransactionID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["AccountingTransactionID"]));
					TradeID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["TradeID"]));
					LaborInsideID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["LaborInsideID"]));
					LaborOutsideID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["LaborOutsideID"]));
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class WorkOrderFormReportRow : System.Data.DataRow {
			private FAccessor _F = null;
			/// <summary>
			/// Indexing accessor for this_table.
			/// </summary>
			public FAccessor F { get { return _F==null ? _F = new FAccessor(this) : _F; } }
			internal WorkOrderFormReportRow ( global:: System .Data .DataRowBuilder rb ) : base ( rb ) {
			}
			#region Expression Columns
			#endregion

			#region Children
			/// <summary>
			/// Returns the rows (if any) in the WorkOrderAssignmentReport table that refer to or are otherwise related via foreign key to <paramref name="this" />.
			/// </summary>
			public WorkOrderAssignmentReportRow[] GetWorkOrderAssignmentReportWorkOrderFormReportIDChildRows() {
				// Casting the returned array to WorkOrderAssignmentReportRow[] succeeds only if
				// the array was created with that element type. A plain DataRow[] would throw
				// InvalidCastException even if every element were a WorkOrderAssignmentReportRow.
				return (WorkOrderAssignmentReportRow[])(Path.T.WorkOrderAssignmentReport.F.WorkOrderFormReportID.GetChildRows(this));
			}
			#endregion

			#region Parents
			/// <summary>
			/// If there is a related parent row in the WorkOrder table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow
			{
				get {
					// Follows WorkOrderID. NoLabelWorkOrderIDParentRow follows a different column,
					// so the two can return different work orders.
					return (WorkOrderRow)(Path.T.WorkOrderFormReport.F.WorkOrderID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the WorkOrder table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderRow NoLabelWorkOrderIDParentRow
			{
				get {
					// Uses the NoLabelWorkOrderID relation, not WorkOrderID.
					return (WorkOrderRow)(Path.T.WorkOrderFormReport.F.NoLabelWorkOrderID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the Demand table, this is it. Otherwise, null.
			/// </summary>
			public DemandRow DemandIDParentRow
			{
				get {
					return (DemandRow)(Path.T.WorkOrderFormReport.F.DemandID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the AccountingTransaction table, this is it. Otherwise, null.
			/// </summary>
			public AccountingTransactionRow AccountingTransactionIDParentRow
			{
				get {
					return (AccountingTransactionRow)(Path.T.WorkOrderFormReport.F.AccountingTransactionID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the Trade table, this is it. Otherwise, null.
			/// </summary>
			public TradeRow TradeIDParentRow
			{
				get {
					return (TradeRow)(Path.T.WorkOrderFormReport.F.TradeID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the LaborInside table, this is it. Otherwise, null.
			/// </summary>
			public LaborInsideRow LaborInsideIDParentRow
			{
				get {
					return (LaborInsideRow)(Path.T.WorkOrderFormReport.F.LaborInsideID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the LaborOutside table, this is it. Otherwise, null.
			/// </summary>
			public LaborOutsideRow LaborOutsideIDParentRow
			{
				get {
					return (LaborOutsideRow)(Path.T.WorkOrderFormReport.F.LaborOutsideID.GetParentRow(this));
				}
			}
			#endregion

			#region Column and Indexing Accessors

			/// <summary>
			/// Access to the various related typed columns
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public class FAccessor {
				readonly WorkOrderFormReportDataTable this_table;
				readonly WorkOrderFormReportRow this_row;
				/// <summary>
				/// Constructor used by the owningRow to construct its F property.
				/// </summary>
				public FAccessor(WorkOrderFormReportRow this_row) {
					// The typed table is kept so that each property can reach the table's cached
					// column objects.
					this_table = (WorkOrderFormReportDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid)));
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid WorkOrderID {
					get {
						// WorkOrderID and NoLabelWorkOrderID are separate columns, each with its
						// own parent relation to the WorkOrder table.
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.WorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.WorkOrderID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.WorkOrderID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid NoLabelWorkOrderID {
					get {
						return (System.Guid)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.NoLabelWorkOrderID.EffectiveType.GenericAsNativeType(this_table.F.NoLabelWorkOrderID[this_row], typeof(System.Guid)));
					}
					set {
						this_table.F.NoLabelWorkOrderID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid? DemandID {
					get {
						// DemandID, AccountingTransactionID, TradeID, LaborInsideID and
						// LaborOutsideID are all nullable, so any of them may be absent on a form
						// report row.
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.DemandID.EffectiveType.GenericAsNativeType(this_table.F.DemandID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.DemandID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid? AccountingTransactionID {
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.AccountingTransactionID.EffectiveType.GenericAsNativeType(this_table.F.AccountingTransactionID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.AccountingTransactionID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid? TradeID {
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.TradeID.EffectiveType.GenericAsNativeType(this_table.F.TradeID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.TradeID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid? LaborInsideID {
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.LaborInsideID.EffectiveType.GenericAsNativeType(this_table.F.LaborInsideID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.LaborInsideID[this_row]=value;
					}
				}

				/// <summary>
				/// The current value of the related column.
				/// </summary>
				public System.Guid? LaborOutsideID {
					get {
						return (System.Guid?)(Dalsavik.TelvaLix.Database.dsMB.Schema.T.WorkOrderFormReport.F.LaborOutsideID.EffectiveType.GenericAsNativeType(this_table.F.LaborOutsideID[this_row], typeof(System.Guid?)));
					}
					set {
						this_table.F.LaborOutsideID[this_row]=value;
					}
				}
			}
			#endregion
		}

		[global::Dalsavik.Libraries.Translation.Invariant()]
		public class WorkOrderAssignmentByAssigneeDataTable : Dalsavik.Libraries.DBILibrary.DBIDataTable {
			internal WorkOrderAssignmentByAssigneeDataTable(Dalsavik.Libraries.DBILibrary.DBI_Table tableSchema, Dalsavik.Libraries.DBILibrary.IServer/*!*/ s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				// Columns are looked up by name once and cached in F, so any change to the column
				// set must discard that cache. Otherwise F would point at removed columns or miss
				// added ones.
				Columns.CollectionChanged += delegate (object sender, System.ComponentModel.CollectionChangeEventArgs ea) { _F = null; };
			}
			private FAccessor _F = null;
			internal FAccessor F { get { return _F==null ? _F = new FAccessor(this) : _F; } }

			/// <summary>
			/// Call the constructor appropriate to this table object.
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Data .DataTable CreateInstance () {
				// Clones are built with the same schema and server as this table.
				return new WorkOrderAssignmentByAssigneeDataTable(Schema, Server);
			}

			/// <summary>
			/// The public access to the row-count.
			/// </summary>
			[global::System.ComponentModel.Browsable(false)]
			public int Count { get { return this.Rows.Count; } }
			/// <summary>
			/// The public wrapper for access to row number <paramref name="index"/>
			/// </summary>
			public WorkOrderAssignmentByAssigneeRow this[int index] {
				get {
					return (WorkOrderAssignmentByAssigneeRow)(this.Rows[index]);
				}
			}
			/// <summary>
			/// Add a row (typed) to the table.
			/// </summary>
			/// <param name="row"></param>
			public void AddWorkOrderAssignmentByAssigneeRow(WorkOrderAssignmentByAssigneeRow row) {
				this.Rows.Add(row);
			}
			/// <summary>
			/// Call the appropriate database-specific New-Row routine as defined by the database connection in question.
			/// </summary>
			/// <returns></returns>
			public WorkOrderAssignmentByAssigneeRow AddNewWorkOrderAssignmentByAssigneeRow() {
				// Creation is delegated to the DB of the owning DBDataSet. A table with no data
				// set fails here.
				return (WorkOrderAssignmentByAssigneeRow)((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet).DB.AddNewRowAndBases((Dalsavik.Libraries.DBAccess.DBDataSet)DataSet, dsMB.Schema.T.WorkOrderAssignmentByAssignee);
			}

			/// <summary>
			/// Call the constructor specific to this class of row (in database-specific routines)
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Data .DataRow NewRowFromBuilder (global:: System .Data .DataRowBuilder builder ) {
				return new WorkOrderAssignmentByAssigneeRow(builder);
			}

			/// <summary>
			/// Description for GetRowType.
			/// </summary>
			/// <returns></returns>
			protected override global:: System .Type GetRowType () {
				return typeof(WorkOrderAssignmentByAssigneeRow);
			}

			/// <summary>
			/// Remove the given row from the rows collection
			/// </summary>
			/// <param name="row"></param>
			public void RemoveWorkOrderAssignmentByAssigneeRow(WorkOrderAssignmentByAssigneeRow row) {
				// The row is detached immediately; use Delete when a delete should be saved.
				this.Rows.Remove(row);
			}

			/// <summary>
			/// Column references found by name when the accessor is built. An absent name yields
			/// null here, not an exception.
			/// </summary>
			internal class FAccessor {
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn Id;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderAssignmentID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn WorkOrderID;
				public readonly Dalsavik.Libraries.DBILibrary.DBIDataColumn ContactID;
				public FAccessor(WorkOrderAssignmentByAssigneeDataTable t) {
					Id = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["Id"]));
					WorkOrderAssignmentID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderAssignmentID"]));
					WorkOrderID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["WorkOrderID"]));
					ContactID = ((Dalsavik.Libraries.DBILibrary.DBIDataColumn)(t.Columns["ContactID"]));
				}
			}
		}
		[global::Dalsavik.Libraries.Translation.Invariant()]
		public partial class WorkOrderAssignmentByAssigneeRow : System.Data.DataRow {
			private FAccessor _F = null;
			/// <summary>
			/// Indexing accessor for this_table.
			/// </summary>
			public FAccessor F { get { return _F==null ? _F = new FAccessor(this) : _F; } }
			internal WorkOrderAssignmentByAssigneeRow ( global:: System .Data .DataRowBuilder rb ) : base ( rb ) {
			}
			#region Expression Columns
			#endregion

			#region Children
			#endregion

			#region Parents
			/// <summary>
			/// If there is a related parent row in the WorkOrderAssignment table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderAssignmentRow WorkOrderAssignmentIDParentRow
			{
				get {
					// Returns null when the related row is not present in the data set.
					return (WorkOrderAssignmentRow)(Path.T.WorkOrderAssignmentByAssignee.F.WorkOrderAssignmentID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the WorkOrder table, this is it. Otherwise, null.
			/// </summary>
			public WorkOrderRow WorkOrderIDParentRow
			{
				get {
					return (WorkOrderRow)(Path.T.WorkOrderAssignmentByAssignee.F.WorkOrderID.GetParentRow(this));
				}
			}
			/// <summary>
			/// If there is a related parent row in the Contact table, this is it. Otherwise, null.
			/// </summary>
			public ContactRow ContactIDParentRow
			{
				get {
					// The parent is found through ContactID and is null if that contact row is not
					// loaded.
					return (ContactRow)(Path.T.WorkOrderAssignmentByAssignee.F.ContactID.GetParentRow(this));
				}
			}
			#endregion

			#region Column and Indexing Accessors

			/// <summary>
			/// Access to the various related typed columns
			/// </summary>
			[global::Dalsavik.Libraries.Translation.Invariant()]
			public partial class FAccessor {
				readonly WorkOrderAssignmentByAssigneeDataTable this_table;
				readonly WorkOrderAssignmentByAssigneeRow this_row;
				/// <summary>
				/// Constructor used by the owningRow to construct its F property.
				/// </summary>
				public FAccessor(WorkOrderAssignmentByAssigneeRow this_row) {
					// Captures the typed table for column access. A row of another table type
					// fails at this cast.
					this_table = (WorkOrderAssignmentByAssigneeDataTable)this_row.Table;
					this.this_row = this_row;
				}
			}
			#endregion
		}

	}
}
