using System;
using System.Windows.Forms;
using System.Threading;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Show progress in a lengthy process using a form, so the user has something to indicate the condition of the
	/// program.
	/// </summary>
	public class ProgressForm : TblForm {
		/// <summary>
		/// Run the lengthy process on the calling thread while the progress form runs in its own thread.
		/// </summary>
		/// <param name="title">The message to put in the ProgressForm's titlebar</param>
		/// <param name="nsteps">The number of steps this LengthyProcess will return progress reports for</param>
		/// <param name="lp">The delegated method to call and for which to send updates.</param>
		public static void RunProcess(Key title, int nsteps, LengthyProcessDelegate lp) {
			RunProcess(title, nsteps, lp, null);
		}
		/// <summary>
		/// A callback provided to RunProcess for your convenience.
		/// When the form is closed, the <see cref="ProgressClosed"/> method is invoked.
		/// </summary>
		public delegate void ProgressClosed();

		/// <summary>
		/// Provide the necessary signature for the lengthy process to use from a non-GUI thread.
		/// </summary>
		public delegate void LengthyProcessDelegate(Dalsavik.Libraries.IProgressDisplay progressdisplay);
		/// <summary>
		/// Run the lengthy process on the calling thread while the progress form runs in its own thread.
		/// </summary>
		/// <param name="title">The message to put in the ProgressForm's titlebar</param>
		/// <param name="nsteps">The number of steps this LengthyProcess will return progress reports for</param>
		/// <param name="lp">The delegated method to call and for which to send updates.</param>
		/// <param name="onClose">A callback invoked when the form closes. This allows you to guarantee that
		/// any cancellation resources are cleaned up on receipt of a close event</param>
		public static void RunProcess(Key title, int nsteps, LengthyProcessDelegate lp, ProgressClosed onClose) {
			// The form thread starts before the work and Complete runs in finally, so the window
			// closes even when the work throws.
			var d = new ProgressFormInOtherThread(title, nsteps, onClose).Start();
			try {
				// The work runs on the calling thread; only the window lives on its own thread.
				lp(d);
			} finally {
				d.Complete();
			}
		}

		#region Internals to ProgessForm
		private delegate object GetParametersDelegate();
		private delegate void InvokeDelegate();
		// The progress form, created in its own thread.
		private class ProgressFormInOtherThread : IProgressDisplay {
			private ProgressForm progressForm;
			private bool completed;
			private EventWaitHandle progressFormInitialized = new EventWaitHandle(false, EventResetMode.ManualReset);
			private Thread thread;
			public ProgressFormInOtherThread(Key title, int nsteps, ProgressClosed onClose) {
				// The form is created and shown on this thread so its message loop keeps
				// repainting while the calling thread is busy.
				thread = new Thread((o) => {
					var self = (ProgressFormInOtherThread)o;
					// The form is created on it's own message queue so it can be updated asynchronously
					self.progressForm = new Dalsavik.Libraries.Presentation.MSWindows.ProgressForm(title, nsteps, progressFormInitialized, onClose);
					// This toplevel dialog in its own thread will run until the main thread invokes its Close and at that point
					// we will clean up and end the thread.
					_ = self.progressForm.ShowDialog();
					// ShowDialog returns once the form is closed, whether by Complete or by the
					// user, so the thread ends after this.
					self.progressForm.Dispose();
				});
				// Windows Forms controls need a single-threaded apartment.
				thread.SetApartmentState(ApartmentState.STA);
				// The culture is copied so translated text on the form matches the calling thread.
				thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
				thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
			}

			public ProgressFormInOtherThread Start() {
				thread.Start(this);
				return this;
			}
			/// <summary>
			/// Closes the progress window, then shows the error (with the message) modally.
			/// </summary>
			public void ErrorAndWait(Key message, GeneralException exception = null) {
				Complete();
				Dalsavik.Libraries.Application.Instance.DisplayError(new GeneralException(exception, message));
			}
			private void WaitForProgressForm() {
				// Don't use the progressForm as the thing to wait for - it will not exist until after ShowDialog has been executed. An EventWaitHandle allows just showing the form, not processing the entire message loop
				if (progressFormInitialized != null) {
					// This blocks until the form is shown, because Invoke before then would
					// fail.
					_ = progressFormInitialized.WaitOne();
					// Clearing the handle makes later calls skip the wait; the event stays set, so
					// a repeated wait would also return at once.
					progressFormInitialized = null;
				}
			}
			public void Update(Key message, int step = -1, int newNsteps = -1) {
				WaitForProgressForm();
				if (newNsteps > 0)
					progressForm.steps = newNsteps;
				// Label changes must run on the form's own thread, so they are marshalled with
				// Invoke.
				_ = progressForm.Invoke(new InvokeDelegate(() => {
					if (message != null)
						progressForm.info = message.Translate();
					// A null message keeps the previous text, and " of N" appears only when steps
					// is positive, e.g. "Loading / Step 3 of 10".
					progressForm.infoLabel.Text = Dalsavik.Libraries.Strings.IFormat("{0}{1}{2}{3}", progressForm.info, Environment.NewLine, Dalsavik.Libraries.Strings.Format(KB.K("Step {0}"), step), progressForm.steps > 0 ? Dalsavik.Libraries.Strings.Format(KB.K(" of {0}"), progressForm.steps) : "");
				}
				));
			}

			public void Complete(string completionMessage = null) {
				WaitForProgressForm();
				if (completed) {
					// NOOP if Complete has already been done
				} else {
					// The form is disposed once the user has closed it and its thread has
					// finished, so Invoke is not attempted.
					if (progressForm.IsDisposed) {
						// may have been closed by the user, in which case there is nothing further to do, but
						// record completion.
						completed = true;
					} else {
						_ = progressForm.Invoke(new InvokeDelegate(() => {
							try {
								// Its dialog result ends the form's ShowDialog: under Mono a Close (WM_CLOSE) is dropped while another
								// modal form (the dialog whose button started the run) is the active one.
								progressForm.CloseForm(XAF.UI.UIDialogResult.OK);
								// Completion is recorded only if Close succeeded; a failed Close
								// leaves a later Complete free to try again.
								completed = true;
							} catch {
								// ignore it. The form may have been closed by the user.
							}
						}
						));
					}
				}
			}
		}	// End Class ProgressFormInOtherThread
		/// <summary>
		/// Build the form contents; the form signals <paramref name="signalSetupComplete"/> once it is shown.
		/// </summary>
		private ProgressForm(Key title, int nsteps, EventWaitHandle signalSetupComplete, ProgressClosed onClose)
			: base(
					Dalsavik.Libraries.XAF.UI.MSWindows.Panel.NewCenterColumnPanel()) {
			this.signalSetupComplete = signalSetupComplete;
			this.userClose = onClose;
			var pb = new XAF.UI.MSWindows.PictureBox { Image = XAF.UI.MSWindows.Resources.Images.WaitingAnimation, SizeMode = PictureBoxSizeMode.CenterImage };
			this.infoLabel = new Dalsavik.Libraries.XAF.UI.MSWindows.Label();
			var TextHolder = Dalsavik.Libraries.XAF.UI.MSWindows.Panel.NewLeftColumnPanel();
			TextHolder.Padding = new Padding(16, 0, 0, 0);
			TextHolder.Add(infoLabel);
			FormContents.SetupTopRowPanel();
			FormContents.Padding = new Padding(16);
			FormContents.Add(pb);
			FormContents.Add(TextHolder);
			// The close box is shown only when there is an onClose callback to clean up after a
			// user close.
			ControlBox = (this.userClose != null);	// Only offer window-close if they gave us a way to handle it.
			StartPosition = FormStartPosition.CenterParent;
			Cursor = Cursors.WaitCursor;
			Text = title.Translate();
			steps = nsteps;
		}

		/// <summary>
		/// Tell the form if it's closed to invoke a certain delegated method. This accomodates the possibility
		/// that the user closed the form by hitting the upper-right X.
		/// </summary>
		protected override void OnClosed(EventArgs e) {
			// This runs for both the user's close and the close from Complete, so the callback may
			// be called even after the work has finished.
			if (userClose != null)
				userClose();
			base.OnClosed(e);
		}
		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			if (signalSetupComplete != null) {
				// Announce that we're now safe to Invoke methods on this form (Mono's Invoke runs on the form's thread
				// only once the handle's creation has returned, after OnHandleCreated and OnLoad).
				_ = signalSetupComplete.Set();
				// Clearing the field means a second showing does not signal a second time.
				signalSetupComplete = null;
			}
		}
		private string info = string.Empty;
		private int steps;
		private readonly Dalsavik.Libraries.XAF.UI.MSWindows.Label infoLabel;
		private ProgressClosed userClose;
		// Normally null once we have set it.
		private EventWaitHandle signalSetupComplete;
		#endregion
	}	// End Class ProgressForm
}
