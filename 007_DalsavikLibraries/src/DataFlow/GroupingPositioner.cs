using System;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow {
    // This is a broken-out Collapser. We probably should combine the collapse capabilities (for
    // aggregating) into another class, and offer here only a simple "Group" independent of aggregation.
    // This positioner groups a sorted table without changing the number of rows ( i.e it doesn't
    // collapse) but each position it visits represents knowledge of the next or previous group
    // key rather than an individual record's key. In effect it does the same as macro-ing a second
    // positioner cursor within this one, supplying the id as the (changing) value for the macro.
    public class GroupingPositioner : Dalsavik.Libraries.DataFlow.Positioner {
        // A grouping positioner is formed on top of a sortingPositioner which is formed on
        // a positioner. The sortingPositioner uses our custom KeyProvider which allows insertion
        // of arbitrary keys in place of actual records, and a custom Client Data retrieval
        // mechanism to map table positions onto positioner group nodes.
        public GroupingPositioner(Positioner table, params Source[] groupings)
            : this(table, groupings, null) {
        }

        // This variant deals with grouping by a single value rather than an array of one and
        // customizes the behaviour of the IdSource. It used to support the macro-ing batch printers
        // to permit any sort of id (since you can only set CurrentPosition by id and they don't
        // understand arrays as sort sources.

        public GroupingPositioner(Positioner table, Source singleGroup)
            : this(table, new Source[] { singleGroup }, new object[] { null }) {
            // Makes a group's Id the single key value itself instead of a one-element array, and
            // IdType that key's type.
            UnarraySimpleKey = true;
        }

        /// <summary>
        /// The sentinel groups are bound to the sorter's own start and end positions, so looking up
        /// the group of a neighbour at either edge yields a sentinel rather than null.
        /// </summary>
        private GroupingPositioner(Positioner table, Source[] groupings, object[] nullKey) {
            Table = table;
            KeyProvider = new KeyProviderFromSources(groupings);
            Sorter = new SortingPositioner(Table, KeyProvider);
            GroupForUnderlyingRecord = Sorter.CreateClientData<Group>();
            BofGroup = new Group(null, this, nullKey);
            // Mapping the sorter's sentinels to our sentinels lets Added look at Previous/Next of
            // the first or last row without null checks.
            GroupForUnderlyingRecord.SetValue(Sorter.StartPosition, BofGroup);
            EofGroup = new Group(BofGroup, this, nullKey);
            GroupForUnderlyingRecord.SetValue(Sorter.EndPosition, EofGroup);
            Sorter.Changed += new DataChanged(Sorter_Changed);
            ReBuild();
        }

        /// <summary>
        /// Each BuildFromScratch leaves the sorter on the first row of the next key, so this loop
        /// creates exactly one group per run of equal keys.
        /// </summary>
        private void ReBuild() {
            Sorter.CurrentPosition = Sorter.StartPosition.Next;
            while (!Sorter.CurrentPosition.IsEnd) {
                Group g = new Group(this, KeyProvider.CurrentRecordKey);
                EofGroup.Insert(g);
                g.BuildFromScratch();
            }
        }

        private void Sorter_Changed(DataChangedEvent whatHappened, Position changedPosition) {
            Group g;
            switch (whatHappened) {
            case DataChangedEvent.Added:
                Sorter.CurrentPosition = changedPosition;
                object[] newKey = KeyProvider.CurrentRecordKey;
                // The sorter has already put the row in key order, so an existing group for its
                // key can only be the one of the row just before or just after it.
                g = GroupForUnderlyingRecord.GetValue(changedPosition.Previous);
                if (g != BofGroup && KeyProvider.KeyCompare(newKey, g.Key) == 0) {
                    if (g.RowAdded(changedPosition) && Changed != null)
                        Changed(DataChangedEvent.Changed, g);
                }
                else if ((g = GroupForUnderlyingRecord.GetValue(changedPosition.Next)) != EofGroup && KeyProvider.KeyCompare(newKey, g.Key) == 0) {
                    if (g.RowAdded(changedPosition) && Changed != null)
                        Changed(DataChangedEvent.Changed, g);
                }
                else {
                    // Insert a new group in front of the one we point to.
                    Group n = new Group(this, KeyProvider.CurrentRecordKey);
                    // g is the group of the following row or EofGroup, so inserting in front of it
                    // keeps groups in key order.
                    g.Insert(n);
                    // Starts on the added row, which is the only row with this key, so the new
                    // group counts one row.
                    n.BuildFromScratch();

                    if (Changed != null)
                        Changed(DataChangedEvent.Added, n);
                }
                break;
            case DataChangedEvent.Deleted:
                g = GroupForUnderlyingRecord.GetValue(changedPosition);
                // A group losing its last row is unlinked; its current position is cleared first
                // so nothing points at a removed group.
                if (g.GroupRecordCount == 1) {
                    if (pCurrentPosition == g)
                        CurrentPosition = null;
                    GroupForUnderlyingRecord.SetValue(changedPosition, null);
                    if (Changed != null)
                        Changed(DataChangedEvent.Deleted, g);
                    // Remove clears Owner, so a removed group must not be used for Id or CompareTo
                    // afterwards.
                    g.Remove();
                }
                else if (g.RowRemoved(changedPosition) && Changed != null)
                    Changed(DataChangedEvent.Changed, g);
                break;
            case DataChangedEvent.Changed: {
                    Sorter.CurrentPosition = changedPosition;
                    object[] existingKey = KeyProvider.CurrentRecordKey;
                    g = GroupForUnderlyingRecord.GetValue(changedPosition);
                    // A row whose key still matches its group only changes that group's contents;
                    // otherwise it is re-filed as a delete followed by an add under its new key.
                    if (KeyProvider.KeyCompare(existingKey, g.Key) == 0) {
                        if (g.RowChanged(changedPosition.Id) && Changed != null)
                            Changed(DataChangedEvent.Changed, g);
                    }
                    else {
                        // It moved, treat it as a delete followed by an add (???)
                        Sorter_Changed(DataChangedEvent.Deleted, changedPosition);
                        Sorter_Changed(DataChangedEvent.Added, changedPosition);
                    }
                    break;
                }
            case DataChangedEvent.MovedAndChanged: {
                    Sorter.CurrentPosition = changedPosition;
                    object[] existingKey = KeyProvider.CurrentRecordKey;
                    g = GroupForUnderlyingRecord.GetValue(changedPosition);
                    if (KeyProvider.KeyCompare(existingKey, g.Key) == 0) {
                        if (g.RowChanged(changedPosition.Id) && Changed != null)
                            Changed(DataChangedEvent.Changed, g);
                    }
                    else {
                        // It moved, treat it as a delete followed by an add (???)
                        Sorter_Changed(DataChangedEvent.Deleted, changedPosition);
                        Sorter_Changed(DataChangedEvent.Added, changedPosition);
                    }
                    break;
                }
            case DataChangedEvent.Moved:
                // Should never see this since our sort key includes all the aggregations
                break;
            case DataChangedEvent.Reset:
                // This seems less than endearing but uses existing mechanisms?
                pCurrentPosition = null;
                // RemoveBetween detaches the owner from every old group, so positions held from
                // before the reset stop working.
                Group.RemoveBetween(BofGroup, EofGroup);
                ReBuild();

                if (Changed != null)
                    Changed(DataChangedEvent.Reset, null);
                break;
            }
        }
        private readonly Positioner Table;
        private readonly SortingPositioner Sorter;
        private readonly KeyProviderFromSources KeyProvider;
        /// <summary>
        /// Fixed at construction: only the single-source constructor sets it.
        /// </summary>
        private readonly Boolean UnarraySimpleKey; // True if there is exactly one group-by expression

        public Source IdSource {
            get {
                if (null == pIdSource)
                    pIdSource = new IdSourceClass(this);
                return pIdSource;
            }
        }
        private Source pIdSource = null;



        public Libraries.TypeInfo.TypeInfo IdType {
            get {
                // Multi-key ids are object arrays, so only the single-key form has a specific id
                // type.
                return UnarraySimpleKey ? KeyProvider.KeyTypes[0] : ObjectTypeInfo.Universe;
            }
        }

        private class IdSourceClass : Source {
            private GroupingPositioner Owner;
            public IdSourceClass(GroupingPositioner owner) {
                Owner = owner;
            }
            // I believe the idea is to return the same thing ad CurrentPosition.Id but without
            // requiring CurrentPosition to be positioned on a real row!
            public object GetValue() {
                // Sentinels and an unset position give null, so the id is read without positioning
                // on a real group.
                return Owner.pCurrentPosition != null && !Owner.pCurrentPosition.IsStart && !Owner.pCurrentPosition.IsEnd ?
                    Owner.pCurrentPosition.Id : null;
            }
            public Libraries.TypeInfo.TypeInfo TypeInfo {
                get {
                    return Owner.IdType;
                }
            }
        }

        private GroupingPositioner.Group pCurrentPosition;

        private readonly Group BofGroup;
        private readonly Group EofGroup;
        private readonly PositionClientDataAccessor<Group> GroupForUnderlyingRecord;
        private int NextClientDataIndex = 0;

        public Position CurrentPosition {
            get {
                return pCurrentPosition;
            }
            set {
                // Only the group is remembered; the sorter and table keep their current row.
                pCurrentPosition = (Group)value;
                // Do ***NOT*** update Table.CurrentPosition since we are not tracking a real Table row!
            }
        }
        public Position StartPosition {
            get {
                return BofGroup;
            }
        }
        public Position EndPosition {
            get {
                return EofGroup;
            }
        }
        /// <summary>
        /// Looks up the first row at or after the key; if that row's group has a different key the
        /// id is not present.
        /// </summary>
        public Position PositionOfId(Object Id) {
            // An Id cannot be just any value of the group record we were passed; it is an array of the various
            // keys for each of the expressions in a multicolumn grouping (or for any number of expressions if not all are shown)
            // except for the simple case where we were passed the value of a single group expression to use.
            Object[] search = UnarraySimpleKey ? new Object[] { Id } : (Object[])Id;
            Group g = GroupForUnderlyingRecord.GetValue(Sorter.PositionOfFirstGreaterOrEqual(search));
            return !g.IsEnd && KeyProvider.KeyCompare(search, g.Key) == 0 ? g : null; //This will only work reliably for non-bookmark sorts I believe.
        }

        public event DataChanged Changed;

        #region Client data handling
        public PositionClientDataAccessor<T> CreateClientData<T>() {
            return new PositionClientDataAccessorImpl<T>(NextClientDataIndex++);
        }
        #endregion

        #region GroupingPosioner.Group class
        class Group : Position, IComparable<Position>, ClientDataAccessorImplTarget {
            /// <summary>
            /// Builds a sentinel: with a null tail it is the start group, otherwise it links itself
            /// after the tail to form the end group.
            /// </summary>
            public Group(Group tail, GroupingPositioner owner, object[] nullKey) {
                if (tail != null)
                    tail.pNext = this;
                pPrevious = tail;
                Owner = owner;
                Key = nullKey;
            }

            public Group(GroupingPositioner owner, object[] key) {
                Key = key;
                Owner = owner;
            }

            /// <summary>
            /// Claims rows from the sorter's current row onward while their keys equal this group's
            /// key, counting them; at least one row is always claimed, even at the end, so it must
            /// start on a real row.
            /// </summary>
            public void BuildFromScratch() {
                Position p = Owner.Sorter.CurrentPosition;
                GroupRecordCount = 0;
                do {
                    Owner.GroupForUnderlyingRecord.SetValue(p, this);
                    ++GroupRecordCount;
                    Owner.Sorter.CurrentPosition = p = p.Next;
                } while (!p.IsEnd && Owner.KeyProvider.KeyCompare(Key, Owner.KeyProvider.CurrentRecordKey) == 0);
            }

            /// <summary>
            /// Always returns false, so callers never raise Changed for a group whose row set grew.
            /// </summary>
            public bool RowAdded(Position pos) {
                Owner.GroupForUnderlyingRecord.SetValue(pos, this);
                ++GroupRecordCount;
                return false;
            }

            /// <summary>
            /// Always returns false; the group with one row is removed by the caller instead.
            /// </summary>
            public bool RowRemoved(Position pos) {
                Owner.GroupForUnderlyingRecord.SetValue(pos, null);
                --GroupRecordCount;
                return false;
            }

            public bool RowChanged(object id) {
                return false;
            }
            public void Insert(Group n) {
                n.pPrevious = Previous;
                n.pNext = this;
                Previous.pNext = n;
                pPrevious = n;
            }
            public void Remove() {
                Previous.pNext = Next;
                Next.pPrevious = Previous;
                pNext = null;
                pPrevious = null;
                Owner = null;
            }
            /// <summary>
            /// Owner is cleared on every old group before the sentinels are joined, so a stale
            /// position can't compare or produce an id as if it still belonged.
            /// </summary>
            public static void RemoveBetween(Group first, Group last) {
                // Have to clear the GroupingPositioner from the fields of the first (and intervening ones) before
                // we relink it, so that the Position-iterator-wrapper can't ever think we belong!
                for (Group n = first.pNext; n != last; n = n.pNext)
                    n.Owner = null;
                first.pNext = last;
                last.pPrevious = first;
            }

            public Group Next {
                get {
                    return pNext;
                }
            }
            public Group Previous {
                get {
                    return pPrevious;
                }
            }
            [System.Diagnostics.Conditional("DEBUG")]
            public void VerifyOwner(GroupingPositioner whosAsking) {
            }
            GroupingPositioner Owner;

            #region PositionInterface
            /// <summary>
            /// Maintained by BuildFromScratch, RowAdded and RowRemoved; a group with one row is
            /// removed rather than decremented.
            /// </summary>
            public ulong GroupRecordCount = 0;
            Position Position.Next {
                get {
                    return pNext;
                }
            }
            Position Position.Previous {
                get {
                    return pPrevious;
                }
            }

            public object Id {
                get { return Owner.UnarraySimpleKey ? Key[0] : (object)Key; }
            }

            public bool IsStart {
                get {
                    return null == pPrevious;
                }
            }

            public bool IsEnd {
                get {
                    return null == pNext;
                }
            }

            public int CompareTo(Position p) {
                // p is declared as a Position
                Group other = (Group)p;
                // If either group is a sentinel, start sorts before everything and end after
                // everything, without looking at keys, which a sentinel may not hold.
                if (null == other.pNext || null == other.pPrevious || null == pNext || null == pPrevious) {
                    // This is the same no matter what kind of key.
                    return other == this ? 0 :
                        null != pPrevious && null != other.pNext ? 1 : -1;
                }
                return Owner.KeyProvider.KeyCompare(Key, other.Key);
            }
            #endregion
            #region ClientData handling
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

            private Group pNext;
            private Group pPrevious;
            public readonly object[] Key;
        }

        #endregion
    }
}
