using System.Collections.Generic;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DataFlow
{
    /// <summary>
    /// DataTreeViewManager manages a tree-structured list control and fills it from data records, using a parent id
    /// source to find the parent-child relationships between the records. Each node is identified by its record id.
    /// </summary>
    public class DataTreeViewManager : TreeViewManager, IControlFiller
    {
        /// <summary>
        /// Gives various states the data can be in in terms of how it tracks DataChanged notifications (and how it implements Enable/Disable).
        /// </summary>
        private enum FillStatus
        {
            /// <summary>
            /// We are enabled. DataChanged notifications keep our data always fresh.
            /// </summary>
            Enabled,
            /// <summary>
            /// We were last enabled and the data is still fresh.
            /// </summary>
            DisabledClean,
            /// <summary>
            /// We were disabled while DataChanged events happened (so our data is stale).
            /// We need to refresh it from scratch the next time we are enabled.
            /// </summary>
            DisabledDirty,
            /// <summary>
            /// We have never been enabled.
            /// </summary>
            DisabledInitial
        }
        private static readonly string DebugCategory;

        private FillStatus pFillStatus = FillStatus.DisabledInitial;

        /// <summary>
        /// When there is an extra row (a dummy row) maintained for the ManagedControl, this stores the
        /// extra row value it should be assigned. SharedData.SetValues() does not guarantee to assign
        /// values in the "usual" order, so we don't want the selection of a particular node to generate
        /// a 'drop down' operation prior to reflecting the new value in SharedData.
        /// Subsequently set values one at a time in AddField.
        /// </summary>
        List<object> ExtraRecordValues;

        /// <summary>
        /// When this list is not null, there are extra fields to transfer between the Tree and SharedData. ExtraRecordTargets
        /// is the corresponding set of destinations (which is also used to determine the size of ExtraRecordValues).
        /// </summary>
        List<Sink> ExtraRecordTargets;

        /// <summary>
        /// When this is non-null, use it as the recordId for the first node that appears in the tree but has no
        /// place in the data. The parent id is always assumed to be null and there will never be children.
        /// This is used to implement the insertion of a dummy row so there is something selectable before the
        /// data has first been positioned.
        /// </summary>
        object ExtraRecordId;

        /// <summary>
        /// Data accessed in data order.
        /// </summary>
        SortingPositioner Data;

        /// <summary>
        /// Position to restore after we have scanned the data ourselves.
        /// </summary>
        Positioner BasisData;

        /// <summary>
        /// Used to update focus control from Data (including the ID field).
        /// </summary>
        ChannelGroup Channel;

        /// <summary>
        /// Used to find and track parent-child relationships in the data.
        /// </summary>
        Source ParentIdSource;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="data">Our input basis data (cursor index and Find() facility).</param>
        /// <param name="parentIdSource">This source provides the parent node's ID given the currentPosition.ID.</param>
        public DataTreeViewManager(ITreeStructuredListComboControl control, Positioner data, Source parentIdSource)
            : base(control)
        {
            // BasisData's position is restored after every scan this class makes through Data.
            BasisData = data;
            // Use a new SortingPositioner as we want to track data changes ourselves.
            Data = new SortingPositioner(data, new KeyProviderFromSources(parentIdSource));
            ParentIdSource = parentIdSource;
            // Tree updates are driven by Data's Changed events, not by the events of the basis
            // data.
            Data.Changed += Data_Changed;
            Channel = new ChannelGroup();
            // The lookups by record id in NodeFromListId depend on distinct list ids.
            UseDistinctListIdDictionary();
        }

        /// <summary>
        /// Use this method to describe an extra node to be inserted before all Roots.
        /// </summary>
        /// <param name="extraRecordId"></param>
        public void UseExtraRecord(object extraRecordId)
        {
            // The lists are created here, so UseExtraRecord must come before the three-argument
            // AddField, which adds to them.
            ExtraRecordId = extraRecordId;
            ExtraRecordValues = new List<object>();
            ExtraRecordTargets = new List<Sink>();
        }
        /// <summary>
        /// Describe extra fields/channels (target values of interest in the basis data).
        /// </summary>
        /// <param name="target"></param>
        /// <param name="source"></param>
        public void AddField(Sink target, Source source)
        {
            // This overload records no extra-record value, so the extra node leaves this target
            // untouched.
            Channel.Add(new CopyChannel(source, target));
        }
        /// <summary>
        /// Describe extra fields/channels (target values of interest in the basis data).
        /// the extraRecordValue gives the initial value for the extraRecordInserted when ManagedControl's
        /// SharedData.SetValues() assignment order isn't deterministic.
        /// </summary>
        /// <param name="target"></param>
        /// <param name="source"></param>
        /// <param name="extraRecordValue"></param>
        public void AddField(Sink target, Source source, object extraRecordValue)
        {
            Channel.Add(new CopyChannel(source, target));
            // A value and its target are added together so that their indices stay paired for
            // TransferData.
            ExtraRecordValues.Add(extraRecordValue);
            ExtraRecordTargets.Add(target);
        }

        /// <summary>
        /// Enable or disable the tracking of data changes for the tree.
        /// Enabling after data changes were missed (or for the first time) refills the tree from scratch.
        /// </summary>
        /// <value></value>
        public bool Enabled
        {
            set
            {
                // Disabling while already disabled keeps the current state, so Dirty and Initial
                // are never turned into Clean.
                if (pFillStatus == FillStatus.Enabled && !value)
                    pFillStatus = FillStatus.DisabledClean;
                else if (value)
                {
                    switch (pFillStatus)
                    {
                        case FillStatus.DisabledDirty:
                        case FillStatus.DisabledInitial:
                            // The status must become Enabled before FillFromScratch, which returns
                            // early in every Disabled state.
                            pFillStatus = FillStatus.Enabled;
                            FillFromScratch();
                            break;
                        case FillStatus.DisabledClean:
                            // The tree is still fresh, so enabling skips the refill.
                            pFillStatus = FillStatus.Enabled;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Expand all visible nodes to reveal the given id (actually this method
        /// expands all visible parents of the given id - if there are any).
        /// </summary>
        /// <param name="id"></param>
        public void ExpandToId(object id)
        {
            Node n = (Node)NodeFromListId(id);
            if (n == null)
                return;
            for (; ; )
            {
                NodeCollection container = n.Container;
                // The walk stops at the root level. Only the ancestors are expanded, never the
                // node itself.
                if (container == Roots)
                    break;
                n = (Node)container.Owner;
                n.Expanded = true;
            }
        }

        /// <summary>
        /// Refill our internal representation of the outline (the data) from scratch.
        /// Nodes that were closed before the refill stay closed.
        /// </summary>
        private void FillFromScratch()
        {
            // While disabled, nothing is built. A Clean tree is marked Dirty so the next enable
            // rebuilds it, and Initial already forces a rebuild.
            if (pFillStatus == FillStatus.DisabledClean || pFillStatus == FillStatus.DisabledDirty || pFillStatus == FillStatus.DisabledInitial)
            {
                if (pFillStatus == FillStatus.DisabledClean)
                    pFillStatus = FillStatus.DisabledDirty;
                return;
            }
            bool oldValueMembershipCheck = ManagedControl.SuspendValueMembershipCheck;
            // FillChildren moves Data's position. The position of BasisData is saved here and
            // restored in the finally block.
            Position currentDataPosition = BasisData.CurrentPosition;
            try
            {
                // Membership checks stay off while Roots is cleared and rebuilt. The previous
                // setting is restored afterwards, not simply switched back on.
                ManagedControl.SuspendValueMembershipCheck = true;
                Set<object> closedNodes = new Set<object>();

                // Closed ids must be collected before Roots.Clear discards the nodes. The rebuild
                // then closes a node again only if its id is in this set.
                FindClosedNodes(Roots, closedNodes);

                // Zapping the root children will leave the SelectedNode dangling, but that seems
                // to be harmless.
                Roots.Clear();
                // The extra node always goes at index 0 of Roots, ahead of the data roots, and
                // never gets children.
                if (ExtraRecordValues != null)
                    Roots.Add(new Node(ExtraRecordId));
                // Step part-way down the Data to the root of the tree.
                FillChildren(Data.StartPosition.Next, Roots, null, closedNodes);
            }
            finally
            {
                ManagedControl.SuspendValueMembershipCheck = oldValueMembershipCheck;
                BasisData.CurrentPosition = currentDataPosition;
            }
        }
        /// <summary>
        /// Find all the closed nodes starting at the given container and add their ids to the set closedNodes.
        /// A closed node is any node that's Expanded value is false AND which has children!
        /// </summary>
        /// <param name="container"></param>
        /// <param name="closedNodes"></param>
        private void FindClosedNodes(NodeCollection container, Set<object> closedNodes)
        {
            int i = container.Count;
            while (--i >= 0)
            {
                Node n = (Node)container[i];
                // A node without children is never recorded, even when Expanded is false, so a
                // leaf that later gains children opens expanded.
                if (n.Children != null && n.Children.Count > 0)
                {
                    if (!n.Expanded)
                        closedNodes.Add(n.Id);
                    FindClosedNodes(n.Children, closedNodes);
                }
            }
        }
        // This version fills the children collection already "located" at the positionOfCurrentChild.
        private void FillChildren(Position positionOfCurrentChild, NodeCollection container, object desiredParentId, Set<object> closedIds)
        {
            // Data is sorted by parent id, so the children of one parent are contiguous. For
            // example, with parent keys null,null,5,5,7, the roots are the first two records and
            // the scan stops at the first record whose parent id is 5.
            while (!positionOfCurrentChild.IsEnd)
            {
                Data.CurrentPosition = positionOfCurrentChild;
                if (!ParentIdSource.TypeInfo.GenericEquals(ParentIdSource.GetValue(), desiredParentId))
                    break;
                Node n = new Node(positionOfCurrentChild.Id);
                // Appending keeps siblings in data order.
                container.Insert(container.Count, n);
                // Simple and naive depth-first implementation for now.
                FillChildren(n, closedIds);
                positionOfCurrentChild = positionOfCurrentChild.Next;
            }
        }
        /// <summary>
        /// This version of FillChildren handles finding the first child and checking it for being a child of the
        /// tree Node (which can easily be missing).
        /// </summary>
        /// <param name="container"></param>
        private void FillChildren(Node container, Set<object> closedIds)
        {
            // This is the first record whose parent-id key is at or after this node's id. It is
            // this node's first child if the node has any children.
            Position firstChild = Data.PositionOfFirstGreaterOrEqual(container.Id);
            if (firstChild.IsEnd)
                return;
            Data.CurrentPosition = firstChild;
            // The first record sorted at or after this id may belong to another parent.
            if (!ParentIdSource.TypeInfo.GenericEquals(ParentIdSource.GetValue(), container.Id))
                return;
            // Children is created only when at least one child exists. Leaf nodes keep a null
            // Children, which Iterate, IterateReverse and FindClosedNodes test for.
            container.Children = new NodeCollection();
            // Only ids that were closed before the refill are collapsed. Every other node keeps
            // its default Expanded value.
            if (closedIds.Contains(container.Id))
                container.Expanded = false;
            FillChildren(firstChild, container.Children, container.Id, closedIds);
        }

        /// <summary>
        /// Move (or insert) <paramref name="node"/> into the children of <paramref name="parentNode"/> (or Roots if the parent id is null),
        /// positioned after its preceding sibling in the data. If the parent id is not null but there is no parent node, the node is just removed.
        /// </summary>
        /// <param name="node">The node to add.</param>
        /// <param name="parentNode">The parent to add it to.</param>
        /// <param name="parentId">The id of the parent (the parent node may not exist).</param>
        private void ResiteNode(Node node, Node parentNode, object parentId)
        {
            NodeCollection children;
            if (parentNode == null)
            {
                // A parent id that is not null with no node in the tree means there is nowhere to
                // show the record, so it is only taken out of its current container.
                if (parentId != null)
                {
                    // When this is true, we don't use the parentId for anything. Rely on the caller having made sure the parentId matches parentNode and that's it.
                    if (node.Container != null)
                        node.Container.Remove(node);
                    return;
                }
                children = Roots;
            }
            else
            {
                if (parentNode.Children == null)
                {
                    children = new NodeCollection();
                    parentNode.Children = children;
                }
                else
                    children = parentNode.Children;
            }

            IFilledDataControl c = node.AssignedControl;
            // If the control is already suspended, c is cleared so that the finally block does not
            // switch the suspension off under another owner.
            if (c != null && c.SuspendValueMembershipCheck)
                c = null;
            // assignedControl maintains its node.Selected value even if the value moves from underneath it after SuspendValueMembershipCheck, etc.
            try
            {
                if (c != null)
                    c.SuspendValueMembershipCheck = true;
                if (node.Container != null)
                    node.Container.Remove(node);

                // This relies on the caller having set Data.CurrentPosition to this node's record,
                // which Data_Changed does. The previous record in parent-id order is the preceding
                // sibling when it shares parentId.
                Data.CurrentPosition = Data.CurrentPosition.Previous; // Step Back to row the caller knows to exist for the previous positioning of this node.
                int insertAt;
                // If no node is found for the preceding record, IndexOf returns -1 and insertAt
                // becomes 0.
                if (Data.CurrentPosition.IsStart || !ParentIdSource.TypeInfo.GenericEquals(ParentIdSource.GetValue(), parentId))
                    insertAt = 0; // This node is the first child of the parent.
                else
                    insertAt = children.IndexOf(NodeFromListId(Data.CurrentPosition.Id)) + 1;
                // Data is left on the caller's record, which is where it was on entry.
                Data.CurrentPosition = Data.CurrentPosition.Next; // Got back to the position the caller told us about.
                children.Insert(insertAt, node);
            }
            finally
            {
                if (c != null)
                    c.SuspendValueMembershipCheck = false;
            }
        }
        /// <summary>
        /// Add the new node to the rows of the outline (the data).
        /// </summary>
        /// <param name="parentId"></param>
        /// <param name="parentNode"></param>
        /// <param name="idOfAffectedRecord"></param>
        private void AddIfNotOrphaned(object parentId, Node parentNode, object idOfAffectedRecord)
        {
            // A record is added only as a root (parent id null) or under a parent node already in
            // the tree. Records whose parent is absent are skipped.
            if (parentNode != null || parentId == null)
            {
                Node n = new Node(idOfAffectedRecord);
                // The empty closed set means any children found for a newly added node open
                // expanded.
                ResiteNode(n, parentNode, parentId);

                // Path to ensure we do the above regardless, but if its a new node, it will have no rows and
                // we'll have to add in those rows as well.
                FillChildren(n, new Set<object>());
            }
        }
        /// <summary>
        /// When a node gets "moved", its parent gets reset(this causes removing and adding back in the correct position). Afterwards,
        /// we ensure that the parent of the node eventually has been visited and filled in.
        /// </summary>
        /// <param name="whatHappened">What just happened.</param>
        /// <param name="positionOfAffectedRecord">Position of any record that changed.</param>
        private void Data_Changed(DataChangedEvent whatHappened, Position positionOfAffectedRecord)
        {
            // Same rule as FillFromScratch: changes are not applied while disabled, and a Clean
            // tree becomes Dirty so that the next enable refills it.
            if (pFillStatus == FillStatus.DisabledClean || pFillStatus == FillStatus.DisabledDirty || pFillStatus == FillStatus.DisabledInitial)
            {
                if (pFillStatus == FillStatus.DisabledClean)
                    pFillStatus = FillStatus.DisabledDirty;
                return;
            }
            object affectedParentId = null;
            object idOfAffectedRecord = null;
            Node parentNode;
            Node n;
            Position currentDataPosition = BasisData.CurrentPosition;
            try
            {
                // DiscardAll carries no record, so both ids stay null and the parentNode lookup is
                // made with a null id.
                if (whatHappened != DataChangedEvent.DiscardAll)
                {
                    // This position is what ResiteNode steps back from to find the preceding
                    // sibling.
                    Data.CurrentPosition = positionOfAffectedRecord;
                    affectedParentId = ParentIdSource.GetValue();
                    idOfAffectedRecord = positionOfAffectedRecord.Id;
                }
                parentNode = (Node)NodeFromListId(affectedParentId);
                switch (whatHappened)
                {
                    case DataChangedEvent.AddedRecord:
                        // Get the ParentId and the RecordId for the new record, then find where in the tree we have the parent ID and
                        // insert a new node for the given record.
                        AddIfNotOrphaned(affectedParentId, parentNode, idOfAffectedRecord);
                        break;

                    case DataChangedEvent.AddedKey:
                        {
                            n = (Node)NodeFromListId(idOfAffectedRecord);
                            if (n == null)
                                AddIfNotOrphaned(affectedParentId, parentNode, idOfAffectedRecord);
                            else
                            {
                                /*
                                 * We've got a newly keyed record that already has children. We've got our own bookkeeping to get it removed from where it is,
                                 * reset its parent and set the parent children collection back up. This operation is intended to leave the affected record otherwise unchanged.
                                 */
                                ResiteNode(n, parentNode, affectedParentId);
                            }
                        }
                        break;

                    case DataChangedEvent.ChangedKey:
                        {
                            n = (Node)NodeFromListId(idOfAffectedRecord);
                            if (n == null)
                                AddIfNotOrphaned(affectedParentId, parentNode, idOfAffectedRecord);
                            else
                                ResiteNode(n, parentNode, affectedParentId);
                        }
                        break;

                    case DataChangedEvent.Changes:
                        n = (Node)NodeFromListId(idOfAffectedRecord);
                        if (n == null)
                            AddIfNotOrphaned(affectedParentId, parentNode, idOfAffectedRecord);
                        else if (n.Parent != parentNode)
                            ResiteNode(n, parentNode, affectedParentId);
                        else if (n.ShouldBeVisible)
                        {
                            n.CallUpdate();
                            TransferData(idOfAffectedRecord);
                        }

                        break;

                    case DataChangedEvent.DeletedRecord:
                        n = (Node)NodeFromListId(idOfAffectedRecord);
                        if (n != null)
                            n.Container.Remove(n);
                        break;

                    case DataChangedEvent.DiscardAll:
                        // The whole tree is rebuilt, keeping the collapsed state of nodes that
                        // have children.
                        FillFromScratch();
                        break;
                }
            }
            finally
            {
                // Data_Changed may move Data, but the BasisData position seen by other users is
                // restored even when an exception is thrown.
                BasisData.CurrentPosition = currentDataPosition;
            }
        }

        /// <summary>
        /// Preserves position while calling TransferData().
        /// </summary>
        /// <param name="recordId"></param>
        private void TransferDataPreservingPosition(object recordId)
        {
            Position currentPosition = BasisData.CurrentPosition; // This is atomic, so make that assumption explicit
            try
            {
                TransferData(recordId);
            }
            finally
            {
                BasisData.CurrentPosition = currentPosition;
            }
        }
        /// <summary>
        /// Called when ShowNode() needs to update the ManagedControl's selected value. For the extra record the extra
        /// record values are assigned to their targets; otherwise the data is positioned on the record and the channels transferred.
        /// </summary>
        /// <param name="recordId"></param>
        private void TransferData(object recordId)
        {
            // This is a reference comparison, so only the very object passed to UseExtraRecord
            // matches. An equal but separately boxed id takes the data path.
            if (recordId == ExtraRecordId)
            {
                // Handle the extra node.
                for (int i = ExtraRecordValues.Count; --i >=0;)
                    ExtraRecordTargets[i].SetValue(ExtraRecordValues[i]);
            }
            else
            {
                Data.CurrentPosition = Data.PositionOfId(recordId);
                // The channels read from Data's current position, which was just set to the
                // record.
                Channel.Transfer();
            }
        }

        #region IControlFiller Members

        /// <summary>
        /// Setup the current position for an iteration starting from the node with the
        /// given <c>id</c>. Using the iterator methods should then iterate everything
        /// after the node with the given id.
        /// </summary>
        /// <param name="id">the id of the current record to iterate from.</param>
        /// <param name="current">The node for the given id, which is passed to the first Iterate/IterateReverse call.</param>
        /// <returns>true if a node with the given id exists.</returns>
        public bool InitializeIterator(object id, out object /*can pass to Iterate/IterateReverse*/current)
        {
            // The node itself is returned as the iteration cursor. A null result means the id is
            // not in the tree.
            current = NodeFromListId(id);
            // Allow insertion if NodeFromListId() finds the value.
            return current != null;
        }
        /// <summary>
        /// Find the next tree node from what was given as the "target" of either InitializeIterator or
        /// Iterate(). Before returning true, ensure the Data.CurrentPosition is on the record of that node.
        /// </summary>
        /// <param name="current">
        /// Contains the DataTreeViewManagerNode whose record follows the
        /// record of interest. Contains null in an AtInitialize or
        /// AfterLast position within the target data set (a temporary
        /// end or start of iteration test position).
        /// </param>
        /// <returns>
        /// True if current contains next record, otherwise the iteration
        /// has reached the end and current is set to null.
        /// </returns>
        public bool Iterate(ref object /* DataTreeViewManagerNode or null to get the root */ current)
        {
            // This is a pre-order walk: the first child, then the next sibling, climbing through
            // parents when a node is the last in its container. For example, after the last child
            // of root A it goes to root B.
            Node next = (Node)current;
            if (next == null)
            {
                if (Roots.Count == 0)
                    return false;
                next = (Node)Roots[0];
            }
            else
            {
                if (next.Children != null && next.Children.Count > 0)
                    next = (Node)next.Children[0];
                else
                {
                    for (; ; )
                    {
                        int i = next.Container.IndexOf(next) + 1;
                        if (next.Container.Count > i)
                        {
                            next = (Node)next.Container[i];
                            break;
                        }
                        // Running past the last root ends the iteration and clears current.
                        if (next.Container == Roots)
                        {
                            current = null;
                            return false;
                        }
                        next = (Node)next.Parent;
                    }
                }
            }
            current = next;
            // set data for listcontrol
            Data.CurrentPosition = Data.PositionOfId(next.Id);
            // done
            return true;
        }
        /// <summary>
        /// Find the previous tree node from what was given as the "target" of either InitializeIterator or
        /// Iterate(). Before returning true, ensure the Data.CurrentPosition is on the record of that node.
        /// </summary>
        /// <param name="current">
        /// Contains the DataTreeViewManagerNode whose record follows the
        /// record of interest. Contains null in an AtInitialize or
        /// AfterLast position within the target data set (a temporary
        /// end or start of iteration test position).
        /// </param>
        /// <returns>
        /// True if current contains the previous record, otherwise the iteration
        /// has reached the start and current is set to null.
        /// </returns>
        public bool IterateReverse(ref object /* DataTreeViewManagerNode or null to get the end */ current)
        {
            // This is the reverse of Iterate: the previous sibling's deepest last descendant, or
            // else the parent.
            Node previous = (Node)current;
            if (previous == null)
            {
                if (Roots.Count == 0)
                    return false;
                // Starting from null begins at the deepest last node, which is the final node of a
                // pre-order walk.
                previous = (Node)Roots[Roots.Count-1];
                while (previous.Children != null && previous.Children.Count > 0)
                    previous = (Node)previous.Children[previous.Children.Count-1];
            }
            else
            {
                if (previous.Container.IndexOf(previous) > 0)
                {
                    previous = (Node)previous.Container[previous.Container.IndexOf(previous)-1];
                    while (previous.Children != null && previous.Children.Count > 0)
                        previous = (Node)previous.Children[previous.Children.Count-1];
                }
                else
                {
                    // The first node of the Roots signals the end of the search.
                    if (previous.Container == Roots)
                    {
                        current = null;
                        return false;
                    }
                    previous = (Node)previous.Parent;
                }
            }
            current = previous;
            // set data for listcontrol
            Data.CurrentPosition = Data.PositionOfId(previous.Id);
            // done
            return true;
        }

        private class Node : TreeViewManager.Node
        {
            /// <summary>
            /// Storage for the data record id value.
            /// </summary>
            internal object Id;

            /// <summary>
            /// Constructor sets up the tree node's record id.
            /// </summary>
            /// <param name="id"> The unique id of the record this node presents in the outline.</param>
            internal Node(object id)
            {
                Id = id;
            }

            /// <summary>
            /// Called to ensure the control has the value for the Node.
            /// </summary>
            protected override void OnShowNode()
            {
                // The position is preserved so that showing a node does not move BasisData under
                // other users.
                base.OnShowNode();
                ((DataTreeViewManager)Manager).TransferDataPreservingPosition(Id);
            }

            protected override object ListId
            {
                get
                {
                    // NodeFromListId looks nodes up by this value, so record ids must be unique
                    // across the tree (see UseDistinctListIdDictionary).
                    return Id;
                }
            }
            // Expose a hidden method so that the outer class can see it (protected instead of private).
            internal void CallUpdate()
            {
                base.Update();
            }
        }
        #endregion

    }
}
