using System;
using Dalsavik.Libraries;
using static Dalsavik.Libraries.Application;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	///<summary>
	///A class encapsulating the behavior of a user interface where a human interacts with the
	///application using a Forms-based applications with no extra information given by the server
	///</summary>
	public class UserInterface
		: GroupedInterface<IApplicationInterfaceGroup>
		, IUserInterface {
		readonly IUserInterface ProxyTo;
		public UserInterface(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo) {
			// ProxyTo is looked up before this instance registers itself as the IUserInterface
			// service, so it holds whatever implementation was already in the group; reversing
			// these two lines could make every call below forward to itself.
			ProxyTo = GetInterface<IUserInterface>();
			// Auto-register as the service.
			RegisterService<IUserInterface>(this);
		}
		/// <summary>
		/// Prompt the user to answer the question m about the context of this
		/// application instance. The options specify a set of possible answers
		/// which are mapped into buttons in whatever way is appropriate.
		/// </summary>
		public Ask.Result AskQuestion(string m, string heading, Ask.Questions options) {
			// All plain-string prompts and messages are forwarded to the previously found
			// implementation unchanged; only the Exception overloads are handled here.
			return ProxyTo.AskQuestion(m, heading, options);
		}

		/// <summary>
		/// Display the message m to the end-user as description of an error.
		/// </summary>
		public void DisplayError(string m) {
			ProxyTo.DisplayError(m);
		}

		/// <summary>
		/// Display the message m to the end-user as information.
		/// </summary>
		public void DisplayInfo(string m) {
			ProxyTo.DisplayInfo(m);
		}
		/// <summary>
		/// Display the message m to the end-user as a simple message (neither error
		/// nor warning).
		/// </summary>
		public void DisplayMessage(string m) {
			ProxyTo.DisplayMessage(m);
		}

		/// <summary>
		/// Display the message m to the end-user as a warning.
		/// </summary>
		public void DisplayWarning(string m) {
			ProxyTo.DisplayWarning(m);
		}

		/// <summary>
		///Display a form containing a DisplayErrorControl that displays the principle exception string
		///as well as the grouped information of that exception.
		/// </summary>
		public void DisplayError(System.Exception m) {
			CommonDisplayMessageForm(KB.K("Error"), m, false);
		}
		/// <summary>
		///Display a form containing a DisplayErrorControl that displays the principle exception string
		///as well as the grouped information of that exception.
		/// </summary>
		public void DisplayInfo(System.Exception m) {
			// Same form as DisplayError(Exception) with only the caption and the information flag
			// changed, so both kinds of exception use one layout.
			CommonDisplayMessageForm(KB.K("Information"), m, true);
		}
		/// <summary>
		/// Create this display form that owns our contents to display the given exception
		/// </summary>
		private void CommonDisplayMessageForm(Key caption, System.Exception m, bool informationDisplay) {
			// The form and its control are disposed when the modal wait returns, so nothing from
			// them may be kept past this block.
			using (var form = new DisplayMessageForm(GetInterface<UIFactory>(), new DisplayErrorControl(GetInterface<UIFactory>(), m, informationDisplay))) {
				string productId = GetInterface<IIdentification>().ProductDisplayIdentifier;
				// The caption is the product identifier followed by the translated caption, for
				// example "Product Error"; the combined text is wrapped as a key so it is not
				// translated a second time.
				form.Caption = KB.T(Strings.IFormat("{0} {1}", productId, caption.Translate()));
				form.ShowAppModalAndWait();
			}
		}

		///<summary>
		///A TblForm created to display the exception.
		/// </summary>
		private class DisplayMessageForm
			: TblForm<DisplayErrorControl> {
			UIButton makeActiveControl;

			public DisplayMessageForm(UIFactory sessionFactory, DisplayErrorControl c)
				: base(sessionFactory, c) {
				// The control's active button is captured at construction so focus can be moved to
				// it once the form is actually on screen.
				makeActiveControl = c.ActiveControl;
			}
			protected override void OnShown() {
				// Focus can only be set after the base has shown the form; setting it earlier
				// would have no effect.
				base.OnShown();
				makeActiveControl.SetFocus(); ;
			}
		}
	}
}
