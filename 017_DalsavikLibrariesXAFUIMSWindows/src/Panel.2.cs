using System;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A MSWindows UI component providing a container for arbitrary other controls (such as other Panels), e.g. to manage layout.
	/// </summary>
	internal partial class Panel {

		#region Constructors
		#endregion Constructors
		#region Methods and Properties implementing IContainer
		#endregion
		#region IArrangeableProvider Access
		#endregion
		#region IControl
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
