using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class TblReportCustomAction : TblActionNode {
		/// <summary>
		/// The descriptive text of the action that appears the Report Viewer control action menu
		/// </summary>
		public readonly Key ButtonText;

		/// <summary>
		/// The construction parameters
		/// </summary>
		/// <param name="delegateCommand">the Set of ReportViewerControlActions to deliver to a report at construction time as a mechanism for the report to access the action menu</param>
		/// <param name="buttonText">The descriptive text of the action that appears the Report Viewer control action menu</param>
		/// <param name="tip">The text of the tip that informs the user what the button will do.</param>
		public TblReportCustomAction(Key buttonText, Key tip, CallWithReportViewerControl delegateCommand)
			: base() {
			this.ButtonText = buttonText;
			pTipText = tip;
			pDelegateCommand = delegateCommand;
		}

		/// <summary>
		/// Get the ICommand to use by the ReportViewControl to put this action on its ActionMenu
		/// </summary>
		/// <param name="rc">The ReportViewLogic providing the command access to all the ReportViewControl stuff.</param>
		/// <returns></returns>
		public ICommand Command(ReportViewLogic rc) {
			// The report logic is captured now, so each command runs against the report it was
			// made for.
			return new CallDelegateCommand(pTipText, delegate () { pDelegateCommand(rc); return; });
		}

		readonly Key pTipText;
		readonly CallWithReportViewerControl pDelegateCommand;

		/// <summary>
		/// The delegated operation type for the <see cref="TblReportCustomAction.TblReportCustomAction"/> command.
		/// </summary>
		/// <param name="rc">The Report Viewer Control instance where the command is running.</param>
		public delegate void CallWithReportViewerControl(ReportViewLogic rc);
	}
}
