using System;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// Presents the rows of another Positioner in the order of the keys its <see cref="KeyProvider"/> reads from
	/// each row; rows with equal keys keep the order they have in the underlying Positioner.
	/// The keys are read by making each row current in the underlying Positioner, so the key Sources must read
	/// from that Positioner.
	/// </summary>
	public class SortingPositioner : Positioner, Libraries.Collections.FakeBTree.IKeyComparer {
		private readonly Positioner Table;
		private KeyProviderFromSources pKeyProvider;
		private readonly Libraries.Collections.FakeBTree KeyIndex;
		private readonly SortedNode BofNode;
		private readonly SortedNode EofNode;
		private SortedNode pCurrentPosition;
		private readonly PositionClientDataAccessor<SortedNode> SortedNodeFromTablePosition;

		/// <summary>
		/// Without a key the rows stay in the order of the table until a <see cref="KeyProvider"/> is set.
		/// </summary>
		public SortingPositioner(Positioner table) : this(table, new KeyProviderFromSources()) {
		}
		public SortingPositioner(Positioner table, KeyProviderFromSources keyProvider) {
			Table = table;
			pKeyProvider = keyProvider;
			SortedNodeFromTablePosition = Table.CreateClientData<SortedNode>();
			KeyIndex = new Libraries.Collections.FakeBTree(this);
			BofNode = new SortedNode(table.StartPosition, null);
			EofNode = new SortedNode(table.EndPosition, null);
			Table.Changed += new DataChanged(Table_Changed);
			FillRows();
		}

		/// <summary>
		/// Setting a new key re-sorts all the rows (keeping their positions) and notifies a Reset.
		/// </summary>
		public KeyProviderFromSources KeyProvider {
			get {
				return pKeyProvider;
			}
			set {
				pKeyProvider = value;
				System.Collections.Generic.List<SortedNode> nodes = new System.Collections.Generic.List<SortedNode>();
				for (Position p = BofNode.Next; !p.IsEnd; p = p.Next)
					nodes.Add((SortedNode)p);
				KeyIndex.Clear();
				KeyIndex.Insert(BofNode);
				KeyIndex.Insert(EofNode);
				foreach (SortedNode n in nodes) {
					n.RecordKey = KeyOf(n.BasisPosition);
					KeyIndex.Insert(n);
				}
				if (null != Changed)
					Changed(DataChangedEvent.Reset, null);
			}
		}

		private object[] KeyOf(Position tablePosition) {
			Position old = Table.CurrentPosition;
			try {
				Table.CurrentPosition = tablePosition;
				return pKeyProvider.CurrentRecordKey;
			}
			finally {
				Table.CurrentPosition = old;
			}
		}

		private void FillRows() {
			KeyIndex.Insert(BofNode);
			KeyIndex.Insert(EofNode);
			for (Position tablePosition = Table.StartPosition.Next; !tablePosition.IsEnd; tablePosition = tablePosition.Next) {
				Table.CurrentPosition = tablePosition;
				SortedNode n = new SortedNode(tablePosition, pKeyProvider.CurrentRecordKey);
				SortedNodeFromTablePosition.SetValue(tablePosition, n);
				KeyIndex.Insert(n);
			}
			CurrentPosition = null;
		}

		/// <summary>
		/// Re-sorts a node whose key may have changed, returning whether its place in the order changed.
		/// </summary>
		private bool Resort(SortedNode n) {
			n.RecordKey = KeyOf(n.BasisPosition);
			SortedNode previous = (SortedNode)n.Previous;
			n.Remove();
			KeyIndex.Insert(n);
			return previous != n.Previous;
		}

		private void Table_Changed(DataChangedEvent whatHappened, Position positionOfAffectedRecord) {
			SortedNode n = whatHappened == DataChangedEvent.Reset ? null : SortedNodeFromTablePosition.GetValue(positionOfAffectedRecord);
			switch (whatHappened) {
			case DataChangedEvent.Added:
				n = new SortedNode(positionOfAffectedRecord, KeyOf(positionOfAffectedRecord));
				SortedNodeFromTablePosition.SetValue(positionOfAffectedRecord, n);
				KeyIndex.Insert(n);
				break;
			case DataChangedEvent.Deleted:
				if (n == null)
					return;
				if (n == pCurrentPosition)
					pCurrentPosition = null;
				SortedNodeFromTablePosition.SetValue(positionOfAffectedRecord, null);
				// Listeners get the node while it is still linked so they can look at its neighbours.
				if (null != Changed)
					Changed(DataChangedEvent.Deleted, n);
				n.Remove();
				return;
			case DataChangedEvent.Moved:
				if (n == null || !Resort(n))
					return;
				break;
			case DataChangedEvent.Changed:
			case DataChangedEvent.MovedAndChanged:
				if (n == null)
					return;
				whatHappened = Resort(n) ? DataChangedEvent.MovedAndChanged : DataChangedEvent.Changed;
				break;
			case DataChangedEvent.Reset:
				KeyIndex.Clear();
				FillRows();
				break;
			}
			if (null != Changed)
				Changed(whatHappened, n);
		}

		/// <summary>
		/// The first row whose key is not less than the given key (compared on as many columns as given), or
		/// EndPosition if there is none.
		/// </summary>
		public Position PositionOfFirstGreaterOrEqual(params object[] key) {
			return (SortedNode)KeyIndex.FindFirstGreaterEqual(key);
		}
		/// <summary>
		/// The first row whose key is greater than the given key, or EndPosition if there is none.
		/// </summary>
		public Position PositionOfFirstGreater(params object[] key) {
			SortedNode n = (SortedNode)KeyIndex.FindFirstGreaterEqual(key);
			while (n != EofNode && pKeyProvider.KeyCompare(n.RecordKey, key) == 0)
				n = (SortedNode)n.Next;
			return n;
		}

		/// <summary>
		/// Orders the nodes of KeyIndex, and the nodes against search keys (object arrays): start before and end after
		/// everything, otherwise by key, and rows of equal key in the order of the table.
		/// </summary>
		public bool LessThan(object a, object b) {
			if (a == b || a == EofNode || b == BofNode)
				return false;
			if (a == BofNode || b == EofNode)
				return true;
			SortedNode na = (SortedNode)a;
			SortedNode nb = b as SortedNode;
			int c = pKeyProvider.KeyCompare(na.RecordKey, nb == null ? (object[])b : nb.RecordKey);
			if (c == 0 && nb != null)
				c = na.BasisPosition.CompareTo(nb.BasisPosition);
			return c < 0;
		}

		#region Positioner
		public TypeInfo.TypeInfo IdType {
			get {
				return Table.IdType;
			}
		}
		public Position CurrentPosition {
			get {
				return pCurrentPosition;
			}
			set {
				pCurrentPosition = (SortedNode)value;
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
		public Position PositionOfId(object Id) {
			Position p = Table.PositionOfId(Id);
			return null == p ? null : SortedNodeFromTablePosition.GetValue(p);
		}
		public event DataChanged Changed;
		private int NextClientDataIndex = 0;
		public PositionClientDataAccessor<T> CreateClientData<T>() {
			return new PositionClientDataAccessorImpl<T>(NextClientDataIndex++);
		}
		#endregion

		/// <summary>
		/// A row of the table with the sort key it had when last sorted. The node is its own Key in the FakeBTree,
		/// so that <see cref="LessThan"/> sees both the sort key and the table position.
		/// </summary>
		private class SortedNode : Libraries.Collections.FakeBTree.Node, Position, ClientDataAccessorImplTarget {
			public readonly Position BasisPosition;
			public object[] RecordKey;
			public SortedNode(Position basisPosition, object[] recordKey) {
				BasisPosition = basisPosition;
				RecordKey = recordKey;
				Key = this;
			}
			public object Id {
				get {
					return BasisPosition.Id;
				}
			}
			public new Position Next {
				get {
					return (SortedNode)base.Next;
				}
			}
			public new Position Previous {
				get {
					return (SortedNode)base.Previous;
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
				return this < (SortedNode)other ? -1 : this > (SortedNode)other ? 1 : 0;
			}
			public object[] ClientData { get; set; }
		}
	}
}
