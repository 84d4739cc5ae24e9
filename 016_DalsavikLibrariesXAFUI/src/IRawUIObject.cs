/*
 * Declares the callback type for a notice that printing is beginning.
 */
using System.Drawing.Printing;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// Handlers get the System.Drawing.Printing settings for the print job.
	/// </summary>
	public delegate void PrintingBeginNotification(PrinterSettings printerSettings);
}
