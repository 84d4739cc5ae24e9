/*
 * Wraps a Windows Forms main menu so it can be filled and queried through IMenuItemContainer. Each
 * added item is cast to the Windows Forms menu item type, so any other type throws
 * InvalidCastException. Items can be moved in from another classic menu, cloned from one, or
 * converted from a tool strip, and at most one item is marked as the default.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// This is a WindowsMenu (actually a Windows.Forms.Menu) already suitable for Container operations
	[DesignerCategory("Code")]
	internal class MainMenu : System.Windows.Forms.MainMenu, IMenuItemContainer {
		#region Constructors

		public MainMenu() {
		}

		/// <summary>
		/// A null array gives an empty menu. Otherwise every item is cast, so a tool strip item
		/// here throws.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "There is no alternative if we want to implement the constructor with interspersed Add's and items to add")]
		public MainMenu(params IContainableMenuItem[] items) : base(items == null ? null : items.Cast<System.Windows.Forms.MenuItem>().ToArray()) {
		}
		#endregion

		#region Container Methods
		new public Form GetForm() {
			return (Form)base.GetForm();
		}

		/// <summary>
		/// The MenuItems for an container of container(s) of menu items.
		/// </summary>
		[Obsolete("Use the IMenuItemContainer methods", true)]
		public new MenuItemCollection MenuItems {
			get {
				return base.MenuItems;
			}
		}
		public void Add(IContainableMenuItem item) {
			base.MenuItems.Add((MenuItem)item);
		}
		/// <summary>
		/// The source items are copied to an array first. Adding a menu item here takes it out of
		/// its old parent, which would change the collection being enumerated.
		/// </summary>
		public void AddAllFrom(IMenuItemContainer otherContainer) {
			foreach (MenuItem item in ((Menu)otherContainer).MenuItems.Cast<MenuItem>().ToArray())
				base.MenuItems.Add(item);
		}
		public void CopyAllFromAsMenuItem(IMenuItemContainer otherContainer) {
			foreach (MenuItem item in ((Menu)otherContainer).MenuItems)
				base.MenuItems.Add((MenuItem)item.CloneMenu());
		}
		public void CopyAllFromAsToolStripMenuItem(IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem item in ((System.Windows.Forms.MenuStrip)otherContainer).Items)
				base.MenuItems.Add((MenuItem)item.MakeAsMenuItem());
		}
		public uint Count {
			get {
				return (uint)base.MenuItems.Count;
			}
		}
		public void RemoveAt(uint position) {
			base.MenuItems.RemoveAt((int)position);
		}
		/// <summary>
		/// uint.MaxValue clears every default. For example, with item 0 the default and value 2,
		/// the loop clears item 0 and item 2 becomes the only default. If the chosen item is
		/// already the default, nothing changes.
		/// </summary>
		public uint DefaultItemIndex {
			set {
				if (value != uint.MaxValue && base.MenuItems[(int)value].DefaultItem)
					return;
				for (int i = base.MenuItems.Count; --i >= 0;)
					base.MenuItems[i].DefaultItem = false;
				if (value != uint.MaxValue)
					base.MenuItems[(int)value].DefaultItem = true;
			}
		}
		public void Clear() {
			base.MenuItems.Clear();
		}
		public IContainableMenuItem this[int index] {
			get {
				return (IContainableMenuItem)base.MenuItems[index];
			}
		}
		#endregion
	}
}
