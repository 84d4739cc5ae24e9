using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// The SplitterPanel (which is an abstract class) is a panel with splitbars between its child panels
	/// and fixed justification and size limitations for the child panels. This class is a base class for
	/// SplitterColumnPanel and SplitterRowPanel which are trivial classes which only defines which dimension
	/// the splitbars run in and which one is independent.
	/// </summary>
	[DesignerCategory("Code")]
	public abstract partial class SplitterPanel : Panel {
		/// <summary>
		/// The constructor is protected because this is an abstract class.
		/// </summary>
		protected SplitterPanel() {
			// We need built-in ArrangingContainer to get basic Arranger behaviors	defined.
			ArrangingContainer container = (ArrangingContainer)Arranger;

			// Why aren't we just installing a SplitterPanelOneDimensionalArranger as the arranger? Because our
			//  justification mechanism will not work correctly with that. The JustifyingOneDimensionalArranger
			//  needed for it, however, does not install its wrapper on startup so we can do it first while using
			//  the container engine then replace the container engine by /IndependentDimensionArranger/ in subclass
			// The ok-resize and fixed-resize arranger which arranges the splitterbars and the child panels.
			justifyingArranger = new JustifyingOneDimensionalArranger();
			// The justification array is sized by the child count at construction time.
			justification = new VirtualArrayJustificationsProvider(container.ChildCount, JustifyingOneDimensionalArranger.Justifications.Default);
			//  Use the same Justification as our JustifyingArranger
			JustifyingArranger.Justification = justification;
		}
		/// <summary>
		/// This overrides the Control.ControlCollection creator with a creator that creates a version that maintains
		/// our child panels with splitter bars.
		/// </summary>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new SplitterPanelControlCollection(this);
		}
		/// <summary>
		/// The arranger that arranges the dependent dimension of the child panels.
		/// </summary>
		protected JustifyingOneDimensionalArranger JustifyingArranger {
			get {
				return justifyingArranger;
			}
		}
		/// <summary>
		/// The Justification provider used by the JustifyingArranger.
		/// </summary>
		protected VirtualArrayJustificationsProvider Justification {
			get {
				return justification;
			}
		}
		/// <summary>
		/// This class defines the Add(panel) and Remove(panel) methods to maintain the ArrangableContainer's
		/// child panels and the associated splitter bars as children.
		/// </summary>
		partial class SplitterPanelControlCollection : ArrangedControlCollection {
			/// <summary>
			/// Create an instace that works on a particular owner SplitterPanel.
			/// </summary>
			public SplitterPanelControlCollection(SplitterPanel owner)
				: base(owner) {
				splitPanelOwner = owner;
			}
			/// <summary>
			/// Adding a child panel to the controls collection results in a Splitbar panel being added and also
			/// the child panel must be added. Ideally we would use the SetChildIndex method of the Controls instance
			/// instead of adding the last.
			/// </summary>
			public override void Add(Control panel) {
				// The layback: make sure splitter and panel are directly in one AND ONLY one go!
				if (Count > 0)
					base.Add(splitPanelOwner.MakeSplitbar());
				base.Add(panel);
			}
			/// <summary>
			/// Removing a child panel also removes a splitter bar (either the one before it or - if none - the one after it).
			/// </summary>
			public override void Remove(Control panel) {
				// With one child there is no splitbar, so only the panel goes.
				if (Count > 1) {
					// We must remove a splitter from the collection with the child panel we will remove
					int myIndex = GetChildIndex(panel);
					// Remove the splitbar, whether it's the one below or above it
					int splitIndex = myIndex-1;
					// If it's the first child, we have to remove the next child to make sure we won't have childcount = splitbarcount+1
					// NOTE: We do not want to decrement myIndex since the siblings to the child we will be removing remain the same position
					// in the collection
					if (splitIndex < 0)
						splitIndex = 1;
					base.Remove(this[splitIndex]);
				}
				// This routine then removes the last part of the child, the actual column or the panel (the splitter is gone)
				base.Remove(panel);
			}
		}
		/// <summary>
		/// Usually, we return a SplitbarPanel that is constructed from our ArrangingContainer's  SplitterPanelOneDimensionalArranger.
		/// </summary>
		protected abstract ArrangingSplitbar MakeSplitbar();
		#region Helper classes
		/// <summary>
		/// This class implements a Splitbar that reports its start and end tracking actions to a SplitterPanelOneDimensionalArranger
		/// so that the panels to the splitbar are resized accordingly.
		/// </summary>
		protected partial class ArrangingSplitbar : Splitbar {
			/// <summary>
			/// Create an instance that is either horizontal or vertical talks to a SplitterPanelOneDimensionalArranger
			/// </summary>
			public ArrangingSplitbar(bool horizontal, SplitterPanelOneDimensionalArranger arranger)
				: base(horizontal) {
				PanelArranger = arranger;
			}

			#region Splitbar overridden methods

			protected override void OnStartTracking(StartTrackingEventArgs eventArgs) {
				base.OnStartTracking(eventArgs);
				// Who is before me?
				PanelArranger.StartTracking(Parent.Controls.GetChildIndex(this)/2);
			}

			protected override void OnTracking(TrackingEventArgs eventArgs) {
				base.OnTracking(eventArgs);
				// The drag offset is taken along the splitting direction, relative to the bar's
				// own position.
				PanelArranger.Tracking(Horizontal ? eventArgs.X - Location.X : eventArgs.Y - Location.Y);
			}

			protected override void OnEndTracking(EndTrackingEventArgs eventArgs) {
				base.OnEndTracking(eventArgs);
				PanelArranger.EndTracking(eventArgs.Cancelled);
			}


			#endregion
		}
		#endregion
	}

	/// <summary>
	/// This class arranges its child controls in a row, using an ArrangingContainer as the Arranger of the
	/// panel. The arranger is set to SplitterPanelOneDimensionalArranger and the engine that both that and
	/// JustifyingOneDimensionalArrangerEngine both use is an IndependentDimensionArranger to use both of them
	/// together.
	/// </summary>
	public partial class SplitterRowPanel : SplitterPanel {
		/// <summary>
		/// Create a panel with a SplitterPanelOneDimensional arranger and a compound engine that with VerticalArranger
		/// as the per-column widener service and the SplitterPanelOneDimensionalArranger as the per-row heightener and
		/// the compound engine functions as both resizable engines.
		/// </summary>
		public SplitterRowPanel() {
			ArrangingContainer ac = (ArrangingContainer)Arranger;
			splitterArranger = new SplitterPanelOneDimensionalArranger(ac, true, true);
			// The splitter arranger handles the axis the bars split along and the justifying
			// arranger the other axis; the engine argument order differs between row and column
			// panels.
			ac.Engine = new IndependentDimensionArranger(ac, splitterArranger, VerticalArranger);
		}
		/// <summary>
		/// Return the JustifyingArranger taking care of vertical arrangement for the RowPanel, for convenience.
		/// </summary>
		public JustifyingOneDimensionalArranger VerticalArranger {
			get {
				return this.JustifyingArranger;
			}
		}
		/// <summary>
		/// Return the Justification provider for resizing vertically, for convenience.
		/// </summary>
		public VirtualArrayJustificationsProvider VerticalJustification {
			get {
				return this.Justification;
			}
		}

		protected override SplitterPanel.ArrangingSplitbar MakeSplitbar() {
			return new SplitterPanel.ArrangingSplitbar(true, splitterArranger);
		}
	}
	/// <summary>
	/// This class arranges its child controls in a column, using an ArrangingContainer as the Arranger of the
	/// panel. The arranger is set to SplitterPanelOneDimensionalArranger and the engine that both that and
	/// JustifyingOneDimensionalArrangerEngine both use is an IndependentDimensionArranger to use both of them
	/// together.
	/// </summary>
	public partial class SplitterColumnPanel : SplitterPanel {
		/// <summary>
		/// Create a panel with a SplitterPanelOneDimensional arranger and a compound engine that with HorizontalArranger
		/// as the per-row heightener service and the SplitterPanelOneDimensionalArranger as the per-column widener and
		/// the compound engine functions as both resizable engines.
		/// </summary>
		public SplitterColumnPanel() {
			ArrangingContainer ac = (ArrangingContainer)Arranger;
			splitterArranger = new SplitterPanelOneDimensionalArranger(ac, false, true);
			ac.Engine = new IndependentDimensionArranger(ac, HorizontalArranger, splitterArranger);
		}
		/// <summary>
		/// Return the JustifyingArranger taking care of horizontal arrangement for the ColumnPanel, for convenience.
		/// </summary>
		public JustifyingOneDimensionalArranger HorizontalArranger {
			get {
				return this.JustifyingArranger;
			}
		}
		/// <summary>
		/// Return the Justification provider for resizing horizontally, for convenience.
		/// </summary>
		public VirtualArrayJustificationsProvider HorizontalJustification {
			get {
				return this.Justification;
			}
		}
		protected override SplitterPanel.ArrangingSplitbar MakeSplitbar() {
			return new SplitterPanel.ArrangingSplitbar(false, splitterArranger);
		}
	}
}
