using System;

namespace Dalsavik.Libraries.DataFlow {
    // Presents a view of another Positioner possessing only certain rows.
    // Does not give the same data visibility as other positioners do
    public class FilteringPositioner : Dalsavik.Libraries.DataFlow.Positioner, Libraries.Collections.FakeBTree.IKeyComparer {
        // Note that while I use a btree to maintain order, the resultant is nevertheless a set, and indicating
        // membership is a constant-time operation.

        private readonly Positioner Table;
        /// <summary>
        /// When null, every row of the table passes.
        /// </summary>
        private Source pFilterSource;
        private readonly Libraries.Collections.FakeBTree KeyIndex;
        private readonly IndexedNode BofNode;
        private readonly IndexedNode EofNode;
        private IndexedNode pCurrentPosition;
        /// <summary>
        /// Per-row slot in the table's client data that links a table row to its node here; null
        /// means the row is not currently shown.
        /// </summary>
        private readonly PositionClientDataAccessor<IndexedNode> IndexedNodeFromTablePosition;

        /// <summary>
        /// Subscribes before filling, so the table's current position is left on its last row and
        /// then our own CurrentPosition is cleared to null.
        /// </summary>
        public FilteringPositioner(Positioner table, Source filterSource) {
            Table = table;
            pFilterSource = filterSource;
            IndexedNodeFromTablePosition = Table.CreateClientData<IndexedNode>();
            KeyIndex = new Libraries.Collections.FakeBTree(this);
            BofNode = new IndexedNode(table.StartPosition);
            EofNode = new IndexedNode(table.EndPosition);
            {
                Table.Changed += new DataChanged(Table_Changed);
                FillRows();
            }
        }

        // The filter could affect any and all rows in the source, in the most general case,
        // so every row is re-examined.
        public Source FilterSource {
            get {
                return pFilterSource;
            }
            set {
                pFilterSource = value;

                // Each row is made current in turn because the filter source reads the table's
                // current row, not a row passed in.
                Position tablePosition = Table.StartPosition;

                while (!(tablePosition = tablePosition.Next).IsEnd) {
                    Table.CurrentPosition = tablePosition;

                    // See if we are already tracking this row.
                    IndexedNode n = IndexedNodeFromTablePosition.GetValue(tablePosition);

                    // We can (must) accept that most rows will remain as they are.
                    if (n == null) {
                        // We don't already know about it, see if we should be tracking it.
                        if (PassesFilter())
                            Added(tablePosition);
                    }
                    else if (!PassesFilter())
                        Deleted(n);
                    // else we both knew about it and it should stay
                }
                // The loop moved the table's current row, so it is put back on the row this view
                // points at.
                if (null != CurrentPosition) {
                    // After a rebuild, make sure we set the underlying stuff to point
                    // to the same row we are pointing to.
                    Table.CurrentPosition = ((IndexedNode)CurrentPosition).BasisPosition;
                }
            }
        }

        private bool PassesFilter() {
            // A filter value of null or anything but true counts as failing; a value that is not a
            // bool throws an InvalidCastException.
            return null == pFilterSource || ((bool?)pFilterSource.GetValue()).GetValueOrDefault();
        }

        /// <summary>
        /// Moves the table to the row only for the filter check, so event handling never disturbs
        /// the caller's position, even when the filter throws.
        /// </summary>
        private bool PassesFilter(Position tablePosition) {
            // Save the current position and preserve it across this function.
            Position old = Table.CurrentPosition;
            try {
                Table.CurrentPosition = tablePosition;

                return PassesFilter();
            }
            finally {
                Table.CurrentPosition = old;
            }
        }

        private void FillRows() {
            // The sentinels are re-inserted after each Clear, so the index holds them before any
            // row.
            KeyIndex.Insert(BofNode);
            KeyIndex.Insert(EofNode);

            // Get the current position (into which we'll insert each of our words),
            // and then loop for each of the rows in the list.
            Position tablePosition = Table.StartPosition;

            while (!(tablePosition = tablePosition.Next).IsEnd) {
                Table.CurrentPosition = tablePosition;
                if (PassesFilter()) {
                    IndexedNode n = new IndexedNode(tablePosition);
                    IndexedNodeFromTablePosition.SetValue(tablePosition, n);
                    KeyIndex.Insert(n);
                }
                else
                    IndexedNodeFromTablePosition.SetValue(tablePosition, null);
            }
            // Leaves the table positioned nowhere, since the scan moved it.
            CurrentPosition = null;
        }

