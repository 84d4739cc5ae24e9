using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class implements much of the functionality of the Positioner interface for a DataTable.
	/// It must be subclassed to provide row-version-specific functionality.
	/// </summary>
	public abstract class DataTablePositionerBase : Positioner {
		private readonly DataTable Table;	// Our provider of rows
		private readonly DataColumn IdColumn;	// If supplied, our indexer for positions by Id
		private readonly FromDSType pIdFromConverter;	// Optional.
		private readonly TypeInfo.TypeInfo IdTypeInfo;
		private readonly Dictionary<Object, Node> IdIndex;
		// Unlike a DataColumn or object, the DataRow stays "put" if Table is a child table (if ParentTable is non-null).
		protected readonly Dictionary<DataRow, Node>	    RowIndex;
		private readonly Node BofNode;		// the start sentinel
		private readonly Node EofNode;		// the end sentinel

		// Our positioning state variables
		private Node            _CurrentPosition;

		// Internal fields
		private ulong                   _RowSequence = 1;   // our position on the supplied rows
		private int                     NextClientDataIndex;

        /// <summary>
        /// This constructor passes in both the DataTable to operate on and the DataColumn used as the
        /// unique identifier for the Objects positioned on.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="idColumn"></param>
        public DataTablePositionerBase(DataTable table, DataColumn idColumn) {
			Table = table;
			BofNode = new Node(null, 0, this);
			// Sentinel ordering values 0 and ulong.MaxValue bracket every real row, whose sequence
			// numbers start at 1, so CompareTo always places rows strictly between start and end.
			EofNode = new Node(BofNode, ulong.MaxValue, this);
			if ((IdColumn = idColumn) == null) {
				// Use the entire rows as the Id's if no column was specified (only works for pointer types).
				IdTypeInfo = TypeInfo.ObjectTypeInfo.NonNullUniverse;
			} else {
				// We cannot support look-by-Id  unless the TypeInfo value has a PutDSValueIn() that produces a non-null value for the column.
				// We use the IdTypeInfo not for its verification function but simply for its Equals() function.
				IdTypeInfo = (TypeInfo.TypeInfo)idColumn.ExtendedProperties[Translation.GeneralKeyBuilder.I("Type")];
                // The TypeInfo doubles as the key comparer, so two Id values that its Equals
                // treats as equal share one index slot and the later registration wins.
                IdIndex = new Dictionary<object, Node>(IdTypeInfo);
                pIdFromConverter = idColumn.ExtendedProperties[Translation.GeneralKeyBuilder.I("FromDSType")] as FromDSType;
            }
			// Rows are indexed by reference, not by DataRow.Equals, so a row whose column values
			// change still finds its node.
			RowIndex = new Dictionary<DataRow, Node>(ObjectByReferenceEqualityComparer<DataRow>.Instance);
			// Each subscription holds this instance only weakly; when the positioner is collected
			// the cleanup delegate detaches the handler from the table.
			Table.RowChanged += new DataRowChangeEventHandler(new WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs>(this, RowChangedHandler, delegate(WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs> wd) { table.RowChanged -= new DataRowChangeEventHandler(wd.Handler); }).Handler);
			Table.RowChanging += new DataRowChangeEventHandler(new WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs>(this, RowChangingHandler, delegate(WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs> wd) { table.RowChanging -= new DataRowChangeEventHandler(wd.Handler); }).Handler);
			// Deletion events reuse the change handlers, so subclasses tell them apart by e.Action
			// and by whether the row still has RowVersion.
			Table.RowDeleted += new DataRowChangeEventHandler(new WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs>(this, RowChangedHandler, delegate(WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs> wd) { table.RowDeleted -= new DataRowChangeEventHandler(wd.Handler); }).Handler);
			Table.RowDeleting += new DataRowChangeEventHandler(new WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs>(this, RowChangingHandler, delegate(WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataRowChangeEventArgs> wd) { table.RowDeleting -= new DataRowChangeEventHandler(wd.Handler); }).Handler);
            Table.TableCleared += new DataTableClearEventHandler(new WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataTableClearEventArgs>(this, TableClearedHandler, delegate(WeakDelegate2<DataTablePositionerBase, DataTable, Object, DataTableClearEventArgs> wd) { table.TableCleared -= new DataTableClearEventHandler(wd.Handler); }).Handler);
			// FillRows runs after the event hookups; rows registered here get sequence numbers in
			// table order.
			FillRows();
		}
		// Use these static handlers instead of local anonymous delegates tied to specific instances
		// so that the weak delegates do not keep us alive.
		private static void RowChangedHandler(DataTablePositionerBase me, Object sender, DataRowChangeEventArgs ea) {
			// The handlers are static and receive the instance as a parameter, so the delegate
			// itself captures no reference to this object.
			me.Table_RowChanged(sender, ea);
		}
		private static void RowChangingHandler(DataTablePositionerBase me, Object sender, DataRowChangeEventArgs ea) {
			me.Table_RowChanging(sender, ea);
		}
		private static void TableClearedHandler(DataTablePositionerBase me, Object sender, DataTableClearEventArgs ea) {
			me.Table_TableCleared(sender, ea);
		}
		/// <summary>
		/// This constructor is one param more verbose for consistency - it presumes <b>table</b> uses the PrimaryKey property to specify the column identifying the row.
		/// </summary>
		/// <param name="table"></param>
		public DataTablePositionerBase(DataTable table) : this(table, table.PrimaryKey [0]) {}

		/// <summary>
		/// Our standard handler for Table.TableCleared (note that ours MUST differ from Table_RowChanged because nothing references the
		/// DataRowChangeEventArgs having Row==null).
		/// </summary>
		protected void Table_TableCleared(Object sender, DataTableClearEventArgs e) {
			RowsReset();
		}


		/// <summary>
		/// Returns whether/not the given row is inside the sequence of "valid rows."
		/// This can be called inLworly for rows not yet disconnected from their DataTable (other than
		/// during the RemoveDeleted event handler.
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		protected bool IsIncludedRow(DataRow row) {
			// A row belongs in the list exactly when it has the subclass's version: Original for
			// committed rows, Current for rows not yet deleted.
			return row.HasVersion(RowVersion);
		}

		/// <summary>
		/// Go thru the table's rows and make a list of them, also finding the current row (if possible)
		/// </summary>
		private void FillRows() {
			for (int rowcount = Table.Rows.Count, i = 0; i < rowcount; ++i) {
				DataRow row = Table.Rows[i];
				// Rows lacking the version, such as added rows for Original or deleted rows for
				// Current, are skipped and get no node.
				if (IsIncludedRow(row))
					RegisterRow(row);
			}
			// No row is current after a fill; listeners to Reset must reposition if they need
			// one.
			_CurrentPosition = null;
		}

		/// <summary>
		/// Assumption: CurrentRow == null.
		/// This supports the method FillRows(). It creates a Node in the ordered list and
		/// hash indexes it by the Node (this object instance), the DataRow for it (which is immutable), and
		/// the row's key.
		/// </summary>
		/// <param name="row"></param>
		protected Node RegisterRow(DataRow row) {
			// Assert: This row doesn't belong to the linked list yet, since nodes are not removed on
			// delete, only invalidated.  The meaning of IsIncludedRow can change.
			Node n = new Node(row, RowId(row), _RowSequence++);
			// RowIndex is written before insertion so a row registered twice replaces its index
			// entry, though the older node stays linked.
			RowIndex[row] = n;
			// Inserting before the end sentinel appends, so list order always follows increasing
			// sequence numbers.
			EofNode.Insert(n);
			if (IdColumn != null)
				IdIndex[n.Id] = n;
			return n;
		}

		protected object RowId(DataRow row) {
            if (IdColumn == null)
                return row;
            if (pIdFromConverter != null)
                return pIdFromConverter(row[IdColumn, RowVersion]);
            return row[IdColumn, RowVersion];
		}

		/// <summary>
		/// Either:
		///  is not included anymore - RowDeleted
		/// or
		///  is included in the list (this row does not move in the sequence) - DataChangedHandler (ChangedItem, node)
		///  was previously not included (remove item) - RowAdded()
		/// </summary>
		/// <param name="row"></param>
		/// <param name="node"></param>
		protected void RowChangedPossiblyWithNewId(DataRow row, Node node) {
			Object rowId = RowId(row);
			// A changed key is handled as delete plus add: the node leaves its place and rejoins
			// at the end with a new sequence number, and the Id index stays consistent.
			if (IdColumn != null && !IdTypeInfo.GenericEquals(rowId, node.Id)) {
				RowDeleted(node);
				RowAdded(row);
			} else if (Changed != null)
				Changed(DataChangedEvent.Changed, node);
		}

		protected void RowAdded(DataRow row) {
			Node n = RegisterRow(row);
			if (Changed != null)
				Changed(DataChangedEvent.Added, n);
		}

		protected void RowDeleted(Node node) {
			// The DataChanged handler has the current position in limbo until registered Notified object
			// have repositioned (I/e  is tolerant to their not doing so)
			if (_CurrentPosition == node)
				_CurrentPosition = null;
			if (IdColumn != null)
				IdIndex.Remove(node.Id);
			RowIndex.Remove(node.Row);
			if (Changed != null)
				Changed(DataChangedEvent.Deleted, node);
			// Remove sequence pointers AFTER informing others - their handler may need the previous.
			node.Remove();
		}

		protected void RowsReset() {
            _CurrentPosition = null;	            // reset current until/unless the DataChanged handlers re-position         
            // Old nodes are cut off only at the sentinels; their own links are left as they are,
            // so anyone holding one must not walk from it.
            Node.RemoveBetween(BofNode, EofNode); // The RegisterRow() code will re-insert items in order
			if (IdColumn != null)
				IdIndex.Clear();
			RowIndex.Clear();
			// Sequence restarts at 1, which keeps new rows between the sentinels' 0 and
			// ulong.MaxValue.
			_RowSequence = 1;
			FillRows();
			if (Changed != null)
				Changed(DataChangedEvent.Reset, null);
		}

		private Dictionary<DataColumn, Source>	ReturnedSources = new Dictionary<DataColumn, Source>();

		public class DataColumnSource : Source, Handler {
			#region Constructor, Destructor and related
			public DataColumnSource(DataTablePositionerBase positioner, DataColumn col, DataRowVersion version) {
				pCol = col;
				pPositioner = positioner;
				pVersion = version;
				// Every column served this way must carry a TypeInfo under the "Type" extended
				// property; any other column throws here.
				if ((pTypeInfo = col.ExtendedProperties[Translation.GeneralKeyBuilder.I("Type")] as TypeInfo.TypeInfo) == null)
					throw new System.Exception(Translation.GeneralKeyBuilder.I("TODO: Create a TypeInfo for native C# type"));
				pFromConverter = col.ExtendedProperties[Translation.GeneralKeyBuilder.I("FromDSType")] as FromDSType;
			}
			#endregion
			public DataRow Row {
				get {
					Node n = (Node)pPositioner.CurrentPosition;
					// A current position on a sentinel gives no row, so reads return null and
					// writes throw.
					return (n == null || n.IsEnd || n.IsStart) ? null : n.Row;
				}
			}
			public object	GetValue () {
				// We use HasVersion because if the row gets deleted, Original exists but Current does not.
				// Don't use RowState, which gets wiped after commit.
            	if (Row == null || !Row.HasVersion(pVersion))
            		return null;
            	// Reading by ordinal with an explicit version lets an Original source still report
            	// values of a deleted row.
            	object value = Row[pCol.Ordinal, pVersion];
                if (pFromConverter != null)
                    return pFromConverter(value);
            	return value;
            }
			public TypeInfo.TypeInfo TypeInfo {
				get {return pTypeInfo;}
			}
			#region Fields
			private TypeInfo.TypeInfo   pTypeInfo;
            private FromDSType pFromConverter;
			protected DataColumn	pCol;
			private DataRowVersion  pVersion;
			private DataTablePositionerBase pPositioner;
			#endregion
		}

		/// <summary>
		/// This class provides the functionality needed in each DataTablePositioner subclass to act as a sink for picking
		/// up values to the referenced column.
		/// 
		/// NOTE: the sink will always behave as if the row version were DataRowVersion.Default.
		/// </summary>
		private class DataColumnValue : DataColumnSource, Value {
			#region Constructor, Destructor and related
			public DataColumnValue(DataTablePositioner positioner, DataColumn col) : base(positioner, col, DataRowVersion.Default) {
                pToConverter = col.ExtendedProperties[Translation.GeneralKeyBuilder.I("ToDSType")] as ToDSType;
            }
			#endregion
			public void SetValue(object val) {
				if (Row == null)
					throw new System.Exception(Translation.GeneralKeyBuilder.I("Dalsavik.Libraries.DataFlow.DataTablePositioner.DataColumnValue: Cannot store a value without a current row"));
				// Never reject an invalid value, but for typesafety don't pass it on to the DataRow
				// without converting it.
				val = this.TypeInfo.ClosestValueTo(val);
                if (pToConverter != null)
                    val = pToConverter(val);
				// Writing without a version stores into the Current or proposed value of the row.
				Row[pCol.Ordinal] = val;
			}
            private ToDSType pToConverter;
		}

		/// <summary>
		/// We return a proper Node object for the position - this is always accurate for accessing the current or previous
		/// node. The dependent/child table extension is only used as a way to avoid putting a position tag in our own class
		/// - the previous node cannot be referenced since next and previous are in our interface.
		/// </summary>
		public class Node : Position, IComparable<Position>, ClientDataAccessorImplTarget {
			#region Fields
			private DataRow pRow;
			private readonly object pId;
			private Node pNext;
			private Node pPrevious;
			private ulong Ordering;
			private object[] pClientData;
			#endregion
			#region Constructor, Destructor and related
			public Node(Node tail, ulong ordering, DataTablePositionerBase owner) {
				if (tail != null)
					tail.pNext = this;
				pPrevious = tail;
				Ordering = ordering;
			}

			public Node(DataRow row, object id, ulong ordering) {
				pRow = row;
				pId = id;
				Ordering = ordering;
			}

			public void Insert(Node n) {
				// Links the new node between this node and its predecessor; called on the end
				// sentinel this appends to the list.
				n.pPrevious = Previous;
				n.pNext = this;
				Previous.pNext = n;
				pPrevious = n;
			}

			public void Remove() {
				// Assumes the node has both neighbours; sentinels and already removed nodes have a
				// null link and would throw here.
				Previous.pNext = Next;
				Next.pPrevious = Previous;
				pNext = null;
				pPrevious = null;
			}

			/// <summary>
			/// This function is used by the positioner
			/// to quickly break down the list, where not all of the nodes are expected to have been
			/// freed yet. It will not matter if Nodes with their own handlers have not been freed yet -
			/// the Disconnect method doesn't test for objects already disconnected.
			/// </summary>
			/// <param name="first"></param>
			/// <param name="last"></param>
			public static void RemoveBetween(Node first, Node last) {
				// Constant time, leaves the detached nodes' own pNext and pPrevious pointing into
				// the old chain.
				first.pNext = last;
				last.pPrevious = first;
			}
			#endregion

			#region Converting to Iterator
			public DataRow Row {get {return pRow;}}
			public object Id {get {return pId;}}
			public Node Next {get {return pNext;}}
			public Node Previous {get {return pPrevious;}}
			#region Debugging Aids
			[System.Diagnostics.Conditional("DEBUG")]
			public void VerifyOwner(DataTablePositionerBase whosAsking) {
			}
			#endregion
			#endregion
			#region Position Class
			Position Position.Next {
				get {return pNext;}
			}
			Position Position.Previous {
				get {return pPrevious;}
			}
			public bool IsStart {
				// Only the start sentinel has no predecessor while linked; a removed node reports
				// both IsStart and IsEnd.
				get {return pPrevious == null;}
			}
			public bool IsEnd {
				get {return pNext == null;}
			}
			#endregion
			#region IComparable Members

			public int CompareTo(Position other) {
				// Throws InvalidCastException if other is a Position of another kind.
				Node node = (Node)other;
				// Ordering represents a sequence number when comparing nodes to the EofNode, which has Ordering=ulong.MaxValue
				if (Ordering <= node.Ordering)
					return (node.Ordering != Ordering) ? -1 : 0;
				return 1;
			}

			#endregion
			#region ClientDataAccessorImplTarget Members
			public object[] ClientData {
				get {
					return pClientData;
				}
				set {
					pClientData = value;
				}
			}
			#endregion
		}

		/// <summary>
		/// Provides the common code for implementing the Positioner interface given abstractions for
		/// the RowVersion to use and what rows are included in the Positioner list.
		/// </summary>
		protected abstract void Table_RowChanging(Object sender, DataRowChangeEventArgs e);
		protected abstract void Table_RowChanged(Object sender, DataRowChangeEventArgs e);
		protected abstract DataRowVersion RowVersion {get;}

		#region Positioner Members
		public TypeInfo.TypeInfo IdType {get {return IdTypeInfo;}}
		public Position CurrentPosition {
			get {return _CurrentPosition;}
			set {
				// Assigning a Position that is not a Node throws InvalidCastException; null clears
				// the current row.
				_CurrentPosition = (Node)value;
			}
		}
		public Position StartPosition {get {return BofNode;}}
		public Position EndPosition {get {return EofNode;}}

		public Position PositionOfId(Object Id) {
            if (Id == null)
                return null;
            Node n;
            if (IdColumn == null)
        		RowIndex.TryGetValue((DataRow)Id, out n);
            else
        		IdIndex.TryGetValue(Id, out n);
			return n;
		}
		public event DataChanged Changed;

		public Source GetDataColumnSource(DataColumn col) {
			// One source per column is cached, so repeated requests share one instance.
			if (ReturnedSources.ContainsKey(col))
				return ReturnedSources[col];
			else
				return ReturnedSources[col] = new DataColumnSource(this, col, RowVersion);
		}
		public PositionClientDataAccessor<T> CreateClientData<T> () {
			// Each accessor gets its own slot index into the nodes' ClientData arrays, counting up
			// from 0 per positioner.
			return new PositionClientDataAccessorImpl<T>(NextClientDataIndex++);
		}
		#endregion
	}

	/// <summary>
	/// This class implements the Positioner interface on a DataTable that non-redundantly supports
	/// the DataRowVersion.Original, that is when one DataRow gets changed more than once, this class
	/// provides the DataRow's Original column value from before its first mod.
	/// </summary>
	public class DataTablePositioner : DataTablePositionerBase {
		/// <summary>
		/// If the current row is being changed, this captures the row and PreCommitState so we can react to the same
		/// row rather than the one it is changed to.
		/// </summary>
		private Node ChangingRow;
		private DataRowState PreCommitState;
		#region Constructor, Destructor and related
		/// <summary>
		/// This constructor passes in both the DataTable to operate on and the DataColumn used as the
		/// unique identifier for the Objects positioned on.
		/// </summary>
		/// <param name="table"></param>
		/// <param name="idColumn"></param>
		public DataTablePositioner(DataTable table, DataColumn idColumn) : base(table, idColumn) {}
		/// <summary>
		/// This constructor is one param more verbose for consistency - it presumes <b>table</b> uses the PrimaryKey property to specify the column identifying the row.
		/// </summary>
		/// <param name="table"></param>
		public DataTablePositioner(DataTable table) : base(table) {}
		#endregion
		protected override DataRowVersion RowVersion {
			get {
				return DataRowVersion.Original;
			}
		}
		/// <summary>
		/// Our standard handler for Table.RowChanging.
		/// </summary>
		protected override void Table_RowChanging(Object sender, DataRowChangeEventArgs e) {
			if (ChangingRow != null) {
				// A leftover capture means the previous change never reached RowChanged, likely
				// because it threw, so the whole list is rebuilt to resync.
				ChangingRow = null;	// Avoid having to restore it to null in case of exceptions
				RowsReset();
			}
			DataRowAction action = e.Action;
			// Only a commit of a row we list is captured, together with its state before
			// AcceptChanges, so RowChanged can tell whether the Original values really moved.
			if (action == DataRowAction.Commit && RowIndex.TryGetValue(e.Row, out ChangingRow))
				// Rows that were deleted before any commit did nothing on acceptchanges
				PreCommitState = e.Row.RowState;
		}
		/// <summary>
		/// Our standard handler for Table.RowChanged.
		/// </summary>
		protected override void Table_RowChanged(Object sender, DataRowChangeEventArgs e) {
			Node n;
			RowIndex.TryGetValue(e.Row, out n);
			if (IsIncludedRow(e.Row)) {
				if (n == null)
					RowAdded(e.Row);
				else {
					switch (e.Action) {
						// Deleting leaves the Original version in place, so the row stays listed
						// until the deletion is committed.
						case DataRowAction.Delete:	// the Original version of the row is unaffected, so it stays in our list
						case DataRowAction.Rollback:
							break;
						case DataRowAction.Commit:
							// A commit event for a row other than the captured one means the
							// change was not announced through RowChanging for us, so the list is
							// rebuilt.
							if (ChangingRow != n)
								// This is an Commit from our parent when we're a child - our rows changed in the sense we moved to the commit.
								// (IE. statement against a child of a "new row".) 
								RowsReset();
							else
							if (PreCommitState != DataRowState.Unchanged && e.Row.RowState == DataRowState.Unchanged)
	                                            // This was previously modified and now were committed - so it moved, therefore should be reflected in COL.Changed
								RowChangedPossiblyWithNewId(e.Row, n);
							// else no-op: some child table we're depending on was committed, and we didn't care because we're not modifing it.
							break;
						default:
							RowChangedPossiblyWithNewId(e.Row, n);
							break;
					}
				}
			} else if (n != null)
				RowDeleted(n);
			// Cleared after every change so the next RowChanging sees no stale capture.
			ChangingRow = null;
		}
	}

	/// <summary>
	/// This class implements the Positioner interface on a DataTable filtered to
	/// just the rows that DataTable contains that have been Added or Modified.
	/// </summary>
	public class ChangedDataTablePositioner : DataTablePositionerBase {
		#region Constructor, Destructor and related
		/// <summary>
		/// This constructor passes in both the DataTable to operate on and the DataColumn used as the
		/// unique identifier for the Objects positioned on.
		/// </summary>
		/// <param name="table"></param>
		/// <param name="idColumn"></param>
		public ChangedDataTablePositioner(DataTable table, DataColumn idColumn) : base(table, idColumn) {
		}
		/// <summary>
		/// This constructor is one param more verbose for consistency - it presumes <b>table</b> uses the PrimaryKey property to specify the column identifying the row.
		/// </summary>
		/// <param name="table"></param>
		public ChangedDataTablePositioner(DataTable table) : base(table) {}
		#endregion
		protected override DataRowVersion RowVersion {
			get {
				return DataRowVersion.Current;
			}
		}
		/// <summary>
		/// Our standard handler for Table.RowChanging.
		/// </summary>
		protected override void Table_RowChanging(Object sender, DataRowChangeEventArgs e) {
		}
		/// <summary>
		/// Our standard handler for Table.RowChanged.
		/// </summary>
		protected override void Table_RowChanged(Object sender, DataRowChangeEventArgs e) {
			switch (e.Action) {
				// No reason to inform us that we just un-modified our last changed row.
				case DataRowAction.Nothing:
				// Commit makes rows Unchanged while they keep their Current version, so they stay
				// listed and nothing is reported.
				case DataRowAction.Commit:
					break;
				default:
					Node n;
					RowIndex.TryGetValue(e.Row, out n);
					// Deleted rows lose their Current version and are removed here; rolled back
					// added rows leave the same way.
					if (IsIncludedRow(e.Row)) {
						if (n != null)
							RowChangedPossiblyWithNewId(e.Row, n);
						else
							RowAdded(e.Row);
					} else if (n != null)
						RowDeleted(n);
					break;
			}
		}

		private Dictionary<DataColumn, Value>	ReturnedValues = new Dictionary<DataColumn, Value>();

		public Value GetDataColumnValue(DataColumn col) {
			if (ReturnedValues.ContainsKey(col))
				return ReturnedValues[col];
			else
				return ReturnedValues[col] = new DataColumnValue(this, col);
		}

		/// <summary>
		/// This class provides the functionality needed in each DataTablePositioner subclass to act as a sink for picking
		/// up values to the referenced column.
		/// </summary>
		private class DataColumnValue : DataColumnSource, Value
		{
			#region Constructor, Destructor and related
			public DataColumnValue(DataTablePositionerBase positioner, DataColumn col) : base(positioner, col, DataRowVersion.Current) {
                pToConverter = col.ExtendedProperties[Translation.GeneralKeyBuilder.I("ToDSType")] as ToDSType;
            }
			#endregion
			public void SetValue(object val) {
				if (Row == null)
					throw new System.Exception(Translation.GeneralKeyBuilder.I("Dalsavik.Libraries.DataFlow.DataTablePositioner.DataColumnValue: Cannot store a value without a current row"));
				// Never reject an invalid value, but for typesafety don't pass it on to the DataRow
				// without converting it.
				val = this.TypeInfo.ClosestValueTo(val);
                if (pToConverter != null)
                    val = pToConverter(val);
				Row[pCol.Ordinal] = val;
			}
            private ToDSType pToConverter;
		}
	}
}
