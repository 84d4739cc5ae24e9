using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Presentation.CommonUI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>This class is the ContainedObject that represents the service ContainerObjects that heterogeneously provide the service IFormsPresentationApplication.</summary>
	public class FormsPresentationApplication
		: Libraries.GroupedInterface<IApplicationInterfaceGroup>
		, IFormsPresentationApplication {
		private bool pBrowsersHavePanel;
		/// <summary>
		/// Construct the service from Attach point and flags.
		/// </summary>
		/// <param name="attachTo">The grouped interface to which we attach.</param>
		/// <param name="browsersHavePanel">The flag for the presence of the show/hide settings panel below the Browse/Pick forms.</param>
		/// <param name="additionalSearchUIHandlers">Any additional UIHandlers (custom searches) the application wants to include in dialogs.</param>
		public FormsPresentationApplication(GroupedInterface<IApplicationInterfaceGroup> attachTo, bool browsersHavePanel, params SearchExpressionControl.UIHandler[] additionalSearchUIHandlers) : base(attachTo) {
			// Assigning through the property raises BrowsersHavePanelChanged, but no handler can
			// be attached yet during construction.
			BrowsersHavePanel = browsersHavePanel;
			// The params array is kept as given; with no handlers passed it is empty, not null.
			AdditionalSearchUIHandlers = additionalSearchUIHandlers;
			// Registration comes last so the service is fully set up before others can look it up.
			RegisterService<IFormsPresentationApplication>(this);
		}
		/// <summary>
		/// Construct the service from Attach point (with panel enabled by default).
		/// </summary>
		/// <param name="attachTo">The grouped interface to which we attach.</param>
		/// <param name="additionalSearchUIHandlers">Any additional UIHandlers (custom searches) the application wants to include in dialogs.</param>
		public FormsPresentationApplication(GroupedInterface<IApplicationInterfaceGroup> attachTo, params SearchExpressionControl.UIHandler[] additionalSearchUIHandlers) : base(attachTo) {
			// Without the flag, the show/hide settings panel defaults to present.
			BrowsersHavePanel = true;
			AdditionalSearchUIHandlers = additionalSearchUIHandlers;
			RegisterService<IFormsPresentationApplication>(this);
		}
		/// <summary>
		/// The flag for the presence of the show/hide settings panel below the Browse/Pick forms.
		/// </summary>
		public bool BrowsersHavePanel { get { return pBrowsersHavePanel; } set { pBrowsersHavePanel = value; if (BrowsersHavePanelChanged != null) BrowsersHavePanelChanged(); } }
		/// <summary>
		/// Any additional UIHandlers (custom searches) the application wants to include in dialogs.
		/// </summary>
		public SearchExpressionControl.UIHandler[] AdditionalSearchUIHandlers { get; private set; }
		/// <summary>
		/// Notifies when the value of <see cref="BrowsersHavePanel"/> has changed.
		/// </summary>
		public event Notification BrowsersHavePanelChanged;
	}
}
