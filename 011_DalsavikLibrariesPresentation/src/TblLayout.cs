using System;
using System.Collections.Generic;
using System.Text;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

	#region Binding Columns
	/// <summary>
	/// Binds a value from the owning record into a control of a browsette: the edit side comes from
	/// EditSource and the browse side from BrowserSource. Both constructors are marked as errors,
	/// so no new instance can be compiled.
	/// </summary>
	public class BrowsetteValueBind : TblLayoutNode.ICtorArg, CtorArgCollection.ICtorArg {
		[Obsolete("Ineffectual because BrowseControl and EditControl try finding the target before the browsette has created its controls", true)]
		public BrowsetteValueBind(object layoutNodeId, DBI_Path sourcePath)
			: this(layoutNodeId, new EditorPathValue(sourcePath), new BrowserPathValue(sourcePath)) {
		}
		[Obsolete("Ineffectual because BrowseControl and EditControl try finding the target before the browsette has created its controls", true)]
		public BrowsetteValueBind(object layoutNodeId, EditorPathValue editSource, BrowserInitValue browserSource) {
			LayoutNodeId = layoutNodeId;
			EditSource = editSource;
			BrowserSource = browserSource;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			get {
				return OrganizationObject;
			}
		}
		/// <summary>
		/// Shared organization object; the Get...WithDefaulting lookups use this instance as the
		/// key to find all attributes of this kind on a node.
		/// </summary>
		internal static readonly Organization OrganizationObject = new Organization();
		/// <summary>
		/// Not single valued, so one node may carry several of these and they are returned as a
		/// list.
		/// </summary>
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued {
				get {
					return false;
				}
			}
		}

		public readonly object LayoutNodeId;
		public readonly EditorInitValue EditSource;
		public readonly BrowserInitValue BrowserSource;
	}

	/// <summary>
	/// Sets a filter of a browsette from a value of the owning record. The one-path constructor
	/// uses the same path for both the edit and the browse side.
	/// </summary>
	public class BrowsetteFilterBind : TblLayoutNode.ICtorArg, CtorArgCollection.ICtorArg {
		public BrowsetteFilterBind(object filterId, DBI_Path sourcePath)
			: this(filterId, new EditorPathValue(sourcePath), new BrowserPathValue(sourcePath)) {
		}
		public BrowsetteFilterBind(object filterId, EditorInitValue editSource, BrowserInitValue browserSource) {
			FilterId = filterId;
			EditSource = editSource;
			BrowserSource = browserSource;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			get {
				return OrganizationObject;
			}
		}
		internal static readonly Organization OrganizationObject = new Organization();
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued {
				get {
					return false;
				}
			}
		}

		public readonly object FilterId;
		public readonly EditorInitValue EditSource;
		public readonly BrowserInitValue BrowserSource;
	}
	#endregion

	/// <summary>
	/// Base for attributes that can hide a node. A node may hold any number of them, and
	/// TblLayoutNode.Visibility takes the most hiding of their results.
	/// </summary>
	public abstract class HideNode : TblLayoutNode.ICtorArg, CtorArgCollection.ICtorArg {
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			get {
				return OrganizationObject;
			}
		}
		internal static readonly Organization OrganizationObject = new Organization();
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued {
				get {
					return false;
				}
			}
		}

		/// <summary>
		/// Called with the node carrying the attribute, so a subclass can look at the node's table.
		/// </summary>
		public abstract Tbl.Visibilities Visibility(TblLayoutNode ownerNode);
		/// <summary>
		/// Text that explains why the node is hidden while it is not visible.
		/// </summary>
		public abstract Key TipWhenNotVisible {
			get;
		}
	}
	/// <summary>
	/// Shows the node only when the owning table's schema is a defaults table. A null schema counts
	/// as not a defaults table, so the node is hidden.
	/// </summary>
	public class DefaultOnlyCol : HideNode {
		public DefaultOnlyCol() {
		}

		public override Tbl.Visibilities Visibility(TblLayoutNode ownerNode) {
			return ownerNode.OwnerTbl.Schema == null || !ownerNode.OwnerTbl.Schema.IsDefaultTable ? Tbl.Visibilities.Hidden : Tbl.Visibilities.Visible;
		}
		public override Key TipWhenNotVisible {
			get {
				return KB.K("This only applies to table Defaults");
			}
		}
	}
	/// <summary>
	/// Opposite of DefaultOnlyCol: hidden on a defaults table. A null schema also hides it, so a
	/// node without a schema is hidden by both classes.
	/// </summary>
	public class NonDefaultCol : HideNode {
		public NonDefaultCol() {
		}

		public override Tbl.Visibilities Visibility(TblLayoutNode ownerNode) {
			return ownerNode.OwnerTbl.Schema == null || ownerNode.OwnerTbl.Schema.IsDefaultTable ? Tbl.Visibilities.Hidden : Tbl.Visibilities.Visible;
		}
		public override Key TipWhenNotVisible {
			get {
				return KB.K("This does not apply to table Defaults");
			}
		}
	}
	/// <summary>
	/// Hides the node while the referenced feature group is disabled. Enabled is read on every
	/// call, so the result follows later changes to the group.
	/// </summary>
	public class FeatureGroupArg : HideNode {
		private readonly FeatureGroup ReferencedFeatureGroup;
		public FeatureGroupArg(FeatureGroup referencedFeatureGroup) {
			ReferencedFeatureGroup = referencedFeatureGroup;
		}

		public override Tbl.Visibilities Visibility(TblLayoutNode ownerNode) {
			return ReferencedFeatureGroup.Enabled ? Tbl.Visibilities.Visible : Tbl.Visibilities.Hidden;
		}
		public override Key TipWhenNotVisible {
			get {
				return ReferencedFeatureGroup.TipWhenNotVisible;
			}
		}
	}

	#region AddCol attributors
	/// <summary>
	/// Attributes that a container adds to nodes in its subtree. ShouldAdd picks which nodes get
	/// them, and they are added while AssignAddCol runs.
	/// </summary>
	public abstract class AddCol : TblLayoutNode.ICtorArg, CtorArgCollection.ICtorArg {
		public AddCol(params TblLayoutNode.ICtorArg[] attrs) {
			pAttributes = attrs;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			get {
				return OrganizationObject;
			}
		}
		internal static readonly Organization OrganizationObject = new Organization();
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued {
				get {
					return false;
				}
			}
		}

		public virtual TblLayoutNode.ICtorArg[] Attributes {
			get {
				return pAttributes;
			}
		}
		public abstract bool ShouldAdd(TblLayoutNode n);

		private TblLayoutNode.ICtorArg[] pAttributes;
	}
	public class AddCostCol : AddCol {
		public AddCostCol(params TblLayoutNode.ICtorArg[] attrs)
			: base(attrs) {
		}

		/// <summary>
		/// Adds the attributes only to leaf nodes whose referenced type is a currency type.
		/// Containers and other leaves are skipped.
		/// </summary>
		public override bool ShouldAdd(TblLayoutNode n) {
			return n is TblLeafNode && ((TblLeafNode)n).ReferencedType is CurrencyTypeInfo;
		}
	}
	#endregion
	#region Visibility-controlling attribute
	/// <summary>
	/// Hides the node while the view right is not granted. The result is read from the permissions
	/// manager on each call, so it can change at run time.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{ViewPermission}")]
	public class PermissionToView : HideNode, BTbl.ListColumnArg.IAttr, Tbl.IHidingAttr {
		private readonly Right viewRight;
		public PermissionToView(Right viewRight) {
			this.viewRight = viewRight;
		}
		public void AssignToTbl(Tbl tbl) {
		}

		public override Tbl.Visibilities Visibility(TblLayoutNode ownerNode) {
			// The cast fails with an exception if the permissions manager returns anything other
			// than a PermissionDisabler for this right.
			PermissionDisabler disabler = (PermissionDisabler)Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager.GetPermission(viewRight);
			if (!disabler.Enabled)
				return Tbl.Visibilities.Hidden;
			else
				return Tbl.Visibilities.Visible;
		}
		/// <summary>
		/// Same result as Visibility but needs no node, for list columns that are not layout nodes.
		/// </summary>
		public Tbl.Visibilities GeneralVisibility {
			get {
				PermissionDisabler disabler = (PermissionDisabler)Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager.GetPermission(viewRight);
				if (!disabler.Enabled)
					return Tbl.Visibilities.Hidden;
				else
					return Tbl.Visibilities.Visible;
			}
		}
		public override Key TipWhenNotVisible {
			get {
				return ((IDisablerProperties)Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager.GetPermission(viewRight)).Tip;
			}
		}
		public IDisablerProperties Disabler {
			get {
				return (PermissionDisabler)Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager.GetPermission(viewRight);
			}
		}
		public object Clone() {
			return MemberwiseClone();
		}
	}
	#endregion
	#region Editability-controlling attribute
	/// <summary>
	/// Edit permission on a node. A node may hold several, and CanEdit requires every one of them.
	/// </summary>
	public class PermissionToEdit : TblLayoutNode.ICtorArg, CtorArgCollection.ICtorArg {
		public PermissionToEdit(Right editPerm) {
			this.editPerm = editPerm;
		}
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			get {
				return OrganizationObject;
			}
		}
		internal static readonly Organization OrganizationObject = new Organization();
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued {
				get {
					return false;
				}
			}
		}

		/// <summary>
		/// Helper for CardControl (only) to let it isolate the connection
		/// between this class and anything else (ie the UI components).
		/// </summary>
		public static bool CanEdit(TblLayoutNode node) {
			IRightGrantor grantor = Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager;
			// Any permission that is not granted makes the node read-only. A node with no
			// PermissionToEdit is always editable.
			foreach (PermissionToEdit perm in TblLayoutNode.GetPermissionsToEdit(node)) {
				if (!((IDisablerProperties)grantor.GetPermission(perm.editPerm)).Enabled)
					return false;
			}
			return true;
		}
		private readonly Right editPerm;
		public object Clone() {
			return MemberwiseClone();
		}
	}
	#endregion
	#region Restrictions generated by subordinate objects
	/// <summary>
	/// This class is a container for attributes for <see cref="BTbl.ListColumnArg"/>s that control the scope
	/// of the customization UI options about that column.
	///</summary>
	public class CustomizationOptions : TblLayoutNode.ICtorArg, CtorArgCollection.ICtorArg, BTbl.ListColumnArg.IAttr {
		/// <summary>
		/// Single valued: a node holds at most one CustomizationOptions, and a later one presumably
		/// replaces an earlier one.
		/// </summary>
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			get {
				return OrganizationObject;
			}
		}
		internal static readonly Organization OrganizationObject = new Organization();
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued {
				get {
					return true;
				}
			}
		}
		/// <summary>
		/// Hiding options for a node.
		/// </summary>
		public enum HidingOptions {
			/// <summary>
			/// Normal hiding options
			/// </summary>
			Normal,
			/// <summary>
			/// Do not allow this node to be hidden, at least not through the customization dialog.
			/// <para>This differs from <see cref="Enableability"/> or whatever, in that those actually hide the
			/// column, whereas the customization options merely preclude the user of the applicaton from hiding
			/// the column. It is up to the code to respect <see cref="Normal"/> or not.</para>
			///</summary>
			NotHideable,
			/// <summary>
			/// Have the node hideable, but hide the UI that lets a user change that state
			/// </summary>
			HideableButNoUI,
			/// <summary>
			/// Shown, with its visibility kept through the customization dialog.
			/// </summary>
			ShownForMaintainVisbility,
		};

		/// <remarks>
		/// The fixed part of the path is expressed in period (.) delimited form. 
		/// It contains no indication (or an empty string) as last element(s). 
		/// It contains no element indices of type {n}, and perhaps no non-fixed elements of the form {number}.</remarks>
		public readonly string NodePath;
		public readonly HidingOptions HidingOption;

		/// <summary>
		/// A non-null nodePath replaces the computed path in AddTblRelativeNodeName. Pass null to
		/// keep the computed path.
		/// </summary>
		public CustomizationOptions(string nodePath, HidingOptions hidingOption = HidingOptions.Normal) {
			NodePath = nodePath;
			HidingOption = hidingOption;
		}
		public CustomizationOptions(HidingOptions hidingOption)
			: this(null, hidingOption) {
		}
	};
	/// <summary>
	/// Specifies that there should be columns inserted above or below this column
	/// to accommodate the "Label" given to this node. Ignored except for TblUnboundControlNode and TblDataFieldNode.
	///</summary>
	public class LabelFormattingArg : CtorArgCollection, TblLayoutNode.ICtorArg, CtorArgCollection.ICtorArg, BTbl.ListColumnArg.IAttr {
		public CtorArgCollection.ICtorArgOrganization CtorArgOrganization {
			get {
				return OrganizationObject;
			}
		}
		internal static readonly Organization OrganizationObject = new Organization();
		internal class Organization : CtorArgCollection.ICtorArgOrganization {
			public bool IsSingleValued {
				get {
					return true;
				}
			}
		}
		public LabelFormattingArg(params TblLayoutNode.ICtorArg[] attrs) {
			ProcessICtorArgs(attrs);
		}
		/// <summary>
		/// Cloning starts from an empty instance. The base class then presumably copies the
		/// attributes into it.
		/// </summary>
		protected override CtorArgCollection MakeNewCloneTarget() {
			return new LabelFormattingArg();
		}
	}
	#endregion
	#region TblLayoutNode

	/// <summary>
	/// A TblLayoutNode is an abstract data structure element describing a portion of a Card dialog.
	/// This abstraction is distinctly UI independent, although UI implementations may freely choose
	/// to support subsets of the abstraction: for example Card dialogs do not support non-symmetric
	/// column definitions whereas HTML tables may be able to.
	/// <para>TblLayoutNode objects are read once, and may not be updated later. Make copies at any time
	/// with <see cref="CloneWithChanges"/> or <see cref="Clone"/>.</para>
	/// <para>TblLayoutNode contains a collection of attributes (see <see cref="CtorArgCollection"/>),
	/// which are accessed with methods named like GetXXXYYY where XXX names the form of access (for example Enableability)
	/// and YYY names the fact that we return one thing (Single) or a list (as in List). </para>
	/// <para>Implementors of UI code that uses TblLayoutNode will need to examine and implement code for the various
	/// pre-defined attribute patterns (see the attr/TblLayoutNode.ICtorArg derived classes in the code list below),
	/// as well as allow for the use of derived classes for possible future extensibility of the abstraction.</para>
	/// <para>This class supports various collection-retrieval
	/// functions that are each tailored to the appropriate "usage pattern" of those attributes for a TblLayoutNode.</para>
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{Label?.IdentifyingName}")]
	public abstract partial class TblLayoutNode : CtorArgCollection {
		/// <summary>
		/// The constructor arguments this class accepts.
		/// </summary>
		public new interface ICtorArg : CtorArgCollection.ICtorArg {
		}

		// Public derived class creation should only happend under TblContainerNode.
		protected TblLayoutNode(Key label, ICtorArg[] attrs) {
			Label = label;
			ProcessICtorArgs(attrs);
		}
		public TblLayoutNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblLayoutNode)base.CloneWithChanges(changes);
		}
		public virtual TblLayoutNode Clone() {
			return CloneWithChanges();
		}
		public Tbl OwnerTbl {
			get {
				return pOwnerTbl;
			}
		}
		public TblContainerNode Parent {
			get {
				return pParent;
			}
		}
		public int IndexInParent {
			get {
				return pIndexInParent;
			}
		}
		/// <summary>
		/// This function is provided so the implementations of expansions of the basic attribute
		/// descriptions can perform whatever initialization they must perform.
		/// </summary>
		public virtual void AssignToTbl(Tbl t, TblContainerNode parent, int indexInParent) {
			if (pOwnerTbl != null)
				throw new System.Exception(I("TblLayoutNode.AssignToTbl: Already assigned to a Tbl"));
			pOwnerTbl = t;
			pParent = parent;
			pIndexInParent = indexInParent;
		}
		internal virtual void AssignAddTblLayoutNodeAttributes(AddTblLayoutNodeAttributesTbl aa) {
			if (aa.ShouldAdd(this))
				AddAttributes(aa.Attributes);
		}
		internal virtual void AssignAddTblLayoutNodeAttributes(AddCol aa) {
			if (aa.ShouldAdd(this))
				AddAttributes(aa.Attributes);
		}
		internal virtual void AssignAddCol() {
		}
		protected void AddAttributes(TblLayoutNode.ICtorArg[] a) {
			ProcessICtorArgs(a);
		}
		/// <summary>
		/// An "empty" node is an unbound control typed as NullTypeInfo.NonNullUniverse. IsEmptyNode
		/// recognises it by that type instance, not by its attributes.
		/// </summary>
		public static TblLeafNode Empty(params ICtorArg[] attrs) {
			return TblUnboundControlNode.New(NullTypeInfo.NonNullUniverse, attrs);
		}
		public static TblLeafNode Empty() {
			return Empty(DCol.Normal, ECol.Normal);
		}
		public static TblLeafNode Empty(Key lbl, params ICtorArg[] attrs) {
			return TblUnboundControlNode.New(lbl, NullTypeInfo.NonNullUniverse, attrs);
		}
		public static TblLeafNode EmptyECol() {
			return Empty(ECol.Normal);
		}
		public static TblLeafNode EmptyDCol() {
			return Empty(DCol.Normal);
		}
		public static bool IsEmptyNode(TblLeafNode node) {
			if (node is TblUnboundControlNode) {
				TblUnboundControlNode ucn = (TblUnboundControlNode)node;
				// Compares by reference to the shared type instance, so a node with some other
				// equal type does not count as empty.
				return ucn.ReferencedType == NullTypeInfo.NonNullUniverse;
			}
			return false;
		}
		/// <summary>
		/// Return the current visibility status for this node.
		/// </summary>
		public Tbl.Visibilities Visibility {
			get {
				// Starts at Visible and keeps the largest value any HideNode returns. This relies
				// on Visibilities being ordered from least to most hidden. A node with no HideNode
				// is Visible.
				Tbl.Visibilities visibility = Tbl.Visibilities.Visible;
				foreach (var n in GetHideNodes(this)) {
					Tbl.Visibilities nvis = n.Visibility(this);
					if (nvis > visibility)
						visibility = nvis;
				}
				return visibility;
			}
		}

		public static List<PermissionToEdit> GetPermissionsToEdit(TblLayoutNode collection) {
			return collection.GetMultiAttributeOrEmptyListWithDefaulting<PermissionToEdit>(PermissionToEdit.OrganizationObject);
		}
		public static ECol GetECol(TblLayoutNode collection) {
			return collection.GetSingleAttributeWithDefaulting<ECol>(ECol.OrganizationObject);
		}
		public static DCol GetDCol(TblLayoutNode collection) {
			return collection.GetSingleAttributeWithDefaulting<DCol>(DCol.OrganizationObject);
		}
		public static List<BrowsetteFilterBind> GetBrowsetteFilterBinds(TblLayoutNode collection) {
			return collection.GetMultiAttributeOrEmptyListWithDefaulting<BrowsetteFilterBind>(BrowsetteFilterBind.OrganizationObject);
		}
		public static List<BrowsetteValueBind> GetBrowsetteValueBinds(TblLayoutNode collection) {
			return collection.GetMultiAttributeOrEmptyListWithDefaulting<BrowsetteValueBind>(BrowsetteValueBind.OrganizationObject);
		}
		public static List<AddCol> GetAddCols(TblLayoutNode collection) {
			return collection.GetMultiAttributeOrEmptyListWithDefaulting<AddCol>(AddCol.OrganizationObject);
		}
		public static List<HideNode> GetHideNodes(TblLayoutNode collection) {
			return collection.GetMultiAttributeOrEmptyListWithDefaulting<HideNode>(HideNode.OrganizationObject);
		}
		/// <summary>
		/// Checks only for the presence of a NonDefaultCol attribute, not the table's schema. A
		/// node without such an attribute is reported as present in defaults.
		/// </summary>
		public static bool GetInDefault(TblLayoutNode collection) {
			// If there is any indication that this column should NOT appear in Default (NonDefaultCol argument), return false
			foreach (HideNode n in GetHideNodes(collection)) {
				if (n is NonDefaultCol)
					return false;
			}
			return true;
		}
		public static bool GetInNonDefault(TblLayoutNode collection) {
			// If there is any indication that this column should ONLY appear in Default (DefaultOnlyCol argument), return false
			foreach (HideNode n in GetHideNodes(collection)) {
				if (n is DefaultOnlyCol)
					return false;
			}
			return true;
		}
		public static CustomizationOptions GetCustomizationOptions(TblLayoutNode collection) {
			return collection.GetSingleAttributeWithDefaulting<CustomizationOptions>(CustomizationOptions.OrganizationObject);
		}
		/// <summary>
		/// Returns the first CustomizationOptions among the list column attributes, or null if it
		/// has none.
		/// </summary>
		public static CustomizationOptions GetCustomizationOptions(BTbl.ListColumnArg collection) {
			foreach (BTbl.ListColumnArg.IAttr attr in collection.Attrs) {
				if (attr is CustomizationOptions)
					return (CustomizationOptions)attr;
			}
			return null;
		}
		public static LabelFormattingArg GetLabelFormatting(TblLayoutNode collection) {
			return collection.GetSingleAttributeWithDefaulting<LabelFormattingArg>(LabelFormattingArg.OrganizationObject);
		}
		private void AddParentRelativeNodeName(StringBuilder sb) {
			// Siblings are taken from the parent container, or from the table's top-level columns
			// when there is no parent. They are null when the node is not yet assigned.
			TblLayoutNodeArray pl = Parent != null ? Parent.Columns : OwnerTbl != null ? OwnerTbl.Columns : null;
			if (Label != null) {
				string name = Label.IdentifyingName;
				int nodesOfSameName = 0;
				if (pl != null) {
					// Now count preceding node with same identifying name
					for (int i = IndexInParent; --i >= 0;) {
						if (pl.ColumnArray[i].Label != null && pl.ColumnArray[i].Label.IdentifyingName == name)
							++nodesOfSameName;
					}
					// The "/" separator is added only when the node has a sibling list. A node
					// that is not assigned adds only its bare name.
					sb.Append("/");
					if (nodesOfSameName > 1)
						sb.AppendFormat(I("[{0}]"), nodesOfSameName);
				}
				sb.Append(name);
			}
			else if (pl != null) {
				// search up TblLayoutNode array for a non-anonymous node at at most 'searchDistance' and
				// append relative distance-to-node sequence as [d]-[d]-...\name
				int searchDistance = pl.Count - IndexInParent;
				for (int distance = 1; distance <= IndexInParent; ++distance) {
					// Prepend path of parent we found moving left or right, including our [d] distance to the result.
					if (distance >= searchDistance) {
						// Couldn't find any identified nodes in search space, just use array index and direct reference
						sb.AppendFormat(I("\\-[{0}]"), searchDistance);
						return;
					}
					else if (pl.ColumnArray[IndexInParent - distance].Label is SimpleKey) {
						pl.ColumnArray[IndexInParent - distance].AddParentRelativeNodeName(sb);
						sb.AppendFormat(I("[{0}]"), distance);
						return;
					}
					else if (pl.ColumnArray[IndexInParent + distance].Label is SimpleKey) {
						pl.ColumnArray[IndexInParent + distance].AddParentRelativeNodeName(sb);
						sb.AppendFormat(I("-[{0}]"), distance);
						return;
					}
				}
				// Reached when the loop ends without a match, for example at index 0. Uses the
				// 1-based position, so index 0 gives "/[1]".
				sb.AppendFormat(I("/[{0}]"), IndexInParent + 1);
			}
		}
		/// <summary>
		/// A NodePath in CustomizationOptions replaces the whole path, including every ancestor.
		/// Otherwise the path is built from the root down, one segment per level.
		/// </summary>
		public void AddTblRelativeNodeName(StringBuilder sb) {
			// Look for a CustomizationOptions argument with a NodePath defined
			CustomizationOptions cont = GetCustomizationOptions(this);
			if (cont != null && cont.NodePath != null) {
				sb.Append(cont.NodePath);
				return;
			}
			if (Parent != null)
				Parent.AddTblRelativeNodeName(sb);
			AddParentRelativeNodeName(sb);
		}

		public readonly Key Label;
		private Tbl pOwnerTbl;
		private TblContainerNode pParent;
		private int pIndexInParent;
	}
	#endregion
}
