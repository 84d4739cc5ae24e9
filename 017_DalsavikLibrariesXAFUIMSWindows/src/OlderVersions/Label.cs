using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel; // For DesignerCategory attribute
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.Style;

	[DesignerCategory("Code")]
	public partial class Label : System.Windows.Forms.Label, IControl {
		public Label() {
		}
		public Label(Key textKey) {
			// A null key leaves the text as the default for a Label.
			if (textKey != null)
				this.Text = textKey.Translate();
		}
		public Label(Key textKey, IControl appliesTo)
			: this(textKey) {
			// Target switches the style facet used for fonts to the target's facet with ".Label"
			// appended.
			Target = appliesTo;
		}

		public static Label NewLeft(Key textKey) {
			return new Label(textKey) {
				TextAlign = ContentAlignment.TopLeft,
			};
		}
		public static Label NewCenter(Key textKey) {
			return new Label(textKey) {
				TextAlign = ContentAlignment.TopCenter,
			};
		}
		public static Label NewRight(Key textKey) {
			return new Label(textKey) {
				TextAlign = ContentAlignment.TopRight,
			};
		}

		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			// Labels have no child controls, and we don't support adding any
			return new EmptyControlCollection(this);
		}

		#region IArrangeableProvider Members

		public virtual Dalsavik.Libraries.XAF.UI.Arranger.Arrangeable Arranger {
			get {
				if (arranger == null) {
					// Size.Empty with ForceText makes the arranger size the label from its text.
					arranger = new FixedTextArranger(this, Size.Empty) {
						ForceText = true
					};
				}
				return arranger;
			}
		}
		#endregion

		#region IControl Members

		private void OnNetStyleChanged() {
			IStyle net = NetStyle;
			// With no resolved style the font is left as it is.
			if (net == null)
				return;
			Control.HonourControlStyleFont(this, net, Target == null ? StyleFacet : Target.StyleFacet + ".Label");
		}
		/// <summary>
		/// Changing parent can change the inherited style, so it is resolved again.
		/// </summary>
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		/// <summary>
		/// Returns the resolved "Net" style for this control, as determined by STARTING with the last-notified style from our parent and then modifying them with our own local style, if defined. If the Net style object returned
		/// is non-null and differs from the previously computed value, the notification of style-change is issued.
		/// </summary>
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
		private void ResolveNetStyle() {
			IStyle oldStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			// The change notification is raised only when the resolved style object differs from
			// the previous one.
			if (netStyle != oldStyle)
				OnNetStyleChanged();
		}
		public virtual string StyleFacet {
			[return: Translation.Invariant]
			get {
				return "Label.Control";
			}
		}

		/// <summary> Never used, do not call.</summary>
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		new public bool Enabled {
			get {
				// We hide the inherited method, above.
				return base.Enabled;
			}
			set {
				// We hide the inherited method, above.
				base.Enabled = value;
			}
		}
		/// <summary>
		/// Returns our parent if it is a container we can use (i.e., not a MS.W.F.Control, but some other Control that implemens IContainer instead)
		/// </summary>
		public new IContainer Parent {
			get {
				// Returns null when the parent is a plain Windows Forms control not implementing
				// IContainer.
				return base.Parent as IContainer;
			}
		}
		/// <summary> We have nothing to disable</summary>
		public IDisablerProperties DisablerProperties {
			get {
				return null;
			}
		}

		#endregion
	}
}
