using System;
using System.Collections.Generic;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Enables to make a wizard in a form using WizardPage instances.
	/// </summary>
	public class WizardForm : TblForm<PanelProxy> {
		/// <summary>
		/// These commands are kept in fields because update switches them on and off as the page
		/// changes.
		/// </summary>
		CallDelegateCommand previousCommand, nextCommand, finishCommand;
		/// <summary>Buttons in the wizard layout.</summary>
		protected UIButton btnPrev, btnNext, btnCancel, btnFinish;
		/// <summary>Button panel in the wizard layout.</summary>
		protected ButtonRowPanel pnlButtons;
		private UISwapPanel pnlPage;
		/// <summary>Index of the current page</summary>
		protected int currentPageIndex;
		/// <summary>Keeps a list of the wizard pages</summary>
		protected List<WizardPage> pages = new List<WizardPage>();

		/// <summary>
		/// Builds a wizard in a form.
		/// </summary>
		/// <param name="title">Title of the form.</param>
		[Obsolete("This is incomplete and suffering from bit rot", true)]
		public WizardForm(string title) : base(Application.Instance.GetInterface<UIFactory>(), new LeftColumnPanel(5, 5)) {
			// The controls must exist before Caption is set and before any page is added, because
			// AddWizardPage uses pnlPage.
			setupControls();
			Caption = GeneralKeyBuilder.T(title);
		}

		/// <summary>
		/// Adds one or more wizard pages to the form
		/// </summary>
		/// <param name="wps"></param>
		public void AddWizardPage(params WizardPage[] wps) {
			// The list and the swap panel take the pages in the same order, so a page index means
			// the same page in both.
			pages.AddRange(wps);
			foreach (var page in wps)
				pnlPage.RegisterChild(page);
		}

		private void setupControls() {

			#region Set up the button panel

			// Create a cancel button with a label
			btnCancel = Application.Instance.GetInterface<UIFactory>().CreateButton(CommandContext.K("Cancel"), UIDialogResult.Cancel);

			// Define the finish command
			finishCommand = new CallDelegateCommand(KB.K("Complete the process and accept all changes"), btnFinish_Click);

			// Create the button
			btnFinish = Application.Instance.GetInterface<UIFactory>().CreateButton(CommandContext.K("Finish"), finishCommand);

			// Define the previous command
			previousCommand = new CallDelegateCommand(KB.K("Go to the previous page"), btnPrev_Click);

			// Create the button
			btnPrev = Application.Instance.GetInterface<UIFactory>().CreateButton(CommandContext.K("Previous"), previousCommand);

			// Define the next command
			nextCommand = new CallDelegateCommand(KB.K("Go to the next page"), btnNext_Click);

			// Create the button
			btnNext = Application.Instance.GetInterface<UIFactory>().CreateButton(CommandContext.K("Next"), nextCommand);

			// Create the button panel
			pnlButtons = new ButtonRowPanel(Application.Instance.GetInterface<UIFactory>());
			// A fixed-size swap panel keeps the form the same size as it moves between pages of
			// different heights.
			pnlPage = Application.Instance.GetInterface<UIFactory>().CreateFixedSizeSwapPanel();

			#endregion

			#region Layout the components

			// Add buttons
			pnlButtons.Add(btnCancel);
			// The buttons appear in the order they are added: Cancel, Previous, Next, Finish.
			pnlButtons.Add(btnPrev);
			pnlButtons.Add(btnNext);
			pnlButtons.Add(btnFinish);
			FormContents.Add(pnlPage);
			FormContents.Add(pnlButtons);
			// Lets the form close as cancelled when the cancel key is pressed.
			CancelButton = btnCancel;

			#endregion
		}

		/// <summary>
		/// Updates the wizard panels so that the state is consistent with the buttons.
		/// </summary>
		/// <param name="newpageindex"></param>
		protected virtual void update(int newpageindex) {
			// Start from the middle-page state and then narrow it. With 3 pages, index 0 disables
			// Previous and index 2 enables Finish. A single page hits both cases, leaving only
			// Finish and Cancel usable.
			finishCommand.Enabled = false;
			nextCommand.Enabled = true;
			previousCommand.Enabled = true;
			AcceptButton = btnNext;

			// Check if the buttons should be in modfied state
			if (newpageindex <= 0) {
				previousCommand.Enabled = false;
			}
			// With no pages, Count - 1 is -1, so every index lands here and Finish becomes the
			// accept button.
			if (newpageindex >= pages.Count - 1) {
				nextCommand.Enabled = false;
				finishCommand.Enabled = true;
				AcceptButton = btnFinish;
			}
			// Switch the pages
			if (newpageindex < pages.Count) {
				// A negative index is not range-checked here; only indices at or past Count are
				// skipped.
				pnlPage.SelectedIndex = newpageindex;
				this.currentPageIndex = newpageindex;
			}
		}

		/// <summary>
		/// Allows the wizard to define a Finish action
		/// </summary>
		protected virtual void finish() {
		}

		private void formLoad(object sender, EventArgs e) {
			// Opens the wizard on the first page so the buttons start in a consistent state.
			this.update(0);
		}

		private void btnFinish_Click(object sender, EventArgs e) {
			// The finish hook runs before the form closes with OK.
			finish();
			CloseForm(UIDialogResult.OK);
		}

		private void btnNext_Click(object sender, EventArgs e) {
			update(currentPageIndex + 1);
		}

		private void btnPrev_Click(object sender, EventArgs e) {
			update(currentPageIndex - 1);
		}
	}
}
