// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control, not served as a package): only the members
// TelvaLix calls. It keeps the report definition and data sources it is handed and, on RefreshReport, shows them
// plainly: the report's title (its display name, else its Description) and the rows of each data set in a grid.
// It does not lay out the report (no expressions, groups, subreports or pages); printing prints that plain text.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms {
	public enum DisplayMode { Normal, PrintLayout }
	public enum PageCountMode { Estimate, Actual }
	public enum ZoomMode { Percent, PageWidth, FullPage }
	public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);
	public delegate void RenderingCompleteEventHandler(object sender, RenderingCompleteEventArgs e);
	public delegate void ReportErrorEventHandler(object sender, ReportErrorEventArgs e);
	public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);
	public class LocalProcessingException : Exception {
		public LocalProcessingException(string message, Exception inner) : base(message, inner) { }
	}
	public sealed class Warning {
		public string Code, Message, ObjectName, ObjectType;
		public Severity Severity;
	}
	public enum Severity { Warning, Error }
	public sealed class ReportPrintEventArgs : CancelEventArgs {
		public ReportPrintEventArgs(PrinterSettings printerSettings) { PrinterSettings = printerSettings; }
		public PrinterSettings PrinterSettings { get; }
	}
	public sealed class RenderingCompleteEventArgs : EventArgs {
		public RenderingCompleteEventArgs(Warning[] warnings, Exception exception) { Warnings = warnings; Exception = exception; }
		public IList<Warning> Warnings { get; }
		public Exception Exception { get; }
	}
	public sealed class ReportErrorEventArgs : EventArgs {
		public ReportErrorEventArgs(Exception exception) { Exception = exception; }
		public Exception Exception { get; }
		public bool Handled { get; set; }
	}
	public sealed class ReportParameterInfo {
		public string Name { get; set; }
		public IList<string> Values { get; } = new List<string>();
	}
	public sealed class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo> {
		public ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list) { }
		public ReportParameterInfo this[string name] => this.FirstOrDefault(p => p.Name == name);
	}
	public sealed class SubreportProcessingEventArgs : EventArgs {
		public SubreportProcessingEventArgs(string reportPath, ReportParameterInfoCollection parameters) { ReportPath = reportPath; Parameters = parameters; }
		public string ReportPath { get; }
		public ReportParameterInfoCollection Parameters { get; }
		public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
	}
	public sealed class ReportDataSource {
		public ReportDataSource(string name, object dataSourceValue) { Name = name; Value = dataSourceValue; }
		public string Name { get; set; }
		public object Value { get; set; }
	}
	public sealed class ReportDataSourceCollection : Collection<ReportDataSource> {
	}
	public sealed class ReportViewerStatus {
		internal ReportViewerStatus(bool canPrint) { CanPrint = canPrint; }
		public bool InCancelableOperation => false;
		public bool CanPrint { get; }
	}
	public sealed class LocalReport {
		public string DisplayName { get; set; }
		public bool EnableHyperlinks { get; set; }
		public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
		/// <summary>The report definition as loaded (null until LoadReportDefinition), and the subreports' by name.</summary>
		public XDocument Definition { get; private set; }
		public readonly Dictionary<string, XDocument> SubreportDefinitions = new Dictionary<string, XDocument>();
		public event SubreportProcessingEventHandler SubreportProcessing;
		public void LoadReportDefinition(Stream definition) { Definition = XDocument.Load(definition); }
		public void LoadSubreportDefinition(string reportName, Stream definition) { SubreportDefinitions[reportName] = XDocument.Load(definition); }
		public void SetBasePermissionsForSandboxAppDomain(PermissionSet permissions) { }
		/// <summary>The display name, else the definition's Description element.</summary>
		public string Title => DisplayName ?? Definition?.Root.Elements().FirstOrDefault(e => e.Name.LocalName == "Description")?.Value;
		internal IEnumerable<DataTable> Tables() => DataSources.Select(s => s.Value as DataTable ?? (s.Value as DataView)?.ToTable()).Where(t => t != null);
	}

	[DesignerCategory("Code")]
	public class ReportViewer : UserControl {
		public ReportViewer() {
			Controls.Add(Pages);
			Controls.Add(TitleLabel);
			Reset();
		}
		private readonly Label TitleLabel = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 30, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f, FontStyle.Bold) };
		private readonly TabControl Pages = new TabControl { Dock = DockStyle.Fill };
		private PageSettings pPageSettings;
		private bool Rendered;

		public LocalReport LocalReport { get; private set; }
		public DisplayMode DisplayMode { get; private set; }
		public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; }
		public PageCountMode PageCountMode { get; set; }
		public ZoomMode ZoomMode { get; set; }
		public int ZoomPercent { get; set; } = 100;
		public bool ShowBackButton { get; set; } = true;
		public bool ShowContextMenu { get; set; } = true;
		public bool ShowCredentialPrompts { get; set; } = true;
		public bool ShowDocumentMapButton { get; set; } = true;
		public bool ShowExportButton { get; set; } = true;
		public bool ShowFindControls { get; set; } = true;
		public bool ShowPageNavigationControls { get; set; } = true;
		public bool ShowParameterPrompts { get; set; } = true;
		public bool ShowPrintButton { get; set; } = true;
		public bool ShowProgress { get; set; } = true;
		public bool ShowPromptAreaButton { get; set; } = true;
		public bool ShowRefreshButton { get; set; } = true;
		public bool ShowStopButton { get; set; } = true;
		public bool ShowToolBar { get; set; } = true;
		public bool ShowZoomControl { get; set; } = true;
		public PrinterSettings PrinterSettings { get; set; } = new PrinterSettings();
		public ReportViewerStatus CurrentStatus => new ReportViewerStatus(Rendered);

		public event EventHandler PageSettingsChanged;
		public event ReportPrintEventHandler PrintingBegin;
		public event CancelEventHandler RenderingBegin;
		public event RenderingCompleteEventHandler RenderingComplete;
		public event ReportErrorEventHandler ReportError;

		/// <summary>Drops the report: a new, empty LocalReport and a blank display.</summary>
		public void Reset() {
			LocalReport = new LocalReport();
			TitleLabel.Text = "";
			Pages.TabPages.Clear();
			Rendered = false;
		}
		/// <summary>Shows the title and each data set's rows (synchronously, between RenderingBegin and RenderingComplete).</summary>
		public void RefreshReport() {
			var begin = new CancelEventArgs();
			RenderingBegin?.Invoke(this, begin);
			if (begin.Cancel)
				return;
			Exception failure = null;
			try {
				if (LocalReport.Definition == null)
					throw new LocalProcessingException("The report definition has not been specified", null);
				TitleLabel.Text = LocalReport.Title;
				Pages.TabPages.Clear();
				foreach (DataTable t in LocalReport.Tables()) {
					var page = new TabPage(t.TableName);
					page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = t, ReadOnly = true, AllowUserToAddRows = false });
					Pages.TabPages.Add(page);
				}
				Rendered = true;
			}
			catch (Exception e) {
				failure = e;
				ReportError?.Invoke(this, new ReportErrorEventArgs(e));
			}
			RenderingComplete?.Invoke(this, new RenderingCompleteEventArgs(new Warning[0], failure));
		}
		public bool CancelRendering(int millisecondsTimeout) => true;
		public PageSettings GetPageSettings() => pPageSettings;
		public void SetPageSettings(PageSettings pageSettings) {
			pPageSettings = pageSettings;
			PageSettingsChanged?.Invoke(this, EventArgs.Empty);
		}
		/// <summary>The report as plain text: the title, then each data set's column names and rows, tab-separated.</summary>
		public string ReportText() {
			var b = new StringBuilder().AppendLine(LocalReport.Title);
			foreach (DataTable t in LocalReport.Tables()) {
				b.AppendLine().AppendLine(string.Join("\t", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
				foreach (DataRow r in t.Rows)
					b.AppendLine(string.Join("\t", r.ItemArray));
			}
			return b.ToString();
		}
		/// <summary>Asks for a printer, then prints <see cref="ReportText"/>.</summary>
		public DialogResult PrintDialog() {
			using (var dialog = new System.Windows.Forms.PrintDialog { PrinterSettings = PrinterSettings, UseEXDialog = true }) {
				DialogResult result = dialog.ShowDialog(this);
				if (result != DialogResult.OK)
					return result;
				var ea = new ReportPrintEventArgs(dialog.PrinterSettings);
				PrintingBegin?.Invoke(this, ea);
				if (ea.Cancel)
					return DialogResult.Cancel;
				using (var doc = new PrintDocument { PrinterSettings = PrinterSettings, DocumentName = LocalReport.DisplayName ?? "" }) {
					string[] lines = ReportText().Split('\n');
					int next = 0;
					if (pPageSettings != null)
						doc.DefaultPageSettings = pPageSettings;
					doc.PrintPage += (s, e) => {
						float y = e.MarginBounds.Top, h = Font.GetHeight(e.Graphics);
						for (; next < lines.Length && y + h <= e.MarginBounds.Bottom; ++next, y += h)
							e.Graphics.DrawString(lines[next].TrimEnd('\r'), Font, Brushes.Black, e.MarginBounds.Left, y);
						e.HasMorePages = next < lines.Length;
					};
					doc.Print();
				}
				return result;
			}
		}
	}
}
