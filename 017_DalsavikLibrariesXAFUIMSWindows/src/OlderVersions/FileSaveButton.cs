using CD = System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindowsForms;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A special button that presents a navigation window to obtain a fully qualified file pathname to be created for output.
	/// </summary>
	public class FileSaveButton : ButtonYieldingValue {
		///<summary>Construct an instance of the class to produce a file pathname with all files matching in that directory.</summary>
		///<param name="caption">The caption to use.</param>
		///<param name="generalEnabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state)</param>
		public FileSaveButton(Key caption, IDisablerProperties generalEnabler)
			: base(StringTypeInfo.Universe, generalEnabler) {
			// With no tip and no extra disabler, the command is the plain delegate command, gated
			// only by the general enabler given to the base.
			AddRendition(caption, CallFileSaveCommand(KB.K("All files (*.*)|*.*"), null, null));
		}
		///<summary>Construct an instance of the class to produce a file pathname with all files matching in that directory.</summary>
		///<param name="caption">The caption to use.</param>
		///<param name="generalEnabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state)</param>
		///<param name="filter">The string describing the filter to use, in the MSWindows filter format.</param>
		///<param name="tip">The tip to use in addition to the generic filter info provided by the given filter.</param>
		///<param name="additionalDisabler">An IDisablerProperties that is enabled if the button is allowed to be clicked (in addition to the generalEnabler).</param>
		public FileSaveButton(Key caption, IDisablerProperties generalEnabler, Key filter, Key tip, IDisablerProperties additionalDisabler)
			: base(StringTypeInfo.Universe, generalEnabler) {
			AddRendition(caption, CallFileSaveCommand(filter, tip, additionalDisabler));
		}
		///<summary>Construct an instance of the class to produce a file pathname with all files matching in that directory.</summary>
		///<param name="glyph">The image to use.</param>
		///<param name="generalEnabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state)</param>
		public FileSaveButton(CD.Image glyph, IDisablerProperties generalEnabler)
			: base(StringTypeInfo.Universe, generalEnabler) {
			AddRendition(glyph, CallFileSaveCommand(KB.K("All files (*.*)|*.*"), null, null));
		}

		///<summary>Construct an instance of the class to produce a file pathname with all files matching in that directory.</summary>
		///<param name="glyph">The image to use.</param>
		///<param name="generalEnabler">An object which determines whether the control is enabled (if not, controls
		///are displayed in a disabled state)</param>
		///<param name="filter">The string describing the filter to use, in the MSWindows filter format.</param>
		///<param name="tip">The tip to use in addition to the generic filter info provided by the given filter.</param>
		///<param name="additionalDisabler">An IDisablerProperties that is enabled if the button is allowed to be clicked (in addition to the generalEnabler).</param>
		public FileSaveButton(CD.Image glyph, IDisablerProperties generalEnabler, Key filter, Key tip, IDisablerProperties additionalDisabler)
			: base(StringTypeInfo.Universe, generalEnabler) {
			AddRendition(glyph, CallFileSaveCommand(filter, tip, additionalDisabler));
		}

		private ICommand CallFileSaveCommand(Key filter, Key tip, IDisablerProperties additionalDisabler) {
			ICommand cmd = new CallDelegateCommand(tip,
				delegate() {
					using (SaveFileDialog d = new SaveFileDialog()) {
						// The filter is translated each time the dialog opens, so the current
						// language is used.
						d.Filter = filter.Translate();
						// The existing path is offered as the default name only when the value has
						// no error status.
						if (ValueStatus == null)
							d.FileName = TypedValue;
						// Only OK stores the chosen path; cancelling keeps the previous value, and
						// the file itself is not created here.
						if (d.ShowDialog() == DialogResult.OK)
							Value = d.FileName;
					}
				});
			// With an extra disabler the click needs both it and the command to be enabled;
			// otherwise the bare command is used.
			return additionalDisabler == null ? cmd : new MultiCommandIfAllEnabled(cmd, additionalDisabler);
		}
		/// <summary>
		/// Get/Set the value as a string.
		/// </summary>
		public string TypedValue {
			// The cast fails if Value holds anything other than a string or null.
			get { return (string)Value; }
			set { Value = value; }
		}
	}
}
