/*
 * Provides a button whose value is a file path chosen in the Windows save-file dialog. It matches
 * the open-file button except for the kind of dialog. Each constructor adds one rendition, a
 * caption or a glyph, whose command comes from CallFileSaveCommand. That command seeds the dialog
 * from the current value and stores the chosen name back through Value.
 */
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    internal partial class FileSaveButton : ButtonYieldingValue {
        /// <summary>
        /// This is the simple constructor that doesn't allow a filter to be set.
        /// </summary>
        /// <param name="caption">The text to appear in the button.</param>
        /// <param name="generalEnabler">An override determining whether interaction with the button is allowed. If null, the button is always enabled.</param>
        public FileSaveButton(Key caption, IDisablerProperties generalEnabler)
            : base(StringTypeInfo.Universe, generalEnabler) {
            // The default filter lists all files. With no tip and no extra disabler, the bare
            // command is used.
            AddRendition(caption, CallFileSaveCommand(KB.K("All files (*.*)|*.*"), null, null));
        }
        public FileSaveButton(Key caption, IDisablerProperties generalEnabler, Key filter, Key tip, IDisablerProperties additionalDisabler)
            : base(StringTypeInfo.Universe, generalEnabler) {
            AddRendition(caption, CallFileSaveCommand(filter, tip, additionalDisabler));
        }
        public FileSaveButton(Image glyph, Key accessibleCaption, IDisablerProperties generalEnabler)
            : base(StringTypeInfo.Universe, generalEnabler) {
            AddRendition(glyph, accessibleCaption, CallFileSaveCommand(KB.K("All files (*.*)|*.*"), null, null));
        }
        public FileSaveButton(Image glyph, Key accessibleCaption, IDisablerProperties generalEnabler, Key filter, Key tip, IDisablerProperties additionalDisabler)
            : base(StringTypeInfo.Universe, generalEnabler) {
            AddRendition(glyph, accessibleCaption, CallFileSaveCommand(filter, tip, additionalDisabler));
        }

        /// <summary>
        /// A fresh SaveFileDialog is built for each click and disposed by the using block after it
        /// closes.
        /// </summary>
        private ICommand CallFileSaveCommand(Key filter, Key tip, IDisablerProperties additionalDisabler) {
            ICommand c = new CallDelegateCommand(tip,
                delegate () {
                    using (SaveFileDialog fd = new SaveFileDialog()) {
                        fd.Filter = filter.Translate();
                        // Seeds the dialog with the current path only when the value has no error
                        // status.
                        if (ValueStatus == null) {
                            fd.FileName = TypedValue;
                        }
                        // Only OK changes Value, so cancelling keeps the previous path.
                        if (fd.ShowDialog() == DialogResult.OK) {
                            Value = fd.FileName;
                        }
                    }
                }
            );
            if (additionalDisabler == null) {
                return c;
            }
            // An extra disabler is combined with the command through MultiCommandIfAllEnabled.
            return new MultiCommandIfAllEnabled(c, additionalDisabler);
        }

        /// <summary>
        /// Hides the base TypedValue with a string view. Reading casts Value to string, and writing
        /// assigns Value, the same property the dialog's OK result goes through.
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
