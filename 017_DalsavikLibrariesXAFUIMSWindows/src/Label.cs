using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// An implementation of a  a static, non-editable text object (a label).
	/// </summary>
	[DesignerCategory("Code")]
	public partial class Label: System.Windows.Forms.Label, IRawUIObject, UILabel {
		private FixedTextArranger arranger;
		private IStyle netStyle;
		private IStyle localStyle;
		private IControl Target;
		
		public Label() {
			this.SetStyle(ControlStyles.UserMouse, true);
		}
		public Label(Translation.Key textKey) : this() {
			this.Caption = textKey;
		}
		public Label(Translation.Key textKey, IControl appliesTo) : this(textKey) {
			this.Target = appliesTo;
		}
		public FontStyle FontStyle {
			get {
				return Font.Style;
			}
			set {
				this.Font = new Font(this.Font, value);
			}
		}
		public float FontSizePoints {
			get {
				return this.Font.SizeInPoints;
			}
			set {
				this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, GraphicsUnit.Point, 0);
			}
		}
		public FontFamily FontFamily {
			get {
				return this.Font.FontFamily;
			}
			set {
				this.Font = new Font(value, this.Font.SizeInPoints, this.Font.Style, GraphicsUnit.Point, 0);
			}
		}
		public Color ForegroundColour {
			get { return this.ForeColor; }
			set { this.ForeColor = value; }
		}
		public Color BackgroundColour {
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}
		/// <summary>
		/// Returns or sets the horizontal alignment of the Label.
		/// </summary>
		public StringAlignment HorizontalAlignment {
			get {
				// ContentAlignment uses one bit per cell, three bits per row, and rows 4 bits
				// apart. Multiplying by 273 (0x111) folds the row onto the column bits. For
				// example, MiddleCenter 32 gives 8736, then 68 after the shift, 4 after the mask,
				// and 1 (Center) after dividing by 3.
				return (StringAlignment) (((((int) this.TextAlign * 273) >> 7) & 0x0E) / 3);
			}
			set {
				//The conversion is the determined from the property equivalence table.
				this.TextAlign = (ContentAlignment) ((273 << (int) value) & ((((int) this.TextAlign * 7) & 0x0444)*7 >> 2));
			}
		}
		/// <summary>
		/// Returns or sets the vertical alignment of the Label.
		/// </summary>
		public StringAlignment VerticalAlignment {
			get {
				// The current row is reduced to a single bit and folded to 0, 1 or 2. For example,
				// MiddleCenter 32 gives 0x40, then 0x1240, then 0x200, then 4, and 1 (Center)
				// after dividing by 3.
				return (StringAlignment) (((((((int) this.TextAlign * 7) & 0x0444)*73)&0x0700) >> 7) / 3);
			}
			set {
				//The conversion is the determined from the property equivalence table.
				this.TextAlign = (ContentAlignment) ((7 << (4*(int) value)) & ((((((int) this.TextAlign * 273) & 0x700) * 273) >> 8)));
			}
		}
		/// <summary>
		/// Returns or sets the caption for the Label.
		/// </summary>
		public Translation.Key Caption {
			get {
				return GeneralKeyBuilder.T(this.Text);
			}
			set {
				this.Text = value == null ? null : value.Translate();
			}
		}

		public UIBorders Border {
			get { return (UIBorders) this.BorderStyle; }
			set {
				// -1 has no native counterpart and is shown with a single line border
				this.BorderStyle = (BorderStyle) ((int) value == -1 ? (int) BorderStyle.FixedSingle : (int) value);
			}
		}
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new EmptyControlCollection(this);
		}
		// Arranger that sizes the label to its text.
		public virtual XAF.UI.Arranger.Arrangeable Arranger {
			get {
				if (this.arranger == null) {
					this.arranger = new FixedTextArranger(this, Size.Empty);
					// ForceText is set when the arranger is created, so it applies from the first
					// layout.
					this.arranger.ForceText = true;
				}
				return this.arranger;
			}
		}

		/// <summary>
		/// Respond to a change in our net style by applying its font to the native control.
		/// </summary>
		private void OnNetStyleChanged() {
			IStyle st = this.NetStyle;
			if (st == null)
				return;
			// Cause the appropriate styleFacet to be suffixed with ".Label" before it serves as our StyleFacet
			Control.HonourControlStyleFont(this, st, (this.Target == null) ? this.StyleFacet : this.Target.StyleFacet+GeneralKeyBuilder.I(".Label"));
		}


		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			this.ResolveNetStyle();
		}
		/// <summary>
		/// Respond to change in our parent's style by reloading ourselves.
		/// </summary>
		public void OnParentStyleChanged() {
			this.ResolveNetStyle();
		}
		public IStyle NetStyle { get { return this.netStyle; } }
		public IStyle Style {
			get {
				return this.localStyle;
			}
			set {
				localStyle = value;
				this.ResolveNetStyle();
			}
		}
		/// <summary>
		/// Helper function specifying the logic to go from a new local style to a net one, re-intializing and re-displaying if necessary.
		/// </summary>
		private void ResolveNetStyle() {
			//Recalculate the net style and react if it changed
			IStyle oldStyle = this.netStyle;
			//It is the simple approach to recalculate this value every time since this control caches this result for sub-components but it should be a conscious decision
			//in maintenance to take this decision - for faster startup the simple cache recalculation would be avoided since the operation occurs in startup.
			this.netStyle = Control.CalculateNetStyle(this);
			// The font is reapplied only when the calculated style is a different reference from
			// the old one.
			if (this.netStyle != oldStyle) {
				OnNetStyleChanged();
			}
		}
		public virtual String StyleFacet { [return: Translation.Invariant] get { return "Label.Control"; } }

#pragma warning disable 0109
		/// <summary>
		/// false if the control is not available for editing (and can't be set true if it is not editable).
		/// </summary>
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		new public bool Enabled {
			get {
				return base.Enabled;
			}
			set {
				base.Enabled = value;
			}
		}
#pragma warning restore 0109
		/// <summary>
		/// Return the container (if any). The native type will continue to be hidden as an "IContainer" in seed.UI as is appropriate.
		/// </summary>
		public IContainer Parent {
			get { return base.Parent as IContainer; }
		}
		public IRawUIObject RawUIObject {
			get { return this; }
		}
		/// <summary>
		/// Return the UIForm containing us (if any). The native type will continue to be hidden as an "UIForm" in seed.UI as is appropriate.
		/// </summary>
		public UIForm ContainingForm { get { return (UIForm)this.FindForm(); } }
		/// <summary>
		/// The default DisablerProperties to use for this control.
		/// Derived classes will re-define this property to return actual Disabler-derived objects.
		/// </summary>
		public virtual IDisablerProperties DisablerProperties { get { return null; } }
	}
}
