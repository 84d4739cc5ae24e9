using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries {
	/// <summary>
	/// This class contains generic methods for querying the user through a dialog some kind.
	/// </summary>
	public class Ask {
		/// <summary>
		/// The constructor is private so Ask cannot be instantiated; it only carries static helpers
		/// and the nested enums.
		/// </summary>
		private Ask() {
		}
		#region Enums

		/// <summary>
		/// The buttons to present with an Ask.Question query.
		/// </summary>
		public enum Questions {
			YesNo = 0,
			YesNoCancel = 1,
			AbortRetryIgnore = 2,
			YesNoDefaultNo = 3,
		};

		/// <summary>
		/// The possible results of asking a modal question
		/// </summary>
		public enum Result : int {
			None = 0,

			Yes = 1,
			No = 2,
			Cancel = 3,

			Abort = 4,
			Retry = 5,
			Ignore = 6,
		}
		#endregion
		/// <summary>
		/// Return the given header but formatted to include the product name.
		/// </summary>
		/// <param name="format">The description of the interaction</param>
		/// <returns>the passed header formatted with the product name</returns>
		private static string ApplicationNamedHeader(Key format) {
			// The header is a format key whose {0} receives the product display identifier, so
			// this requires Application.Instance to be set and to provide an IIdentification
			// service.
			return Strings.Format(format, Application.Instance.GetInterface<Application.IIdentification>().ProductDisplayIdentifier);
		}
		/// <summary>
		/// Ask the given query message and return the result.
		/// </summary>
		/// <param name="question">The message.</param>
		/// <returns>The user's response.</returns>
		public static Result Question([Translated] string question, params object[] args) {
			// The question text is formatted with args before it is passed on, and the heading is
			// built separately from its own key, so args never reach the heading.
			return Application.Instance.AskQuestion(Strings.IFormat(question, args), ApplicationNamedHeader(KB.K("{0} Question")), Questions.YesNo);
		}
		/// <summary>
		/// Ask the given query message and return the result.
		/// </summary>
		/// <param name="question">The message.</param>
		/// <returns>The user's response.</returns>
		public static Result QuestionWithCancel([Translated] string question, params object[] args) {
			// This is the same as Question except that a Cancel button is offered, so callers must
			// also handle Result.Cancel.
			return Application.Instance.AskQuestion(Strings.IFormat(question, args), ApplicationNamedHeader(KB.K("{0} Question")), Questions.YesNoCancel);
		}
		/// <summary>
		/// Ask the given error message and return the result. The idea here is that the error message is something
		/// to suggest that the user interaction caused the error or that the error persists after user interaction has occurred.
		/// </summary>
		/// <param name="error">The message.</param>
		/// <returns>The user's response.</returns>
		public static Result AbortRetryIgnore([Translated] string error, params object[] args) {
			// The heading uses the "{0} Error" key rather than "{0} Question", but the call still
			// goes through AskQuestion, so the answer comes back as Abort, Retry or Ignore.
			return Application.Instance.AskQuestion(Strings.IFormat(error, args), ApplicationNamedHeader(KB.K("{0} Error")), Questions.AbortRetryIgnore);
		}
	}
}
