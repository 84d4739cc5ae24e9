using System;
using Dalsavik.Libraries;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// A class to handle progress values when they are passed to long-running functions in StepByStep mode.
	/// ie: when the Total Steps is not known. The logic for every step within the function should be described
	/// in the calling function. The calling function should assign a value to TotalSteps when TotalSteps become known.
	/// This progress reporting method will render under modal mode.
	/// </summary>
	public class StepByStepProgressReport : IProgressDisplay {
		/// <summary>
		/// Initializes a new instance of the StepByStepProgressReport.
		/// </summary>
		public StepByStepProgressReport(int totalSteps, System.IProgress<IProgressDisplay> rP) {
			TotalSteps = totalSteps;
			StepsCompleted = 0;
			iProgress = rP;
		}
		/// <summary>
		/// The total number of steps; set through Update once determined.
		/// </summary>
		private int TotalSteps;
		/// <summary>
		/// Indicates number of steps completed. Could be behind the actual execution flow by 1 step.
		/// </summary>
		private int StepsCompleted;
		/// <summary>
		/// Syntactical shortcut variable to IProgress.Report function, which renders the messages for us
		/// </summary>
		private readonly IProgress<IProgressDisplay> iProgress;

		/// <summary>
		/// Updates the progress.
		/// </summary>
		/// <param name="message">Message to indicate what step is currently being completed</param>
		/// <param name="step">Which step fully completed up to this update point</param>
		/// <param name="newNsteps">When StepsCompleted is equal to total steps, and you have more steps to perform, provide newTotalSteps to set TotalSteps to be greater than StepsCompleted.</param>
		public void Update(Translation.Key message, int step = -1, int newNsteps = -1) {
			// With no message the caption keeps only the step text.
			string action = String.Empty;
			if (message != null)
				action = message.Translate();
			// A positive newNsteps without a step starts a new stage, so counting restarts at
			// zero.
			if (newNsteps > 0) {
				if (step == -1) { //new progress stage
					StepsCompleted = 0;
				}
				TotalSteps = newNsteps;
			}
			// When no step is given the counter advances and that value is shown; for example a
			// second call reports "Step 2".
			if (step == -1) //new progress stage, need to ensure total steps set - we are in step mode
				step = ++StepsCompleted;
			// A negative total shows only the message; a total of zero shows "Step n" without " of
			// n".
			if (TotalSteps < 0) {
				pCaption = Strings.IFormat("{0}{1}",
								   action, Environment.NewLine);
			}
			else {
				pCaption = Strings.IFormat("{0}{1}{2}{3}",
								action, Environment.NewLine, Strings.Format(KB.K("Step {0}"), step), (TotalSteps > 0 ? Strings.Format(KB.K(" of {0}"), TotalSteps) : ""));
			}
			iProgress.Report(this);
		}

		/// <summary>
		/// Completes the step by step exist, only assign a message to completionMessage if you feel the progress reporting should linger in a modal mode until you explicitly close it using the close button.
		/// </summary>
		public void Complete(string completionMessage = null) {
			// Without a message nothing is reported, so the last caption remains shown.
			if (completionMessage != null) {
				pCaption = completionMessage;
				iProgress.Report(this);
			}
		}
		string pCaption;
		/// <summary>
		/// Displays the progress as text.
		/// </summary>
		public override string ToString() {
			return pCaption;
		}

		public void ErrorAndWait(Translation.Key message, GeneralException exception = null) {
			throw new NotSupportedException();
		}
	}
}
