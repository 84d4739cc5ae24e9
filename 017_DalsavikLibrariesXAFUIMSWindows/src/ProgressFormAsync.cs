using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows.Resources;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A user-interface that displays a form showing progress
	/// </summary>
	internal class ProgressFormAsync<T, P> : Form, UIExecuteAsync<T, P> where P : IProgressDisplay {
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="title"></param>
		/// <param name="canCancel"></param>
		/// <param name="modal">If true, the UI is shown modally</param>
		/// <param name="toRun">Invoked to do the work of the ProgressForm - can just do work or return before work is all done</param>
		public ProgressFormAsync (Key title, bool canCancel, bool modal, InvokeDelegateAsync<T, P> toRun) : base (Panel.NewCenterColumnPanel (null)) {
			RunModally = modal;
			ToRun = toRun;
			// The factory is bound to the scheduler of the thread that constructs the form, so the
			// later close is posted back to that UI thread.
			UITaskFactory = new TaskFactory (TaskScheduler.FromCurrentSynchronizationContext ());
			UIImageDisplay w = new PictureBox ();
			w.Value = Resources.Images.WaitingAnimation;
			w.ImagePosition = UIImagePosition.Centered;
			infoLabel = new Label ();

			// Set the gxcgap in the vertex of the column defining the form to 10
			// Set the gycgap in the vertex to 5
			PanelHelper.SetColumnPanelGaps (FormContents, 10, 5);

			// Create a top-level horizontal gang
			Panel gang1 = Panel.NewTopRowPanel (null);
			PanelHelper.SetRowPanelGaps (gang1, 5, 5);
			gang1.Add (w);
			gang1.Add (infoLabel);

			// Add gang1 in the gang that is adding controls vertically
			FormContents.Add (gang1);

			if (canCancel) {
				// Create a horizontal gang
				Panel gang3 = Panel.NewTopRowPanel (null);

				// Set the gxgap to 5
				// Set the gycgap to 5
				PanelHelper.SetRowPanelGaps (gang3, 5, 5);

				// Get the gang3 handler
				PanelHelper.RowPanelArrangerData gang3Data = new PanelHelper.RowPanelArrangerData (gang3);
				// Set the alignment information of the last control in gang3 to fully stretch but not grow (first two arguments of OneDimensionalArrangerInformation constructor)
				gang3Data.HorizontalGutters.SetException (-2, new OneDimensionalArrangerInformation (gang3Data.HorizontalGutters.DefaultValue.Preferred, true, false));

				// Cancelling only signals the token; the work passed in as toRun has to watch the
				// token for this to have any effect.
				UIButton CancelButton = new Button (KB.K ("Cancel"), new CallDelegateCommand (KB.K ("Stop the current operation"), delegate () { CancellationTokenSource.Cancel (); })) {  };
				gang3.Add (CancelButton);

				// Add gang3 in the gang that is adding controls vertically
				FormContents.Add (gang3);
			}

			((System.Windows.Forms.Form) RawUIObject).ControlBox = canCancel;
			((System.Windows.Forms.Form) RawUIObject).StartPosition = FormStartPosition.CenterParent;
			((System.Windows.Forms.Form) RawUIObject).Cursor = canCancel ? Cursors.Default : Cursors.WaitCursor;
			Caption = title;
			// Progress<P> captures the synchronization context at construction, so ProgressReport
			// runs on the UI thread even when reports come from the worker.
			ProgressIndicator = new Progress<P> (ProgressReport);
		}

		Panel FormContents {
			get { return (Panel) base.FormContents; }
		}

		private TaskFactory UITaskFactory;
		readonly CancellationTokenSource CancellationTokenSource = new CancellationTokenSource ();

		private UILabel infoLabel;
		private string info = string.Empty;
		private Progress<P> ProgressIndicator;
		private InvokeDelegateAsync<T, P> ToRun;
		private readonly bool RunModally;

		private void ProgressReport (P progressReport) {
			infoLabel.Caption = GeneralKeyBuilder.T(progressReport.ToString ());
		}

		#region UIForm
		System.Drawing.Icon UIForm.Icon {
			set {
				this.Icon = value;
			}
		}
		bool UIForm.IsDisposed {
			get {
				return this.IsDisposed;
			}
		}
		System.Drawing.Size UIForm.Size {
			get {
				return Size;
			}
		}

		void UIForm.Activate () {
			Activate ();
		}
		#endregion UIForm
		/// <summary>
		/// The work runs on a thread-pool task. A failure is stored in the completion source, so it
		/// is thrown again when Result is read and the returned task faults.
		/// </summary>
		public Task<T> ExecuteAsync (params object[] p) {
			var tcs = new TaskCompletionSource<T> ();
			var task = Task.Run (() => {
				try {
					tcs.SetResult (ToRun (ProgressIndicator, CancellationTokenSource.Token, p));
				} catch (System.Exception ex) {
					tcs.SetException (ex);
				}

				// If we are still showing close the form.
				UITaskFactory.StartNew (() => CloseForm (UIDialogResult.Close));
				return tcs.Task.Result;
			});


			// The form is shown only after the work has started. When modal, the call blocks until
			// CloseForm ends the dialog, so the returned task has usually finished by then.
			if (RunModally)
				ShowModal ();
			else
				ShowForm ();

			return task;
		}
	}
}
