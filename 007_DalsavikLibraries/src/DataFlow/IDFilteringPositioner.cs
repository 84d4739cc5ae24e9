using System;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.DataFlow {
    // Presents a view of another Positioner possessing only certain rows.Filtering is based
    // on certain id values which the Positioner provides but the positioner itself is
    // effectively a paired sub-set of the underlying table being filtered.
    // Does not give the same data visibility as other positioners do
    public class IdFilteringPositioner : Dalsavik.Libraries.DataFlow.Positioner, Libraries.Collections.FakeBTree.IKeyComparer {
        // Note that while I use a btree to maintain order, the resultant is nevertheless a set, and indicating
        // membership is a constant-time operation.

        private readonly Positioner Table;
        private readonly Libraries.Collections.FakeBTree KeyIndex;
        private readonly IndexedNode BofNode;
        private readonly IndexedNode EofNode;
        private IndexedNode pCurrentPosition;
        private readonly PositionClientDataAccessor<IndexedNode> IndexedNodeFromTablePosition;
        /// <summary>
        /// The set uses the table's id type for equality, so ids are matched as the table's type
        /// would compare them.
        /// </summary>
        private Set<Object> pSelectedIds;

        /// <summary>
        /// The selection starts empty, so FillRows adds nothing and the view holds only its
        /// sentinels until SelectedIds is set.
        /// </summary>
        public IdFilteringPositioner(Positioner table) {
            Table = table;
            pSelectedIds = new Set<Object>(Table.IdType);
            IndexedNodeFromTablePosition = Table.CreateClientData<IndexedNode>();
            KeyIndex = new Dalsavik.Libraries.Collections.FakeBTree(this);
            BofNode = new IndexedNode(table.StartPosition);
            EofNode = new IndexedNode(table.EndPosition);
            {
                Table.Changed += new DataChanged(Table_Changed);
                FillRows();
            }
        }

        // The Id-selection in the filter could affect any and all rows in the source, in the most general case,
        // so only the ids that were added or removed are updated.
        public Set<Object> SelectedIds {
            set {
                // Both differences are taken against the old selection before it is replaced, so
                // only ids entering or leaving cause work.
                Set<Object> addedIds = new Set<Object>(value, Table.IdType);
                addedIds.ExceptWith(pSelectedIds);
                Set<Object> deletedIds = new Set<Object>(pSelectedIds, Table.IdType);
                deletedIds.ExceptWith(value);
                // The set passed in is kept as the selection itself, so changing it afterwards
                // alters the filter without any row events.
                pSelectedIds = value;
                foreach (object id in addedIds) {
                    Position table = Table.PositionOfId(id);
                    // Ids not present in the table are kept in the selection and picked up when a
                    // row with that id is added.
                    if (table != null)
                        Added(table);
                }
                foreach (object id in deletedIds) {
                    // Goes through this view, so an id that had no row here gives null and is
                    // skipped.
                    IndexedNode n = (IndexedNode)PositionOfId(id);
                    if (n != null)
                        Deleted(n);
                }
            }
        }

        private void FillRows() {
            KeyIndex.Insert(BofNode);
            KeyIndex.Insert(EofNode);

            // Add a node for each selected id that is present in the table.
            foreach (object id in pSelectedIds) {
                Position tablePosition = Table.PositionOfId(id);
                if (tablePosition != null)
                    Added(tablePosition);
            }
        }

        private void Added(Position positionOfAffectedRecord) {
            IndexedNode n = new IndexedNode(positionOfAffectedRecord);
            IndexedNodeFromTablePosition.SetValue(positionOfAffectedRecord, n);
            KeyIndex.Insert(n);
            if (null != Changed)
                Changed(DataChangedEvent.Added, n);
        }

        private void Deleted(IndexedNode node) {
            if (node == pCurrentPosition)
                CurrentPosition = null;
            IndexedNodeFromTablePosition.SetValue(node.BasisPosition, null);
            if (null != Changed)
                Changed(DataChangedEvent.Deleted, node);
            node.Remove();
        }

        private void Table_Changed(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
            IndexedNode n;
            switch (whatHappened) {
            case DataChangedEvent.Added:
                // Membership is tested by the row's id alone; the row is not moved to.
                if (!pSelectedIds.Contains(positionOfAffectedRecord.Id))
                    // not the right sort of record, ignore it
                    break;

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
            // Id selection doesn't depend on values, so a changed row is only passed on when it is
            // already shown.
            case DataChangedEvent.Changed:

                n = (IndexedNode)this.IndexedNodeFromTablePosition.GetValue(positionOfAffectedRecord);
                if (null == n)
                    break;

                if (null != Changed)
                    Changed(DataChangedEvent.Changed, n);
                break;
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
                if (null == n)
                    break;
                if (null != Changed) {
                    IndexedNode temp = (IndexedNode)n.Previous;
                    n.Remove();
                    KeyIndex.Insert(n);
                    // Listeners get MovedAndChanged only if the order here actually moved,
                    // otherwise just Changed.
                    Changed(temp != (IndexedNode)n.Previous ? DataChangedEvent.MovedAndChanged : DataChangedEvent.Changed, n);
                }
                else {
                    n.Remove();
                    KeyIndex.Insert(n);
                }
                break;

            case DataChangedEvent.Reset:
                // Clearing also drops the sentinels, which FillRows puts back first; nodes are
                // rebuilt from the current selection.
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
        public PositionClientDataAccessor<T> CreateClientData<T>() {
            return new PositionClientDataAccessorImpl<T>(NextClientDataIndex++);
        }
        #endregion
        #region ClientData access methods

        /// <summary>
        /// Maps a node of this view back to the table row; a position from another positioner
        /// throws an InvalidCastException.
        /// </summary>
        public Position BasisPosition(Position p) {
            return p == null ? null : ((IndexedNode)p).BasisPosition;
        }


        public bool LessThan(object a, object b) {
            return ((Position)a).CompareTo((Position)b) < 0;
        }
        #endregion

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
