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
	internal abstract partial class SplitterPanel {
		/// <summary>
		/// This class defines the Add(panel) and Remove(panel) methods to maintain the ArrangableContainer's
		/// child panels and the associated splitter bars as children.
		/// </summary>
		private partial class SplitterPanelControlCollection {
		}
		#region Helper classes
		/// <summary>
		/// This class implements a Splitbar that reports its start and end tracking actions to a SplitterPanelOneDimensionalArranger
		/// so that the panels to the splitbar are resized accordingly.
		/// </summary>
		protected partial class ArrangingSplitbar {

			#region Splitbar overridden methods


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
	internal partial class SplitterRowPanel {
	}
	/// <summary>
	/// This class arranges its child controls in a column, using an ArrangingContainer as the Arranger of the
	/// panel. The arranger is set to SplitterPanelOneDimensionalArranger and the engine that both that and
	/// JustifyingOneDimensionalArrangerEngine both use is an IndependentDimensionArranger to use both of them
	/// together.
	/// </summary>
	internal partial class SplitterColumnPanel {
	}
}
