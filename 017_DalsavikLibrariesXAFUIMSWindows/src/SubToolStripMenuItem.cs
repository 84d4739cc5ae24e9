/*
 * Tool-strip menu item that also holds child items, keeping them in MenuItemsForSubMenu for
 * adding, removing, counting and indexing. MakeAsMenuItem and MakeAsToolStripMenuItem each build a
 * new item with the same text key, disabler properties and image, then fill it from this item's
 * children through CopyAllFromAsToolStripMenuItem. That method calls MakeAsToolStripMenuItem on
 * each child, so a child that is itself a SubToolStripMenuItem copies its own children in turn.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal class SubToolStripMenuItem : SelectableToolStripMenuItem, ISubMenu {
		public SubToolStripMenuItem (Translation.Key menuText, System.Drawing.Image icon, IDisablerProperties props, params IContainableMenuItem[] items) : base (menuText, icon, props, items) {
		}

		public override IContainableMenuItem MakeAsMenuItem () {
			SubMenuItem s = new SubMenuItem (TextKey, DisablerProperties, Image);
			s.CopyAllFromAsToolStripMenuItem (this);
			return s;
		}

		public override IContainableMenuItem MakeAsToolStripMenuItem () {
			SubToolStripMenuItem s = new SubToolStripMenuItem (TextKey, Image, DisablerProperties);
			s.CopyAllFromAsToolStripMenuItem (this);
			return s;
		}

		public void Add (IContainableMenuItem item) {
			MenuItemsForSubMenu.Add ((ToolStripMenuItem) item);
		}

		/// <summary>
		/// Adds the other strip's item objects themselves rather than copies; the ToArray snapshot
		/// lets the loop finish even if adding changes the source collection.
		/// </summary>
		public void AddAllFrom (IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem t in ((System.Windows.Forms.MenuStrip) otherContainer).Items.Cast<ToolStripMenuItem> ().ToArray ()) {
				MenuItemsForSubMenu.Add (t);
			}
		}

		public void CopyAllFromAsMenuItem (IMenuItemContainer otherContainer) {
			foreach (MenuItem i in ((System.Windows.Forms.Menu) otherContainer).MenuItems) {
				MenuItemsForSubMenu.Add ((ToolStripMenuItem) i.MakeAsToolStripMenuItem ());
			}
		}

		/// <summary>
		/// Reads the child list of another SubToolStripMenuItem, or Items of a MenuStrip; any other
		/// container type fails the cast.
		/// </summary>
		public void CopyAllFromAsToolStripMenuItem (IMenuItemContainer otherContainer) {
			foreach (ToolStripMenuItem i in (otherContainer is SubToolStripMenuItem
					? ((SubToolStripMenuItem) otherContainer).MenuItemsForSubMenu
					: ((System.Windows.Forms.MenuStrip) otherContainer).Items)) {
				MenuItemsForSubMenu.Add ((ToolStripMenuItem) i.MakeAsToolStripMenuItem ());
			}
		}

		public uint Count {
			get {
				return (uint) MenuItemsForSubMenu.Count;
			}
		}

		public void RemoveAt (uint position) {
			MenuItemsForSubMenu.RemoveAt ((int) position);
		}

		public uint DefaultItemIndex {
			set {
                // Nothing needs or can be done.
			}
		}

		public void Clear () {
			MenuItemsForSubMenu.Clear ();
		}

		public IContainableMenuItem this[int index] {
			get {
				return (IContainableMenuItem) MenuItemsForSubMenu[index];
			}
		}
	}
}
