using System.ComponentModel;
using System.Windows.Forms;

using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Summary description for a Splitter panel with all the common elements (e.g. it contains a Splitbar).
	/// </summary>
	[DesignerCategory("Code")]
	internal abstract partial class SplitterPanel : Panel {
		private partial class SplitterPanelControlCollection : ArrangedControlCollection {
			private SplitterPanel splitPanelOwner;
			public SplitterPanelControlCollection(SplitterPanel owner)
				: base(owner) {
				splitPanelOwner = owner;
			}
			/// <summary>
			/// Places a splitbar before every panel except the first, keeping the order Panel,
			/// Splitbar, Panel, and so on.
			/// </summary>
			public override void Add(System.Windows.Forms.Control panel) {
				if (Count > 0)
					base.Add(splitPanelOwner.MakeSplitbar());
				base.Add(panel);
			}
			public override void Remove(System.Windows.Forms.Control panel) {
				// Takes out the splitbar before the panel, or the one after it when the panel is
				// first, so bars and panels keep alternating.
				if (Count > 1) {
					int i = GetChildIndex(panel);
					// The next-to-preceing Splitbar and this panel. In the odd case where this panel is the first element, the preceding 'splitbar' is the panel following it.
					i = i - 1;
					// With the panel at index 0, i becomes -1 and the bar at index 1 is removed.
					base.Remove(this[i < 0 ? 1 : i]);
				}
				base.Remove(panel);
			}
		}
		protected SplitterPanel() {
			var thisParent = (ArrangingContainer)Arranger;

			JustifyingArranger = new JustifyingOneDimensionalArranger();
			// Sized from the child count at construction time and filled with default
			// justification.
			Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(thisParent.ChildCount, default(JustifyingOneDimensionalArranger.Justifications), 0);

			JustifyingArranger.Justification = Justification;
		}
		#region Overridden methods
		/// <summary>
		/// Returns an instance of our <see cref="SplitterPanelControlCollection"/>.
		/// </summary>
		/// <returns>The <see cref="Control.ControlCollection">Control collection</see> for the control</returns>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new SplitterPanelControlCollection(this);
		}
		#endregion
		protected abstract ArrangingSplitbar MakeSplitbar();

		/// <summary>
		/// The arranger that justifies the children across the split direction.
		/// </summary>
		protected JustifyingOneDimensionalArranger JustifyingArranger { get; }
		/// <summary>
		/// Our children are expandable and contract as space allows, no children override Justification.
		/// </summary>
		protected VirtualArray<JustifyingOneDimensionalArranger.Justifications> Justification { get; }
		protected SplitterPanelOneDimensionalArranger splitterArranger;
		#region SplitArranger implementation
		protected partial class ArrangingSplitbar : Splitbar {
			private SplitterPanelOneDimensionalArranger PanelArranger;
			#region Arranger Initialization
			public ArrangingSplitbar(bool horizontal, SplitterPanelOneDimensionalArranger arranger)
				: base(horizontal) {
				PanelArranger = arranger;
			}
			#endregion
			protected override void OnStartTracking(StartTrackingEventArgs eventArgs) {
				base.OnStartTracking(eventArgs);
				// Since we contain a sequence of Panel,Splitbar,Panel,...,Panel
				// the index of the Panel preceding this Splitbar is found by dividing by 2.
				PanelArranger.StartTracking(Parent.Controls.GetChildIndex(this) / 2);
			}
			protected override void OnTracking(TrackingEventArgs eventArgs) {
				base.OnTracking(eventArgs);
				// Passes only the offset along the split axis, relative to where the bar is now.
				PanelArranger.Tracking(Horizontal ? eventArgs.X - Location.X : eventArgs.Y - Location.Y);
			}
			protected override void OnEndTracking(EndTrackingEventArgs eventArgs) {
				base.OnEndTracking(eventArgs);
				PanelArranger.EndTracking(eventArgs.Cancelled);
			}
		}
		#endregion
	}
	internal partial class SplitterRowPanel : SplitterPanel {
		public SplitterRowPanel() {
			var thisParent = (ArrangingContainer)Arranger;

			// Splitting runs horizontally, and justification handles the vertical axis.
			splitterArranger = new SplitterPanelOneDimensionalArranger(thisParent, true, true); // implies horizontal true

			thisParent.Engine = new IndependentDimensionArranger(thisParent, splitterArranger, VerticalArranger);
		}
		public JustifyingOneDimensionalArranger VerticalArranger { get { return JustifyingArranger; } }
		public VirtualArray<JustifyingOneDimensionalArranger.Justifications> VerticalJustification { get { return Justification; } }
		protected override ArrangingSplitbar MakeSplitbar() {
			return new ArrangingSplitbar(true, splitterArranger);
		}
	}
	internal partial class SplitterColumnPanel : SplitterPanel {
		public SplitterColumnPanel() {
			var thisParent = (ArrangingContainer)Arranger;

			// Splitting runs vertically, and justification handles the horizontal axis.
			splitterArranger = new SplitterPanelOneDimensionalArranger(thisParent, false, true); // implies horizontal false

			thisParent.Engine = new IndependentDimensionArranger(thisParent, HorizontalArranger, splitterArranger);
		}
		public JustifyingOneDimensionalArranger HorizontalArranger { get { return JustifyingArranger; } }
		public VirtualArray<JustifyingOneDimensionalArranger.Justifications> HorizontalJustification { get { return Justification; } }
		protected override ArrangingSplitbar MakeSplitbar() {
			return new ArrangingSplitbar(false, splitterArranger);
		}
	}
}
