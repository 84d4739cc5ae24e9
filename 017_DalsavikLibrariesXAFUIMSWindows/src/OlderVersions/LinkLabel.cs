using System;
using System.ComponentModel;
using System.Diagnostics;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// A LinkLabel is a visible link that opens its Url when clicked.
	/// </summary>
	[DesignerCategory("Code")]
	public partial class LinkLabel : System.Windows.Forms.LinkLabel, IControl, IStyledObject, IContainable
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LinkLabel([Invariant]  string/*!*/url, Key/*!*/ displayText)
		{
			// The address is kept as given and is only used when the link is clicked.
			Url = url;
			Text = displayText.Translate();
			// Clicking anywhere on the link routes through ClickLink.
			LinkClicked += HandleLinkClicked;
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public LinkLabel([Invariant]  string/*!*/url, Key/*!*/ displayText, IControl/*!*/ appliesTo) : this(url, displayText) { Target = appliesTo; }
		/// <summary>
		/// Constructor - left aligned
		/// </summary>
		public static LinkLabel NewLeft([Invariant] string/*!*/url, Key/*!*/ displayText) { return new LinkLabel(url, displayText) { TextAlign = System.Drawing.ContentAlignment.TopLeft }; }
		/// <summary>
		/// Constructor - centered
		/// </summary>
		public static LinkLabel NewCenter([Invariant] string/*!*/url, Key/*!*/ displayText) { return new LinkLabel(url, displayText) { TextAlign = System.Drawing.ContentAlignment.TopCenter }; }
		/// <summary>
		/// Constructor - right aligned
		/// </summary>
		public static LinkLabel NewRight([Invariant] string/*!*/url, Key/*!*/ displayText) { return new LinkLabel(url, displayText) { TextAlign = System.Drawing.ContentAlignment.TopRight }; }
		/// <summary>
		/// Return an empty control collection. Since we never use it, we'll make it throw an exception if it is called.
		/// </summary>
		protected override ControlCollection CreateControlsInstance()
		{
			// The label never holds children.
			return new EmptyControlCollection(this);
		}

		/// <inheritdoc/>
		public void ClickLink()
		{
			try
			{
				// The address is handed to the shell, which opens it with whatever handler is
				// registered.
				Process.Start(Url);
			}
			catch (Exception ex)
			{
				// Failures to open are shown to the user instead of propagating out of the click
				// event.
				Application.Instance.DisplayError(ex);
			}
		}

		/// <inheritdoc/>
		public virtual Arrangeable Arranger
		{
			get
			{
				if (arranger == null)
				{
					// An empty size lets the text decide the arranged size.
					arranger = new FixedTextArranger(this, System.Drawing.Size.Empty)
					{
						ForceText = true
					};
				}
				return arranger;
			}
		}
		private void OnNetStyleChanged()
		{
			IStyle netStyle = NetStyle;
			if (netStyle == null)
				return;
			// With a target the font follows the target's facet plus ".Label", so the link matches
			// the label of the control it refers to.
			Control.HonourControlStyleFont(this, netStyle, Target == null ? StyleFacet : ((ITopLevelControl)Target).StyleFacet + GeneralKeyBuilder.I(".Label"));
		}
		/// <summary>
		/// Called to remember the current parent (a "Container") and cause recalculation of the net style.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnParentChanged(System.EventArgs e)
		{
			base.OnParentChanged(e);
			// A new parent can change the inherited style, so the net style is recomputed after
			// the base handling.
			ResolveNetStyle();
		}

		/// <summary>
		/// Called when the style of the parent changes so the net style is recalculated.
		/// </summary>
		public void OnParentStyleChanged()
		{
			ResolveNetStyle();
		}

		/// <summary>
		/// The style resulting from the local style combined with the parent's style.
		/// </summary>
		public IStyle NetStyle { get { return netStyle; } }

		/// <summary>
		/// The local style of this object.
		/// </summary>
		public IStyle Style { get { return localStyle; } set { localStyle = value; ResolveNetStyle(); } }

		void ResolveNetStyle()
		{
			IStyle old = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			// Change handling runs only when the resolved style object differs, which keeps
			// repeated parent notifications from restyling the control.
			if (netStyle != old)
				OnNetStyleChanged();
		}

		/// <summary>
		/// The style non-inheritable facet path associated with/by/to this object
		/// </summary>
		public virtual string/*!*/ StyleFacet { [return: Invariant] get { return "Label.Control"; } }

		/// <summary>
		/// Deprecated.
		/// </summary>
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		new public bool Enabled { get { return base.Enabled; } set { base.Enabled = value; } }
		/// <summary>
		/// Exposes the parent container in cases where the parent is a container, otherwise null.
		/// </summary>
		public IContainer Parent { get { return base.Parent as IContainer; } }
		/// <summary>
		/// A LinkLabel has no IDisablerProperties.
		/// </summary>
		public IDisablerProperties DisablerProperties { get { return null; } }
		private void HandleLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ClickLink();
		}
	}
}
