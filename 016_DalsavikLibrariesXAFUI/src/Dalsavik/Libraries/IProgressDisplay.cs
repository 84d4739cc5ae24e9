using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Shows the progress of a lengthy operation step by step.
	/// </summary>
	public interface IProgressDisplay {
		/// <summary>
		/// Shows the message for the step now under way; step -1 counts on from the last step, and a positive newNsteps sets a
		/// new number of steps.
		/// </summary>
		void Update(Key message, int step = -1, int newNsteps = -1);
		/// <summary>
		/// Ends the display; with a completion message it stays up showing that until the user closes it.
		/// </summary>
		void Complete(string completionMessage = null);
		/// <summary>
		/// Shows the error and waits until the user has seen it.
		/// </summary>
		void ErrorAndWait(Key message, GeneralException exception = null);
	}
}
