namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// The base class for the state a report view control can save and restore.
	/// </summary>
	public class ReportViewControlState {
		/// <summary>
		/// Protected so only specific report controls create states.
		/// </summary>
		protected ReportViewControlState() {
		}
	}
}
