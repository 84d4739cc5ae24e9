using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation {
	#region TblLeafNode

	/// <summary>
	/// The abstract base class for nodes representing leaf UI elements that can be bound to a variable.
	/// </summary>
	public abstract class TblLeafNode : TblLayoutNode {
		/// <summary>
		/// There are three levels of access to a column that may be set by additional hints...
		/// </summary>
		public enum Access {
			/// <summary>
			/// The column is omitted.
			/// </summary>
			Omit = 0,
			/// <summary>
			/// The column's UI is readonly.
			/// </summary>
			Readable,
			/// <summary>
			/// The column's UI is readable and writeable.
			/// </summary>
			Writeable
		};
		/// <summary>
		/// Gets the TypeInfo of the variable to which this node gets bound.
		/// </summary>
		public abstract TypeInfo.TypeInfo ReferencedType {
			get;
		}

		/// <summary>
		/// Constructor invoked by subclasses.
		/// </summary>
		/// <param name="label">The label of the new node.</param>
		/// <param name="attrs">The set of attributes of the new node.</param>
		protected TblLeafNode(Key label, ICtorArg[] attrs)
			: base(label, attrs) {
		}

		/// <summary>
		/// Assign leaf node to a Tbl, within the context of a parent (significant for determining the sorting context, for example).
		/// </summary>
		/// <param name="t">The owner of the node.</param>
		/// <param name="parent">The parent node containing this node, where t.ContainerNode == parent (we don't know the container when instantiating our wildcardable leaf nodes).</param>
		/// <param name="indexInParent">The index of this node in parent, where parent.Columns[indexInParent] == this.</param>
		public override void AssignToTbl(Tbl t, TblContainerNode parent, int indexInParent) {
			// This override only forwards to the base class. Subclasses such as TblColumnNode add
			// their own registration after calling it.
			base.AssignToTbl(t, parent, indexInParent);
		}
	}
	#endregion

	#region TblValueNode

	/// <summary>
	/// All Column-kind nodes must be able to provide the DBI_Value being referenced instead of just a string which can only
	/// provide a name for the value for labelling
	/// </summary>
	public abstract class TblValueNode : TblLeafNode {
		/// <summary>
		/// Gets the value being referenced by this node.
		/// </summary>
		public abstract DBI_Value ReferencedValue {
			get;
		}

		/// <summary>
		/// Constructor invoked by subclasses.
		/// </summary>
		/// <param name="label">The label of the new node.</param>
		/// <param name="attrs">The set of attributes of the new node.</param>
		protected TblValueNode(Key label, ICtorArg[] attrs)
			: base(label, attrs) {
		}

		/// <summary>
		/// Gets the TypeInfo of the variable to which this node gets bound.
		/// </summary>
		public override TypeInfo.TypeInfo ReferencedType {
			get {
				// Subclasses that override ReferencedType do not go through this, so this getter
				// only sets the default for value nodes.
				return ReferencedValue.EffectiveType;
			}
		}
	}

	#endregion // TblValueNode

	#region TblColumnNode
	
	/// <summary>
	/// <see cref="TblColumnNode"/> represents a table column.
	/// </summary>
	/// <remarks>
	///	<para>TblColumnNode has a DBI_Path member used to locate the value the node displays. It will also be given an
	/// explicit or helpboard-generated label that will provide prompting information about the value.
	/// All other characteristics of the column node are set by wildcarding the value
	/// (see <see cref="TypedObject"/>).</para>
	/// </remarks>
	/// <seealso cref="TblValueNode"/>
	/// <seealso cref="TblVariableNode"/>
	/// <seealso cref="TblUnboundControlNode"/>
	/// <seealso cref="ParsedTypeInfo"/>
	public class TblColumnNode : TblValueNode {
		/// <summary>
		/// The path is not readonly: AssignToTbl and CloneWithNewPath both replace it after
		/// construction.
		/// </summary>
		private DBI_Path path;
		private int recordSet;

		/// <summary>
		/// Gets the carried <see cref="DBI_Path"/>.
		/// </summary>
		public DBI_Path Path {
			get {
				return path;
			}
		}

		/// <summary>
		/// Gets the relative RecordSet integer of this node.
		/// </summary>
		public int RecordSet {
			get {
				return recordSet;
			}
		}

		/// <summary>
		/// Gets the DBI_Value being referenced by this node.
		/// </summary>
		public override DBI_Value ReferencedValue {
			get {
				// The referenced value is the column at the end of the path. This getter reads
				// path directly, so calling it on a node whose path is still null throws.
				return path.ReferencedColumn;
			}
		}
		/// <summary>
		/// Gets the TypeInfo of the DBI_Path carried by this node.
		/// </summary>
		public override TypeInfo.TypeInfo ReferencedType {
			get {
				// The type comes from the path, not from ReferencedValue.EffectiveType as in the
				// base class. The two can differ for the same column.
				return path.ReferencedType;
			}
		}

		protected TblColumnNode(Key lbl, DBI_Path path, int recordSet, params ICtorArg[] attrs)
			: base(lbl, attrs) {
			this.path = path;
			this.recordSet = recordSet;
		}
		/// <summary>
		/// Create a new column node reflecting the given path.
		/// By default, the unadorned last component of the path is used as the explicit label for the new node.
		/// </summary>
		/// <param name="fullPath">The path (from the Tbl) to the column.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblColumnNode New(DBI_Path fullPath, params ICtorArg[] attrs) {
			// Record set 0 is the default when none is given. The label Key comes from the path,
			// and a null fullPath throws NullReferenceException.
			return New(fullPath.Key(), fullPath, 0, attrs);
		}
		/// <summary>
		/// Create a new column node reflecting the given RecordSet relative path.
		/// By default, the unadorned last component of the path is used as the explicit label for the new node.
		/// </summary>
		/// <param name="fullPath">The path (from the Tbl) to the column.</param>
		/// <param name="recordSet">The index of the record set this path is relative to.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblColumnNode New(DBI_Path fullPath, int recordSet, params ICtorArg[] attrs) {
			return New(fullPath.Key(), fullPath, recordSet, attrs);
		}
		/// <summary>
		/// Create a new node based on the given path, adding the given Key explicitly as a label.
		/// </summary>
		/// <param name="lbl">Another label for the item, in addition to any reference supplied wildcarding label.</param>
		/// <param name="fullPath">The path (from the Tbl) to the column.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblColumnNode New(Key lbl, DBI_Path fullPath, params ICtorArg[] attrs) {
			return New(lbl, fullPath, 0, attrs);
		}
		/// <summary>
		/// Create a new node based on the given path, adding the given Key explicitly as a label.
		/// </summary>
		/// <param name="lbl">Another label for the item, in addition to any reference supplied wildcarding label.</param>
		/// <param name="fullPath">The path (from the Tbl) to the column.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblColumnNode New(Key lbl, DBI_Path fullPath, int recordSet, params ICtorArg[] attrs) {
			// All the column-node factories end here. The path is stored as given, including null,
			// which AssignToTbl replaces later.
			return new TblColumnNode(lbl, fullPath, recordSet, attrs);
		}

		/// <summary>
		/// Create a browsette node showing the records linked to the record identified by <paramref name="parentGuidPath"/>.
		/// </summary>
		/// <param name="browseTblCreator">The delayed creator of the browsette's Tbl.</param>
		/// <param name="parentGuidPath">The path to the id of the parent record.</param>
		/// <param name="linkToParent">The path linking the browsette's records to the parent.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		/// <remarks>
		/// This isn't really as limited as "Browsette" might suggest. The important thing here is that the <see cref="ObjectSetDescriptor"/> we produce accepts any linkToParent>ColumnReferenceToMaster that is *not* a guid, whereas the normal NewTblColumnNode/NewTblCustomTypedColumnNode version requires it to be a guid.
		/// 
		/// The forms of TblColumnNode using linkToParent require as the pased-in path a path in the same form as what is given as linkToParent (just with a prefix), which must evaluate to a guid at the time the created NodeDescriptor is used.
		/// 
		/// In order to use the browsette process, we must instead create a node based on a path which refers only to the sequence we're creating, as otherwise the path must evaluate to a guid, depending on what the linkToParent link is... which is just silly, then we need to load extra stuff with the <see cref="BrowseLogic.Row"/> we create... Or we could modify <see cref="LoadStateBuilder"/> to automatically produce the path including the given linkToParent path as a prefix to this path... But that's a bit ugly for other reasons...
		/// 
		/// Additionally, we get no prefix on the label since we use a Key rather than a Path for our explicit label.
		/// </remarks>
		public static TblColumnNode NewBrowsette(DelayedCreateTbl browseTblCreator, DBI_Path parentGuidPath, DBI_Path linkToParent, params ICtorArg[] attrs) {
			// The label is null, so the browsette gets no label prefix from a path. The parent
			// guid path becomes the node's Path and is what the node evaluates.
			return new TblColumnNode(null, parentGuidPath, 0, AddBrowsetteAttr(browseTblCreator, linkToParent, attrs));
		}
		/// <summary>
		/// A browsette for a [from parent] in cases where the node is created with a path that points at the value to be displayed using the set-up in the TblColumnNode.Path
		/// </summary>
		/// <param name="browseTblCreator">The delayed creator of the browsette's Tbl.</param>
		/// <param name="linkToParent">The path linking the browsette's records to the parent.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblColumnNode NewBrowsette(DelayedCreateTbl browseTblCreator, DBI_Path linkToParent, params ICtorArg[] attrs) {
			// The path is left null here and is filled in at AssignToTbl with the schema's id, so
			// this node binds to the current record's own id.
			return new TblColumnNode(null, null, 0, AddBrowsetteAttr(browseTblCreator, linkToParent, attrs));
		}
		/// <summary>
		/// Versions of <see cref="NewBrowsette(DelayedCreateTbl, DBI_Path, ICtorArg[])"/> not using a delayed creator (needed
		/// for quick editing and not used by our production code so if that were to change this also needed to change).
		/// </summary>
		/// <seealso cref="NewBrowsette(DelayedCreateTbl, DBI_Path, DBI_Path, ICtorArg[])"/>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public static TblColumnNode NewBrowsette(DBI_Path parentGuidPath, DBI_Path linkToParent, params ICtorArg[] attrs) {
			// Passing null as the creator makes AddBrowsetteAttr use the show-references form that
			// takes only the link.
			return new TblColumnNode(null, parentGuidPath, 0, AddBrowsetteAttr(null, linkToParent, attrs));
		}
		/// <summary>
		/// Versions of <see cref="NewBrowsette(DelayedCreateTbl, DBI_Path, ICtorArg[])"/> not using a delayed creator (needed
		/// for quick editing and not used by our production code so if that were to change this also needed to change).
		/// </summary>
		/// <seealso cref="NewBrowsette(DelayedCreateTbl, DBI_Path, ICtorArg[])"/>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public static TblColumnNode NewBrowsette(DBI_Path linkToParent, params ICtorArg[] attrs) {
			return new TblColumnNode(null, null, 0, AddBrowsetteAttr(null, linkToParent, attrs));
		}
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public static TblLeafNode NewBrowsette(DelayedCreateTbl browseTblCreator, params ICtorArg[] attrs) {
			// An unbound node of NonNullUniverse type stands in for the column, and the link is
			// null, so only the delayed creator drives what the browsette shows.
			return TblUnboundControlNode.New(NullTypeInfo.NonNullUniverse, AddBrowsetteAttr(browseTblCreator, null, attrs));
		}
		/// <summary>
		/// A use of the Browsette without providing a link to the master - used in the Browser view of the master for creating defaults in a creation context
		/// or to use quick edit for creation defaults in an edit-in-progress.
		/// </summary>
		/// <param name="browseTblCreator">The delayed creator of the browsette's Tbl.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		/// <remarks>
		/// The browsette can't work since the get-updates process doesn't handle delayed update providers for properly
		/// displaying the default by reformating previously formatted get-value (for example, guid-to-string).
		/// </remarks>
		public static TblLeafNode NewBrowsetteForDefaults(DelayedCreateTbl browseTblCreator, params ICtorArg[] attrs) {
			// hideForDefaults is false here, so no NonDefaultCol is added. This is the only
			// factory whose browsette also shows when defaults are displayed.
			return TblUnboundControlNode.New(NullTypeInfo.NonNullUniverse, AddBrowsetteAttr(browseTblCreator, null, attrs, false));
		}

		/// <summary>
		/// Helper function for creating "browsette" nodes (whether Children or From-Parent versions and whether or not using a <see cref="DelayedCreateTbl"/>).
		/// </summary>
		/// <param name="browseTblCreator">Either a delayed done <see cref="Browsette"/> creator or null if not using a Delayed Creator.</param>
		/// <param name="linkToParent">The path to the <see cref="ForeignKey.Parent"/> column or null if none.</param>
		/// <param name="givenAttrs">The set of other layout attributes.</param>
		/// <param name="hideForDefaults">If true, arrange to hide the Browsette when displaying a new node in a creation context.</param>
		/// <returns>The full attribute set for a <see cref="TblColumnNode"/> including the Browsette-creating attributes.</returns>
		private static ICtorArg[] AddBrowsetteAttr(DelayedCreateTbl browseTblCreator, DBI_Path linkToParent, ICtorArg[] givenAttrs, bool hideForDefaults = true) {
			// Browsette attributes go at the end of the array: one for the show-references
			// setting, plus one more for the non-default marker when hideForDefaults is true.
			int lengthBrowsetteAttrs = hideForDefaults ? 2 : 1;
			// A null givenAttrs is treated as empty. For example, with three given attributes and
			// hideForDefaults true the array has 5 slots: the given ones at 0..2, the
			// NonDefaultCol at 3, and the show-references setting at 4. With hideForDefaults false
			// it has 4 slots and the setting is at 3.
			ICtorArg[] combinedAttributes = new ICtorArg[givenAttrs == null ? lengthBrowsetteAttrs : givenAttrs.Length + lengthBrowsetteAttrs];
			// The caller's array is copied, not extended, so the attrs the caller passed in are
			// left unchanged.
			if (givenAttrs != null)
				System.Array.Copy(givenAttrs, combinedAttributes, givenAttrs.Length);
			// The show-references setting is always the last element. Without a delayed creator,
			// only the link is passed. linkToParent may be null, as in the children-only and
			// defaults forms.
			combinedAttributes[combinedAttributes.Length - 1] = browseTblCreator == null ? Fmt.SetShowReferences(linkToParent) : Fmt.SetShowReferences(browseTblCreator, linkToParent);
			// Leaving this slot out when hideForDefaults is false is what keeps the browsette
			// visible for defaults; every slot of the array is still filled in that case.
			if (hideForDefaults)
				combinedAttributes[combinedAttributes.Length - 2] = new NonDefaultCol();
			return combinedAttributes;
		}
		/// <summary>
		/// Generate a new node that differs from an existing one in using the specified path
		/// </summary>
		/// <param name="toClone">The node to serve as the basis for the new node</param>
		/// <param name="newPath">The new path to use (with private "Path" member).</param>
		/// <returns>The new node</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public static TblColumnNode CloneWithNewPath(TblColumnNode toClone, DBI_Path newPath) {
			// The clone is made with no changes, so it keeps this node's label, record set and
			// attributes.
			TblColumnNode result = toClone.CloneWithChanges();
			// The path is replaced directly on the fresh clone, after the cloning is done, so the
			// original node's path is untouched. Writing to the private field works because the
			// clone is of this same class.
			result.path = newPath;
			return result;
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblColumnNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// Only label, path and record set go into the target; the attributes are left empty
			// here.
			return new TblColumnNode(Label, Path, RecordSet);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblColumnNode CloneWithChanges(params ICtorArg[] changes) {
			return (TblColumnNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// Assign this node to the Tbl and the given parent. Also registers the record set this node refers to with the Tbl.
		/// </summary>
		/// <param name="t">The Tbl that will hold this node and its subtree.</param>
		/// <param name="parent">The parent node of this node.</param>
		/// <param name="indexInParent">The index of this node in its parents container.</param>
		public override void AssignToTbl(Tbl t, TblContainerNode parent, int indexInParent) {
			// The base assignment runs first, so the node is already attached to t and its parent
			// before its record set is registered.
			base.AssignToTbl(t, parent, indexInParent);
			// A node created with a null path (the browsette forms without a parent guid path) is
			// given a path to the id column of the Tbl's schema when it is first assigned. This
			// changes the node itself, so after the first assignment Path is never null. A later
			// assignment to another Tbl keeps the first schema's path.
			if (path == null)
				path = new DBI_Path(t.Schema.InternalIdColumn);
			// The record set is registered against the path's table. This must come after the null
			// path is replaced, or path.Table would throw.
			t.ReferencedRecordSet(recordSet, path.Table);
		}
	} // class TblColumnNode

	#endregion // TblColumnNode

	#region TblCustomTypedColumnNode

	/// <summary>
	/// TblCustomTypedColumnNode allows providing of custom functions converting data from the data model to/from the view for conversion between a Path to a column and the
	/// displayed data
	/// </summary>
	/// <remarks>
	/// <para>Used when the path has a different ConotractedType than the desired value in the view (TblColumnNode assumes they are the same). The code is trusted to
	/// present a Source value and accept a Notifying Value that correspond to the TypeInfo given by the custom attribute. Notethe special cases of
	/// the Conversion being omitted or the Path being omitted allow use of unidirectional "display only" and update creation uses (see TblInitSourceNode), both
	/// cases where the CreateColumnDescriptor scheme can't be used).</para>
	/// <para>Since this is a special TblColumnNode, it allows wildcarding to specify display attributes as usual. The node ultimately reads from a column value or
	/// variable using the specified to and from functions converting to and from the type contracted by the path to the column.</para>
	/// </remarks>
	/// <seealso cref="TblColumnNode"/>
	public class TblCustomTypedColumnNode : TblColumnNode {
		/// <summary>
		/// The result of the overriding.
		/// </summary>
		private readonly TypeInfo.TypeInfo pReferencedType;
		/// <summary>
		/// Gets the TypeInfo as per the overriding.
		/// </summary>
		public override TypeInfo.TypeInfo ReferencedType {
			get {
				// This returns the override type, not the path's type. Display code sees this
				// type, and the converters must turn the column value into it and back.
				return pReferencedType;
			}
		}
		/// <summary>
		/// The target (for-display) value. May be null, indicating no conversion is specified (which is only valid for
		/// the special on-disk sort direction where no, or a no-op conversion is specified).
		/// </summary>
		public readonly TransformingSource.GetTransform ConvertToControlValue;
		/// <summary>
		/// The target value in EditView and QuickEditView cases. May be null for the special case where the value is only viewed (not via BrowseView or QuickView).
		/// </summary>
		public readonly TransformingNotifyingValue.SetTransform ConvertFromControlValue;

		/// <summary>
		/// Constructor invoked by static constructor functions.
		/// </summary>
		/// <param name="lbl">The label (Key) for this node.</param>
		/// <param name="overrideType">The type to use for the resulting.</param>
		/// <param name="to">A method (in the form of a GetHandler) that provides the resulting displayed value from the column value accessed by the path.</param>
		/// <param name="from">A method (in the form of a SetHandler) that provides a column value to be assigned the path when given the displayed value.</param>
		/// <param name="path">The path to the column to which this node gets bound.</param>
		/// <param name="recordSet">A value that indicates the index of the rent <see cref="BrowseLogic"/> in <see cref="EditLogic"/> relative to which <paramref name="path"/> is interpreted.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		protected TblCustomTypedColumnNode(Key lbl, TypeInfo.TypeInfo overrideType, TransformingSource.GetTransform to, TransformingNotifyingValue.SetTransform from, DBI_Path path, int recordSet, params ICtorArg[] attrs)
			: base(lbl, path, recordSet, attrs) {
			// The override type is stored as given. Nothing here checks it against the converters
			// or the path.
			pReferencedType = overrideType;
			// A null converter is stored as is; the special cases with no conversion rely on this.
			ConvertToControlValue = to;
			ConvertFromControlValue = from;
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblCustomTypedColumnNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone keeps the override type and both converters, but starts with no
			// attributes.
			return new TblCustomTypedColumnNode(Label, pReferencedType, ConvertToControlValue, ConvertFromControlValue, Path, RecordSet);
		}
		/// <summary>
		/// Create a new node to bind to the given path with the given properties - specifying only a from method, meaning
		/// the new value is unidirectional
		/// </summary>
		/// <param name="lbl">Another label for the item, in addition to any reference supplied wildcarding label.</param>
		/// <param name="overrideType">The type to use for the resulting.</param>
		/// <param name="to">A method (in the form of a GetHandler) that provides the resulting displayed value from the column value accessed by the path.</param>
		/// <param name="fullPath">The path to the column to which this node gets bound.</param>
		/// <param name="recordSet">A value that indicates the index of the rent <see cref="BrowseLogic"/> in <see cref="EditLogic"/> relative to which <paramref name="fullPath"/> is interpreted.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblCustomTypedColumnNode New(Key lbl, TypeInfo.TypeInfo overrideType, TransformingSource.GetTransform to, DBI_Path fullPath, int recordSet, params ICtorArg[] attrs) {
			// Passing null as the from converter makes the node read-only in direction: values go
			// to the control and never back to the column.
			return New(lbl, overrideType, to, null, fullPath, recordSet, attrs);
		}
		/// <summary>
		/// Create a new node to bind to the given path with the given properties
		/// </summary>
		/// <param name="lbl">Another label for the item, in addition to any reference supplied wildcarding label.</param>
		/// <param name="overrideType">The type to use for the resulting.</param>
		/// <param name="to">A method (in the form of a GetHandler) that provides the resulting displayed value from the column value accessed by the path.</param>
		/// <param name="from">A method (in the form of a SetHandler) that provides a column value to be assigned the path when given the displayed value.</param>
		/// <param name="fullPath">The path to the column to which this node gets bound.</param>
		/// <param name="recordSet">A value that indicates the index of the rent <see cref="BrowseLogic"/> in <see cref="EditLogic"/> relative to which <paramref name="fullPath"/> is interpreted.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblCustomTypedColumnNode New(Key lbl, TypeInfo.TypeInfo overrideType, TransformingSource.GetTransform to, TransformingNotifyingValue.SetTransform from, DBI_Path fullPath, int recordSet, params ICtorArg[] attrs) {
			return new TblCustomTypedColumnNode(lbl, overrideType, to, from, fullPath, recordSet, attrs);
		}
		/// <summary>
		/// Create a new node to bind to bind to the given path with the default label and the given properties - specifying only a from method, meaning
		/// the new value is unidirectional.
		/// </summary>
		/// <param name="overrideType">The type to use for the resulting.</param>
		/// <param name="to">A method (in the form of a GetHandler) that provides the resulting displayed value from the column value accessed by the path.</param>
		/// <param name="fullPath">The path to the column to which this node gets bound.</param>
		/// <param name="recordSet">A value that indicates the index of the rent <see cref="BrowseLogic"/> in <see cref="EditLogic"/> relative to which <paramref name="fullPath"/> is interpreted.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblCustomTypedColumnNode New(TypeInfo.TypeInfo overrideType, TransformingSource.GetTransform to, DBI_Path fullPath, int recordSet, params ICtorArg[] attrs) {
			// This form also passes a null from converter, so the node only displays values.
			return New(overrideType, to, null, fullPath, recordSet, attrs);
		}
		/// <summary>
		/// Create a new node to bind to bind to the given path with the default label and the given properties.
		/// </summary>
		/// <param name="overrideType">The type to use for the resulting.</param>
		/// <param name="to">A method (in the form of a GetHandler) that provides the resulting displayed value from the column value accessed by the path.</param>
		/// <param name="from">A method (in the form of a SetHandler) that provides a column value to be assigned the path when given the displayed value.</param>
		/// <param name="fullPath">The path to the column to which this node gets bound.</param>
		/// <param name="recordSet">A value that indicates the index of the rent <see cref="BrowseLogic"/> in <see cref="EditLogic"/> relative to which <paramref name="fullPath"/> is interpreted.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblCustomTypedColumnNode New(TypeInfo.TypeInfo overrideType, TransformingSource.GetTransform to, TransformingNotifyingValue.SetTransform from, DBI_Path fullPath, int recordSet, params ICtorArg[] attrs) {
			// The label Key comes from fullPath, so a null fullPath throws here, unlike the forms
			// that take an explicit label.
			return new TblCustomTypedColumnNode(fullPath.Key(), overrideType, to, from, fullPath, recordSet, attrs);
		}
	} // class TblCustomTypedColumnNode

	#endregion // TblCustomTypedColumnNode

	#region TblVariableNode

	/// <summary>
	/// <see cref="TblVariableNode"/> is a concrete implementation of <see cref="TblValueNode"/> that carries a
	/// <see cref="DBI_Variable"/> as a reference.
	/// </summary>
	/// <seealso cref="TblValueNode"/>
	/// <seealso cref="DBI_Variable"/>
	public class TblVariableNode : TblValueNode {
		private DBI_Variable variable;
		/// <summary>
		/// Gets the carried <see cref="DBI_Variable"/>.
		/// </summary>
		public DBI_Variable Variable {
			get {
				return variable;
			}
		}

		/// <summary>
		/// Gets the DBI_Value being referenced by this node.
		/// </summary>
		public override DBI_Value ReferencedValue {
			get {
				// Variable and ReferencedValue return the same field, so the base ReferencedType
				// is the variable's EffectiveType.
				return Variable;
			}
		}

		/// <summary>
		/// Constructor invoked by static constructors.
		/// </summary>
		/// <param name="lbl">The label (Key) for the node.</param>
		/// <param name="variable">The variable to which this node gets bound.</param>
		/// <param name="attrs">The layout attributes to apply to the new node.</param>
		private TblVariableNode(Key lbl, DBI_Variable variable, params ICtorArg[] attrs)
			: base(lbl, attrs) {
			this.variable = variable;
		}
		/// <summary>
		/// Factory to create a new column reference node with a label union of default Key and an additional explicit Key.
		/// </summary>
		/// <param name="lbl">The additional Key to use for the new label.</param>
		/// <param name="variable">The variable to which this node should be (once bound to a Tbl) bound.</param>
		/// <param name="attrs">The layout attributes to apply to the new node.</param>
		/// <returns>The new node with the specified layout settings.</returns>
		public static TblVariableNode New(Key lbl, DBI_Variable variable, params ICtorArg[] attrs) {
			return new TblVariableNode(lbl, variable, attrs);
		}
		/// <summary>
		/// Factory to create a new column reference node with a label from the Key embedded in the variable.
		/// </summary>
		/// <param name="variable">The variable to which this node should be (once bound to a Tbl) bound.</param>
		/// <param name="attrs">The layout attributes to apply to the new node.</param>
		/// <returns>The new node with the specified layout settings.</returns>
		public static TblVariableNode New(DBI_Variable variable, params ICtorArg[] attrs) {
			// The label comes from the variable's own LabelKey; a null variable throws
			// NullReferenceException.
			return new TblVariableNode(variable.LabelKey, variable, attrs);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblVariableNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone target keeps the label and the same variable instance, and starts with no
			// attributes.
			return new TblVariableNode(Label, Variable);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblVariableNode CloneWithChanges(params ICtorArg[] changes) {
			return (TblVariableNode)base.CloneWithChanges(changes);
		}
	} // class TblVariableNode

	#endregion // TblVariableNode

	#region TblUnboundControlNode

	/// <summary>
	/// TblUnboundControlNode represents a UI element that will be bound to an undeclared variable whose type is specified by the node.
	/// </summary>
	/// <remarks>
	///	<para>Not all integrated apps needed to include unbound columns so as of Jun 2015 beta we're not sure this node type is used at all.
	/// The original documentation states "current based exclusively on usage in status bars but is also useful as the argument to TblColumnNode.NewBrowsette
	/// in that its label can be omitted, thereby avoiding the label from the node used for the left appendage."</para>
	/// </remarks>
	/// <seealso cref="TblColumnNode.NewBrowsette"/>
	[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
	public class TblUnboundControlNode : TblLeafNode {
		private TypeInfo.TypeInfo pTypeInfo;

		/// <summary>
		/// Constructor invoked by static constructors.
		/// </summary>
		/// <param name="label">The label (Key) for the node.</param>
		/// <param name="tinfo">The type to use for the value stored in this node.</param>
		/// <param name="attrs">The layout attribute collection to modify the the bound control.</param>
		protected TblUnboundControlNode(Key label, TypeInfo.TypeInfo tinfo, params ICtorArg[] attrs)
			: base(label, attrs) {
			pTypeInfo = tinfo;
		}
		/// <summary>
		/// Gets the TypeInfo as specified at construction.
		/// </summary>
		public override TypeInfo.TypeInfo ReferencedType {
			get {
				return pTypeInfo;
			}
		}
		/// <summary>
		/// Create a new node bound to an unbound source of the given type.
		/// </summary>
		/// <param name="tinfo">The type to use for the value (of <paramref name="tinfo"/>) stored in this node.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblUnboundControlNode New(TypeInfo.TypeInfo tinfo, params ICtorArg[] attrs) {
			// A null label leaves labelling to the layout attributes, if any.
			return New(null, tinfo, attrs);
		}
		/// <summary>
		/// Create a new node bound to an unbound source of the given type.
		/// </summary>
		/// <param name="lbl">An additional Key to use for labelling this node (in addition to any formatting-specified label).</param>
		/// <param name="tinfo">The type to use for the value (of <paramref name="tinfo"/>) stored in this node.</param>
		/// <param name="attrs">Layout attributes to apply to the new item.</param>
		/// <returns>The new node</returns>
		public static TblUnboundControlNode New(Key lbl, TypeInfo.TypeInfo tinfo, params ICtorArg[] attrs) {
			return new TblUnboundControlNode(lbl, tinfo, attrs);
		}
		/// <summary>
		/// Used by the Datamodel to handle a delayed update to an unbound value
		/// </summary>
		public static TblUnboundControlNode StoredEditorValue(object nodeId, TypeInfo.TypeInfo pTypeInfo) {
			// The node gets no label, and its access is hidden. The id passed in identifies it, so
			// the stored value can be found again without any visible control.
			return New(null, pTypeInfo, new ECol(ECol.HiddenAccess, Fmt.SetId(nodeId)));
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblUnboundControlNode that contains nothing.</returns>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone keeps the type through ReferencedType, which for this class returns the
			// stored type unchanged.
			return new TblUnboundControlNode(Label, ReferencedType);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		public TblUnboundControlNode CloneWithChanges(params ICtorArg[] changes) {
			return (TblUnboundControlNode)base.CloneWithChanges(changes);
		}
	} // class TblUnboundControlNode

	#endregion // TblUnboundControlNode

	#region TblInitSourceNode

	/// <summary>
	/// TblInitSourceNode is a generalization of <seealso cref="TblVariableNode"/> which can use an arbitrary <see cref="Source"/>
	/// </summary>
	/// <remarks>
	/// <para>As of Jun 2015 this node is used only from DataManager.cs Update() (a handful of nodes that try to
	/// get a unidirectional value that doesn't flow back to data, for example the logged-in employee name, or
	/// perhaps the time stamp of the last update of the row).</para>
	/// </remarks>
	[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
	public class TblInitSourceNode : TblLeafNode {
		private readonly InitValue InitVal;
		// We don't need a second way to specify the type since specifying the raw type would be equally hard.

		/// <summary>
		/// The constructor is called from the implementation of static constructor New() functions.
		/// </summary>
		/// <param name="label">The label for the new node.</param>
		/// <param name="initVal">An anonymous wrapper of the TypeInfo and source-producing delegate (which can reflect the <see cref="BrowseLogic"/> and view-index context in which the Source is use).</param>
		/// <param name="attrs">A set of layout attributes for the new node.</param>
		private TblInitSourceNode(Key label,
			InitValue initVal,
			params ICtorArg[] attrs)
			: base(label, attrs) {
			InitVal = initVal;
		}
		/// <summary>
		/// Gets the TypeInfo as per the creation-time initVal value
		/// </summary>
		public override TypeInfo.TypeInfo ReferencedType {
			get {
				// The type comes from the init value, whichever kind of init value it is.
				return InitVal.TypeInfo;
			}
		}
		/// <summary>
		/// Create the initialization source if we haven't already done so.
		/// </summary>
		/// <param name="bl">The BrowseLogic that this node is a part of</param>
		/// <param name="viewIndex">An index of the view this Source expression appears in</param>
		/// <param name="needsContext">Set to true if the source must be provided as the RecordSetProxy (only relevant if BrowseLogicContext != null)</param>
		/// <returns>The produced Source</returns>
		public Source CreateSource(BrowseLogic bl, int viewIndex, out bool needsContext) {
			// InitVal must actually be a BrowserInitValue for this overload. Any other InitValue
			// throws InvalidCastException. needsContext is whatever GetSourceForInit sets.
			return ((BrowserInitValue)InitVal).GetSourceForInit(bl, viewIndex, out needsContext);
		}
		/// <summary>
		/// Create the source for initialization within an EditLogic context.
		/// This case is less straightforwards since we may want to compute the InitVal differently per edit operation
		/// </summary>
		/// <param name="el">The EditLogic to use as the context for the computation</param>
		/// <returns>The Source to use for the node</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public NotifyingSource CreateSource(EditLogic el) {
			// Here InitVal must be an EditorInitValue, so a node built with a browser init value
			// cannot be used from an EditLogic.
			return ((EditorInitValue)InitVal).GetNotifyingSource(el);
		}
		/// <summary>
		/// The Source object creator for this instance. Declared public because of poor design of the super class.
		/// </summary>
		/// <param name="owner">The BrowseLogic instance that calls the create function</param>
		/// <param name="viewIndex">An index of the view this Source expression appears in</param>
		/// <returns>The Source.</returns>
		public delegate Source SourceCreator(BrowseLogic owner, int viewIndex);
		/// <summary>
		/// Create a new node bound to a Source and labelled with the default label (and an optional additional Key).
		/// </summary>
		/// <param name="label">An additional Key to use for labelling the new node.</param>
		/// <param name="initVal">The Source to use for the node.</param>
		/// <param name="attrs">Layout attributes to apply to the new node.</param>
		/// <returns>The new node with the specified properties.</returns>
		public static TblInitSourceNode New(Key label, InitValue initVal, params ICtorArg[] attrs) {
			return new TblInitSourceNode(label, initVal, attrs);
		}
		/// <summary>
		/// Create a new node bound to a Source and labelled with a Key embedded in the Source.
		/// </summary>
		/// <param name="initVal">The Source to use for the node.</param>
		/// <param name="attrs">Layout attributes to apply to the new node.</param>
		/// <returns>The new node with the specified properties.</returns>
		public static TblInitSourceNode New(InitValue initVal, params ICtorArg[] attrs) {
			// The label is null here, so the node's label has to come from somewhere other than
			// this node's label.
			return new TblInitSourceNode(null, initVal, attrs);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblInitSourceNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone shares the same InitValue instance, so both nodes produce sources from the
			// same init value.
			return new TblInitSourceNode(Label, InitVal);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblInitSourceNode CloneWithChanges(params ICtorArg[] changes) {
			return (TblInitSourceNode)base.CloneWithChanges(changes);
		}
	} // class TblInitSourceNode
	#endregion // TblInitSourceNode
}
