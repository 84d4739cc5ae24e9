using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    /// <summary>
    /// Support a MenuStrip style consistent with MenuItem elements by wrapping a ToolStripMenuItem
    /// </summary>
    internal class SelectableToolStripMenuItem : ToolStripMenuItem {
		/// <summary>
		/// Init runs after the base constructor, so the Enabled state reflects the properties from
		/// the start.
		/// </summary>
		internal SelectableToolStripMenuItem (Translation.Key text, System.Drawing.Image icon, IDisablerProperties props, params IContainableMenuItem[] items)
			: base(text, icon, items) {
			Init (props);
		}

		public override IContainableMenuItem MakeAsMenuItem () {
			return new SelectableMenuItem (TextKey, DisablerProperties, Image);
		}

		public override IContainableMenuItem MakeAsToolStripMenuItem () {
			return new SelectableToolStripMenuItem (TextKey, Image, DisablerProperties);
		}

		private void Init (IDisablerProperties props) {
			SetDisablerProperties (props);
		}

        /// <summary>
        /// If using SelectableToolStripMenuItem as the menu tip, called when the tool tip changes
        /// </summary>
        /// <param name="props">The new disabler properties</param>
		virtual protected void SetDisablerProperties (IDisablerProperties props) {
			// The handler is detached from the old properties before replacing them, so replaced
			// or disposed items no longer receive EnabledChanged.
			if (DisablerProperties != null)
				DisablerProperties.EnabledChanged -= new IEnabledChangedEvent (Properties_EnabledChanged);
			pDisablerProperties = props;
			if (DisablerProperties != null) {
				DisablerProperties.EnabledChanged += new IEnabledChangedEvent (Properties_EnabledChanged);
				Enabled = DisablerProperties.Enabled;
			} else {
				// Without properties the item is always enabled.
				Enabled = true;
			}
		}

		virtual protected void Properties_EnabledChanged () {
			Enabled = DisablerProperties.Enabled;
		}

		protected override void OnMouseHover(System.EventArgs e) {
			base.OnMouseHover(e);
			// The tip is placed at a fixed offset of 100,100 and not at the mouse position.
			var p = new Point(100,100);
			if (DisablerProperties != null) {
				Control.ShowMenuTip(GetOwnerControl(), DisablerProperties.Tip, p);
			} else {
				Control.ShowMenuTip(GetOwnerControl(), null, p);
			}
		}

		private IDisablerProperties pDisablerProperties;
		/// <summary>
		/// If using SelectableToolStripMenuItem as the menu tip, the IDisablerProperties that acts as the menu tip.
		/// </summary>
		public IDisablerProperties DisablerProperties {
			get {
				return pDisablerProperties;
			}
		}
		#region IDisposable Members
		protected override void Dispose (bool disposing) {
			if (disposing) {
				// Detaching through SetDisablerProperties(null) removes the EnabledChanged
				// subscription, which would otherwise keep this item reachable from the properties
				// object.
				if (DisablerProperties != null)
					SetDisablerProperties (null);
			}
			base.Dispose (disposing);
		}
		#endregion IDisposable Members
	}
}
