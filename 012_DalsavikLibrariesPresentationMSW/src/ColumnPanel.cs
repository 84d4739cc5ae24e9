using System;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// A Panel that arranges its members of dissimilar heights in a single vertical column.
	/// </summary>
	public class ColumnPanel : PanelProxy {
		/// <summary>
		/// Used when no gap is given: 5 pixels at the top and bottom ends of the column and between
		/// members.
		/// </summary>
		public const int DefaultEndGap = 5;
		public const int DefaultInterGap = 5;

		/// <summary>
		/// Each panel wraps a fresh panel from the application's UIFactory, so the application
		/// instance must exist before any column panel is built.
		/// </summary>
		public ColumnPanel() : base(Application.Instance.GetInterface<UIFactory>().CreatePanel(null)) {
		}
	}
	/// <summary>
	/// A Panel that arranges its members of dissimilar heights in a single vertical column where the width of the column and members will be adjusted to fit
	/// immediately next to the containing panel with no gap except padding specified to this constructor.
	/// </summary>
	public class LeftColumnPanel : ColumnPanel {
		/// <summary>
		/// The Setup call fixes the layout style before the gaps are applied; both gaps are
		/// unsigned, so negative spacing cannot be asked for.
		/// </summary>
		public LeftColumnPanel(uint intergap, uint endgaps) {
			SetupLeftColumnPanel();
			SetColumnPanelGaps(intergap, endgaps);
		}
	}
	/// <summary>
	/// A Panel that arranges its members of dissimilar heights in a single vertical column where the width of the column and members will
	/// be adjusted to fit immediately next to the containing panel with no gap except padding with specified width and centered within the extra space provided within the
	/// column. No floating affect is given if the column occupies the whole of the available width.
	/// </summary>
	public class CenterColumnPanel : ColumnPanel {
		/// <summary>
		/// Same order as the left column: choose the centred layout first, then set the gaps.
		/// </summary>
		public CenterColumnPanel(uint intergap, uint endgaps) {
			SetupCenterColumnPanel();
			SetColumnPanelGaps(intergap, endgaps);
		}
	}
	/// <summary>
	/// A Panel that arranges its members of dissimilar heights in a single vertical column where the width of the column and members will be adjusted to
	/// fit immediately next to the containing panel with no gap except padding with specified width and forced to the right of the extra space provided within the column.
	/// No floating affect is given if the column occupies the whole of the available width; the members are arranged in a single column with width offset to the right.
	/// </summary>
	public class RightColumnPanel : ColumnPanel {
		/// <summary>
		/// Same order as the left column: choose the right-aligned layout first, then set the gaps.
		/// </summary>
		public RightColumnPanel(uint intergap, uint endgaps) {
			SetupRightColumnPanel();
			SetColumnPanelGaps(intergap, endgaps);
		}
	}
	/// <summary>
	/// A Panel that arranges its members of dissimilar widths in a single horizontal row.
	/// </summary>
	public class RowPanel : PanelProxy {
		/// <summary>
		/// Rows default to no gap at all, unlike columns, which default to 5.
		/// </summary>
		public const int DefaultEndGap = 0;
		public const int DefaultInterGap = 0;

		public RowPanel() : base(Application.Instance.GetInterface<UIFactory>().CreatePanel(null)) {
		}
	}
	/// <summary>
	/// A Panel that arranges its members of dissimilar widths in a single top horizontal row. see RowPanel for details of layout.
	/// </summary>
	public class TopRowPanel : RowPanel {
		/// <summary>
		/// The row style is chosen before the gaps, as with the column panels.
		/// </summary>
		public TopRowPanel(uint intergap, uint endgaps) {
			SetupTopRowPanel();
			SetRowPanelGaps(intergap, endgaps);
		}
	}
	/// <summary>
	/// A Panel that arranges its members of dissimilar widths in a single centre horizontal row. see RowPanel for details of layout
	/// </summary>
	public class CenterRowPanel : RowPanel {
		public CenterRowPanel(uint intergap, uint endgaps) {
			SetupCenterRowPanel();
			SetRowPanelGaps(intergap, endgaps);
		}
	}
	/// <summary>
	/// A Panel that arranges its members of dissimilar widths in a single bottom horizontal row. see RowPanel for details of layout.
	/// </summary>
	public class BottomRowPanel : RowPanel {
		public BottomRowPanel(uint intergap, uint endgaps) {
			SetupBottomRowPanel();
			SetRowPanelGaps(intergap, endgaps);
		}
	}
	/// <summary>
	/// A Panel representing a left column panel with 5-pix gaps between entries and at the ends. Laid out in a single column with height of each row depending on its contents.
	/// </summary>
	public class WizardPage : PanelProxy {
		/// <summary>
		/// Builds its own left column directly rather than deriving from LeftColumnPanel, with the
		/// gaps fixed at 5 and 5.
		/// </summary>
		public WizardPage([Translated] string instructions) : base(Application.Instance.GetInterface<UIFactory>().CreatePanel(null)) {
			SetupLeftColumnPanel();
			SetColumnPanelGaps(5, 5);

			// Add the instructions to the control set if they are non-empty
			if (!String.IsNullOrEmpty(instructions)) {
				// Null or empty instructions add nothing, so the page's first member is its first
				// real control; otherwise the label comes first.
				Add(Application.Instance.GetInterface<UIFactory>().CreateLabel(KB.K(instructions)));
			}
		}
	}
}
