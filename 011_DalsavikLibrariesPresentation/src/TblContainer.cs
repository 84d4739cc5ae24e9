using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBAccess;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Container definition. A container node may contain an array of zero or more TblLayoutNode
	/// objects. Whether any particular node type will make use of its content is an issue for
	/// that node class to determine in the UI, and may well be circumstantial. In other words,
	/// not all subclasses of Node make sense as containers, but if someone defines a container
	/// and populates it, then presumably they have some way of using those contents to do
	/// something useful.
	///</summary>
	public class TblContainerNode : TblLayoutNode {
		protected TblContainerNode(Key label, ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(label, attrs) {
			// Nulls are dropped here as well, since this goes through the TblLayoutNodeArray
			// constructor.
			this.columns = new TblLayoutNodeArray(columns);
		}
		public static TblContainerNode New(ICtorArg[] attrs, params TblLayoutNode[] columns) {
			return new TblContainerNode(null, attrs, columns);
		}
		public TblLayoutNode CloneWithAlteredColumns(TblLayoutNodeArray newColumns) {
			// base.Clone copies the attributes through MakeNewCloneTarget, which still shares the
			// old column array. Swapping in newColumns right after keeps the copy from sharing the
			// original child nodes.
			TblContainerNode n = (TblContainerNode)base.Clone();
			n.columns = newColumns;
			return n;
		}
		public override TblLayoutNode Clone() {
			TblLayoutNodeArray ca = null;
			ca = (TblLayoutNodeArray)columns.Clone();
			return CloneWithAlteredColumns(ca);
		}
		/// <summary>
		/// Children get this node as parent and their own index. The reverse order has no effect on
		/// the result because each child is set up on its own.
		/// </summary>
		public override void AssignToTbl(Tbl t, TblContainerNode parent, int indexInParent) {
			base.AssignToTbl(t, parent, indexInParent);
			// Initialize each column in a backwards loop
			int i = columns.ColumnArray.Length;
			while (--i >= 0) {
				// and initialize it as a contained Node
				columns.ColumnArray[i].AssignToTbl(t, this, i);
			}
		}
		internal override void AssignAddTblLayoutNodeAttributes(AddTblLayoutNodeAttributesTbl aa) {
			base.AssignAddTblLayoutNodeAttributes(aa);
			foreach (TblLayoutNode n in columns.ColumnArray)
				n.AssignAddTblLayoutNodeAttributes(aa);
		}
		internal override void AssignAddTblLayoutNodeAttributes(AddCol aa) {
			base.AssignAddTblLayoutNodeAttributes(aa);
			foreach (TblLayoutNode n in columns.ColumnArray)
				n.AssignAddTblLayoutNodeAttributes(aa);
		}
		/// <summary>
		/// This container's AddCol attributes go to the container itself and its whole subtree. The
		/// recursion then lets each nested container apply its own.
		/// </summary>
		internal override void AssignAddCol() {
			foreach (AddCol n in GetAddCols(this))
				AssignAddTblLayoutNodeAttributes(n);
			foreach (TblLayoutNode n in columns.ColumnArray) {
				n.AssignAddCol();
			}
		}

		protected override CtorArgCollection MakeNewCloneTarget() {
			// Starts from no attributes and reuses the current children. The clone copies the
			// attributes, and Clone replaces the children.
			return new TblContainerNode(Label, new ICtorArg[0], Columns.ColumnArray);
		}
		public TblContainerNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblContainerNode)base.CloneWithChanges(changes);
		}
		public TblLayoutNodeArray Columns {
			get {
				return columns;
			}
		}
		public bool HasColumns {
			get {
				return columns != null && columns.Count > 0;
			}
		}
		public virtual CommonLogicBase.TblLayoutNodeInfoBase CreateContainerUI(ICommonUIBase ui, CommonLogicBase.ContainerNodeContent content, Key labelContext) {
			return ui.CreateGroup(content);
		}
		private TblLayoutNodeArray columns;
	}
	/// <summary>
	/// A Container that requires and produces its UI as a tab, inside a tabbed dialog.
	///</summary>
	public class TblTabNode : TblContainerNode {
		public readonly Key Tooltip;
		private TblTabNode(Key text, Key tooltip, ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(text, attrs, columns) {
			Tooltip = tooltip;
		}
		public static TblTabNode New(Key key, Key tooltip, ICtorArg[] attrs, params TblLayoutNode[] columns) {
			return new TblTabNode(key, tooltip, attrs, columns);
		}
		/// <summary>
		/// Create a Tab that is capable of merging into an enclosing tabbed view if there is no enclosing set of tabs (other
		/// mergeable tabs)
		///</summary>
		public static TblTabNode NewMergeable(Key key, Key toolTip, ICtorArg[] attrs, params TblLayoutNode[] columns) {
			TblTabNode n = New(key, toolTip, attrs, columns);
			// Only NewMergeable sets this flag. It is copied when the node is cloned.
			n.pMergeIfOnlySingleTab = true;
			return n;
		}

		protected override CtorArgCollection MakeNewCloneTarget() {
			return new TblTabNode(Label, Tooltip, new ICtorArg[0], Columns.ColumnArray) { pMergeIfOnlySingleTab = pMergeIfOnlySingleTab };
		}
		public TblTabNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblTabNode)base.CloneWithChanges(changes);
		}
		public bool MergeIfOnlySingleTab {
			get {
				return pMergeIfOnlySingleTab;
			}
		}
		private bool pMergeIfOnlySingleTab = false;
	}
	/// <summary>
	/// A Container that is essentially decorative or simple
	///</summary>
	public class TblSectionNode : TblContainerNode {
		/// <summary>
		/// Sections are always unlabeled, so their path names come from a labeled sibling or from
		/// their position.
		/// </summary>
		private TblSectionNode(ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(null, attrs, columns) {
		}
		public static TblSectionNode New(ICtorArg[] attrs, params TblLayoutNode[] columns) {
			return new TblSectionNode(attrs, columns);
		}
		protected override CtorArgCollection MakeNewCloneTarget() {
			return new TblSectionNode(new ICtorArg[0], Columns.ColumnArray);
		}
		public TblSectionNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblSectionNode)base.CloneWithChanges(changes);
		}
	}
}
