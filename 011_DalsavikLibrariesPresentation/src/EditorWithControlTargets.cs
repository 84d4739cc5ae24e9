using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This BrowserInitTarget sets the value of a field on a BrowseDialog into an in-Editor LargeSelector's Filter
	/// </summary>
	/// <seealso cref="Dalsavik.Libraries.DBILibrary.XAF.Database.Layout.DBI_Browser.Filter"/>
	[System.Diagnostics.DebuggerDisplay("{DebugName}")]
	public class BrowserFilterTarget : BrowserInitTarget {
		/// <summary>
		/// Tag naming the filter within the BrowseDialog.
		/// </summary>
		internal readonly object FilterIdTagInBrowser;
		public BrowserFilterTarget(object filterIdTagInBrowser) {
			FilterIdTagInBrowser = filterIdTagInBrowser;
		}
	}

	/// <summary>
	/// This EditInitTarget/BrowserInitTarget sets the value of a control that will be on a BrowseDialog inside an
	/// in-Editor LargeSelector
	/// </summary>
	public class InSubBrowserTarget : DualInitTarget {
		/// <summary>
		/// Key of the Picker on the Editor's manager, matching the one used when the LargeSelector
		/// was declared.
		/// </summary>
		internal readonly object PickerIdTagInEditor;
		internal readonly BrowserInitTarget TargetWithinPicker;
		// The constructor must be passed the key used for the Picker on the Editor's manager (provided when the LargeSelector was declared).
		// We also need the BrowserInitTarget for the field within the Picker BrowseDialog

		public InSubBrowserTarget(object pickerIdTagInEditor, BrowserInitTarget targetWithinPicker) {
			PickerIdTagInEditor = pickerIdTagInEditor;
			TargetWithinPicker = targetWithinPicker;
		}
		#region EditInitTarget Members
		/// <summary>
		/// EditLogic resolves the Picker and the target within it.
		/// </summary>
		public DataFlow.Sink GetSink(EditLogic context) {
			return context.GetSubBrowserSink(PickerIdTagInEditor, TargetWithinPicker);
		}
		#endregion
	}
}
