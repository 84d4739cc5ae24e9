/*
 * A read-only, borderless text box that is skipped by tab and shows a value through its type
 * formatter. Setting Value coerces it with ClosestValueTo, records the membership check as the
 * status, writes the formatted text and notifies unless suppressed. ShowHidden switches to a
 * strikeout copy of the current font.
 */
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    /// <summary>
    /// This class implements a simple non-editable display of text read-only data.
    /// </summary>
    public class TextDisplay : LayoutTextBase, UITextDisplay {
        /// <summary>
        /// SetValueAndStatus runs with pValue still null, so the initial status is whatever the
        /// type reports for null.
        /// </summary>
        public TextDisplay(TypeFormatter tf, IDisablerProperties disablerProperties)
            : base(tf, disablerProperties) {
            BackColor = Color.FromKnownColor(KnownColor.Window);
            NormalFont = base.Font;
            HiddenFont = new Font(NormalFont, FontStyle.Strikeout);

            ReadOnly = true;
            BorderStyle = BorderStyle.None;
            TabStop = false;

            SetValueAndStatus();
        }

        protected override void OnNetStyleChanged() {
            Style.IStyle cs = NetStyle;
            if (cs == null)
                return;
            Control.HonourControlStyleFont(this, cs, StyleFacet + ".Data");
            BackColor = (Color)cs.Properties[StyleFacet + ".Background"];
        }

        public override string StyleFacet {
            [return: Invariant]
            get {
                return "Display.Control";
            }
        }

        public object Value {
            get {
                if (pValueStatus != null)
                    throw pValueStatus;
                return pValue;
            }
            set {
                pValue = TypeInfo.ClosestValueTo(value);
                SetValueAndStatus();
                // The null test uses the incoming value, not the coerced one. Text is written even
                // when the status holds an error, so an invalid value is still shown.
                Text = (value == null) ? "" : TextFormatter.Format(pValue);
                if (!pSuppressNotification)
                    Notify?.Invoke();
            }
        }
        public event ControlNotification Notify;
        public System.Exception ValueWarning {
            get {
                if (ValueStatus != null)
                    throw ValueStatus;
                return null;
            }
        }
        public System.Exception ValueStatus {
            get {
                return pValueStatus;
            }
        }
        public bool SuppressNotification {
            get {
                return pSuppressNotification;
            }
            set {
                pSuppressNotification = value;
            }
        }

        /// <summary>
        /// The status is recomputed only by the constructor and the Value setter.
        /// </summary>
        private void SetValueAndStatus() {
            pValueStatus = TypeInfo.CheckMembership(pValue);
        }
        private object pValue;
        private System.Exception pValueStatus;
        private bool pSuppressNotification;

        public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
            ContributeMenuItems(menuitems);
        }

        public void ContributeMenuItems(IMenuItemContainer menuitems) {
            AddCopyMenuItem(menuitems);
            if (TextLength > 0)
                menuitems.Add(new CommandMenuItem(KB.K("Select all"), SelectAllCommand, Shortcut.None, null));
        }
        private Font NormalFont;
        private Font HiddenFont;
        /// <summary>
        /// Write-only. It swaps between the two cached fonts.
        /// </summary>
        public bool ShowHidden {
            set {
                base.Font = value ? HiddenFont : NormalFont;
            }
        }
        /// <summary>
        /// The strikeout font is rebuilt from each new font. Setting Font always shows the normal
        /// font, even while ShowHidden was last set to true.
        /// </summary>
        public new Font Font {
            get {
                return base.Font;
            }
            set {
                NormalFont = value;
                base.Font = value;
                HiddenFont = new Font(NormalFont, FontStyle.Strikeout);
            }
        }
    }
}
