
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Application group that lets browsers read and follow the panel preference and add search
	/// handlers.
	/// </summary>
	public interface IFormsPresentationApplication
		: IApplicationInterfaceGroup {
		/// <summary>
		/// True if the Panel of the Browser is going to be visible 
		/// when a new window is opened.
		/// </summary>
		bool BrowsersHavePanel { get; }
		/// <summary>
		/// If BrowsersHavePanel changes its validity, this event is signaled.
		/// </summary>
		event Dalsavik.Libraries.DataFlow.Notification BrowsersHavePanelChanged;
		/// <summary>
		/// This method returns a list of additional UIHanders.
		/// </summary>
		SearchExpressionControl.UIHandler[] AdditionalSearchUIHandlers { get; }
	}
}
