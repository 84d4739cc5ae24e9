using System;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A MSWindows UI component providing a container for arbitrary other controls (such as other Panels), e.g. to manage layout.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
	[System.ComponentModel.DesignerCategory("Code")]
	public partial class Panel : System.Windows.Forms.Panel, IControl, ITopLevelControl, IMultiContainer, Arranger.IArrangeableProvider {
		#region Constructors
		/// <summary>
		/// Construct a <c>Panel</c> with null DisablerProperties, causing it always to be Enabled.
		/// </summary>
		public Panel()
			: this(null) {
		}
		/// <summary>
		/// Construct a <c>Panel</c> whose Enabled state follows the given DisablerProperties.
		/// </summary>
		/// <param name="dp">The DisablerProperties object to control the Enabled state of the Panel, or null to preset it to Enabled.</param>
		public Panel(IDisablerProperties dp) {
			// This lets BackColor be set to Color.Transparent. Without it, WinForms throws when a
			// transparent back colour is assigned.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			pDisablerProperties = dp;
			if (pDisablerProperties == null)
				this.Enabled = true;
			else {
				// Copy the current state first, because the handler below fires only on later
				// changes.
				this.Enabled = pDisablerProperties.Enabled;
				// The handler re-reads pDisablerProperties.Enabled each time instead of relying on
				// event data. The panel keeps following the source for as long as this
				// subscription stays attached.
				pDisablerProperties.EnabledChanged += delegate() {
					this.Enabled = pDisablerProperties.Enabled;
				};
			}
		}
		#endregion Constructors
		#region Methods and Properties implementing IContainer
		// Implement IContainer Members
		/// <summary>
		/// Accounce the creation of our ArrangedControlCollection object to the Winforms Control class.
		/// </summary>
		/// <returns></returns>
		protected override ControlCollection CreateControlsInstance() {
			// WinForms calls CreateControlsInstance from the base Control constructor, before this
			// class's constructor body runs. The collection therefore receives a panel whose
			// fields, including pDisablerProperties, are not yet assigned.
			return new Panel.ArrangedControlCollection(this);
		}
		/// <summary>
		/// Add a child to this container.
		/// </summary>
		/// <param name="child">The child to add.</param>
		public void Add(IContainable child) {
			// The cast throws InvalidCastException if the child is not a WinForms Control.
			Controls.Add((System.Windows.Forms.Control)child);
		}
		/// <summary>
		/// Add a child to this container.
		/// </summary>
		/// <param name="child">The child to add.</param>
		public void Add(Arranger.Arrangeable child) {
			((ArrangingContainer)Arranger).Add(child);
		}
		/// <summary>
		/// Remove a child from this container.
		/// </summary>
		/// <param name="child">The child to remove.</param>
		public void Remove(IContainable child) {
			// This has the same cast rule as Add. A control that is not in the collection is
			// ignored by WinForms.
			Controls.Remove((System.Windows.Forms.Control)child);
		}
		/// <summary>
		/// Remove a child from this container.
		/// </summary>
		/// <param name="child">The child to remove.</param>
		public void Remove(Arranger.Arrangeable child) {
			((ArrangingContainer)Arranger).Remove(child);
		}
		/// <summary>
		/// Remove all children from this container.
		/// </summary>
		public void Clear() {
			// Both the WinForms children and the arranger's own children are cleared, so neither
			// list keeps entries the other has dropped.
			Controls.Clear();
			((ArrangingContainer)Arranger).Clear();
		}
		/// <summary>
		/// Provide a value for Parent to give a consistent method and return type for the WindowsForms class which also needed to obtain it.
		/// </summary>
		/// <remarks>
		/// As inherited from the WindowsForms Control class, the Type is always a Control or null. This differs from the return type of the IContainer interface
		/// (derived from IContainerImp) -just- enough that Panel and IContainer cannot share a consistent interface and return type for Parent.
		/// This does not appear to be a limitation with the .NET Framework per se: if <c>CanBeParent(IContainer)</c> in IContainable had
		/// been defined to take a type of Control rather than IContaier, there would have been no problem.
		/// </remarks>
		public IContainer Parent {
			// This returns null both when there is no parent and when the parent is a WinForms
			// control that does not implement IContainer.
			get { return base.Parent as IContainer; }
		}
		/// <summary>
		/// Apply the given visitor to all children of the base Container.
		/// </summary>
		/// <typeparam name="T">The type of the visitor requested.</typeparam>
		/// <param name="visitor">that visits the children for which <c>t.GetType()</c> is requested.</param>
		public void VisitChildren<T>(VisitDelegate<T> visitor) where T : class {
			// The walk is depth-first and pre-order. A control that is both a T and an IContainer
			// is visited first, and then its descendants are visited.
			for (int i = 0; i < this.Controls.Count; i++) {
				System.Windows.Forms.Control ctl = this.Controls[i];
				T v = ctl as T;
				if (v != null)
					visitor.Invoke(v);
				// Only children implementing IContainer are descended into. A plain WinForms
				// container is visited itself, but its contents are not.
				IContainer c = ctl as IContainer;
				if (c != null)
					c.VisitChildren(visitor);
			}
		}
		#endregion

		#region IArrangeableProvider Access
		/// <summary>
		/// Obtain the <c>ArrangingContainer</c> that manages this <c>Arrangeable</c>.
		/// </summary>
		public Arrangeable Arranger {
			get {
				// The helper is created on first access. The Setup methods, Add(Arrangeable) and
				// the ArrangerData wrappers all reach the same instance through this getter.
				if (this.arranger == null)
					this.arranger = new MSWindowsContainerHelper(this);
				return this.arranger;
			}
		}
		#endregion
		#region IControl
		/// <summary>
		/// Only children that implement IControl are told to re-resolve. Each of them then repeats
		/// this step for its own children, so the change walks down the tree.
		/// </summary>
		private void OnNetStyleChanged() {
			foreach (object c in this.Controls)
				if (c is IControl)
					((IControl)c).OnParentStyleChanged();
		}
		/// <summary>
		/// Forward 'Parent Control Changed' event to Winforms.
		/// </summary>
		/// <param name="e">Standard Event data</param>
		protected override void OnParentChanged(EventArgs e) {
			// The base call runs first so that Parent already refers to the new parent when the
			// net style is recomputed.
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		/// <summary>
		/// Respond to a change in the value or presence of the NetStyle.
		/// </summary>
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		/// <summary>
		///Provide read-only access to the net-style bound to the control instance itself.
		/// </summary>
		public IStyle NetStyle {
			get {
				return this.netStyle;
			}
		}
		/// <summary>
		/// Gain read-write access to the style embedded in the control. Altering the Style may change the NetStyle of descendant objects.
		/// </summary>
		public IStyle Style {
			get {
				return this.localStyle;
			}
			set {
				// Assigning a style re-resolves at once. That may notify every descendant, so
				// assigning the same value again costs little because nothing changes.
				this.localStyle = value;
				this.ResolveNetStyle();
			}
		}
		/// <summary>
		/// Children are notified only when the resolved style differs by reference from the
		/// previous one. This stops a style change from cascading into subtrees whose net style did
		/// not change.
		/// </summary>
		private void ResolveNetStyle() {
			IStyle oldStyle = this.netStyle;
			// The net style is recomputed from this panel's own Style and its current Parent, so
			// it must run again whenever either of them changes.
			this.netStyle = Control.CalculateNetStyle(this);
			if (this.netStyle != oldStyle)
				this.OnNetStyleChanged();
		}
		/// <summary>
		/// Provide the name of a facet of a style that this system understands.
		/// </summary>
		/// <remarks>This allows controls missing explicit styles to "pick one out of the air" knowing that its value will not conflict with the ones defined by descendant controls.</remarks>
		public virtual string StyleFacet {
			[return: Invariant]
			get {
				// Subclasses override this fixed facet name. It is marked invariant, so it is not
				// a candidate for translation.
				return "Control";
			}
		}
		#endregion IControl

		#region Support for CreateColumnPanel
		/// <summary>
		/// Equip a Panel for child LeftColumns.
		/// </summary>
		public void SetupColumnPanel(JustifyingOneDimensionalArranger.Justifications hJustify) {
			// The cast holds because the getter above creates an MSWindowsContainerHelper.
			var arranger = (MSWindowsContainerHelper)Arranger;
			// For a column, the horizontal axis is justified and the vertical axis is apportioned,
			// so children stack top to bottom. Every provider is sized from the same ChildCount
			// source.
			var hArranger = new JustifyingOneDimensionalArranger() {
				Justification = new VirtualArrayJustificationsProvider(arranger.ChildCount, hJustify)
			};
			var vArranger = new ApportioningOneDimensionalArranger() {
				Portions = new VirtualArrayUIntChildAndGapProvider(arranger.ChildCount, 1, 1),
				PortionOrders = new VirtualArrayUIntChildAndGapProvider(arranger.ChildCount, 1, 2),
				Gutters = new VirtualArrayGapProvider(arranger.ChildCount),
			};
			// This replaces any engine already installed, so calling another Setup method
			// reconfigures the panel for the new layout.
			arranger.Engine = new IndependentDimensionArranger(arranger, hArranger, vArranger);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>LeftColumn</c>
		/// </summary>
		public void SetupLeftColumnPanel() {
			SetupColumnPanel(JustifyingOneDimensionalArranger.Justifications.Beginning);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>CenterColumn</c>
		/// </summary>
		public void SetupCenterColumnPanel() {
			SetupColumnPanel(JustifyingOneDimensionalArranger.Justifications.Center);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>RightColumn</c>
		/// </summary>
		public void SetupRightColumnPanel() {
			SetupColumnPanel(JustifyingOneDimensionalArranger.Justifications.End);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>LeftColumn</c>
		/// </summary>
		public static Panel NewLeftColumnPanel() {
			// The factory only combines construction with setup, so the panel has no
			// DisablerProperties and is always Enabled.
			Panel result = new Panel();
			result.SetupLeftColumnPanel();
			return result;
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>CenterColumn</c>
		/// </summary>
		public static Panel NewCenterColumnPanel() {
			Panel result = new Panel();
			result.SetupCenterColumnPanel();
			return result;
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>RightColumn</c>
		/// </summary>
		public static Panel NewRightColumnPanel() {
			Panel result = new Panel();
			result.SetupRightColumnPanel();
			return result;
		}
		#endregion
		#region Support for Row Panels
		/// <summary>
		/// Equip a Panel for child Rows.
		/// </summary>
		public void SetupRowPanel(JustifyingOneDimensionalArranger.Justifications hJustify) {
			// A row mirrors a column. The parameter is named hJustify but sets the vertical
			// justification, and the horizontal axis is apportioned.
			var arranger = (MSWindowsContainerHelper)Arranger;
			var vArranger = new JustifyingOneDimensionalArranger() {
				Justification = new VirtualArrayJustificationsProvider(arranger.ChildCount, hJustify)
			};
			var hArranger = new ApportioningOneDimensionalArranger() {
				Portions = new VirtualArrayUIntChildAndGapProvider(arranger.ChildCount, 1, 1),
				PortionOrders = new VirtualArrayUIntChildAndGapProvider(arranger.ChildCount, 1, 2),
				Gutters = new VirtualArrayGapProvider(arranger.ChildCount),
			};
			// As with columns, this replaces the previous engine.
			arranger.Engine = new IndependentDimensionArranger(arranger, hArranger, vArranger);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>TopRow</c>
		/// </summary>
		public void SetupTopRowPanel() {
			SetupRowPanel(JustifyingOneDimensionalArranger.Justifications.Beginning);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>CenterRow</c>
		/// </summary>
		public void SetupCenterRowPanel() {
			SetupRowPanel(JustifyingOneDimensionalArranger.Justifications.Center);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>BottomRow</c>
		/// </summary>
		public void SetupBottomRowPanel() {
			SetupRowPanel(JustifyingOneDimensionalArranger.Justifications.End);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>TopRow</c>
		/// </summary>
		public static Panel NewTopRowPanel() {
			Panel result = new Panel();
			result.SetupTopRowPanel();
			return result;
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>CenterRow</c>
		/// </summary>
		public static Panel NewCenterRowPanel() {
			Panel result = new Panel();
			result.SetupCenterRowPanel();
			return result;
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>BottomRow</c>
		/// </summary>
		public static Panel NewBottomRowPanel() {
			Panel result = new Panel();
			result.SetupBottomRowPanel();
			return result;
		}
		#endregion
		#region Support for Overlay Panels
		/// <summary>
		/// Equip a Panel for overlaid children.
		/// </summary>
		public void SetupOverlayPanel(JustifyingOneDimensionalArranger.Justifications hJustify, JustifyingOneDimensionalArranger.Justifications vJustify) {
			var arranger = (MSWindowsContainerHelper)Arranger;
			// In an overlay, both axes are justified and neither is apportioned, so children share
			// the same area instead of being laid out one after another.
			var hArranger = new JustifyingOneDimensionalArranger() {
				Justification = new VirtualArrayJustificationsProvider(arranger.ChildCount, hJustify)
			};
			var vArranger = new JustifyingOneDimensionalArranger() {
				Justification = new VirtualArrayJustificationsProvider(arranger.ChildCount, vJustify)
			};
			// This replaces the previous engine.
			arranger.Engine = new IndependentDimensionArranger(arranger, hArranger, vArranger);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>TopLeftOverlay</c>
		/// </summary>
		public void SetupTopLeftOverlayPanel() {
			SetupOverlayPanel(JustifyingOneDimensionalArranger.Justifications.Beginning, JustifyingOneDimensionalArranger.Justifications.Beginning);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>CenterOverlay</c>
		/// </summary>
		public void SetupCenterOverlayPanel() {
			SetupOverlayPanel(JustifyingOneDimensionalArranger.Justifications.Center, JustifyingOneDimensionalArranger.Justifications.Center);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>TopLeftOverlay</c>
		/// </summary>
		public static Panel NewTopLeftOverlayPanel() {
			Panel result = new Panel();
			result.SetupTopLeftOverlayPanel();
			return result;
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>CenterOverlay</c>
		/// </summary>
		public static Panel NewCenterOverlayPanel() {
			Panel result = new Panel();
			result.SetupCenterOverlayPanel();
			return result;
		}
		#endregion
		#region Support for Matrix Panels
		/// <summary>
		/// Equip a Panel for a MatrixLayoutArrangerEngine.
		/// </summary>
		public void SetupMatrixPanel() {
			var arranger = (MSWindowsContainerHelper)Arranger;
			// The matrix engine builds its own column and row arrangers. MatrixPanelArrangerData
			// reads their gutters from the engine.
			arranger.Engine = new MatrixLayoutArranger(arranger);
		}
		/// <summary>
		/// Create and configure a <c>Panel</c> to serve as a <c>MatrixPanel</c>
		/// </summary>
		public static Panel NewMatrixPanel() {
			Panel result = new Panel();
			result.SetupMatrixPanel();
			return result;
		}
		#endregion
		#region IControl Members
		/// <summary>
		/// Return the IDisablerProperties object provided in the contructor.
		/// </summary>
		public Dalsavik.Libraries.Presentation.IDisablerProperties DisablerProperties {
			get {
				// This stays null when the panel was built with the parameterless constructor or
				// with null.
				return this.pDisablerProperties;
			}
		}

		/// <summary>
		/// The debug name of the control, if specified.
		/// </summary>
		public string DebugName {
			// The debug name is stored in the WinForms Name property. Setting it therefore also
			// changes Name.
			[param: Invariant]
			set {
				this.Name = value;
			}
		}
		#endregion IControl

		/// <summary>
		/// This class exports the arranger data of ColumnPanels for easier access from the calling code.
		/// </summary>
		public partial class ColumnPanelArrangerData {
			/// <summary>
			/// Construct a wrapper object 
			/// </summary>
			/// <param name="provider">The ArrangeableProvider that provides access to the underlying <c>ArrangingContainer</c></param>
			public ColumnPanelArrangerData(Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider provider) {
				this.provider = provider;
			}
			/// <summary>
			/// Access the horizontal arranger of the ColumnPanel
			/// </summary>
			public JustifyingOneDimensionalArranger HorizontalArranger {
				get {
					// Every accessor here casts afresh on each read. It throws
					// InvalidCastException unless the panel was last set up with a column Setup
					// method, and it reflects whichever engine is current.
					return (JustifyingOneDimensionalArranger)this.Engine.Horizontal;
				}
			}
			/// <summary>
			/// Access the vertical arranger of the ColumnPanel
			/// </summary>
			public ApportioningOneDimensionalArranger VerticalArranger {
				get {
					return (ApportioningOneDimensionalArranger)this.Engine.Vertical;
				}
			}
			/// <summary>
			/// Access the horizontal justification arranger of the ColumnPanel
			/// </summary>
			public VirtualArrayJustificationsProvider HorizontalJustification {
				get {
					return (VirtualArrayJustificationsProvider)this.HorizontalArranger.Justification;
				}
			}
			/// <summary>
			/// Access the vertical portion order arranger of the ColumnPanel
			/// </summary>
			public VirtualArrayUIntChildAndGapProvider VerticalPortionOrders {
				get {
					return (VirtualArrayUIntChildAndGapProvider)this.VerticalArranger.PortionOrders;
				}
			}
			/// <summary>
			/// Access the vertical portion arranger  of the ColumnPanel
			/// </summary>
			public VirtualArrayUIntChildAndGapProvider VerticalPortions {
				get {
					return (VirtualArrayUIntChildAndGapProvider)this.VerticalArranger.Portions;
				}
			}
			/// <summary>
			/// Access the vertical gutter arranger of the ColumnPanel
			/// </summary>
			public VirtualArrayGapProvider VerticalGutters {
				get {
					return (VirtualArrayGapProvider)this.VerticalArranger.Gutters;
				}
			}
			/// <summary>
			/// Access the IndependentDimensionArranger that arranges the ColumnPanel
			/// </summary>
			public IndependentDimensionArranger Engine {
				get {
					// The provider's arranger must be an ArrangingContainer whose engine is an
					// IndependentDimensionArranger. A matrix-set-up panel fails here.
					return (IndependentDimensionArranger)this.Arranger.Engine;
				}
			}
			/// <summary>
			/// Access the ArrangingContainer for the ColumnPanel
			/// </summary>
			public ArrangingContainer Arranger {
				get {
					return (ArrangingContainer)this.provider.Arranger;
				}
			}
		}
		/// <summary>
		/// This class exports the arranger data of RowPanels for easier access from the calling code.
		/// </summary>
		public partial class RowPanelArrangerData {
			/// <summary>
			/// Construct a wrapper object 
			/// </summary>
			/// <param name="provider">The ArrangeableProvider that provides access to the underlying <c>ArrangingContainer</c></param>
			public RowPanelArrangerData(Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider provider) {
				this.provider = provider;
			}
			/// <summary>
			/// Access the vertical arranger of the RowPanel
			/// </summary>
			public JustifyingOneDimensionalArranger VerticalArranger {
				get {
					// This throws InvalidCastException unless the panel was last set up as a row
					// panel, where the vertical axis is the justified one.
					return (JustifyingOneDimensionalArranger)this.Engine.Vertical;
				}
			}
			/// <summary>
			/// Access the horizontal arranger of the RowPanel
			/// </summary>
			public ApportioningOneDimensionalArranger HorizontalArranger {
				get {
					// In a row panel, the apportioning arranger is the horizontal one, which is
					// the reverse of a column panel.
					return (ApportioningOneDimensionalArranger)this.Engine.Horizontal;
				}
			}
			/// <summary>
			/// Access the vertical justification arranger of the RowPanel
			/// </summary>
			public VirtualArrayJustificationsProvider VerticalJustification {
				get {
					return (VirtualArrayJustificationsProvider)this.VerticalArranger.Justification;
				}
			}
			/// <summary>
			/// Access the IndependentDimensionArranger that arranges the RowPanel
			/// </summary>
			public IndependentDimensionArranger Engine {
				get {
					return (IndependentDimensionArranger)this.Arranger.Engine;
				}
			}
			/// <summary>
			/// Access the horizontal portion order arranger of the RowPanel
			/// </summary>
			public VirtualArrayUIntChildAndGapProvider HorizontalPortionOrders {
				get {
					return (VirtualArrayUIntChildAndGapProvider)this.HorizontalArranger.PortionOrders;
				}
			}
			/// <summary>
			/// Access the horizontal portion arranger  of the RowPanel
			/// </summary>
			public VirtualArrayUIntChildAndGapProvider HorizontalPortions {
				get {
					return (VirtualArrayUIntChildAndGapProvider)this.HorizontalArranger.Portions;
				}
			}
			/// <summary>
			/// Access the horizontal gutter arranger of the RowPanel
			/// </summary>
			public VirtualArrayGapProvider HorizontalGutters {
				get {
					return (VirtualArrayGapProvider)this.HorizontalArranger.Gutters;
				}
			}
			/// <summary>
			/// Access the ArrangingContainer for the RowPanel
			/// </summary>
			public ArrangingContainer Arranger {
				get {
					return (ArrangingContainer)this.provider.Arranger;
				}
			}
		}
		/// <summary>
		/// This class provides access to the arranger data of OverlayPanels for easier access from the calling code.
		/// </summary>
		public partial class OverlayPanelArrangerData {
			/// <summary>
			/// Construct a wrapper object 
			/// </summary>
			/// <param name="provider">The ArrangeableProvider that provides access to the underlying <c>ArrangingContainer</c></param>
			public OverlayPanelArrangerData(Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider provider) {
				this.provider = provider;
			}
			/// <summary>
			/// Access the vertical arranger of the OverlayPanel
			/// </summary>
			public JustifyingOneDimensionalArranger VerticalArranger {
				get {
					// Both axes are justifying arrangers only after an overlay setup. Column and
					// row panels fail one of these two casts.
					return (JustifyingOneDimensionalArranger)this.Engine.Vertical;
				}
			}
			/// <summary>
			/// Access the horizontal arranger of the OverlayPanel
			/// </summary>
			public JustifyingOneDimensionalArranger HorizontalArranger {
				get {
					return (JustifyingOneDimensionalArranger)this.Engine.Horizontal;
				}
			}
			/// <summary>
			/// Access the horizontal justification arranger of the OverlayPanel
			/// </summary>
			public VirtualArrayJustificationsProvider HorizontalJustification {
				get {
					return (VirtualArrayJustificationsProvider)this.HorizontalArranger.Justification;
				}
			}
			/// <summary>
			/// Access the vertical justification arranger of the OverlayPanel
			/// </summary>
			public VirtualArrayJustificationsProvider VerticalJustification {
				get {
					return (VirtualArrayJustificationsProvider)this.VerticalArranger.Justification;
				}
			}
			/// <summary>
			/// Access the IndependentDimensionArranger that arranges the OverlayPanel
			/// </summary>
			public IndependentDimensionArranger Engine {
				get {
					return (IndependentDimensionArranger)this.Arranger.Engine;
				}
			}
			/// <summary>
			/// Access the ArrangingContainer for the OverlayPanel
			/// </summary>
			public ArrangingContainer Arranger {
				get {
					return (ArrangingContainer)this.provider.Arranger;
				}
			}
		}
		/// <summary>
		/// This class exports the arranger data of MatrixPanels for easier access from the calling code.
		/// </summary>
		public partial class MatrixPanelArrangerData {
			/// <summary>
			/// Construct a wrapper object 
			/// </summary>
			/// <param name="provider">The ArrangeableProvider that provides access to the underlying <c>ArrangingContainer</c></param>
			public MatrixPanelArrangerData(Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider provider) {
				this.provider = provider;
			}
			/// <summary>
			/// Return the engine
			/// </summary>
			public MatrixLayoutArranger Engine {
				get {
					// This throws InvalidCastException unless SetupMatrixPanel was the last setup
					// applied.
					return (MatrixLayoutArranger)this.Arranger.Engine;
				}
			}
			/// <summary>
			/// Access the column gap provider
			/// </summary>
			public VirtualArrayGapProvider ColumnGapProvider {
				get {
					// This assumes the matrix engine's column and row arrangers keep
					// VirtualArrayGapProvider gutters.
					return (VirtualArrayGapProvider)this.Engine.ApportioningColumnArranger.Gutters;
				}
			}
			/// <summary>
			/// Access the row gap provider
			/// </summary>
			public VirtualArrayGapProvider RowGapProvider {
				get {
					return (VirtualArrayGapProvider)this.Engine.RowArranger.Gutters;
				}
			}
			/// <summary>
			/// Access the ArrangingContainer
			/// </summary>
			public ArrangingContainer Arranger {
				get {
					return (ArrangingContainer)this.provider.Arranger;
				}
			}
		}
	}
}
