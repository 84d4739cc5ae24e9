using System;
using System.Drawing;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This button pops up a Font dialog and sets the TypedValue / NetValue based on what the user chose.
	/// If generalEnabler or additionalEnabler disables us, or we are disabled by the control we are attached to,
	///    the dialog does not open.
	/// If the user doesn't actually choose a regular-style font, neither TypedValue nor NetValue is changed.
	/// </summary>
	internal partial class FontPickButton : ButtonYieldingValue {
		private readonly bool FixedFontOnly;
		/// <summary>
		/// Create a new Button that, when activated, opens a Font chooser for a *TYPEFACE*.
		/// </summary>
		/// <param name="fixedFontOnly">if true the Font chooser offers only fixed pitch fonts</param>
		public FontPickButton(Key caption, IDisablerProperties generalEnabler, bool fixedFontOnly)
			: base(StringTypeInfo.Universe, generalEnabler) {
			// Must be set before AddRendition, as the command reads FixedFontOnly each time it
			// runs.
			FixedFontOnly = fixedFontOnly;
			AddRendition(caption, CallFontDialogCommand(null, null));
		}
		/// <summary>
		/// Create a new button that, when activated, opens a Font chooser for a *TYPEFACE*.
		/// </summary>
		/// <param name="fixedFontOnly">if true the Font chooser offers only fixed pitch fonts</param>
		public FontPickButton(Image glyph, IDisablerProperties generalEnabler, bool fixedFontOnly)
			: base(StringTypeInfo.Universe, generalEnabler) {
			FixedFontOnly = fixedFontOnly;
			AddRendition(glyph, CallFontDialogCommand(null, null));
		}
		private ICommand CallFontDialogCommand(Key tip, IDisablerProperties additionalDisabler) {
			ICommand but = new CallDelegateCommand(tip,
									new CallDelegateCommand.Delegate(
											() => {
												using (System.Windows.Forms.FontDialog dlg = new System.Windows.Forms.FontDialog()) {
													dlg.FixedPitchOnly = FixedFontOnly;
													// try to highlight the typeface in the list.  
													if (ValueStatus == null) {
														try {
															dlg.Font = new Font(TypedValue, 10);
														} catch (ArgumentException) {
															// Illegal font, force the font list to open up
														}
													}
													// Bold or italic picks are dropped because only the
													// typeface name is stored and the style would be
													// lost.
													if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && dlg.Font.Style == FontStyle.Regular) {
														Value = dlg.Font.Name;
													}
												}
											}
			));
			// With an additional disabler the dialog command runs only when that disabler is also
			// enabled.
			return additionalDisabler == null ? but : new MultiCommandIfAllEnabled(but, new IDisablerProperties[] { additionalDisabler });
		}
		/// <summary>
		/// Return a the face name of the font we believe is currently opened for the control to which we are attached.
		/// </summary>
		public new string TypedValue {
			get {
				return (string)Value;
			}
			set {
				Value = value;
			}
		}
	}
}
