using System;
using System.ComponentModel;
using static Dalsavik.Libraries.Application;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using LinkC = System.Windows.Forms.LinkLabel; // Conflict with our usual definition of LinkLabel

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[DesignerCategory("Code")]
	internal partial class LinkLabel : LinkC, IRawUIObject, ITopLevelControl, IContainable {
		public string Url;
		private FixedTextArranger arranger;
		/// <summary>
		/// The INeStyle of the closest ancestor that has one, or null if not available
		/// </summary>
		private IStyle netStyle;
		/// <summary>
		/// The INeStyle attached to this control by the application for custom formatting
		/// </summary>
		private IStyle localStyle;
		/// <summary>
		/// This LinkLabel renders text so that the displayText becomes a clickable link to an address on the net. A good practice is to see the address in the same text,and make the displayText a short identifier.
		/// For example: "ISO 3166 (http://www.iso.org/iso/en/prods-services/iso3166ma/index.html)"
		/// </summary>
		public LinkLabel([Translation.Invariant] string url, Translation.Key displayText) {
			// UserMouse lets the control handle mouse input itself.
			this.SetStyle(System.Windows.Forms.ControlStyles.UserMouse, true);
			Url = url;
			Text = displayText.Translate();
			// Every click goes through ClickLink, so failures reach the error display and are not
			// thrown to the caller.
			LinkClicked += delegate {
				ClickLink();
			};
		}
		IControl Target;
		/// <summary>
		/// This LinkLabel renders text so that the displayText becomes a clickable link to an address on the net. A good practice is to see the address in the same text,
		/// and make the displayText a short identifier. The appliesTo control is the control we use for obtaining its INeStyle, etc.
		/// For example: "ISO 3166 (http://www.iso.org/iso/en/prods-services/iso3166ma/index.html)"
		/// </summary>
		public LinkLabel([Translation.Invariant] string url, Translation.Key displayText, IControl appliesTo): this(url, displayText) {
			Target = appliesTo;
		}
		/// <summary>
		/// This LinkLabel renders text so that the displayText becomes a clickable link to an address on the net. A good practice is to see the address in the same text,and make the displayText a short identifier.
		/// For example: "ISO 3166 (http://www.iso.org/iso/en/prods-services/iso3166ma/index.html)"
		/// The LinkLabel will be left-aligned in its cell if it does not fill it horizontally.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="displayText"></param>
		public static LinkLabel NewLeft([Translation.Invariant] string url, Translation.Key displayText) {
			var rval = new LinkLabel(url, displayText) {
				TextAlign = System.Drawing.ContentAlignment.TopLeft
			};
			return rval;
		}
		/// <summary>
		/// This LinkLabel renders text so that the displayText becomes a clickable link to an address on the net. A good practice is to see the address in the same text,and make the displayText a short identifier.
		/// For example: "ISO 3166 (http://www.iso.org/iso/en/prods-services/iso3166ma/index.html)"
		/// The LinkLabel will be horizontally centered in its cell if it does not fill it horizontally.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="displayText"></param>
		public static LinkLabel NewCenter([Translation.Invariant] string url, Translation.Key displayText) {
			var rval = new LinkLabel(url, displayText) {
				TextAlign = System.Drawing.ContentAlignment.TopCenter
			};
			return rval;
		}
		/// <summary>
		/// This LinkLabel renders text so that the displayText becomes a clickable link to an address on the net. A good practice is to see the address in the same text,and make the displayText a short identifier.
		/// For example: "ISO 3166 (http://www.iso.org/iso/en/prods-services/iso3166ma/index.html)"
		/// The LinkLabel will be right-aligned in its cell if it does not fill it horizontally.
		/// </summary>
		/// <param name="url"></param>
		/// <param name="displayText"></param>
		public static LinkLabel NewRight([Translation.Invariant] string url, Translation.Key displayText) {
			var rval = new LinkLabel(url, displayText) {
				TextAlign = System.Drawing.ContentAlignment.TopRight
			};
			return rval;
		}
		protected override ControlCollection CreateControlsInstance() {
			// EmptyControlCollection stops child controls from being added to the label.
			return new EmptyControlCollection(this);
		}
		public void ClickLink() {
			try {
				// Process.Start with a bare address lets the shell open it with the default
				// handler; any exception, such as an empty Url or no handler, is shown to the user
				// instead of being thrown.
				System.Diagnostics.Process.Start(Url);
			}
			catch (Exception e) {
				Dalsavik.Libraries.Application.Instance.DisplayError(e);
			}
		}
		public virtual Arrangeable Arranger {
			get {
				if (arranger == null) {
					// Natural size is unimportant, we never get measured, and we insist on the size we give ourself below
					arranger = new FixedTextArranger(this, System.Drawing.Size.Empty);
					// needed, just like regular static texts
					arranger.ForceText = true;
				}
				return arranger;
			}
		}
		/// <summary>
		/// Recalculate the net style and apply corresponding newly-calculated values to the host control
		/// </summary>
		private void OnNetStyleChanged() {
			var fnt = NetStyle;
			if (fnt != null) {
				// With a target control, the style facet is the target's own facet plus ".Label",
				// so the link is styled as a label of that control.
				Control.HonourControlStyleFont(this, fnt, Target == null ? StyleFacet : Target.StyleFacet + GeneralKeyBuilder.I(".Label"));
			}
		}
		protected override void OnParentChanged(System.EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		/// <summary>
		/// Implements IControl.OnParentStyleChanged
		/// </summary>
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}
		/// <summary>
		/// The net style of this control
		/// </summary>
		public IStyle NetStyle => netStyle;
		/// <summary>
		/// Implements IControl.Style
		/// </summary>
		public IStyle Style {
			get => localStyle;
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}
		// On changing parent or LocalStyle, recalculate the net style
		private void ResolveNetStyle() {
			var oldNetStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);

			// Styles are compared by reference, so the font is applied again only when a different
			// style object is resolved.
			if (netStyle != oldNetStyle) {
				OnNetStyleChanged();
			}
		}
		/// <summary>
		/// Implements IControl.StyleFacet
		/// </summary>
		public virtual string StyleFacet {
			[return: Translation.Invariant]
			get => "Label.Control";
		}
		/// <summary>
		/// Sets or clears the ability of the user to interact with the control.
		/// </summary>
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		public new bool Enabled {
			get => base.Enabled;
			set => base.Enabled = value;
		}
		/// <summary>
		/// Implements IContainable.Container.
		/// </summary>
		public IContainer Parent => base.Parent as IContainer;
		/// <summary>
		/// Implements IContainable.Peers
		/// </summary>
		public IRawUIObject RawUIObject => this;
		/// <summary>
		/// Implements IContainable.ContainingForm
		/// </summary>
		public UIForm ContainingForm => (UIForm)FindForm();
		/// <summary>
		/// Returns null, so this control has no disabler of its own.
		/// </summary>
		public IDisablerProperties DisablerProperties => null;
	}
}
