using Dalsavik.Libraries.XAF.UI.Arranger;
using System;



namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// This class collects helpers for the creation of <see cref="UIPanel"/>s. 
	/// </summary>
	public static class PanelHelper {
		/// <summary>
		/// This parameter set expresses the constraints on a column arranging panel.
		/// </summary>
		public class ColumnPanelArrangerData {
			/// <summary>
			/// The constructor takes the <see cref="IArrangeableProvider"/> (presumably a <see cref="UIControlBase"/> in practice, but
			/// in theory anything that provides an <see cref="ArrangingContainer"/>) concerned. The <paramref name="provider"/>
			/// provides the <see cref="Arranger"/> these parameters affect..
			/// </summary>
			public ColumnPanelArrangerData(IArrangeableProvider provider) {
				// Only the provider is stored. Every property reads the current arranger and
				// engine through it, so instances can be created cheaply and used once.
				this.provider = provider;
			}
			IArrangeableProvider provider;
			/// <summary>
			/// The Engine's Horizontal portion is our Column constraint
			/// </summary>
			public JustifyingOneDimensionalArranger HorizontalArranger { get { return (JustifyingOneDimensionalArranger)Engine.Horizontal; } }
			/// <summary>
			/// The Engine's Vertical portion is our child-stacking constraint
			/// </summary>
			public ApportioningOneDimensionalArranger VerticalArranger { get { return (ApportioningOneDimensionalArranger)Engine.Vertical; } }
			/// <summary>
			/// The Justications we will apportion space in our Column constraint.
			/// </summary>
			public VirtualArray<JustifyingOneDimensionalArranger.Justifications> HorizontalJustification { get { return (VirtualArray<JustifyingOneDimensionalArranger.Justifications>)HorizontalArranger.Justification; } }
			/// <summary>
			/// Provides the flags that will include or not include individual children in our Column constraint
			/// </summary>
			public VirtualArray<bool> HorizontalInclusion { get { if (HorizontalArranger.CrossInclusion == null) { HorizontalArranger.CrossInclusion = new VirtualArray<bool>(((ArrangingContainer)provider.Arranger).ChildCount, true); } return (VirtualArray<bool>)HorizontalArranger.CrossInclusion; } }
			/// <summary>
			/// The portion order for individual children in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> VerticalChildPortionOrders { get { return (VirtualArray<uint>)VerticalArranger.ChildPortionOrders; } }
			/// <summary>
			/// The portion order for gaps in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> VerticalGapPortionOrders { get { return (VirtualArray<uint>)VerticalArranger.GapPortionOrders; } }
			/// <summary>
			/// The portions of all children in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> VerticalChildPortions { get { return (VirtualArray<uint>)VerticalArranger.ChildPortions; } }
			/// <summary>
			/// The portions of all gaps in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> VerticalGapPortions { get { return (VirtualArray<uint>)VerticalArranger.GapPortions; } }
			/// <summary>
			/// The required gaps in our child-stacking constraint
			/// </summary>
			public VirtualArray<OneDimensionalArrangerInformation> VerticalGutters { get { return (VirtualArray<OneDimensionalArrangerInformation>)VerticalArranger.Gutters; } }
			/// <summary>
			/// The engine for this panel.
			/// </summary>
			public IndependentDimensionArranger Engine { get { return (IndependentDimensionArranger)Arranger.Engine; } }
			/// <summary>
			/// The <see cref="ArrangingContainer"/> we target.
			/// </summary>
			public ArrangingContainer Arranger { get { return (ArrangingContainer)provider.Arranger; } }
		}
		/// <summary>
		/// This parameter set expresses the constraints on a row arranging panel.
		/// </summary>
		public class RowPanelArrangerData {
			/// <summary>
			/// The constructor takes the <see cref="IArrangeableProvider"/> (presumably a <see cref="UIControlBase"/> in practice, but
			/// in theory anything that provides an <see cref="ArrangingContainer"/>) concerned. The <paramref name="provider"/>
			/// provides the <see cref="Arranger"/> these parameters affect..
			/// </summary>
			public RowPanelArrangerData(IArrangeableProvider provider) {
				this.provider = provider;
			}
			IArrangeableProvider provider;
			/// <summary>
			/// The Engine's Vertical portion is our Row constraint
			/// </summary>
			public JustifyingOneDimensionalArranger VerticalArranger { get { return (JustifyingOneDimensionalArranger)Engine.Vertical; } }
			/// <summary>
			/// The Engine's Horizontal portion is our child-stacking constraint
			/// </summary>
			public ApportioningOneDimensionalArranger HorizontalArranger { get { return (ApportioningOneDimensionalArranger)Engine.Horizontal; } }
			/// <summary>
			/// The Justications we will apportion space in our Row constraint.
			/// </summary>
			public VirtualArray<JustifyingOneDimensionalArranger.Justifications> VerticalJustification { get { return (VirtualArray<JustifyingOneDimensionalArranger.Justifications>)VerticalArranger.Justification; } }
			/// <summary>
			/// Provides the flags that will include or not include individual children in our Row constraint
			/// </summary>
			public VirtualArray<bool> VerticalInclusion { get { if (VerticalArranger.CrossInclusion == null) { VerticalArranger.CrossInclusion = new VirtualArray<bool>(((ArrangingContainer)provider.Arranger).ChildCount, true); } return (VirtualArray<bool>)VerticalArranger.CrossInclusion; } }
			/// <summary>
			/// The engine for this panel.
			/// </summary>
			public IndependentDimensionArranger Engine { get { return (IndependentDimensionArranger)Arranger.Engine; } }
			/// <summary>
			/// The portion order for individual children in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> HorizontalChildPortionOrders { get { return (VirtualArray<uint>)HorizontalArranger.ChildPortionOrders; } }
			/// <summary>
			/// The portion order for gaps in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> HorizontalGapPortionOrders { get { return (VirtualArray<uint>)HorizontalArranger.GapPortionOrders; } }
			/// <summary>
			/// The portions of all children in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> HorizontalChildPortions { get { return (VirtualArray<uint>)HorizontalArranger.ChildPortions; } }
			/// <summary>
			/// The portions of all gaps in our child-stacking constraint
			/// </summary>
			public VirtualArray<uint> HorizontalGapPortions { get { return (VirtualArray<uint>)HorizontalArranger.GapPortions; } }
			/// <summary>
			/// The required gaps in our child-stacking constraint
			/// </summary>
			public VirtualArray<OneDimensionalArrangerInformation> HorizontalGutters { get { return (VirtualArray<OneDimensionalArrangerInformation>)HorizontalArranger.Gutters; } }
			/// <summary>
			/// The <see cref="ArrangingContainer"/> we target.
			/// </summary>
			public ArrangingContainer Arranger { get { return (ArrangingContainer)provider.Arranger; } }
		}
		/// <summary>
		/// This parameter set expresses the constraints on an overlay arranging panel.
		/// </summary>
		public class OverlayPanelArrangerData {
			/// <summary>
			/// The constructor takes the <see cref="IArrangeableProvider"/> (presumably a <see cref="UIControlBase"/> in practice, but
			/// in theory anything that provides an <see cref="ArrangingContainer"/>) concerned. The <paramref name="provider"/>
			/// provides the <see cref="Arranger"/> these parameters affect..
			/// </summary>
			public OverlayPanelArrangerData(IArrangeableProvider provider) {
				this.provider = provider;
			}
			IArrangeableProvider provider;
			/// <summary>
			/// The Engine's Vertical portion is our Row constraint
			/// </summary>
			public JustifyingOneDimensionalArranger VerticalArranger { get { return (JustifyingOneDimensionalArranger)Engine.Vertical; } }
			/// <summary>
			/// The Engine's Horizontal portion is our Column constraint
			/// </summary>
			public JustifyingOneDimensionalArranger HorizontalArranger { get { return (JustifyingOneDimensionalArranger)Engine.Horizontal; } }
			/// <summary>
			/// The Justications we will apportion space in our Column constraint.
			/// </summary>
			public VirtualArray<JustifyingOneDimensionalArranger.Justifications> HorizontalJustification { get { return (VirtualArray<JustifyingOneDimensionalArranger.Justifications>)HorizontalArranger.Justification; } }
			/// <summary>
			/// Provides the flags that will include or not include individual children in our Column constraint
			/// </summary>
			public VirtualArray<bool> HorizontalInclusion { get { if (HorizontalArranger.CrossInclusion == null) { HorizontalArranger.CrossInclusion = new VirtualArray<bool>(((ArrangingContainer)provider.Arranger).ChildCount, true); } return (VirtualArray<bool>)HorizontalArranger.CrossInclusion; } }
			/// <summary>
			/// The Justications we will apportion space in our Row constraint.
			/// </summary>
			public VirtualArray<JustifyingOneDimensionalArranger.Justifications> VerticalJustification { get { return (VirtualArray<JustifyingOneDimensionalArranger.Justifications>)VerticalArranger.Justification; } }
			/// <summary>
			/// Provides the flags that will include or not include individual children in our Row constraint
			/// </summary>
			public VirtualArray<bool> VerticalInclusion { get { if (VerticalArranger.CrossInclusion == null) { VerticalArranger.CrossInclusion = new VirtualArray<bool>(((ArrangingContainer)provider.Arranger).ChildCount, true); } return (VirtualArray<bool>)VerticalArranger.CrossInclusion; } }
			/// <summary>
			/// The engine for this panel.
			/// </summary>
			public IndependentDimensionArranger Engine { get { return (IndependentDimensionArranger)Arranger.Engine; } }
			/// <summary>
			/// The <see cref="ArrangingContainer"/> we target.
			/// </summary>
			public ArrangingContainer Arranger { get { return (ArrangingContainer)provider.Arranger; } }
		}
		/// <summary>
		/// This parameter set expresses the constraints on a matrix arranging panel.
		/// </summary>
		public class MatrixPanelArrangerData {
			/// <summary>
			/// The constructor takes the <see cref="IArrangeableProvider"/> (presumably a <see cref="UIControlBase"/> in practice, but
			/// in theory anything that provides an <see cref="ArrangingContainer"/>) concerned. The <paramref name="provider"/>
			/// provides the <see cref="Arranger"/> these parameters affect..
			/// </summary>
			public MatrixPanelArrangerData(IArrangeableProvider provider) {
				this.provider = provider;
			}
			IArrangeableProvider provider;
			/// <summary>
			/// The engine for this panel.
			/// </summary>
			public MatrixLayoutArranger Engine { get { return (MatrixLayoutArranger)Arranger.Engine; } }
			/// <summary>
			/// The gaps allocated between columns in the implicit grid.
			/// </summary>
			public VirtualArray<OneDimensionalArrangerInformation> ColumnGapProvider { get { return (VirtualArray<OneDimensionalArrangerInformation>)Engine.ApportioningColumnArranger.Gutters; } }
			/// <summary>
			/// The gaps allocated between rows in the implicit grid.
			/// </summary>
			public VirtualArray<OneDimensionalArrangerInformation> RowGapProvider { get { return (VirtualArray<OneDimensionalArrangerInformation>)Engine.RowArranger.Gutters; } }
			/// <summary>
			/// The <see cref="ArrangingContainer"/> we target.
			/// </summary>
			public ArrangingContainer Arranger { get { return (ArrangingContainer)provider.Arranger; } }
		}
		#region Type-specific helpers

		/// <summary>
		/// Configures the layout to lay its content out in a Column fashion.
		/// </summary>
		public static void SetupColumnPanel(UIPanel target, JustifyingOneDimensionalArranger.Justifications hJustify) {
			var l = (ArrangingContainer)target.Arranger;
			// Every child gets the same justification because the value is passed as the default
			// with offset 0. CrossInclusion is left null here; the data classes fill it in with
			// all true the first time it is read.
			var cm = new JustifyingOneDimensionalArranger() { Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(l.ChildCount, hJustify, 0) }; // No implied CrossInclusion on hJustify
			// Each child slot gets portion 1 at order 2, and gaps get portion 1 at order 1.
			// Gutters start at 0 with the same offset of 1 as GapPortions, so they line up with
			// the gaps rather than the children. Gutters are created here so that
			// SetColumnPanelGaps can later replace the default value instead of building the array
			// itself.
			var rm = new ApportioningOneDimensionalArranger() { ChildPortions = new VirtualArray<uint>(l.ChildCount, 1, 0), GapPortions = new VirtualArray<uint>(l.ChildCount, 1, 1), ChildPortionOrders = new VirtualArray<uint>(l.ChildCount, 2, 0), GapPortionOrders = new VirtualArray<uint>(l.ChildCount, 1, 1), Gutters = new VirtualArray<OneDimensionalArrangerInformation>(l.ChildCount, new OneDimensionalArrangerInformation(0), 1) };
			// The justifying arranger goes in the horizontal slot and the apportioning one in the
			// vertical slot. This gives a column, with children stacked top to bottom and each one
			// justified across the width. Assigning Engine replaces any earlier layout, so calling
			// this again resets gaps and margins.
			l.Engine = new IndependentDimensionArranger(l, cm, rm);
		}

		/// <summary>
		/// Configures target as a column panel layout and left justifies the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupLeftColumnPanel(UIPanel target) {
			SetupColumnPanel(target, JustifyingOneDimensionalArranger.Justifications.JustifyToStart);
		}
		/// <summary>
		/// Configures target as a column panel layout and centers the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupCenterColumnPanel(UIPanel target) {
			SetupColumnPanel(target, JustifyingOneDimensionalArranger.Justifications.Center);
		}
		/// <summary>
		/// Configures target as a column panel layout and right justifies the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupRightColumnPanel(UIPanel target) {
			SetupColumnPanel(target, JustifyingOneDimensionalArranger.Justifications.JustifyToEnd);
		}

		/// <summary>
		/// Sets the gaps in the children ordering for target's column layout.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="intergap">gaps between children</param>
		///<param name="endgaps">Gap between row panel and top/bottom widgets</param>
		public static void SetColumnPanelGaps(IArrangeableProvider target, uint intergap, uint endgaps) {
			var a = new ColumnPanelArrangerData(target);
			// This expects the gutters array created by SetupColumnPanel. If the panel was set up
			// another way, the casts in ColumnPanelArrangerData fail.
			var v = a.VerticalGutters;
			// override the DefaultGutter (0) expedient used to create this 'V' VirtualArray in SetupColumnPanel
			v.DefaultValue = new OneDimensionalArrangerInformation(intergap);
			// Set the exceptions for column 0 and the last column to be 'endgaps' wide.
			if (intergap != endgaps) {
				v.SetException(0, new OneDimensionalArrangerInformation(endgaps));
				// Index -1 marks the last gap, so the end gap follows the child count instead of
				// being fixed when the layout is set up.
				v.SetException(-1, new OneDimensionalArrangerInformation(endgaps));
			}
		}
		/// <summary>
		/// Sets the margins for target's horizontal (Column) layout.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="startmargin">Gap appears before the first column.</param>
		/// <param name="endmargin">Gap appears after the last column.</param>
		public static void SetColumnPanelMargins(IArrangeableProvider target, uint startmargin, uint endmargin) {
			var a = new ColumnPanelArrangerData(target);
			// Margins sit on the justifying (cross) axis, which is the width of a column panel.
			// The stacking axis uses gutters instead.
			a.HorizontalArranger.StartMargin = startmargin;
			a.HorizontalArranger.EndMargin = endmargin;
		}
		/// <summary>
		/// Configures the layout to lay its content out in a Row fashion.
		/// </summary>
		public static void SetupRowPanel(UIPanel target, JustifyingOneDimensionalArranger.Justifications hJustify) {
			var l = (ArrangingContainer)target.Arranger;
			// We reverse the horizontal and vertical constraints and order the children left to right sharing the space appropriately
			var rm = new JustifyingOneDimensionalArranger() { Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(l.ChildCount, hJustify, 0) }; // No implied CrossInclusion on hJustify
			// These are the same portion, order and gutter settings as in SetupColumnPanel, but on
			// the horizontal axis, so children share the width left to right. SetRowPanelGaps
			// depends on Gutters already existing here.
			var cm = new ApportioningOneDimensionalArranger() { ChildPortions = new VirtualArray<uint>(l.ChildCount, 1, 0), GapPortions = new VirtualArray<uint>(l.ChildCount, 1, 1), ChildPortionOrders = new VirtualArray<uint>(l.ChildCount, 2, 0), GapPortionOrders = new VirtualArray<uint>(l.ChildCount, 1, 1), Gutters = new VirtualArray<OneDimensionalArrangerInformation>(l.ChildCount, new OneDimensionalArrangerInformation(0), 1) };
			// The engine takes the horizontal arranger before the vertical one, so cm and rm swap
			// roles compared with SetupColumnPanel. This is what makes hJustify act on the
			// vertical position of each child.
			l.Engine = new IndependentDimensionArranger(l, cm, rm);
		}

		/// <summary>
		/// Configures target as a Row panel layout and top justifies the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupTopRowPanel(UIPanel target) {
			SetupRowPanel(target, JustifyingOneDimensionalArranger.Justifications.JustifyToStart);
		}
		/// <summary>
		/// Configures target as a row panel layout and centers the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupCenterRowPanel(UIPanel target) {
			SetupRowPanel(target, JustifyingOneDimensionalArranger.Justifications.Center);
		}
		/// <summary>
		/// Configures target as a row panel layout and Bottom justifies the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupBottomRowPanel(UIPanel target) {
			SetupRowPanel(target, JustifyingOneDimensionalArranger.Justifications.JustifyToEnd);
		}

		/// <summary>
		/// Sets the gaps in the children ordering for target's Row layout.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="intergap">gaps between children.</param>
		///<param name="endgaps">Gap between row panel and left/right children.</param>
		public static void SetRowPanelGaps(IArrangeableProvider target, uint intergap, uint endgaps) {
			var a = new RowPanelArrangerData(target);
			var h = a.HorizontalGutters;
			// Override the expedient DefaultGutter in the HorizontalGutters
			h.DefaultValue = new OneDimensionalArrangerInformation(intergap);
			// Set the exceptions for the first and the last gap to be 'endgaps' wide.
			if (intergap != endgaps) {
				// Index 0 is the first gap and -1 the last one, counted on the horizontal gutter
				// array.
				h.SetException(0, new OneDimensionalArrangerInformation(endgaps));
				h.SetException(-1, new OneDimensionalArrangerInformation(endgaps));
			}
		}
		/// <summary>
		/// Sets the margins for target's vertical (Row) layout.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="startmargin">Gap appears before the first row.</param>
		/// <param name="endmargin">Gap appears after the last row.</param>
		public static void SetRowPanelMargins(IArrangeableProvider target, uint startmargin, uint endmargin) {
			var a = new RowPanelArrangerData(target);
			// For a row panel the justifying axis is vertical, so these margins go above and below
			// the children, not at the left and right.
			a.VerticalArranger.StartMargin = startmargin;
			a.VerticalArranger.EndMargin = endmargin;
		}
		/// <summary>
		/// Configures the layout to lay its content out in an overlay fashion.
		/// </summary>
		public static void SetupOverlayPanel(UIPanel target, JustifyingOneDimensionalArranger.Justifications hJustify, JustifyingOneDimensionalArranger.Justifications vJustify) {
			var l = (ArrangingContainer)target.Arranger;
			// Children are positioned on top of one another
			// We do not require crossBoundsInclusion=true since we are operating in independent engine horizontal mode
			// and all children will be distributed by MaxWidth:ExpandToMax or split MinWidth:Max then MaxWidth:SplitRemaining
			var hm = new JustifyingOneDimensionalArranger() { Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(l.ChildCount, hJustify, 0) }; // No implied CrossInclusion on hJustify
			// This works the same way as hm, but for the vertical axis. With no CrossInclusion
			// set, the vertical placement covers every child.
			var vm = new JustifyingOneDimensionalArranger() { Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(l.ChildCount, vJustify, 0) }; // No implied CrossInclusion on vJustify
			// Both axes justify and neither apportions, so every child is placed across the full
			// area and the children overlap. With no gaps and no portions, the Set...Gaps helpers
			// do not apply to this layout.
			l.Engine = new IndependentDimensionArranger(l, hm, vm);
		}

		/// <summary>
		/// Configures target as an Overlay panel layout and top left justifies the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupTopLeftOverlayPanel(UIPanel target) {
			SetupOverlayPanel(target, JustifyingOneDimensionalArranger.Justifications.JustifyToStart, JustifyingOneDimensionalArranger.Justifications.JustifyToStart);
		}
		/// <summary>
		/// Configures target as an overlay panel layout and centers the children.
		/// </summary>
		/// <param name="target"></param>
		public static void SetupCenterOverlayPanel(UIPanel target) {
			SetupOverlayPanel(target, JustifyingOneDimensionalArranger.Justifications.Center, JustifyingOneDimensionalArranger.Justifications.Center);
		}

		/// <summary>
		/// Configures a matrix layout,
		/// </summary>
		/// <param name="target"></param>
		public static void SetupMatrixPanel(UIPanel target) {
			var l = (ArrangingContainer)target.Arranger;
			// This replaces any existing engine. Gaps for this layout are reached only through
			// MatrixPanelArrangerData.
			l.Engine = new MatrixLayoutArranger(l);
		}
		#endregion
		#region Factory helpers

		/// <summary>
		/// Creates a panel configured as a left-justified col Column panel layout.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewLeftColumnPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			// The panel must be created before setup, since SetupLeftColumnPanel sizes its arrays
			// from the new panel's current child count.
			var result = uiFactory.CreatePanel(dp);
			SetupLeftColumnPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a Column panel layout with its children centered.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewCenterColumnPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			// Setup runs on a new panel, so the arrays are sized to its current child count.
			var result = uiFactory.CreatePanel(dp);
			SetupCenterColumnPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a right-justified Column panel layout.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewRightColumnPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			var result = uiFactory.CreatePanel(dp);
			SetupRightColumnPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a Top-justified Row panel layout.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewTopRowPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			var result = uiFactory.CreatePanel(dp);
			SetupTopRowPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a centered Row panel layout.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewCenterRowPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			var result = uiFactory.CreatePanel(dp);
			SetupCenterRowPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a Bottom-Justified Row panel layout.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewBottomRowPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			var result = uiFactory.CreatePanel(dp);
			SetupBottomRowPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a top-left-justified overlay panel layout.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewTopLeftOverlayPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			// Both axes are justified to the start, which places children at the top left.
			var result = uiFactory.CreatePanel(dp);
			SetupTopLeftOverlayPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a centered overlay panel layout.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewCenterOverlayPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			var result = uiFactory.CreatePanel(dp);
			SetupCenterOverlayPanel(result);
			return result;
		}

		/// <summary>
		/// Creates a panel configured as a matrix layout panel.
		/// </summary>
		/// <param name="uiFactory">The panel is a child of the provided factory.</param>
		/// <param name="dp">An optional standard set of attributes applied to the panel.</param>
		/// <returns>The new panel, configured.</returns>
		public static UIPanel NewMatrixPanel(UIFactory uiFactory, IDisablerProperties dp = null) {
			// No gaps are set, so the engine's own defaults apply.
			var result = uiFactory.CreatePanel(dp);
			SetupMatrixPanel(result);
			return result;
		}
		#endregion
	}
}
