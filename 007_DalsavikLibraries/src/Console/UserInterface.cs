using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries.Console {
	/// <summary>
	/// For programs that want to use the Dalsavik.Libraries console interface, this is the main funnel that drives the program.
	/// <seealso cref="UserInterface"/>
	/// </summary>
	[Obsolete("Change console program to derive directly from Dalsavik.Libraries.Applications, and have the application CTOR do a new Dalsavik.Libraries.Console.UserInterface(this)")]
	public abstract class Application : Dalsavik.Libraries.Application {
		/// <summary>
		/// Legacy interface: applications now attach a console user interface explicitly.
		/// </summary>
		protected Application() {
		}
	}

	/// <summary>
	/// This interface is registered by Application and provides the console user interface functionality.
	/// </summary>
	public class UserInterface: GroupedInterface<IApplicationInterfaceGroup>, Dalsavik.Libraries.Application.IUserInterface, IApplicationInterfaceGroup {
		#region Ask Question processing
		/// <summary>
		/// A question kind missing from this table makes AskQuestion throw KeyNotFoundException.
		/// </summary>
		private static Dictionary<Ask.Questions, Dalsavik.Libraries.Translation.Key> questionMapping = new Dictionary<Ask.Questions, Dalsavik.Libraries.Translation.Key>() {
			{ Ask.Questions.YesNo, KB.K("[Y]es or [N]o?") },
			{ Ask.Questions.YesNoCancel, KB.K("[Y]es, [N]o, or [C]ancel?") },
			{ Ask.Questions.AbortRetryIgnore, KB.K("[A]bort, [R]etry, or [I]gnore?") }
			};
		/// <summary>
		/// The keys are translated once, when the type is initialized, so a later change of
		/// language does not change which letters are accepted.
		/// </summary>
		private static Dictionary<string, Ask.Result> questionResult = new Dictionary<string, Ask.Result>() {
			{ KB.K("Abort Result").Translate().ToLowerInvariant(), Ask.Result.Abort },
			{ KB.K("Cancel Result").Translate().ToLowerInvariant(), Ask.Result.Cancel },
			{ KB.K("Ignore Result").Translate().ToLowerInvariant(), Ask.Result.Ignore },
			{ KB.K("No Result").Translate().ToLowerInvariant(), Ask.Result.No },
			{ KB.K("Retry Result").Translate().ToLowerInvariant(), Ask.Result.Retry },
			{ KB.K("Yes Result").Translate().ToLowerInvariant(), Ask.Result.Yes }
			};
		#endregion

		#region Constructors
		/// <summary>
		/// Sets up the valid interfaces into the Console Application.
		/// </summary>
		public UserInterface(GroupedInterface<IApplicationInterfaceGroup> attachTo):base( attachTo) {
			RegisterService<Dalsavik.Libraries.Application.IUserInterface>(this);
		}
		#endregion

		#region IUserInterface Members

		/// <summary>
		/// Inform the user we need an answer to a question,
		/// </summary>
		/// <remarks>
		/// This is a blocking call that may take a very long time to execute depending on user response.
		/// </remarks>
		/// <param name="m">The question we require an answer to.</param>
		/// <param name="heading">The heading with which to identify the question.</param>
		/// <param name="options">What type of answer we are expecting from the user.</param>
		/// <returns>The user's answer, or Ask.Result.None if the input could not be read.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "We don't even want an exception for this case")]
		public Ask.Result AskQuestion(string m, string heading, Ask.Questions options) {
			while (true) {
				// The prompt is written again on every loop, so an unrecognized answer asks the
				// same question again.
				System.Console.Write("{0}: {1} - {2}", heading, m, questionMapping[options]);
				string input;
				try {
					// ReadLine returns null at end of input, which ends this loop just as an
					// IOException does.
					input = System.Console.ReadLine();
				}
				catch (System.IO.IOException) {
					return Ask.Result.None;
				}
				if (input == null)
					return Ask.Result.None;
				if (input != null && input.Length > 0) {
					input = input.ToLowerInvariant();
					// We'll just use first character of answer to match against our known answers.
					char inputCode = input[0];
					// Only the first letter of each translated result is compared, so if two
					// results translate to words with the same first letter, whichever comes first
					// in dictionary order is returned.
					foreach (string possibleResult in questionResult.Keys) {
						char sc = possibleResult[0];
						if (inputCode == sc) {
							return questionResult[possibleResult];
						}
					}
				}
				System.Console.WriteLine(KB.K("A response to the question is required.").Translate());
			}
		}
		#endregion IUserInterface Members

		#region IApplicationInterfaceGroup Members
		private void WritePreamble(Translation.Key k) {
			// The product identifier is written only when an identification service is available;
			// otherwise the line starts with the heading.
			Dalsavik.Libraries.Application.IIdentification id = QueryInterface<Dalsavik.Libraries.Application.IIdentification>();
			if (id != null) {
				System.Console.Write(id.ProductDisplayIdentifier);
				System.Console.Write(" ");
			}
			System.Console.Write(k.Translate());
			System.Console.Write(KB.I(": "));
		}

		/// <summary>
		/// Display an exception.
		/// </summary>
		/// <param name="m">The error encountered.</param>
		public void DisplayError(System.Exception m) {
			DisplayError(Exception.FullMessage(m, false));
		}

		/// <summary>
		/// Display an error message.
		/// </summary>
		/// <param name="m">The error to display.</param>
		public void DisplayError(string m) {
			WritePreamble(KB.K( "Error"));
			DisplayMessage(m);
		}

		/// <summary>
		/// Display an exception which in reality is just information for the user.
		/// </summary>
		/// <param name="m">The information to display.</param>
		public void DisplayInfo(System.Exception m) {
			DisplayInfo(Exception.FullMessage(m, false));
		}

		/// <summary>
		/// Display information message.
		/// </summary>
		/// <param name="m">The information to display.</param>
		public void DisplayInfo(string m) {
			WritePreamble(KB.K("Information"));
			DisplayMessage(m);
		}

		/// <summary>
		/// Dsiplay a warning.
		/// </summary>
		/// <param name="m">The warning to display.</param>
		public void DisplayWarning(string m) {
			WritePreamble(KB.K("Warning"));
			DisplayMessage(m);
		}

		/// <summary>
		/// Display a normal message.
		/// </summary>
		/// <param name="m">The information to display.</param>
		public void DisplayMessage(string m) {
			System.Console.WriteLine(m);
		}
		#endregion

	}
}