        private void Added(Position positionOfAffectedRecord) {
            IndexedNode n = new IndexedNode(positionOfAffectedRecord);
            IndexedNodeFromTablePosition.SetValue(positionOfAffectedRecord, n);
            KeyIndex.Insert(n);
            if (null != Changed)
                Changed(DataChangedEvent.Added, n);
        }

        private void Deleted(IndexedNode node) {
            // The current position is cleared before the node is unlinked so nothing keeps
            // pointing at a removed node.
            if (node == pCurrentPosition)
                CurrentPosition = null;
            IndexedNodeFromTablePosition.SetValue(node.BasisPosition, null);
            // Listeners get the deleted node while it is still linked, so they can still walk to
            // its neighbours; it is unlinked only afterwards.
            if (null != Changed)
                Changed(DataChangedEvent.Deleted, node);
            node.Remove();
        }

        private void Table_Changed(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
            // Remember that the value visible to the filter is that of the Table.CurrentPosition and not
            // the position sent to our Changed handler.
            IndexedNode n;
            switch (whatHappened) {
            case DataChangedEvent.Added:
                // save the position across the change, the changed record is the one visible to the filter
                if (!PassesFilter(positionOfAffectedRecord))
                    // not the right sort of record, ignore it
                    break;

                // Added inserts by comparing basis positions, so the new node lands in table
                // order.
                Added(positionOfAffectedRecord);
                break;
            case DataChangedEvent.Deleted:
                // pCurrentPosition must have passed the filter before, so since we reach a match, we know
                // to examine it (if pCurrentPosition was previously unset say by a Refresh, we will
                // set it properly after the Delete anyway.
                n = (IndexedNode)this.IndexedNodeFromTablePosition.GetValue(positionOfAffectedRecord);
                if (n == null)
                    break;

                Deleted(n);
                break;
            case DataChangedEvent.Changed:
                n = (IndexedNode)this.IndexedNodeFromTablePosition.GetValue(positionOfAffectedRecord);
                // An untracked row may pass now that its values changed, so it is re-tested and
                // added if it does.
                if (null == n) {
                    // If the record did not pass due to being unmodified, it could fail because of the change
                    if (!PassesFilter(positionOfAffectedRecord))
                        break;
                    // else we're now going to have to track this new stuff, as if it were an add
                    Added(positionOfAffectedRecord);
                    break;
                }

                // A tracked row that no longer passes is removed rather than reported as changed.
                if (!PassesFilter(positionOfAffectedRecord)) {
                    Deleted(n);
                    break;
                }
                if (null != Changed)
                    Changed(DataChangedEvent.Changed, n);
                break;
            // The node is re-inserted to follow the new table order, and Moved is only raised when
            // its predecessor actually changed.
            case DataChangedEvent.Moved: //Required i.e. to sort by otherwise unchanged value
                n = (IndexedNode)this.IndexedNodeFromTablePosition.GetValue(positionOfAffectedRecord);
                if (n == null)
                    break;
                if (null != Changed) {
                    IndexedNode temp = (IndexedNode)n.Previous;
                    n.Remove();
                    KeyIndex.Insert(n);
                    if (temp != (IndexedNode)n.Previous)
                        Changed(DataChangedEvent.Moved, n);
                }
                else {
                    n.Remove();
                    KeyIndex.Insert(n);
                }
                break;
            case DataChangedEvent.MovedAndChanged:
                n = (IndexedNode)this.IndexedNodeFromTablePosition.GetValue(positionOfAffectedRecord);
                if (null == n) {
                    // If the record did not pass due to being unmodified, it could fail because of the change
                    if (!PassesFilter(positionOfAffectedRecord))
                        break;
                    // else we're now going to have to track this new stuff, as if it were an add
                    Added(positionOfAffectedRecord);
                    break;
                }

                // Same as Changed, but the node is also re-sorted; listeners get MovedAndChanged
                // only if the order here moved, otherwise just Changed.
                if (!PassesFilter(positionOfAffectedRecord)) {
                    Deleted(n);
                    break;
                }

                if (null != Changed) {
                    IndexedNode temp = (IndexedNode)n.Previous;
                    n.Remove();
                    KeyIndex.Insert(n);
                    Changed(temp != (IndexedNode)n.Previous ? DataChangedEvent.MovedAndChanged : DataChangedEvent.Changed, n);
                }
                else {
                    n.Remove();
                    KeyIndex.Insert(n);
                }
                break;

            case DataChangedEvent.Reset:
                // Clearing also drops the sentinels, which FillRows puts back first; stale client
                // data on rows dropped by the table is not cleared here.
                KeyIndex.Clear();
                FillRows();
                CurrentPosition = null;
                if (null != Changed)
                    Changed(DataChangedEvent.Reset, null);
                break;
            }
        }

