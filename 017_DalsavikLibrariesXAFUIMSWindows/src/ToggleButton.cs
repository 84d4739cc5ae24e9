using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// ToggleButton wraps a Windows.Forms.ToolStripButton to provide common behaviours with the rest of the library.
	/// </summary>
	[DesignerCategory("Code")]  // Hides ToggleButton from user controls toolbox.
	internal class ToggleButton : ToolStrip, IInputControl, IRawUIObject {
		/// <summary>
		/// Raised on every click and on every Value set, even when the checked state does not
		/// actually change.
		/// </summary>
		public event ControlNotification? Notify;
		public ToggleButton(Key caption, IDisablerProperties? writeableDisabler, IDisablerProperties? enabler) : this(writeableDisabler, enabler) {
			Button.Text = caption.Translate();
			// Both the inner button and the strip carry the caption, so the strip's own Text also
			// reflects it.
			Text = caption.Translate();
		}
		public ToggleButton(Image? image, IDisablerProperties? writeableDisabler, IDisablerProperties? enabler) : this(writeableDisabler, enabler) {
			Button.Image = image;
			// No scaling, so the image keeps its native size, which ResetArrangerSize also uses as
			// the image space.
			Button.ImageScaling = ToolStripItemImageScaling.None;
		}
		private ToggleButton(IDisablerProperties? writeableDisabler, IDisablerProperties? enabler) {
			this.GripStyle = ToolStripGripStyle.Hidden;
			this.TabStop = true;
			this.Dock = DockStyle.None;
			// Needed for now...
			this.ShowItemToolTips = false;
			this.RenderMode = ToolStripRenderMode.System;

			Button = new ToolStripButton();
			Items.Add(Button);
			Button.CheckOnClick = true;
			Button.Click += delegate {
				if (!SuppressNotification) {
					Notify?.Invoke();
				}
			};
			// Only the enabler drives Enabled; the writeableDisabler is accepted but not consulted
			// here.
			pDisablerProperties = enabler; // Do our own disablement since we are not allowed to see this base class...
			if (enabler != null) {
				enabler.EnabledChanged += delegate {
					Enabled = enabler.Enabled;
				};
				// Applied once now so the initial state matches before any EnabledChanged fires.
				Enabled = enabler.Enabled;
			}
			// Sets the initial state through Value, so Notify fires here if a handler is already
			// attached, which it cannot be yet during construction.
			Value = false;
		}
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			// We have special layout rules and the contained windows objects are not part of our bag of arrangeables. So we don't allow any controls into our set of controls
			return new EmptyControlCollection(this);
		}
		private void OnNetStyleChanged() {
			var s = NetStyle;
			if (s == null)
				return;
			Control.HonourControlStyleFont(this, s, StyleFacet + GeneralKeyBuilder.I(".Label"));
			// Since we don't know exactly which bits of ourselves are drawn with what, we don't allow Fonts, Foreground, Image to change at run-time; we allow only backgrounds.
			BackColor = (Color)s.Properties[StyleFacet + GeneralKeyBuilder.I(".Background")];
		}
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			// Re-parenting can change the inherited style, so it is recalculated here.
			ResolveNetStyle();
		}
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		public Style.IStyle? NetStyle {
			get {
				return netStyle;
			}
		}
		public Style.IStyle? Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}
		private void ResolveNetStyle() {
#pragma warning disable CS8600 // Converting null literal or possible null value to non-nullable type.
			Style.IStyle netStyleBefore = netStyle;
#pragma warning restore CS8600 // Converting null literal or possible null value to non-nullable type.
			netStyle = Control.CalculateNetStyle(this);
			// OnNetStyleChanged runs only when the resolved style actually differs, avoiding
			// repeated font and background work.
			if (netStyle != netStyleBefore) {
				OnNetStyleChanged();
			}
		}
		public virtual string StyleFacet {
			[return: Invariant]
			get {
				return @"Togglebutton.Control";
			}
		}
		public new IContainer? Parent {
			get {
				return base.Parent as IContainer;
			}
		}
		[return: MaybeNull]
		public IRawUIObject RawUIObject {
			get {
				return this;
			}
		}
		public UIForm ContainingForm {
			get {
				// Throws InvalidCastException if the hosting form is not a UIForm, and
				// dereferences null if there is no form.
				return (UIForm)base.FindForm()!;
			}
		}
		public void SetFocus() {
			base.Focus();
		}
		public bool CanSetFocus {
			get {
				return CanFocus;
			}
		}
		public IDisablerProperties? DisablerProperties {
			get {
				return pDisablerProperties;
			}
		}
		public Arranger.Arrangeable Arranger {
			get {
				if (arranger == null) {
					// Default size is from TextBox designer sizing (although does not include constant for default Height on remote systems)
					var size = new Size(10, 10);
					// The arranger is created lazily on first access and then reused.
					arranger = new FixedTextArranger(this, size);
					// Set the size and image space factors
					ResetArrangerSize();
				}
				return arranger;
			}
		}
		private void ResetArrangerSize() {
			if (arranger == null)
				return;
			// A caption-only button has no image, so the arranger keeps its default image space.
			if (Button.Image != null)
				arranger.ImageSpace = Button.Image.Size;
		}
		public object Value { get { return Button.Checked; } set { Button.Checked = (bool)value; if (!SuppressNotification) Notify?.Invoke(); } }
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo { get { return Dalsavik.Libraries.TypeInfo.BoolTypeInfo.NonNullUniverse; } }
		/// <summary>
		/// ValueStatus is always null here, so this always returns null.
		/// </summary>
		public System.Exception? ValueWarning { get { if (ValueStatus != null) throw ValueStatus; return null; } }
		public System.Exception? ValueStatus { get { return null; } }
		public bool SuppressNotification { get; set; }
		private readonly ToolStripButton Button;
		private Style.IStyle? netStyle;
		private Style.IStyle? localStyle;

		private IDisablerProperties? pDisablerProperties;
		private FixedTextArranger? arranger;
	}
}
