using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Reporting.WinForms;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[System.ComponentModel.DesignerCategory("Code")]
	internal class MicrosoftReportViewer : ChildControl, UIReportViewer {
		private class MicrosoftReportViewerArranger : MSWindowsHelper {
			public MicrosoftReportViewerArranger(MicrosoftReportViewer control) : base(control) {
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				// No DPI relationship since even though this is displayed in a Window or Modal/Modeless dialog, its sizes
				// are driven by how big we'd like to have it to show the most content possible at 100% scaling
				Size preferredSize = new Size((int)(SystemInformation.WorkingArea.Width * 0.65f), (int)(SystemInformation.WorkingArea.Height * 0.9f));
				// There is no minimum size and the maximum is effectively unbounded.
				return new ArrangerInformation(Size.Empty, preferredSize, new Size(int.MaxValue, int.MaxValue));
			}
		}
		public MicrosoftReportViewer()
			: base(new SettableDisablerProperties(GeneralKeyBuilder.T(""))) {
				handleRaisePageSettingsChanged = delegate(object sender, EventArgs ea) {
					if (pPageSettingsChanged != null) {
						try {
							PushReportErrorHandlingByEvent();
							pPageSettingsChanged();
						}
						finally {
							PopReportErrorHandling();
						}
					}
				};
				handleRaisePrintingBegin = delegate(object sender, ReportPrintEventArgs ea) {
					// This should never happen since the print preview dialog is modal.
					if (WrappedControl.CurrentStatus.InCancelableOperation) {
						// This loop pumps messages and waits in 100 ms steps until the cancelable
						// operation ends. If the control is detached meanwhile, printing is
						// cancelled.
						while (true) {
							System.Windows.Forms.Application.DoEvents();
							if (WrappedControl == null) {
								ea.Cancel = true;
								return;
							}
							if (!WrappedControl.CurrentStatus.InCancelableOperation)
								break;
							System.Threading.Thread.Sleep(100);
						}
					}
					// According to docs, we must give them a distinct PageSettings object from the one they provide us with the event
					PageSettings pageSettings = ea.PrinterSettings.DefaultPageSettings;
					// Set the new margins
					pageSettings.Margins = PageSettings.Margins;
					// Update our object to reflect current printer.
					WrappedControl.SetPageSettings(pageSettings);
					// Update our PrinterSettings
					WrappedControl.PrinterSettings = ea.PrinterSettings;
					// And signal any dependents for new Page Size
					handleRaisePageSettingsChanged(sender, ea);
				};
				handleRaiseRenderingBegin = delegate(object sender, System.ComponentModel.CancelEventArgs ea) {
					if (RenderingBegin != null) {
						try {
							PushReportErrorHandlingByEvent();
							RenderingBegin(sender, ea);
						}
						finally {
							PopReportErrorHandling();
						}
					}
				};
				handleRaiseRenderingComplete = delegate(object sender, RenderingCompleteEventArgs ea) {
					if (RenderingComplete != null) {
						try {
							PushReportErrorHandlingByEvent();
							RenderingComplete(sender, ea);
						}
						finally {
							PopReportErrorHandling();
						}
					}
				};
				CreateWrappedControl();
				pCancelRenderingCommand = new CallDelegateCommand(KB.K("Cancel the rendering of this report"), KB.K("No rendering is in progress"), delegate() {
					// Poll the CancelRendering method until it says it successfully canceled, or the user tells us to terminate.
					do {
						// Each attempt waits up to 5 * 1000 ms, which is 5 seconds. The user is
						// asked again only while cancellation has not succeeded, and the default
						// answer stops waiting.
						if (WrappedControl.CancelRendering(5 * 1000))
							break;
					} while (Application.Instance.AskQuestion(KB.K("Report rendering has not yet terminated. Continue waiting?").Translate(), KB.K("Report Cancellation").Translate(), Ask.Questions.YesNoDefaultNo) == Ask.Result.Yes);
				}, false);
				// This disabler starts enabled, and rendering turns it off until completion.
				pDuringRenderingDisabler = new SettableDisablerProperties(null, KB.K("The report is currently being rendered"), true);
		}

		/// <summary>
		/// Implements the window's client area--create and return it here.
		/// </summary>
		/// <returns>The child control for the window.</returns>
		protected override ControlCollection CreateControlsInstance() {
			return new ControlCollection(this);
		}

		/// <summary>
		/// Our useful control is a stack that pops available items that we can push never-before-used items when the stack is empty.
		/// </summary>
		[ThreadStatic]
		private static Stack<ReportViewer> ThreadControlsToRecycle;	// a ThreadStatic initializer runs on the first thread alone: each thread makes its own stack
		private static Stack<ReportViewer> ControlsToRecycle => ThreadControlsToRecycle ?? (ThreadControlsToRecycle = new Stack<ReportViewer>());
		private ReportViewer WrappedControl;

		private static bool HaveInitialValues = false;
		/// <summary>
		/// Keep around a copy of the initial settings to reset a control when it comes off the ControlsToRecycle stack.
		/// </summary>
		private static DisplayMode InitialDisplayMode;
		private static PageCountMode InitialPageCountMode;
		private static bool InitialShowBackButton;
		private static bool InitialShowContextMenu;
		private static bool InitialShowCredentialPrompts;
		private static bool InitialShowDocumentMapButton;
		private static bool InitialShowExportButton;
		private static bool InitialShowFindControls;
		private static bool InitialShowPageNavigationControls;
		private static bool InitialShowParameterPrompts;
		private static bool InitialShowPrintButton;
		private static bool InitialShowProgress;
		private static bool InitialShowPromptAreaButton;
		private static bool InitialShowRefreshButton;
		private static bool InitialShowStopButton;
		private static bool InitialShowToolBar;
		private static bool InitialShowZoomControl;
		private static ZoomMode InitialZoomMode;
		private static int InitialZoomPercent;
		private Notification pPageSettingsChanged;
		private readonly EventHandler handleRaisePageSettingsChanged;
		private readonly ReportPrintEventHandler handleRaisePrintingBegin;
		private System.ComponentModel.CancelEventHandler RenderingBegin;
		private readonly System.ComponentModel.CancelEventHandler handleRaiseRenderingBegin;
		private RenderingCompleteEventHandler RenderingComplete;
		private readonly RenderingCompleteEventHandler handleRaiseRenderingComplete;
		/// <inheritdoc/>
		protected override void Dispose(bool disposing) {
			if (disposing)
				DisposeWrappedControl();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Relate the useful control with its generic container.
		/// </summary>
		private void CreateWrappedControl() {
			// Viewers are taken from the pool when one exists. A new viewer is created only when
			// the pool is empty.
			if (ControlsToRecycle.Count == 0) {
				WrappedControl = new ReportViewer();		// In VS2008 this wants to have a DPI
				// Don't leak PictureBoxes
				PictureBox.VisibilityWatchdog.RegisterWithChildren(WrappedControl);
				// Remember these settings to initialize controls we recycle later
				if (!HaveInitialValues) {
					// These values are captured only once, from the first viewer created. They are
					// the defaults that every recycled viewer is returned to.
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
				// A recycled viewer keeps settings from its previous owner. Every property
				// captured from the first new instance is restored here, and the viewer is Reset
				// before reuse.
				WrappedControl = ControlsToRecycle.Pop();
				// Start from fresh printer settings so the ones matched to an earlier printer are dropped (Mono throws on
				// the unknown printer name "\\" that Windows takes as a request to reload them).
				WrappedControl.PrinterSettings = new PrinterSettings();
				// Force a setting reload from whatever the default printer is now.
				// Accessing the PrinterSettings syncs us up with whatever the current real printer is since MS doesn't update this object as the real settings change.
				// We do this so MS doesn't mess with DPI conversions to make the report fit a printer that isn't the real printer (we'd have to set DPI info in the ReportViewer to some reasonable number, or worse, decide the fit ourselves)
				PrinterSettings pSettings = WrappedControl.PrinterSettings;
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
				WrappedControl.Reset();
			}
			Controls.Add(WrappedControl);
			WrappedControl.Location = new Point(0, 0);
			// The viewer fills the panel from the origin, and OnSizeChanged keeps it matched to
			// later size changes.
			WrappedControl.Size = Size;
			// It seems super dangerous to let the user cause a refresh since we'll be stomping pages that are being downloaded by the parent thread!
			WrappedControl.ShowRefreshButton = false;
			// Register event handlers
			WrappedControl.PageSettingsChanged += handleRaisePageSettingsChanged;
			WrappedControl.PrintingBegin += handleRaisePrintingBegin;
			WrappedControl.RenderingBegin += handleRaiseRenderingBegin;
			WrappedControl.RenderingComplete += handleRaiseRenderingComplete;
			WrappedControl.ReportError += HandleReportError;
			// The base region for this control is an event region, so errors reported outside any
			// Load, PrintDialog or RefreshReport call are not kept.
			PushReportErrorHandlingByEvent();
			SetupForNewLocalReportObject();
		}
		/// <summary>
		/// Build and enforce a policy about the handling or reporting of errors in the MS ReportViewer controls.
		/// </summary>
		private Stack<List<System.Exception>> RecordedExceptions = new Stack<List<System.Exception>>();
		/// <summary>
		/// Detach the useful control from its generic container.
		/// </summary>
		private void DisposeWrappedControl() {
			// Every handler attached in CreateWrappedControl and SetupForNewLocalReportObject is
			// detached before pooling, so a pooled viewer holds no reference to this panel.
			WrappedControl.PageSettingsChanged -= handleRaisePageSettingsChanged;
			WrappedControl.PrintingBegin -= handleRaisePrintingBegin;
			WrappedControl.RenderingBegin -= handleRaiseRenderingBegin;
			WrappedControl.RenderingComplete -= handleRaiseRenderingComplete;
			WrappedControl.ReportError -= HandleReportError;
			WrappedControl.LocalReport.SubreportProcessing -= SubReportProcessingEventHandler;
			WrappedControl.Reset();
			WrappedControl.Parent = null;
			// The viewer goes back into the pool for reuse by a later panel, and this panel must
			// not touch WrappedControl afterwards.
			ControlsToRecycle.Push(WrappedControl);
			WrappedControl = null;
		}
		/// <summary>
		/// During operations that MS may cause to throw a 3rd party exception, we will Push here to establish a region where we convert those exceptions to our own.
		/// </summary>
		private void PushReportErrorHandlingByThrow() {
			// A non-null list marks a throw region. HandleReportError fills the list, and
			// PopReportErrorHandling throws what it holds.
			RecordedExceptions.Push(new List<System.Exception>());
		}
		/// <summary>
		/// During operations that MS may cause to throw a 3rd party exception, we will Push here to establish a region where we record those exceptions, but don't throw them if we get control first and reach the Pop point.
		/// </summary>
		private void PushReportErrorHandlingByEvent() {
			// A null entry marks an event region, and HandleReportError records nothing while it
			// is on top.
			RecordedExceptions.Push(null);
		}
		/// <summary>
		/// Ending the current error handling policy region, other than to throw an aggregated exception if we're in "throw" mode, discard the accumulator if required.
		/// </summary>
		private void PopReportErrorHandling() {
			// Pop must pair with the most recent Push on the same stack. A throw region with one
			// error rethrows that exception unchanged. With several errors, their full messages
			// are joined into one exception, one per line. An empty list, or an event region's
			// null, ends the region without throwing.
			List<System.Exception> Recorded = RecordedExceptions.Pop();
			if (Recorded != null) {
				if (Recorded.Count == 1)
					throw Recorded[0];
				if (Recorded.Count > 1) {
					StringBuilder buffer = new StringBuilder();
					foreach (System.Exception e in Recorded)
						buffer.AppendLine(e.FullMessage());
					throw new GeneralException(KB.K("Multiple errors in report: {0}"), buffer.ToString());
				}
			}
		}
		/// <summary>
		/// The current error handling policy while either throwing the exceptions or notifying the user as they occur at rendering time is to record the 3rd party exception.
		/// </summary>
		/// <param name="sender">Ignored</param>
		/// <param name="ea">Contains the exception recorded.</param>
		private void HandleReportError(object sender, ReportErrorEventArgs ea) {
			// Events raised by the viewer are recorded only when the innermost region is a throw
			// region, whose list is non-null. Event regions push null, so errors raised while our
			// own event handlers run are dropped here.
			List<System.Exception> Recorded = RecordedExceptions.Peek();
			if (Recorded != null)
				Recorded.Add(ea.Exception);
		}

		/// <inheritdoc/>
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			// This keeps the wrapped viewer filling the panel whenever the panel is resized.
			WrappedControl.Size = Size;
		}

		/// <inheritdoc/>
		public UIDialogResult PrintDialog() {
			try {
				PushReportErrorHandlingByThrow();
				return MSWindowsUIFactoryHelper.FromDialogResult(WrappedControl.PrintDialog());
			}
			catch {
				PopReportErrorHandling();
				throw;
			}
			finally {
				PopReportErrorHandling();
			}
		}
		/// <inheritdoc/>
		private void RefreshReport() {
			try {
				PushReportErrorHandlingByThrow();
				WrappedControl.RefreshReport();
			}
			catch {
				PopReportErrorHandling();
				throw;
			}
			finally {
				PopReportErrorHandling();
			}
		}
		private void Reset() {
			if (WrappedControl == null)
				return;
			// The old LocalReport is kept because Reset gives the viewer a new LocalReport. Its
			// data sources and the subreport filters are then cleared, and handlers are attached
			// to the new object.
			LocalReport OldLocalReport = WrappedControl.LocalReport;
			WrappedControl.Reset();
			OldLocalReport.DataSources.Clear();
			subreportDataSets.Clear();
			SetupForNewLocalReportObject();
		}
		/// <inheritdoc/>
		public SizeF PageSize {
			get {
				PageSettings pageSettings = PageSettings;
				// PageSettings bounds are in hundredths of an inch, so the result is in inches.
				// For example, 850 by 1100 becomes 8.5 by 11.
				return new SizeF(pageSettings.Bounds.Width / 100.0f, pageSettings.Bounds.Height / 100.0f);
			}
		}
		/// <inheritdoc/>
		public void SetPagePreferences(System.Drawing.Printing.Margins pageMargins, bool? preferLandscape) {
			PageSettings pageSettings = PageSettings;
			PageSettings.Margins = pageMargins;
			if (preferLandscape != null)
				pageSettings.Landscape = preferLandscape.Value;
		}
		/// <inheritdoc/>
		public System.Drawing.Printing.Margins PageMargins {
			get {
				PageSettings pageSettings = PageSettings;
				// A new Margins object is returned, so callers cannot change the viewer's margins
				// through it.
				return new System.Drawing.Printing.Margins(pageSettings.Margins.Left, pageSettings.Margins.Top, pageSettings.Margins.Right, pageSettings.Margins.Bottom);
			}
		}
		private PageSettings PageSettings {
			get {
				try {
					// If GetPageSettings returns null, the printer default page settings are used
					// instead.
					return WrappedControl.GetPageSettings() ?? WrappedControl.PrinterSettings.DefaultPageSettings;
				}
				catch (LocalProcessingException) {
					// We might be in a state (like never rendered yet) that GetPageSettings fails
					return WrappedControl.PrinterSettings.DefaultPageSettings;
				}
			}
		}
		/// <inheritdoc/>
		public event Notification PageSettingsChanged {
			add {
				pPageSettingsChanged += value;
			}
			remove {
				pPageSettingsChanged -= value;
			}
		}

		/// <inheritdoc/>
		public bool CanPrint {
			get {
				return WrappedControl.CurrentStatus.CanPrint;
			}
		}
		/// <inheritdoc/>
		protected override Arrangeable CreateArranger() {
			return new MicrosoftReportViewerArranger(this);
		}
		/// <inheritdoc/>
		public void Load(Stream definitionStream, DataSet data, SqlExpression filter = null, [Invariant]string subReportName = null) {
			try {
				PushReportErrorHandlingByThrow();
				// A subreport definition only stores its data and filter here. The data is
				// supplied later, filtered per invocation, in SubReportProcessingEventHandler. A
				// duplicate subReportName makes Add throw.
				if (subReportName != null) {
					WrappedControl.LocalReport.LoadSubreportDefinition(subReportName, definitionStream);
					// And supply the data adapter for the subReport
					subreportDataSets.Add(subReportName, new AllDataPlusFilter(data, filter));
				}
				else {
					WrappedControl.LocalReport.LoadReportDefinition(definitionStream);
					LoadReportData(WrappedControl.LocalReport.DataSources, data);
				}
			}
			finally {
				PopReportErrorHandling();
			}
		}
		private void LoadReportData(ReportDataSourceCollection collection, DataSet data) {
			// Each table becomes a data source named after its TableName, so the names must match
			// the data set names in the report definition.
			for (int t = 0; t < data.Tables.Count; ++t)
				collection.Add(new ReportDataSource(data.Tables[t].TableName, data.Tables[t]));
		}
		/// <summary>
		/// The report path must match a subReportName previously passed to Load, or the dictionary
		/// lookup throws.
		/// </summary>
		private void SubReportProcessingEventHandler(object sender, SubreportProcessingEventArgs ea) {
			try {
				PushReportErrorHandlingByEvent();
				// When we get this event, the ea.DataSources is a collection newly created just for this invocation of the subreport
				LoadReportData(ea.DataSources, subreportDataSets[ea.ReportPath].ApplyFilter(ea.Parameters));
			}
			finally {
				PopReportErrorHandling();
			}
		}
		private void SetupForNewLocalReportObject() {
			// This must be reattached after every viewer Reset, because Reset gives the viewer a
			// new LocalReport object.
			WrappedControl.LocalReport.SubreportProcessing += SubReportProcessingEventHandler;
			WrappedControl.LocalReport.EnableHyperlinks = true;
			// Not sure if we need; Should be a more constrained permission anyway, rather than the full set of permissions available to our app domain and potentially the entire user's security token
			PermissionSet ps = new PermissionSet(PermissionState.None);
			// skip assertion checks in code called from us; potentially needed if using local (non-relative) fonts in our data sets return pages (why would we?)
			// Note that MS documentation doesn't recommend using this permission as it give the ReportViewer basically complete control of our app domain.
			ps.AddPermission(new SecurityPermission(SecurityPermissionFlag.Execution));
			// Required according to some implementations of this code we've found googling. Have never seen it being used, but could be required to make the Cancel Button work
			ps.AddPermission(new SecurityPermission(SecurityPermissionFlag.ControlThread));
			WrappedControl.LocalReport.SetBasePermissionsForSandboxAppDomain(ps);
		}

		/// <inheritdoc/>
		public ICommand CancelRenderingCommand {
			get {
				return pCancelRenderingCommand;
			}
		}
		private readonly CallDelegateCommand pCancelRenderingCommand;
		private readonly SettableDisablerProperties pDuringRenderingDisabler;
		/// <inheritdoc/>
		public IDisablerProperties DuringRenderingDisabler {
			get {
				return pDuringRenderingDisabler;
			}
		}
		/// <inheritdoc/>
		public void RenderReport([Translated] string displayName, Notification loadReport, Notification successfulRenderHandler, Notification failedRenderHandler) {
			System.ComponentModel.CancelEventHandler renderingBeginEventHandler = null;
			RenderingCompleteEventHandler printButtonRenderingCompleteEventHandler = null;
			// Define these two event handlers in place so they can lexically "see" the renderingStarted variable.
			bool renderingStarted = false;
			// This handler removes itself on first use and only then attaches the completion
			// handler. Completion is therefore observed only for a rendering this call actually
			// started, and it is observed once.
			renderingBeginEventHandler = delegate(Object sender, System.ComponentModel.CancelEventArgs ea) {
				RenderingBegin -= renderingBeginEventHandler;
				RenderingComplete += printButtonRenderingCompleteEventHandler;
				pCancelRenderingCommand.Enabled = true;
				pDuringRenderingDisabler.Enabled = false;
				renderingStarted = true;
			};
			printButtonRenderingCompleteEventHandler = delegate(Object sender, RenderingCompleteEventArgs ea) {
				RenderingComplete -= printButtonRenderingCompleteEventHandler;
				// A cancelled rendering arrives as OperationCanceledException. It gets neither an
				// error display nor the failure callback, but the command states below are still
				// restored.
				if (ea.Exception == null) {
					if (ea.Warnings.Count > 0) {
						StringBuilder buf = new StringBuilder();
						foreach (Warning w in ea.Warnings)
							buf.AppendLine(Strings.IFormat("{0}/{1}: {2} [{3} {4}]", w.Severity, w.Code, w.Message, w.ObjectType, w.ObjectName));
						Application.Instance.DisplayInfo(buf.ToString());
					}
					// During debugging, give the debugger a chance to see the thread exit from here
					if (successfulRenderHandler != null)
						Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(this, delegate() {
							successfulRenderHandler();
						});
				}
				else if (!(ea.Exception is System.OperationCanceledException)) {
					Application.Instance.DisplayError(new GeneralException(ea.Exception, KB.K("Error in rendering report")));
					// During debugging, give the debugger a chance to see the thread exit from here
					if (failedRenderHandler != null)
						Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(this, delegate() {
							failedRenderHandler();
						});
				}
				pCancelRenderingCommand.Enabled = false;
				pDuringRenderingDisabler.Enabled = true;
			};
			// Rendering of a report may require fetching data from a database so we need it to run on separate threads
			// and interact with the user using the standard cancelable protocol.
			// We capture any exceptions on our thread, to be displayed on the main thread.
			try {
				// Rendering completes in one of two ways: exception thrown, or normal exit. This is a somewhat unique construct since we're calling a method that will return prior to
				// the end of its useful work so we can't just look for a difference in a flag status or some such. Instead we hook into some code that runs on the idle thread after the
				// required event is triggered.
				RenderingBegin += renderingBeginEventHandler;
				// Reset must come before setting DisplayName and before loadReport, because Reset
				// replaces the LocalReport, which would discard the name and any loaded
				// definitions.
				Reset();
				WrappedControl.LocalReport.DisplayName = displayName;	// Default name to use for export (after we've cleared the local report to make sure it saved name proper)
				loadReport();
				RefreshReport();
				// NOTE: usage of the equality comparator to test for boolean is necessary. The compiler reports the test with an "unreachable detection warning"
				// notifying that renderingStarted must always end up false as required by the condition of the if() when we used renderingStarted alone.
				// That's not what we want - we are testing the value of renderingStarted after the above calls modify it.
				if (renderingStarted == false)
					throw new GeneralException(KB.K("Unable to prepare the report"));
			}
			catch {
				// Do this if we threw because we couldn't start rendering
				RenderingBegin -= renderingBeginEventHandler;
				// During debugging, give the debugger a chance to see the thread exit from here
				if (failedRenderHandler != null)
					Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(this, delegate() {
						failedRenderHandler();
					});
				throw;
			}
		}

		private class AllDataPlusFilter {
			public AllDataPlusFilter(DataSet data, SqlExpression filter) {
				Data = data;
				Filter = filter;
				// Clone copies the schema without any rows, so filteredTable has the same columns
				// as the source table and starts empty. Only Tables[0] of the data is filtered.
				// The filter is dereferenced without a null check in ApplyFilter.
				filteredData = Data.Clone();
				filteredTable = filteredData.Tables[0];
				positioner = new DataTablePositioner(Data.Tables[0]);
			}
			private readonly DataSet Data;
			private readonly SqlExpression Filter;
			private readonly DataSet filteredData;
			private readonly DataTable filteredTable;
			private readonly DataTablePositioner positioner;
			public DataSet ApplyFilter(ReportParameterInfoCollection parameters) {
				// The filter's leaf nodes are rebuilt on every subreport invocation, because the
				// parameter values differ each time. Column leaves are bound to the positioner, so
				// re-evaluating the same expression after each move of CurrentPosition tests the
				// current row.
				SqlExpression FilterResult = Filter.TransformLeafNodes(new FilterMapper(Data.Tables[0], positioner, parameters));
				filteredTable.Clear();
				// The loop starts at StartPosition.Next and stops at the end marker, so every row
				// of the first source table is visited once. Rows that pass are copied by value
				// into the cloned table.
				for (positioner.CurrentPosition = positioner.StartPosition.Next; !positioner.CurrentPosition.IsEnd; positioner.CurrentPosition = positioner.CurrentPosition.Next) {
					// Only a definite true keeps the row. A false or null (unknown) result drops
					// it.
					if (FilterResult.Evaluate() is true)
						filteredTable.Rows.Add(((DataTablePositioner.Node)positioner.CurrentPosition).Row.ItemArray);
				}
				// Accepting the changes leaves the added rows Unchanged before the same DataSet
				// instance is handed back. Each call clears and refills it, so the result of one
				// call is overwritten by the next.
				filteredData.AcceptChanges();
				return filteredData;
			}
			private class FilterMapper : SqlExpression.ILeafTransformation {
				private readonly DataTable Table;
				private readonly DataTablePositioner Positioner;
				private readonly ReportParameterInfoCollection Parameters;
				public FilterMapper(DataTable table, DataTablePositioner positioner, ReportParameterInfoCollection parameters) {
					Table = table;
					Positioner = positioner;
					Parameters = parameters;
				}
				public SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					if (customLeafValue is Dalsavik.Libraries.RDL2010.ReportParameterBase) {
						TypeInfo.TypeInfo Base = resultType;
						// For a linked type, its base type decides how the parameter value is
						// converted.
						if (resultType is LinkedTypeInfo)
							Base = ((LinkedTypeInfo)resultType).BaseType;
						if (Base is IdTypeInfo)
							return SqlExpression.Object(resultType, new Guid(Parameters[((Dalsavik.Libraries.RDL2010.ReportParameterBase)customLeafValue).Name].Values[0]));
						throw new NotImplementedException(Dalsavik.Libraries.Strings.IFormat("Linkage type {0} must be implemented", Base.ToTypeSpecification()));
					}
					// A string leaf names a column of the source table, and it reads that column
					// at the positioner's current row.
					string columnName = customLeafValue as String;
					if(columnName != null)
						return new SqlExpression(Positioner.GetDataColumnSource(Table.Columns[columnName]));
					return null;
				}
				public SqlExpression Path(DBI_Path path, int currentScopeDepth, int netScopeDepth) {
					throw new NotImplementedException();
				}
				public SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) {
					throw new NotImplementedException();
				}
			}
		}
		private readonly Dictionary<string, AllDataPlusFilter> subreportDataSets = new Dictionary<string, AllDataPlusFilter>();
	}
}