        #region Abstract members

        public Libraries.TypeInfo.TypeInfo IdType {
            get {
                return Table.IdType;
            }
        }

        public Position CurrentPosition {
            get {
                return pCurrentPosition;
            }
            set {
                // A position not produced by this view throws an InvalidCastException; setting
                // null also clears the table's current row.
                pCurrentPosition = (IndexedNode)value;
                Table.CurrentPosition = null == pCurrentPosition ? null : pCurrentPosition.BasisPosition;
            }
        }

        public Position StartPosition {
            get {
                return BofNode;
            }
        }

        public Position EndPosition {
            get {
                return EofNode;
            }
        }

        /// <summary>
        /// Returns null both for ids unknown to the table and for rows the filter excludes.
        /// </summary>
        public Position PositionOfId(Object Id) {
            Position p = Table.PositionOfId(Id);
            if (null != p)
                return IndexedNodeFromTablePosition.GetValue(p);
            return null;
        }

        public event DataChanged Changed;
        #endregion
        #region Client data handling
        private int NextClientDataIndex = 0;
        /// <summary>
        /// Each accessor gets the next slot index; indexes are never reused.
        /// </summary>
        public PositionClientDataAccessor<T> CreateClientData<T>() {
            return new PositionClientDataAccessorImpl<T>(NextClientDataIndex++);
        }
        #endregion
        #region ClientData access methods

        /// <summary>
        /// Orders index nodes by comparing their nodes, which CompareTo turns into the comparison
        /// of their basis positions.
        /// </summary>
        public bool LessThan(object a, object b) {
            return ((Position)a).CompareTo((Position)b) < 0;
        }
        #endregion

        /// <summary>
        /// Wraps a table position; the table position is stored as the tree key, so the tree orders
        /// nodes by table order.
        /// </summary>
        private class IndexedNode : Libraries.Collections.FakeBTree.Node, Position, IComparable<Position>, ClientDataAccessorImplTarget {
            public IndexedNode(Position basisPosition) {
                // I have to make sure the presently unknown FakeBTree passed to KeyComparer is the proper one. 
                Key = basisPosition;
            }

            public Position BasisPosition {
                get {
                    return (Position)Key;
                }
            }

            public object Id {
                get {
                    return BasisPosition.Id;
                }
            }

            public Position Next {
                get {
                    return (IndexedNode)base.Next;
                }
            }

            public Position Previous {
                get {
                    return (IndexedNode)base.Previous;
                }
            }

            public bool IsStart {
                get {
                    return null == base.Previous;
                }
            }

            public bool IsEnd {
                get {
                    return null == base.Next;
                }
            }

            /// <summary>
            /// Relies on the node comparison operators; passing a position of another type throws
            /// an InvalidCastException.
            /// </summary>
            public int CompareTo(Position other) {
                // No point using CompareTo since we're the same type as IndexedNode each of which has a different Compare method
                if (this < (IndexedNode)other)
                    return -1;
                else if (this > (IndexedNode)other)
                    return 1;
                else
                    return 0;
            }
            #region Client data handling
            private object[] pClientData;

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
    }
}
