/*
 * A WinForms check box that maps its checked, unchecked and indeterminate states to values of a
 * BoolTypeInfo. The state is changed either by clicks, which arrive through OnCheckStateChanged,
 * or by the Value setter; both paths end in SetValueAndStatus, which recomputes the stored value
 * and its membership error. An enabler mirrors its state into base.Enabled. A change enabler, when
 * disabled, makes clicks revert to the stored value. Style, font, colour and alignment members
 * forward to the inherited WinForms properties, and BoolDisplay is a variant that takes no tab
 * stop.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// CheckBox is a general CheckBox that is not bound to any underlying language data.
	[DesignerCategory("Code")]
	public class CheckBox : System.Windows.Forms.CheckBox, IRawUIObject, UIInputControl, UISavedSetting, UICommonText, UIForegroundColour, UIBackgroundColour, UICaptionedControl, UIHorizontalAlignment
	{
		#region Initialization
		/// <summary>
		/// Image size at 96 DPI; Arranger scales it, so at 144 DPI the image space becomes
		/// floor(20*1.5)=30 by floor(13*1.5)-2=17.
		/// </summary>
		static readonly Size CheckboxImageSize = new Size(20, 13);
		/// <summary>
		/// The cast throws if t is not a BoolTypeInfo, and ThreeState must be set before
		/// SetValueAndStatus reads CheckState.
		/// </summary>
		public CheckBox(Dalsavik.Libraries.TypeInfo.TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, Translation.Key caption) {
			Caption = caption;
			pTypeInfo = (Dalsavik.Libraries.TypeInfo.BoolTypeInfo)t;

			// CheckMembership returns null when null is an accepted value, so only then is the
			// indeterminate state offered.
			ThreeState = pTypeInfo.CheckMembership(null) == null;

			SetValueAndStatus();

			pChangeEnabler = changeEnabler;

			pEnabler = enabler;
			if (pEnabler != null) {
				base.Enabled = pEnabler.Enabled;
				// The hidden Enabled setter ignores writes, so this handler is how enablement
				// reaches the underlying control.
				pEnabler.EnabledChanged += delegate() {
					base.Enabled = pEnabler.Enabled;
				};
			}
		}

		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			// A read-only collection, so no child controls can be added to the check box.
			return new EmptyControlCollection(this);
		}

		#endregion Initialization

		#region UIArrangementControl Members

		public Dalsavik.Libraries.XAF.UI.Arranger.Arrangeable Arranger {
			get {
				if (arranger == null) {
					// arranger is the arrangement information set for this CheckBox; it reserves room for the
					// check box image and the ForceText means the text is always used.
					Graphics g = CreateGraphics();
					arranger = new FixedTextArranger(this, new Size(0, 2)) {
						ImageSpace = new Size((int)Math.Floor(CheckboxImageSize.Width * g.DpiX / 96d), (int)Math.Floor(CheckboxImageSize.Height * g.DpiY / 96d) - 2),
						ForceText = true
					};
				}
				return arranger;
			}
		}
		#endregion UIArrangementControl Members

		#region UICommonText Members
		public FontStyle FontStyle {
			get {
				return Font.Style;
			}
			set {
				// Keeps the current family and size and replaces only the style.
				Font = new Font(Font, value);
			}
		}

		public float FontSizePoints {
			get {
				return Font.SizeInPoints;
			}
			set {
				Font = new Font(Font.FontFamily, value, Font.Style, GraphicsUnit.Point, 0);
			}
		}

		public FontFamily FontFamily {
			get {
				return Font.FontFamily;
			}
			set {
				Font = new Font(value, Font.SizeInPoints, Font.Style, GraphicsUnit.Point, 0);
			}
		}
		#endregion UICommonText Members

		#region UIForegroundColour Members

		public Color ForegroundColour {
			get {
				return ForeColor;
			}
			set {
				ForeColor = value;
			}
		}
		#endregion UIForegroundColour Members

		#region UIBackgroundColour Members

		public Color BackgroundColour {
			get {
				return BackColor;
			}
			set {
				BackColor = value;
			}
		}
		#endregion UIBackgroundColour Members

		#region UIHorizontalAlignment Members
		public StringAlignment HorizontalAlignment {
			get {
				// Convert the contentalignment value comprising any alignment into a simple
				// StringAlignment value based solely on horizontal alignment.
                return (StringAlignment)(((((int)TextAlign * 273) >> 7) & 14) / 3);
            }
			set {
                // Keeps the row of the current TextAlign and replaces its column: with MiddleLeft
                // (16) and Center (1), 16*7&1092=64, 64*7>>2=112, and (273<<1)&112=32, which is
                // MiddleCenter.
                TextAlign = (ContentAlignment)((273 << (int)value) & (((((int)TextAlign * 7) & 1092) * 7) >> 2));
			}
		}
		#endregion UIHorizontalAlignment Members

		#region UICaptionedControl Members
		// The CheckedBox displays a Caption word label AFTER its picture/checkbox component (that is below/ to the right of it).
		public Translation.Key Caption {
			get {
                // Built from the displayed text, which the setter has already translated, not from
                // the key passed to the setter.
                return Translation.GeneralKeyBuilder.T(Text);
			}
			set {
				Text = value == null ? null : value.Translate();
			}
		}
		#endregion UICaptionedControl Members

		#region Non-UI Fields

		FixedTextArranger arranger;
		IStyle	netStyle;
		IStyle	localStyle;
		bool pSuppressNotification;
		private bool IgnoreNotification;

		System.Exception	pValueStatus;
		object				pValue;

		readonly Dalsavik.Libraries.TypeInfo.BoolTypeInfo	pTypeInfo;
		readonly IDisablerProperties pEnabler;
		readonly IDisablerProperties pChangeEnabler;

		#endregion Non-UI Fields

		#region IStyledObject Support
		private void OnNetStyleChanged() {
			IStyle netStyle = NetStyle;
			if (netStyle == null) {
				return;
			}
			Control.HonourControlStyleFont(this, netStyle, StyleFacet + Translation.GeneralKeyBuilder.I(".Label"));
			// The style must hold a Color under this property name, or the cast throws.
			BackColor = (Color)netStyle.Properties[StyleFacet + Translation.GeneralKeyBuilder.I(".Background")];
		}

		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}

		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}

		public IStyle NetStyle {
			get {
				return netStyle;
			}
		}

		public IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}

		/// <summary>
		/// OnNetStyleChanged runs only when the resolved style is a different reference.
		/// </summary>
		private void ResolveNetStyle() {
			IStyle old	= netStyle;
			netStyle	= Control.CalculateNetStyle(this);
			if (netStyle != old) {
				OnNetStyleChanged();
			}
		}

		public string StyleFacet {
			[return: Dalsavik.Libraries.Translation.Invariant]
			get {
				return "CheckBox.Control";
			}
		}
		#endregion

		#region IContainable Members

		public IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}

		#endregion

		#region IRawUIObject Members
		public IRawUIObject RawUIObject {
			get {
				return this;
			}
		}

		public UIForm ContainingForm {
			get { return (UIForm)FindForm(); }
		}
		#endregion

		#region IControl
		/// <summary>
		/// Marked obsolete with error=true, so any compiled use is rejected, and the setter
		/// discards its value.
		/// </summary>
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
#pragma warning disable CS0109 // Member does not hide an inherited member; new keyword is not required
		public new bool Enabled {
#pragma warning restore CS0109 // Member does not hide an inherited member; new keyword is not required.
			get {
				return base.Enabled;
			}
			set {
			}
		}
		public IDisablerProperties DisablerProperties {
			get {
				// If the change enabler is disabled, it is returned unless the enabler is also
				// disabled, in which case the enabler wins; in every other case the enabler,
				// possibly null, is returned.
				return (pChangeEnabler != null && !pChangeEnabler.Enabled) ? (pEnabler != null && !pEnabler.Enabled ? pEnabler : pChangeEnabler) : pEnabler;
			}
		}
		#endregion

		#region Logic

		#region IConstrainedData Members

		// The value is some .NET-encoded value accepted by our TypeInfo pTypeInfo.
		// When fetched, we ensure it is still valid, throwing an exception if not.
		// So we are not responsible for calling ValueStatus to see if an exception is there and dealing with it.
		public object Value {
			get {
                if (ValueStatus != null) {
                    throw ValueStatus;
                }
                return pValue;
            }
			// Because OnCheckStateChanged ignores the change made here, a value set this way is
			// applied even while the change enabler is disabled.
			set {
                // A null value shows as the indeterminate state.
                SetControlToValueIgnoringNotification(pTypeInfo.ClosestValueTo(value));
                HandleCheckStateChanged();
            }
		}
        /// <summary>
        /// Restores the previous flag rather than clearing it, and the finally block also runs on
        /// the early return for null.
        /// </summary>
        private void SetControlToValueIgnoringNotification(object val) {
            bool wasIgnoring = IgnoreNotification;
            try
            {
                IgnoreNotification = true;
                if (val == null) {
                    CheckState = CheckState.Indeterminate;
                    return;
                }
                CheckState = (bool)val ? CheckState.Checked : CheckState.Unchecked;
            }
            finally
            {
                IgnoreNotification = wasIgnoring;
            }
        }

        private void HandleCheckStateChanged() {
            SetValueAndStatus();

            if (!pSuppressNotification) {
                Notify?.Invoke();
            }
        }

		/// <summary>
		/// pValue is rebuilt from CheckState, not taken from the caller, so the stored value is
		/// always one the box can show; any exception from the type info is stored instead of
		/// thrown.
		/// </summary>
		private void SetValueAndStatus() {
			try {
				switch (CheckState) {
				case CheckState.Unchecked:
					pValue = pTypeInfo.ClosestValueTo(false);
					break;
				case CheckState.Checked:
					pValue = pTypeInfo.ClosestValueTo(true);
					break;
				default:
					pValue = pTypeInfo.ClosestValueTo(null);
					break;
				}
				pValueStatus = pTypeInfo.CheckMembership(pValue);
			} catch (System.Exception g) {
				pValueStatus = g;
			}
		}

		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		public event ControlNotification Notify;

        /// <summary>
        /// A click while the change enabler is disabled puts the box back to the state of pValue,
        /// and a null pValue shows as indeterminate.
        /// </summary>
        protected override void OnCheckStateChanged(EventArgs e) {
            base.OnCheckStateChanged(e);
            if(IgnoreNotification) {
                return;
            }
            if(pChangeEnabler == null || pChangeEnabler.Enabled) {
                HandleCheckStateChanged();
            } else {
                SetControlToValueIgnoringNotification(pValue);
            }
        }

		public System.Exception ValueWarning {
			get {
				// Since we do not allow the input of non-legal values as eventual argument to Notify above, this
				// field is moot and we will just have to live with the fact that we cannot catch the string-to-value
				// conversion errors (there ARE none for a checkbox).
                if (ValueStatus != null) {
                    // Throws the stored membership error instead of returning it; with no error
                    // the warning is always null.
                    throw ValueStatus;
                }
                return null;
			}
		}

		public System.Exception ValueStatus {
            get {
                return pValueStatus;
            }
		}

		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}

		#endregion

		#region IFocusControl Members

		public void SetFocus() {
			Focus();
		}

		public bool CanSetFocus {
			get { return CanFocus; }
		}

		#endregion IFocusControl Members

		public void IndicateSavedSetting() {
			// Changes only the text colour; nothing else marks the saved setting.
			ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
		}

		#endregion Logic
	}

	#region BoolDisplay
	/// <summary>
	/// Passes a SettableDisablerProperties built with false as the change enabler;
	/// OnCheckStateChanged consults it before accepting a click.
	/// </summary>
	internal class BoolDisplay : CheckBox {
		public BoolDisplay(Dalsavik.Libraries.TypeInfo.BoolTypeInfo typeInfo, IDisablerProperties enabler, Dalsavik.Libraries.Translation.Key caption)
			: base(typeInfo, enabler, new SettableDisablerProperties((Dalsavik.Libraries.Translation.Key)null, (Dalsavik.Libraries.Translation.Key)null, false), caption) {
		// Do not allow TAB to stop on a Display-only control.
		TabStop = false;
		}
	}
	#endregion
}
