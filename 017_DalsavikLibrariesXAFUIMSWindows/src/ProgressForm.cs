using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.MSWindows.Resources;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// The form runs on its own STA thread. Other threads must reach it through Invoke.
	/// </summary>
	class ProgressForm : Form {
		// If a progress form is open, we must wrap all interactions with it by sending messages in the form's thread.

		#region ProgressFormInOtherThread class ... Used when the current thread is a Long-running worker thread that doesn't otherwise display on the screen
		/// <summary>
		/// Helper class to put up a ProgressForm on another thread (assuming here that its OK to directly open an application-wide modal form)
		/// </summary>
		internal class ProgressFormInOtherThread : IProgressDisplay {
			public ProgressFormInOtherThread(Key title, int nsteps, bool canCancel) {
				thread = new Thread(() => {
					// We are in the separate thread now, the Invoke() must be from the parent thread, create the form here.
					progressForm = new ProgressForm(title, nsteps, progressFormInitialized, canCancel);
					// Open the form and wait for it to be closed
					progressForm.ShowAppModalAndWait();
					// However the form was closed, release any thread waiting in Complete
					progressForm.CompleteEvent.Set();
					// Dispose of the form once it is closed (in this thread not the parent thread)
					progressForm.Dispose();
				});
				// Windows Forms needs an STA thread to own windows.
				thread.SetApartmentState(ApartmentState.STA);
				// Get the Culture currently in effect so we can update the ProgressForm thread (which doesn't otherwise inherit the properties of this thread).
				thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
				thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
				thread.Start();
				// We must let the form finish initializing before attempting to send it messages to make further changes
				progressFormInitialized.WaitOne();
			}
			public void Update(Key message, int step = -1, int newNsteps = -1) {
				// Any dialog result, such as Cancel, ends the operation. The caller gets an
				// OperationCanceledException on its next update.
				if (progressForm.DialogResult != UIDialogResult.Undefined)
					throw new OperationCanceledException(); // If we are closed but not yet disposed, we still want to throw
				progressForm.Invoke(new InvokeDelegate(() => {
					if (message != null)
						progressForm.info = message.Translate();
					if (newNsteps > 0) {
						// When a new step total arrives without an explicit step, the automatic
						// counter starts again at 1.
						if (step == -1)
							ourStepCounter = 0;
						progressForm.steps = newNsteps;
					}
					if (step == -1)
						step = ++ourStepCounter;
					// A negative total shows only the message. A total of zero shows "Step n" with
					// no "of" part. A positive total shows both, for example "Step 3 of 10".
					if (progressForm.steps < 0) // Unknown total steps
						progressForm.infoLabel.Value = Strings.IFormat("{0}{1}", progressForm.info, Environment.NewLine);
					else
						progressForm.infoLabel.Value = Strings.IFormat("{0}{1}{2}{3}",
							progressForm.info, Environment.NewLine, Strings.Format(KB.K("Step {0}"), step), progressForm.steps > 0 ? Strings.Format(KB.K(" of {0}"), progressForm.steps) : "");
				}));
			}
			public void Complete(string completionMessage = null) {
				if (completed)
					return;
				// Once the user has closed and disposed the form, Invoke would throw, so the work
				// is just marked done.
				if (progressForm.IsDisposed) {
					completed = true;
					return;
				}
				progressForm.Invoke(new InvokeDelegate(() => {
					try {
						if (!string.IsNullOrEmpty(completionMessage))
							progressForm.WaitProgressForm(completionMessage);
						else {
							progressForm.CloseProgressForm();
							completed = true;
						}
					} catch {
						// Eat any form-closing exception (window has been destroyed before or during the Invoke())
					}
				}));
				// Make sure the form is gone before continuing processing
				progressForm.CompleteEvent.WaitOne();
				completed = true;
			}
			public void ErrorAndWait(Key message, GeneralException exception) {
				if (message != null)
					Application.Instance.DisplayError(new GeneralException(exception, message));
				else
					Application.Instance.DisplayError(exception);
			}
			private ProgressForm progressForm;
			private EventWaitHandle progressFormInitialized = new EventWaitHandle(false, EventResetMode.ManualReset);
			private readonly Thread thread;
			private bool completed;
			private int ourStepCounter;
		}
		#endregion

		#region ProgressForm instance members
		private delegate object GetParametersDelegate();
		private delegate void InvokeDelegate();

		private UITextDisplay infoLabel;
		private int steps;
		private EventWaitHandle signalSetupComplete;
		public EventWaitHandle CompleteEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
		private UIImageDisplay imageDisplay;
		private string info = string.Empty;
		private Panel infoPanel;
		Panel FormContents {
			get {
				return (Panel)base.FormContents;
			}
		}
		/// <summary>
		/// Put up a modeless progress form with the given params
		/// </summary>
		/// <param name="nsteps">The number of steps for the progress meter: -1=no indeterminate, 0=indeterminate; some number greater than 0 totalsteps.</param>
		private ProgressForm(Key title, int nsteps, EventWaitHandle signalSetupComplete, bool canCancel)
			: base(Panel.NewCenterColumnPanel(null)) {
			this.signalSetupComplete = signalSetupComplete;
			imageDisplay = new PictureBox();
			imageDisplay.Value = Images.WaitingAnimation;
			imageDisplay.ImagePosition = UIImagePosition.Centered;
			infoLabel = new TextDisplay(new StringTypeInfo(0, int.MaxValue, 5, true, true, true).GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), null);
			PanelHelper.SetColumnPanelGaps(FormContents, 10, 5);
			infoPanel = Panel.NewTopRowPanel(null);
			PanelHelper.SetRowPanelGaps(infoPanel, 5, 5);
			infoPanel.Add(imageDisplay);
			infoPanel.Add(infoLabel);
			FormContents.Add(infoPanel);
			if (canCancel) {
				Button o = new Button(KB.K("Cancel"), UIDialogResult.Cancel);
				CancelButton = o;
				FormContents.Add(o);
			}
			((System.Windows.Forms.Form)RawUIObject).ControlBox = canCancel;
			((System.Windows.Forms.Form)RawUIObject).StartPosition = FormStartPosition.CenterParent;
			((System.Windows.Forms.Form)RawUIObject).Cursor = Cursors.WaitCursor;
			Caption = title;
			steps = nsteps;
		}
		public void WaitProgressForm(string message) {
			// The animation is replaced by the acknowledgement image, and the label is rebuilt
			// tall enough to hold the message.
			imageDisplay.Value = WaitingUserAcknowledgement;
			// count the lines based on the newline characters in the message
			uint linecount = (uint)message.Split('\n').Length;
			// limit line count to 60 lines which is a good amount for this dialog box; any more requires the dialog box to extend beyond the bottom of the screen
			linecount = Math.Min(linecount, 60);
			infoPanel.Remove(infoLabel);
			infoLabel = infoLabel = new TextDisplay(new StringTypeInfo(0, int.MaxValue, linecount, true, true, true).GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), null);
			infoPanel.Add(infoLabel);
			infoLabel.Value = message;
			((System.Windows.Forms.Form)RawUIObject).Cursor = Cursors.Default;
			var ok = new Button(KB.K("OK"), new CallDelegateCommand(delegate() { CloseProgressForm(); }));
			FormContents.Add(ok);
			Arranger.VerticalInfiniteGrowth = true;
			// change the size of the dialog box to support the infinite vertical growth
			Size s = Size;
			// The huge height is cut back by the arranger's limits, so the form grows as tall as
			// its content allows.
			s.Height *= 10000;
			Size = s;
		}
		public void CloseProgressForm() {
			// CompleteEvent is set before closing, so the thread waiting in Complete is released
			// even if the close throws.
			CompleteEvent.Set();
			CloseForm(UIDialogResult.OK);
		}
		private static System.Drawing.Image WaitingUserAcknowledgement {
			get {
				return Images.WaitingUserAcknowledgement.ToBitmap();
			}
		}
		protected override void OnHandleCreated(EventArgs ea) {
			base.OnHandleCreated(ea);
			if (signalSetupComplete != null) {
				// The signal fires only once: it is cleared so that a recreated handle does not
				// set it again.
				signalSetupComplete.Set();
				signalSetupComplete = null;
			}
		}
		#endregion
	}
}
