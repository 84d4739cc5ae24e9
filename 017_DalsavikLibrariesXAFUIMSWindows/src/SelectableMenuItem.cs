/*
 * A classic menu item whose enabled state can follow an IDisablerProperties source and which can
 * show a bitmap. The image is kept as a Bitmap, and a GDI bitmap handle is made once. A
 * SubMenuItem's popup calls OnShowItem, which writes that handle into the native menu item.
 * Selecting the item shows its tip beside it. Dispose releases the handle, detaches from the
 * properties source, and disposes the Bitmap only if this item made it.
 */
using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// The MenuItem is selectable within the Windows Menu behaviour, the Form UIObject behaviours are supplied by our MenuActions (as defined in the XAF interface).
	internal class SelectableMenuItem : MenuItem {

		#region Constructors

		/// <summary>
		/// Setting DisablerProperties subscribes to its changes and sets Enabled before any image
		/// is handled.
		/// </summary>
		internal SelectableMenuItem(Key text, IDisablerProperties props = null, Image image = null, params IContainableMenuItem[] items)
			: base(text, items) {
			DisablerProperties = props;
			if (image != null) {
				Image = image as Bitmap;
				// An image that is not already a Bitmap is copied into one. That copy belongs to
				// this item and is disposed with it.
				if (Image == null) {
					Image = new Bitmap(image);
					DisposeImage = true;
				}
				ImageHandle = Image.GetHbitmap();
			}
		}

		protected SelectableMenuItem() {
		}
		#endregion
		#region Overrides

		/// <summary>
		/// The copy receives the same Bitmap, so it does not own it, but it creates its own bitmap
		/// handle.
		/// </summary>
		public override IContainableMenuItem MakeAsMenuItem() {
			return new SelectableMenuItem(TextKey, DisablerProperties, Image);
		}
		public override IContainableMenuItem MakeAsToolStripMenuItem() {
			return new SelectableToolStripMenuItem(TextKey, Image, DisablerProperties);
		}

		/// <summary>
		/// Asks Windows for the item's screen rectangle within its parent menu and anchors the tip
		/// at its top-right corner. With no properties source, a null tip is passed.
		/// </summary>
		protected override void OnSelect(EventArgs e) {
			base.OnSelect(e);
			// Put up the tip for this menu item if there is one
			WinUser.RECT itemRect;
			WinUser.GetMenuItemRect(IntPtr.Zero, Parent.Handle, (uint)Index, out itemRect);
			var itemLocation = new Point(itemRect.right, itemRect.top);
			if (DisablerProperties != null)
				Control.ShowMenuTip(GetOwnerControl(), DisablerProperties.Tip, itemLocation);
			else
				Control.ShowMenuTip(GetOwnerControl(), null, itemLocation);
		}
		#endregion

		#region Specific members for this class

		protected readonly Bitmap Image;

		public IDisablerProperties DisablerProperties {
			get {
				return pDisablerProperties;
			}
			// The old source is unsubscribed before being replaced, so it no longer toggles this
			// item. A null source restores DefaultEnabling.
			private set {
				if (DisablerProperties != null)
					DisablerProperties.EnabledChanged -= new IEnabledChangedEvent(Properties_EnabledChanged);
				pDisablerProperties = value;
				if (DisablerProperties != null) {
					DisablerProperties.EnabledChanged += new IEnabledChangedEvent(Properties_EnabledChanged);
					Enabled = DisablerProperties.Enabled;
				}
				else
					Enabled = DefaultEnabling;
			}
		}
		private IDisablerProperties pDisablerProperties;
		protected virtual void Properties_EnabledChanged() {
			Enabled = DisablerProperties.Enabled;
		}
		protected virtual bool DefaultEnabling {
			get {
				return true;
			}
		}
		/// <summary>
		/// The native bitmap handle is freed whether or not disposing is true. The managed parts
		/// are released only when disposing. Setting DisablerProperties to null also unsubscribes.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (ImageHandle != IntPtr.Zero) {
				try {
					WinUser.DeleteObject(ImageHandle);
				}
				catch (TypeLoadException) { // no gdi32 (Mono): its GetHbitmap made no GDI object
				}
				ImageHandle = IntPtr.Zero;
			}

			if (disposing) {
				if (DisablerProperties != null) {
					DisablerProperties = null;
				}
				if (DisposeImage) {
					Image.Dispose();
					DisposeImage = false;
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets only the bitmap field of the native item, addressed by its position in the parent
		/// menu.
		/// </summary>
		internal override void OnShowItem() {
			if (Image != null) {
				WinUser.MENUITEMINFO mi = new WinUser.MENUITEMINFO();
				mi.cbSize = (uint)(System.Runtime.InteropServices.Marshal.SizeOf(mi));
				mi.fMask = WinUser.MIIM_BITMAP;
				mi.hbmpItem = ImageHandle;
				WinUser.SetMenuItemInfo(Parent.Handle, Index, true, ref mi);
			}
		}
		private bool DisposeImage;
		private IntPtr ImageHandle;
		#endregion
	}
}
