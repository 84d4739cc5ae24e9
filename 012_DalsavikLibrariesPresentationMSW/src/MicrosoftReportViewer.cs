using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;

using Microsoft.Reporting.WinForms;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Wraps the Microsoft ReportViewer control. Because creating a ReportViewer is slow, the wrapped instances
	/// are recycled: when this control is disposed its ReportViewer is reset and kept for the next MicrosoftReportViewer
	/// created on the same thread.
	/// </summary>
	[DesignerCategory("Code")]
	public class MicrosoftReportViewer : ChildControl {
		// Reset restores the control back to its default settings (other than PrintPageSettings
		// which will need to be set between each report).

		// These record the initial settings of a new ReportViewer so a recycled one can be restored to them.
		static Microsoft.Reporting.WinForms.DisplayMode InitialDisplayMode;
		static Microsoft.Reporting.WinForms.PageCountMode InitialPageCountMode;
		static bool InitialShowBackButton;
		static bool InitialShowContextMenu;
		static bool InitialShowCredentialPrompts;
		static bool InitialShowDocumentMapButton;
		static bool InitialShowExportButton;
		static bool InitialShowFindControls;
		static bool InitialShowPageNavigationControls;
		static bool InitialShowParameterPrompts;
		static bool InitialShowPrintButton;
		static bool InitialShowProgress;
		static bool InitialShowPromptAreaButton;
		static bool InitialShowRefreshButton;
		static bool InitialShowStopButton;
		static bool InitialShowToolBar;
		static bool InitialShowZoomControl;
		static Microsoft.Reporting.WinForms.ZoomMode InitialZoomMode;
		static int InitialZoomPercent;
		/// <summary>
		/// The initial values are captured once per process from the first ReportViewer created,
		/// and used on every thread.
		/// </summary>
		static bool HaveInitialValues = false;

#pragma warning disable CA1001 // 'WrappedControl' is set once (false positive in Roslyn 2.0.1.0 of VS2015)
		private ReportViewer WrappedControl;
#pragma warning restore CA1001

		class MicrosoftReportViewerArranger : MSWindowsHelper {
			public MicrosoftReportViewerArranger(MicrosoftReportViewer control)
				: base(control) {
			}
			/// <summary>
			/// Returns information about the desired size of the given Control (which is the matching Control for this Arranger)
			/// </summary>
			protected override ArrangerInformation CalculateArrangerInformation() {
				Rectangle workingArea = SystemInformation.WorkingArea;
				// The minimum size is 65% of the width and 90% of the height of the working area.
				Size roughMinimumReportSize = new Size((int)(workingArea.Width * .65f), (int)(SystemInformation.WorkingArea.Height * .9f));
				return new ArrangerInformation(Size.Empty, roughMinimumReportSize, new Size(Int32.MaxValue, Int32.MaxValue));
			}
		}

		// Creating and destroying a ReportViewer takes a long time, so we keep a pool of ReportViewer instances
		// for reuse on each thread.
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "ReportViewer pooled")]
		[ThreadStatic]
		private static Stack<ReportViewer> controlsToRecycle;
		/// <summary>
		/// Each thread has its own pool, because controls may only be used on the thread that
		/// created them.
		/// </summary>
		private static Stack<ReportViewer> ControlsToRecycle => controlsToRecycle ?? (controlsToRecycle = new Stack<ReportViewer>());
		public MicrosoftReportViewer()
			: base(new XAF.UI.SettableDisablerProperties(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T(""))) {
			handleRaisePageSettingsChanged = (sender, ea) => {
				pPageSettingsChanged?.Invoke(sender, ea);
			};
			handleRaisePrintingBegin = (sender, ea) => {
				// Printing waits here until the current rendering has finished.
				if (WrappedControl.CurrentStatus.InCancelableOperation) {
					// Wait for the current operation to finish before printing; cancel if we are disposed meanwhile.
					for (;;) {
						// Messages are pumped so rendering can go on and a dispose can happen
						// while the loop waits.
						System.Windows.Forms.Application.DoEvents();
						// If this wrapper was disposed during the wait, the print is cancelled.
						if (WrappedControl == null) {
							ea.Cancel = true;
							return;
						}
						if (!WrappedControl.CurrentStatus.InCancelableOperation)
							break;
						Thread.Sleep(100);
					}
				}
				pPrintingBegin?.Invoke(sender, ea);
			};
			handleRaiseRenderingBegin = (sender, ea) => {
				pRenderingBegin?.Invoke(sender, ea);
			};
			handleRaiseRenderingComplete = (sender, ea) => {
				pRenderingComplete?.Invoke(sender, ea);
			};
			CreateWrappedControl();
		}
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new ControlCollection(this);
		}
		protected override Arrangeable CreateArranger() {
			return new MicrosoftReportViewerArranger(this);
		}
		/// <summary>
		/// Create the WrappedControl, reusing a recycled one if available.
		/// </summary>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Added to Controls collection, and may be disposed if we recycle it")]
		void CreateWrappedControl() {
			if (ControlsToRecycle.Count == 0) {
				WrappedControl = new ReportViewer();
				// Record the initial settings so a recycled control can be restored to them
				if (!HaveInitialValues) {
					HaveInitialValues = true;
					InitialDisplayMode = WrappedControl.DisplayMode;
					InitialPageCountMode = WrappedControl.PageCountMode;
					InitialShowBackButton = WrappedControl.ShowBackButton;
					InitialShowContextMenu = WrappedControl.ShowContextMenu;
					InitialShowCredentialPrompts = WrappedControl.ShowCredentialPrompts;
					InitialShowDocumentMapButton = WrappedControl.ShowDocumentMapButton;
					InitialShowExportButton = WrappedControl.ShowExportButton;
					InitialShowFindControls = WrappedControl.ShowFindControls;
					InitialShowPageNavigationControls = WrappedControl.ShowPageNavigationControls;
					InitialShowParameterPrompts = WrappedControl.ShowParameterPrompts;
					InitialShowPrintButton = WrappedControl.ShowPrintButton;
					InitialShowProgress = WrappedControl.ShowProgress;
					InitialShowPromptAreaButton = WrappedControl.ShowPromptAreaButton;
					InitialShowRefreshButton = WrappedControl.ShowRefreshButton;
					InitialShowStopButton = WrappedControl.ShowStopButton;
					InitialShowToolBar = WrappedControl.ShowToolBar;
					InitialShowZoomControl = WrappedControl.ShowZoomControl;
					InitialZoomMode = WrappedControl.ZoomMode;
					InitialZoomPercent = WrappedControl.ZoomPercent;
				}
			}
			else {
				WrappedControl = ControlsToRecycle.Pop();
				// This printer name resets the settings left over from the previous report.
				WrappedControl.PrinterSettings.PrinterName = @"\";
				var x = WrappedControl.PrinterSettings;
				WrappedControl.SetDisplayMode(InitialDisplayMode);
				WrappedControl.PageCountMode = InitialPageCountMode;
				WrappedControl.ShowBackButton = InitialShowBackButton;
				WrappedControl.ShowContextMenu = InitialShowContextMenu;
				WrappedControl.ShowCredentialPrompts = InitialShowCredentialPrompts;
				WrappedControl.ShowDocumentMapButton = InitialShowDocumentMapButton;
				WrappedControl.ShowExportButton = InitialShowExportButton;
				WrappedControl.ShowFindControls = InitialShowFindControls;
				WrappedControl.ShowPageNavigationControls = InitialShowPageNavigationControls;
				WrappedControl.ShowParameterPrompts = InitialShowParameterPrompts;
				WrappedControl.ShowPrintButton = InitialShowPrintButton;
				WrappedControl.ShowProgress = InitialShowProgress;
				WrappedControl.ShowPromptAreaButton = InitialShowPromptAreaButton;
				WrappedControl.ShowRefreshButton = InitialShowRefreshButton;
				WrappedControl.ShowStopButton = InitialShowStopButton;
				WrappedControl.ShowToolBar = InitialShowToolBar;
				WrappedControl.ShowZoomControl = InitialShowZoomControl;
				WrappedControl.ZoomMode = InitialZoomMode;
				WrappedControl.ZoomPercent = InitialZoomPercent;
				// Reset runs after the saved settings are restored; the constructor sets the
				// refresh button afterwards either way.
				WrappedControl.Reset();
			}
			// The viewer fills this control from the origin and follows its size through
			// OnSizeChanged.
			Controls.Add(WrappedControl);
			WrappedControl.Location = new Point(0, 0);
			WrappedControl.Size = Size;	// Size returns a copy of our size
			// Turn off the ability to refresh the report.
			WrappedControl.ShowRefreshButton = false;

			// Events are forwarded through fixed handler fields so that DisposeWrappedControl can
			// remove exactly these handlers.
			WrappedControl.PageSettingsChanged += handleRaisePageSettingsChanged;
			WrappedControl.PrintingBegin += handleRaisePrintingBegin;
			WrappedControl.RenderingBegin += handleRaiseRenderingBegin;
			WrappedControl.RenderingComplete += handleRaiseRenderingComplete;
		}
		/// <summary>
		/// Make sure to stop observing the WrappedControl when detaching it, and recycle as needed.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The viewer goes back to the pool and is not disposed, so only a disposing call
				// returns it.
				DisposeWrappedControl();
			}
			base.Dispose(disposing);
		}
		void DisposeWrappedControl() {
			// -- unhook events.
			WrappedControl.PageSettingsChanged -= handleRaisePageSettingsChanged;
			WrappedControl.PrintingBegin -= handleRaisePrintingBegin;
			WrappedControl.RenderingBegin -= handleRaiseRenderingBegin;
			WrappedControl.RenderingComplete -= handleRaiseRenderingComplete;
			// Put the instance back into recycling.
			WrappedControl.Reset();
			// The viewer is detached before base.Dispose so it is not disposed with this control's
			// children.
			WrappedControl.Parent = null;
			ControlsToRecycle.Push(WrappedControl);
			// After this, any member that forwards to WrappedControl fails, and the print wait
			// loop cancels.
			WrappedControl = null;
		}
		/// <summary>
		/// Size the wrapped control to match
		/// </summary>
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			// This also runs during base construction, before WrappedControl exists.
			if (WrappedControl != null)
				WrappedControl.Size = Size;
		}

		/// <summary>
		/// Passes the cancel request on to the underlying ReportViewer.
		/// </summary>
		/// <param name="timeoutMilliseconds">The amount of time to wait for it to cancel</param>
		public bool CancelRendering(int timeoutMilliseconds) {
			return WrappedControl.CancelRendering(timeoutMilliseconds);
		}

		public System.Drawing.Printing.PageSettings GetPageSettings() {
			return WrappedControl.GetPageSettings();
		}

		public System.Windows.Forms.DialogResult PrintDialog() {
			return WrappedControl.PrintDialog();
		}

		public void RefreshReport() {
			WrappedControl.RefreshReport();
		}

		/// <summary>
		/// Restores the control back to its default settings (other than PrintPageSettings which will need to be set between each report).
		/// </summary>
		public void Reset() {
			WrappedControl.Reset();
		}

		public void SetPageSettings(System.Drawing.Printing.PageSettings pageSettings) {
			WrappedControl.SetPageSettings(pageSettings);
		}
		public event EventHandler PageSettingsChanged {
			add {
				pPageSettingsChanged += value;
			}
			remove {
				pPageSettingsChanged -= value;
			}
		}
		public event ReportPrintEventHandler PrintingBegin {
			add {
				pPrintingBegin += value;
			}
			remove {
				pPrintingBegin -= value;
			}
		}
		public event CancelEventHandler RenderingBegin {
			add {
				pRenderingBegin += value;
			}
			remove {
				pRenderingBegin -= value;
			}
		}
		public event RenderingCompleteEventHandler RenderingComplete {
			add {
				pRenderingComplete += value;
			}
			remove {
				pRenderingComplete -= value;
			}
		}
		EventHandler pPageSettingsChanged;
		readonly EventHandler handleRaisePageSettingsChanged;
		ReportPrintEventHandler pPrintingBegin;
		readonly ReportPrintEventHandler handleRaisePrintingBegin;
		CancelEventHandler pRenderingBegin;
		readonly CancelEventHandler handleRaiseRenderingBegin;
		RenderingCompleteEventHandler pRenderingComplete;
		readonly RenderingCompleteEventHandler handleRaiseRenderingComplete;

		#region WrappedControl Properties

		/// <summary>
		/// Gets the current status of the report or it's rendering/printing state.  Read only.
		/// </summary>
		public ReportViewerStatus CurrentStatus => WrappedControl.CurrentStatus;

		/// <summary>
		/// Gets the LocalReport used to render or print a report.  Read only.
		/// </summary>
		public LocalReport LocalReport => WrappedControl.LocalReport;

		/// <summary>
		/// Gets or sets the printer settings used when printing a report.
		/// </summary>
		public System.Drawing.Printing.PrinterSettings PrinterSettings {
			get {
				return WrappedControl.PrinterSettings;
			}
			set {
				WrappedControl.PrinterSettings = value;
			}
		}
		#endregion
	}

}
