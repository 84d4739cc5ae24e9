using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation {
	using Position = Dalsavik.Libraries.Drawing.Position;
	#region TblGroupNode

	/// <summary>
	/// TblGroupNode is derived from TblContainerNode as a special case of grouping nodes
	/// produced by all variants (as determined by the given parameters) of the core CreateInfo
	/// function (CreateContainerContentInfo) that supports drawing a labelled border around a grouping of controls.
	/// </summary>
	/// <remarks>
	///	<para>TblGroupNode has a an optional label (which becomes the text of the group box) and a public readonly array
	/// of subnode columns (the controls within the grouping). Those child nodes can be TblRowNodes to stack the
	/// controls horizontally, or childless nodes (like TblColumnNode) or arbitrary subcommands.</para>
	///
	/// <para>CreateContainerUI processes TblGroupNodes by passing the already-processed content of the group
	/// to the UI's CreateGroupBox.</para>
	/// </remarks>
	///<seealso cref="TblBarePanelNode"/>
	public class TblGroupNode : TblContainerNode {
		private TblGroupNode(Key label, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(label, attrs, columns) {
		}
		/// <summary>
		/// Create a TblGroupNode with a translatable label and children controls laid out in columns (vertical stacks).
		/// </summary>
		/// <param name="label">The Key (from which the translatable label will be produced) this node is to use as its label
		/// (typically drawn as a frame with the label).</param>
		/// <param name="columns">The child nodes to be placed in the group.
		/// Childless subcommands (which don't make sense in this context),
		/// will be added to the last-created unlabelled column (an exception will be thrown if
		/// there are no children and no labels since no place will have been saved for the subcommands).
		/// </param>
		/// <param name="attrs">Layout attributes that apply directly to the group, rather than being passed on to any children.</param>
		/// <returns>The new TblGroupNode</returns>
		public static TblGroupNode New(Key label, TblLayoutNode.ICtorArg attr1, TblLayoutNode.ICtorArg attr2, params TblLayoutNode[] columns) {
			return New(label, new[] { attr1, attr2 }, columns);
		}
		public static TblGroupNode New(Key label, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns) {
			// The label may be null. The group is then created with no label text, and the
			// children still have to provide somewhere to place childless subcommands.
			return new TblGroupNode(label, attrs, columns);
		}
		/// <summary>
		/// Create a TblGroupNode with a label from the given path name and children controls laid out in columns (vertical stacks).
		/// </summary>
		/// <param name="linkingPath">The path (from which the Key that will be used to produce the translatable label will be produced)
		/// this node is to use as its label (typically drawn as a frame with the label).</param>
		/// <param name="columns">The child nodes to be placed in the group.
		/// Childless subcommands (which don't make sense in this context),
		/// will be added to the last-created unlabelled column (an exception will be thrown if
		/// there are no children and no labels since no place will have been saved for the subcommands).
		/// </param>
		/// <param name="attrs">Layout attributes that apply directly to the group, rather than being passed on to any children.</param>
		/// <returns>The new TblGroupNode</returns>
		public static TblGroupNode New(DBI_Path linkingPath, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns) {
			// The label Key is taken from the path once, at construction. A null linkingPath
			// throws NullReferenceException here, not later at layout time.
			return new TblGroupNode(linkingPath.Key(), attrs, columns);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblGroupNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone target is built with no attributes. It carries over only the label and the
			// child column array; the attributes come from the cloning done by the base class.
			return new TblGroupNode(Label, new TblLayoutNode.ICtorArg[0], Columns.ColumnArray);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblGroupNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblGroupNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// Similar to the PrintLogic's CreateInfo() function, but turning the contents into a fancy group box.
		/// </summary>
		/// <param name="content">The already-processed children of this node, as computed by the superclass.</param>
		/// <param name="labelContext">The Key that should be used as the implicit context for any labels on the content nodes in this subtree</param>
		/// <param name="ui"/>
		/// <returns>A wrapper around the UI produced by processing the node</returns>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateContainerUI(ICommonUIBase ui, CommonLogicBase.ContainerNodeContent content, Key labelContext) {
			// The group box is made from content that has already been processed, so the group
			// only frames its children and does not lay them out again.
			return ui.CreateGroupBox(content, labelContext);
		}
	} // class TblGroupNode

	#endregion // TblGroupNode


	#region TblMultiColumnNode

	/// <summary>
	/// TblMultiColumnNode is a generic UI component holding simpler widgets in ordered columns
	/// </summary>
	/// <remarks>
	/// TblMultiColumnNode is a container UI component with column headers and columns of of child UI components where the children are either
	/// rows or columns of UI components (per the creation rules of the container).
	/// </remarks>
	public class TblMultiColumnNode : TblContainerNode {
		/// <summary>
		/// On construction the list of column header strings for this node is saved for later use during processing.
		/// May be empty (this has been tested; as of June 2015 no uses exist in our code-base).
		/// The number of elements in this list must match what the Arranging container expects (we don't establish a ColTwigArrangement here).
		/// </summary>
		public readonly Key[] ColumnHeaders;

		/// <summary>
		/// Constructs a TblMultiColumnNode.
		/// </summary>
		/// <param name="columnHeaders">A collection of column header Keys to be processed with labelContext and assigned to the combobox that is created from this node.</param>
		/// <param name="attrs">The set of layout attributes for the node.</param>
		/// <param name="columns">Other node's children of the new node.</param>
		private TblMultiColumnNode(TblLayoutNode.ICtorArg[] attrs, Key[] columnHeaders, params TblLayoutNode[] columns)
			: base(null, attrs, columns) {
			// The header array is stored by reference, not copied. Changes the caller makes to it
			// later show up in ColumnHeaders and ColumnCount.
			ColumnHeaders = columnHeaders;
		}
		/// <summary>
		/// Creates a node suitable for display as a multi-column control, with the specified layout attributes and child nodes
		/// </summary>
		/// <param name="columnHeaders">A collection of column header Keys to be processed with labelContext and assigned to the combobox that is created from this node.</param>
		/// <param name="attrs">The layout attributes of the node.</param>
		/// <param name="columns">Nodes that (subject to attrs) define the contents of the node
		/// (for controls that don't support columns, the columns are separately arranged)</param>
		/// <returns>The node with the requested properties. Access its Label property but tread lightly.</returns>
		/// <remarks>The node itself contributes no label. Labels are used by the containing rows of columns which, even when the columns are
		/// separately arranged, are constructed to hold space for laying out their labels together.</remarks>
		public static TblMultiColumnNode New(TblLayoutNode.ICtorArg attr, Key[] columnHeaders, params TblRowNode[] columns) {
			return New(new[] { attr }, columnHeaders, columns);
		}
		public static TblMultiColumnNode New(TblLayoutNode.ICtorArg[] attrs, Key[] columnHeaders, params TblRowNode[] columns) {
			// These locals only pass the arguments through unchanged.
			TblLayoutNode.ICtorArg[] attrs1 = attrs;
			Key[] columnHeaders1 = columnHeaders;
			// The TblRowNode[] is assigned to a TblLayoutNode[] by array covariance. The object is
			// still a TblRowNode[], so storing any other node type into it later throws
			// ArrayTypeMismatchException.
			TblLayoutNode[] columns1 = columns;
			// The multi-column node always gets a null label. Labels come from its rows.
			return new TblMultiColumnNode(attrs1, columnHeaders1, columns1);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblMultiColumnNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone target passes the same header array instance as the original, so the two
			// nodes share it.
			return new TblMultiColumnNode(new TblLayoutNode.ICtorArg[0], ColumnHeaders, Columns.ColumnArray);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblMultiColumnNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblMultiColumnNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// Property to allow determining the number of columns to be displayed.
		/// </summary>
		public int ColumnCount {
			get {
				// The count comes from the header array, not from the number of child columns. The
				// two can differ. A node built with null headers throws NullReferenceException
				// here, while an empty array gives 0.
				return ColumnHeaders.Length;
			}
		}
	} // class TblMultiColumnNode



	#endregion // TblMultiColumnNode

	#region TblRowNode

	/// <summary>
	/// TblRowNode represents a horizontal row of columns displayed within a containing container.
	/// </summary>
	/// <remarks>
	/// <para>TblRowNode is an unlabelled container UI component (produced by all variants -- as determined by the given parameters -- of the core CreateInfo function (CreateContainerContentInfo)),
	/// with columns laid out horizontally beside each other (label on the left). A TblRowNode is typically found as a child of a TblGroupNode.
	/// If used as a child of a TblMultiColumnNode then a TblRowNode provides a horizontal stack of controls (each control {possibly with a
	/// label} within the containing container's width, must have the same height).
	/// </para>
	/// <para>As a TblLayoutNode containing child TblLayoutNodes, a row, gets its arrangement from its parent container, with each child grouped
	/// according to a private extension of TblLayoutNode.</para>
	/// </remarks>
	///<seealso cref="TblMultiColumnNode"/>
	public class TblRowNode : TblContainerNode {
		/// <summary>
		/// Internal constructor invoked from <see cref="TblRowNode.New(Key, TblLayoutNode.ICtorArg[], TblLayoutNode[])"/>.
		/// </summary>
		/// <param name="label">The label of the row.</param>
		/// <param name="attrs">The layout attributes attached to the row.</param>
		/// <param name="columns">The child nodes that determine the contents of the row.</param>
		protected TblRowNode(Key label, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(label, attrs, columns) {
		}
		/// <summary>
		/// Create a TblRowNode with a translatable label and children controls laid out across the row.
		/// </summary>
		/// <param name="label">The Key (from which the translatable label will be produced) this node is to use as its label
		/// (typically as the header at the beginning of the row).</param>
		/// <param name="attrs">Layout attributes that apply directly to the rown, rather than being passed on to any children.</param>
		/// <param name="columns">The child nodes to be placed in the row across.
		/// Childless subcommands are placed with any preceding Columns.
		/// </param>
		/// <returns>The new TblRowNode</returns>
		public static TblRowNode New(Key label, TblLayoutNode.ICtorArg attr, params TblLayoutNode[] columns) {
			return New(label, new[] { attr }, columns);
		}
		public static TblRowNode New(Key label, TblLayoutNode.ICtorArg attr1, TblLayoutNode.ICtorArg attr2, params TblLayoutNode[] columns) {
			return New(label, new[] { attr1, attr2 }, columns);
		}
		public static TblRowNode New(Key label, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns) {
			return new TblRowNode(label, attrs, columns);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblRowNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The row clone target keeps the label and children but starts with an empty attribute
			// set.
			return new TblRowNode(Label, new TblLayoutNode.ICtorArg[0], Columns.ColumnArray);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblRowNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblRowNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// A row is unlabelled
		/// </summary>
		/// <param name="content">The already-processed children of this node, as computed by the superclass.</param>
		/// <param name="labelContext">The Key that should be used as the implicit context for any labels on the content nodes in this subtree</param>
		/// <param name="ui"/>
		/// <returns>A wrapper around the UI produced by processing the node</returns>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateContainerUI(ICommonUIBase ui, CommonLogicBase.ContainerNodeContent content, Key labelContext) {
			// CreateRow gets the same label context the row received. The row adds no label text
			// of its own, so labels of its children are resolved against the enclosing context.
			return ui.CreateRow(content, labelContext);
		}
	} // class TblRowNode

	#endregion // TblRowNode

	#region TblCustomContainerNode

	/// <summary>
	/// TblCustomContainerNode provides a way to create a container whose display is provided by a delegate passed in at construction.
	/// </summary>
	/// <remarks>
	/// TblCustomContainerNode are typically nodes that are used to create a single-cell UI that gets its contents from a collection of children - a typical
	/// case is <see cref="ComboBoxStaticNode"/>. Presently (June 2015) our code doesn't use TblCustomContainerNode otherwise.
	/// </remarks>
	/// <seealso cref="TblGroupNode"/>
	public class TblCustomContainerNode : TblContainerNode {
		/// <summary>
		/// The delegate to be called when creating the container's UI form the translated children's UIs.
		/// </summary>
		private readonly CreateCustomContainer ControlCreator;
		/// <summary>
		/// Internal constructor invoked from <see cref="TblCustomContainerNode.New(Key, CreateCustomContainer, TblLayoutNode.ICtorArg[], TblLayoutNode[])"/>.
		/// </summary>
		/// <param name="label">The label of the node.</param>
		/// <param name="controlCreator">The delegate used to create the UI from the arranged contents.</param>
		/// <param name="attrs">The layout attributes attached to the node.</param>
		/// <param name="columns">The child nodes that determine the contents of the node.</param>
		protected TblCustomContainerNode(Key label, CreateCustomContainer controlCreator, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(label, attrs, columns) {
			ControlCreator = controlCreator;
		}
		/// <summary>
		/// This New creates a TblCustomContainerNode with the given label, to use a delegate to create the container UI from
		/// the children's UI, with the given attributes, and with the given child nodes.
		/// </summary>
		/// <param name="label">The Key object to use for field name and label for the new node.</param>
		/// <param name="controlCreator">The delegate to be called to create the container from the children's UI.</param>
		/// <param name="attrs">The attributes for the new node.</param>
		/// <param name="columns">An array of TblLayoutNode for the children of the new node.</param>
		/// <returns>The new node</returns>
		/// <remarks>This TblCustomContainerNode shares a common TblColumnPosition value with its children.</remarks>
		public static TblCustomContainerNode New(Key label, CreateCustomContainer controlCreator, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns) {
			return new TblCustomContainerNode(label, controlCreator, attrs, columns);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblCustomContainerNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone shares the same delegate instance, so any state the delegate captured is
			// shared between the original and the clone.
			return new TblCustomContainerNode(Label, ControlCreator, new TblLayoutNode.ICtorArg[0], Columns.ColumnArray);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblCustomContainerNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblCustomContainerNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// Produces the UI for a TblCustomContainerNode using the delegate specified at construction to create the UI from the already translated children's
		/// UI.
		/// </summary>
		/// <param name="content">The already-processed children of this node, as computed by the superclass.</param>
		/// <param name="labelContext">The Key that should be used as the implicit context for any labels on the content nodes in this subtree</param>
		/// <param name="ui"/>
		/// <returns>A wrapper around the UI produced by processing the node</returns>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateContainerUI(ICommonUIBase ui, CommonLogicBase.ContainerNodeContent content, Key labelContext) {
			// The delegate decides everything about the control. It receives the already processed
			// children, so their arrangement is fixed before it runs.
			IControl control = ControlCreator(ui, content, labelContext);
			// A null control from the delegate yields a null info for this node. No attributes are
			// applied and no container info is created, so callers must accept a null result from
			// this override.
			if (control == null)
				return null;
			// Attributes of this node are applied to the delegate's control before it is wrapped,
			// and they override settings the delegate made.
			return ui.CreateInfoForContainer(this, Fmt.ApplyAttributes(control, ui.UIFactory, this));
		}
		/// <summary>
		/// Create a UIPanel with the controls that from the given set.
		/// </summary>
		/// <param name="ui"/>
		/// <param name="content">The content of the node</param>
		/// <param name="labelContext">The Key that should be used as the implicit context for any labels on the content nodes in this subtree</param>
		/// <returns>The new UI</returns>
		public delegate IControl CreateCustomContainer(ICommonUIBase ui, CommonLogicBase.ContainerNodeContent content, Key labelContext);
	} // class TblCustomContainerNode

	#endregion // TbCustomContainerNode

	#region TblBarePanelNode

	/// <summary>
	/// TblBarePanelNode provides a way to create a container holding an application-specific UI.
	/// </summary>
	/// <remarks>
	/// TblBarePanelNodes are typically nodes that are used to create a single-cell UI that gets its arrangement and contents independently (as
	/// opposed to <see cref="TblCustomContainerNode"/> where the contents are pre-arranged).
	/// </remarks>
	/// <seealso cref="TblGroupNode"/>
	public class TblBarePanelNode : TblContainerNode {
		/// <summary>
		/// The delegate to be called when creating the container's UI from the translated children's UIs to set up the container's arrangement and contents.
		/// </summary>
		private readonly ArrangeBarePanel ControlCreator;
		/// <summary>
		/// Internal constructor invoked from <see cref="TblBarePanelNode.New(Key, ArrangeBarePanel, TblLayoutNode.ICtorArg[], TblLayoutNode[])"/>.
		/// </summary>
		/// <param name="label">The label of the node.</param>
		/// <param name="controlCreator">The delegate used to create the UI from the arranged contents.</param>
		/// <param name="attrs">The layout attributes attached to the node.</param>
		/// <param name="columns">The child nodes that determine the contents of the node.</param>
		protected TblBarePanelNode(Key label, ArrangeBarePanel controlCreator, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(label, attrs, columns) {
			ControlCreator = controlCreator;
		}
		/// <summary>
		/// This New creates a TblBararePanelNode with the given label, a delegate that creates a UI for the controls that results from
		/// processing the children, with the  given attributes and the given child nodes.
		/// </summary>
		/// <param name="label">The Key object to use for field name and label for the new node.</param>
		/// <param name="controlCreator">The delegate to be called to create the container from the children's UI.</param>
		/// <param name="attrs">The attributes for the new node.</param>
		/// <param name="columns">An array of TblLayoutNode for the children of the new node.</param>
		/// <returns>The new node</returns>
		public static TblBarePanelNode New(Key label, ArrangeBarePanel controlCreator, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns) {
			return new TblBarePanelNode(label, controlCreator, attrs, columns);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblBarePanelNode that contains nothing.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone shares the delegate, so a clone arranges its panel exactly as the original
			// does.
			return new TblBarePanelNode(Label, ControlCreator, new TblLayoutNode.ICtorArg[0], Columns.ColumnArray);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
		public TblBarePanelNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblBarePanelNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// Produces the UI for a TblBarePanelNode using the delegate specified at construction to set up the panel, then adds the already produced children's
		/// UI.
		/// </summary>
		/// <param name="content">The already-processed children of this node, as computed by the superclass.</param>
		/// <param name="labelContext">The Key that should be used as the implicit context for any labels on the content nodes in this subtree</param>
		/// <param name="ui"/>
		/// <returns>A wrapper around the UI produced by processing the node</returns>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateContainerUI(ICommonUIBase ui, CommonLogicBase.ContainerNodeContent content, Key labelContext) {
			// The panel is created bare, and the delegate gets it before any child control is
			// added. This lets the delegate set the arrangement first. Any controls the delegate
			// adds itself come before the children's controls.
			var panel = ui.UIFactory.CreatePanel(null);
			// The delegate's return is void. It works only by changing the panel it is given, and
			// it is called once per UI creation, not once per node.
			ControlCreator(ui, panel);
			// Every entry in content is added, including entries with no UI; compare the
			// fixed-layout panel, which filters on HasUI. Children are added in content order,
			// after whatever the delegate put in the panel.
			foreach (var i in content)
				panel.Add(i.BareControl);
			// Attributes are applied last, so they act on the panel as the delegate and children
			// left it.
			return ui.CreateInfoForContainer(this, Fmt.ApplyAttributes(panel, ui.UIFactory, this));
		}
		/// <summary>
		/// Set up the arrangement of the given UIPanel.
		/// </summary>
		/// <param name="ui"/>
		/// <param name="panel">The panel to add controls to</param>
		public delegate void ArrangeBarePanel(ICommonUIBase ui, UIPanel panel);
	} // class TblBarePanelNode

	#endregion // TbBarePanelNode

	#region TblFixedLayoutPanelNode

	/// <summary>
	/// TblFixedLayoutPanelNode represents a fixed layout panel, where the components contained within the panel are placed absolutely.
	/// </summary>
	[ExcludeFromCodeCoverage] // Code is tested but not used by our code in this release.
	public class TblFixedLayoutPanelNode : TblContainerNode {
		/// <summary>
		/// Used for panel width and height margins on the right side and bottom side of the control
		/// </summary>
		private readonly Size FarMargins;

		/// <summary>
		/// Internal constructor invoked from <see cref="TblFixedLayoutPanelNode.New(Key, Size,TblLayoutNode.ICtorArg[], TblLayoutNode[])"/>.
		/// </summary>
		/// <param name="label">The label of the node.</param>
		/// <param name="farMargins">Size for panel width and height margins on the right side and bottom side of the control.</param>
		/// <param name="attrs">The layout attributes attached to the node.</param>
		/// <param name="columns">The child nodes that determine the contents of the node.</param>
		protected TblFixedLayoutPanelNode(Key label, Size farMargins, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns)
			: base(label, attrs, columns) {
			// The margins are fixed at construction. Changing them means building a new node,
			// because cloning keeps the original margins.
			FarMargins = farMargins;
		}
		/// <summary>
		/// Creates a TblFixedLayoutPanelNode node with the given label, width and height far-right margins, labelling rules, the given attributes,
		/// and the given child nodes.
		/// </summary>
		/// <param name="label">The Key object to use for field name and label for the new node.</param>
		/// <param name="farMargins">Size for panel width and height margins on the right side and bottom side of the control.</param>
		/// <param name="attrs">The attributes for the new node.</param>
		/// <param name="columns">An array of TblLayoutNode for the children of the new node.</param>
		/// <returns>The new node</returns>
		public static TblFixedLayoutPanelNode New(Key label, Size farMargins, TblLayoutNode.ICtorArg[] attrs, params TblLayoutNode[] columns) {
			return new TblFixedLayoutPanelNode(label, farMargins, attrs, columns);
		}
		/// <summary>
		/// This protected override exists to support our unusual cloning requirements...
		/// </summary>
		/// <returns>a dummy TblFixedLayoutPanelNode that contains nothing.</returns>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// FarMargins is a value type, so the clone gets its own copy of the margins.
			return new TblFixedLayoutPanelNode(Label, FarMargins, new TblLayoutNode.ICtorArg[0], Columns.ColumnArray);
		}
		/// <summary>
		/// Create a clone of this node with attributes (if specified) modified.
		/// </summary>
		/// <param name="changes">Attribute descriptors specifying changes to the attributes of the node.
		/// The changes list contains either attribute descriptors or attribute values.</param>
		/// <returns>A clone of this node with the specified changes.</returns>
		public TblFixedLayoutPanelNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			return (TblFixedLayoutPanelNode)base.CloneWithChanges(changes);
		}
		/// <summary>
		/// Create a TblFixedLayoutPanelNode with its own UIPanel
		/// </summary>
		/// <param name="ui"/>
		/// <param name="content">The content of the group box</param>
		/// <param name="labelContext">The Key that should be used as the implicit context for any labels on the content nodes in this subtree</param>
		/// <returns>The new UI</returns>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateContainerUI(ICommonUIBase ui, CommonLogicBase.ContainerNodeContent content,
		Key labelContext) {
			// The panel is created with no label. Any label for this node is handled by whatever
			// wraps the container info.
			UIPanel panel = ui.UIFactory.CreatePanel(null);
			var xEdges = new List<Position>();
			var yEdges = new List<Position>();
			// Each child that has a UI must have a unique rectangle specified
			for (int i = 0; i < content.Count; i++) {
				CommonLogicBase.TblLayoutNodeInfoBase node = content[i];
				if (node.HasUI) {
					// The rectangle is read from the child's layout node attributes, not from the
					// control. A child with a UI but no fixed rectangle stops the whole panel from
					// being built, rather than being placed at some default position.
					Rectangle? rect = Fmt.GetFixedRectangle(node.tblLayoutNode);
					if (!rect.HasValue)
						throw new GeneralException(KB.K("All child controls of a FixedLayoutPanelNode must specify position and size using Fmt.SetFixedRectangle"));
					// The left and right edges are taken from the same rectangle. For example, a
					// rectangle at X=10 with Width=50 gives one edge measured from the left at 10
					// and one measured from the right at 60. The arranger sees both as independent
					// positions in the same list.
					xEdges.Add(Position.FromLeft(rect.Value));
					xEdges.Add(Position.FromRight(rect.Value));
					yEdges.Add(Position.FromTop(rect.Value));
					yEdges.Add(Position.FromBottom(rect.Value));
					panel.Add(node.BareControl);
				}
			}
			// The vertical and horizontal arrangers are built separately from the y and x edge
			// lists. The combined engine below then positions each dimension on its own, so a
			// child's height never affects its width or its horizontal placement.
			var yArranger = new FixedLayoutOneDimensionalArranger();
			yArranger.ChildEdges = new ActualArray<Position>(yEdges.ToArray());
			// FarMargins is a System.Drawing.Size, whose components are signed ints. The cast to
			// uint is unchecked by default, so FarMargins must be non-negative. For example, a
			// Height of -1 would become 4294967295, not zero.
			yArranger.FarMargin = (uint)FarMargins.Height;
			var xArranger = new FixedLayoutOneDimensionalArranger();
			xArranger.ChildEdges = new ActualArray<Position>(xEdges.ToArray());
			// The width margin goes to the x arranger and the height margin to the y arranger.
			// This matches the pairing of the edge lists above.
			xArranger.FarMargin = (uint)FarMargins.Width;
			// The cast requires the arranger of a newly created panel to be an ArrangingContainer.
			// Any other arranger type throws InvalidCastException here, after the children have
			// already been added to the panel.
			var arranger = (ArrangingContainer)panel.Arranger;
			// Replacing the engine after the controls are added is enough: the arranger is only
			// told how to place controls, and the controls are already in the panel in edge-list
			// order.
			arranger.Engine = new IndependentDimensionArranger(arranger, xArranger, yArranger);
			// Node attributes are applied to the finished panel, so they override anything the
			// arrangement set up on the panel itself.
			return ui.CreateInfoForContainer(this, Fmt.ApplyAttributes(panel, ui.UIFactory, this));
		}
	} // class TblFixedLayoutPanelNode

	#endregion // TbFixedLayoutPanelNode
} // namespace Dalsavik.Libraries.Presentation
