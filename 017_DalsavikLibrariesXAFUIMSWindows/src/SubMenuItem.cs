using System;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// This is a SelectableMenuItem that supports the Container interface, and is effectively a sub-menu of a WindowsMenu
	internal class SubMenuItem : SelectableMenuItem, ISubMenu {
		public SubMenuItem(Key menuText,
					IDisablerProperties props = null,
					Image image = null,
					params IContainableMenuItem[] items)
			: base(menuText, props, image, items) {
		}
		#region Overrides

		public override IContainableMenuItem MakeAsMenuItem() {
			// A classic copy is made and filled with recursive copies of each child.
			SubMenuItem s = new SubMenuItem(TextKey, DisablerProperties, Image);
			s.CopyAllFromAsMenuItem(this);
			return s;
		}
		public override IContainableMenuItem MakeAsToolStripMenuItem() {
			SubToolStripMenuItem s = new SubToolStripMenuItem(TextKey, Image, DisablerProperties);
			// The strip copy is filled from this classic submenu through CopyAllFromAsMenuItem,
			// with each child converted by MakeAsMenuItem.
			s.CopyAllFromAsMenuItem(this);
			return s;
		}

		// Container methods

		public void Add(IContainableMenuItem item) {
			MenuItemsForSubMenu.Add((MenuItem)item);
		}
		public void AddAllFrom(IMenuItemContainer otherContainer) {
			foreach (MenuItem item in new System.Collections.ArrayList(((Menu)otherContainer).MenuItems))
				MenuItemsForSubMenu.Add(item);
		}
		public void CopyAllFromAsMenuItem(IMenuItemContainer otherContainer) {
			foreach (MenuItem item in ((Menu)otherContainer).MenuItems)
				MenuItemsForSubMenu.Add((MenuItem)item.MakeAsMenuItem());
		}
		public void CopyAllFromAsToolStripMenuItem(IMenuItemContainer otherContainer) {
			// The source is a Windows Forms MenuStrip or strip submenu, and each strip item is converted to a
			// classic item.
			foreach (ToolStripMenuItem item in (otherContainer is ToolStripDropDownItem
					? ((ToolStripDropDownItem)otherContainer).DropDownItems
					: ((System.Windows.Forms.MenuStrip)otherContainer).Items))
				MenuItemsForSubMenu.Add((MenuItem)item.MakeAsMenuItem());
		}
		public uint Count {
			get {
				return (uint)MenuItemsForSubMenu.Count;
			}
		}
		public void RemoveAt(uint position) {
			MenuItemsForSubMenu.RemoveAt((int)position);
		}
		public uint DefaultItemIndex {
			set {
				// uint.MaxValue clears the default.
				if (value != uint.MaxValue && MenuItemsForSubMenu[(int)value].DefaultItem)
					return;
				for (int i = MenuItemsForSubMenu.Count; --i >= 0; )
					MenuItemsForSubMenu[i].DefaultItem = false;
				if (value != uint.MaxValue)
					MenuItemsForSubMenu[(int)value].DefaultItem = true;
			}
		}
		public void Clear() {
			MenuItemsForSubMenu.Clear();
		}
		public IContainableMenuItem this[int index] {
			get {
				return (IContainableMenuItem)MenuItemsForSubMenu[index];
			}
		}

		protected override void OnPopup(EventArgs e) {
			base.OnPopup(e);
			// We have to inform any MenuItem that wants to know when its being displayed that they are about to be shown (e.g. for bitmaps)
			foreach (MenuItem item in MenuItemsForSubMenu)
				item.OnShowItem();
		}
		#endregion
	}
}
