using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.MSWindows;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// This is a Menu Item that supports the Container interface and is not a submenu
	[DesignerCategory("Code")]
	internal class MenuItem : System.Windows.Forms.MenuItem, IContainableMenuItem {
		protected readonly Key TextKey;

		#region Constructors

		/// <summary>
		/// Construct a MenuItem which has no submenu.
		/// </summary>
		/// <param name="text">The text to display for the item</param>
		/// <param name="items">The sub-entries: must be SubMenuItem, SeparatorMenuItem or CommandMenuItems</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "There is no alternative if we want to implement the constructor with interspersed Add's and items to add")]
		internal MenuItem(Key text, params IContainableMenuItem[] items)
			: base(text.Translate(), items == null ? null : items.Cast<System.Windows.Forms.MenuItem>().ToArray()) {
			TextKey = text;
		}

		protected MenuItem() {
		}
		#endregion

		public event ControlNotification Popup;

		#region Overrides
		public override System.Windows.Forms.MenuItem CloneMenu() {
			// The clone keeps TextKey and Popup; the Windows Forms properties and sub-items are
			// copied by the base copy. Anything added in subclasses is not copied.
			MenuItem clone = new MenuItem(TextKey);
			clone.CloneMenu(this);
			clone.Popup = Popup;
			return clone;
		}

		protected override void OnPopup(EventArgs e) {
			base.OnPopup(e);
			// Popup is raised after the base handling, so it runs after any Windows Forms Popup
			// handlers.
			if (Popup != null)
				Popup();
		}
		#endregion
		public virtual IContainableMenuItem MakeAsMenuItem() {
			return new MenuItem(TextKey);
		}
		public virtual IContainableMenuItem MakeAsToolStripMenuItem() {
			// A plain item has no image, so the strip copy is given a null image.
			return new ToolStripMenuItem(TextKey, null);
		}
		new public ContextMenu GetContextMenu() {
			return (ContextMenu)base.GetContextMenu();
		}

		new public MainMenu GetMainMenu() {
			return (MainMenu)base.GetMainMenu();
		}
		/// <summary>
		/// What is the UI object hosting this menu - our context menu's host or our main menu's host?
		/// </summary>
		internal ITopLevelControl GetOwnerControl() {
			ContextMenu m = GetContextMenu();
			// A context menu takes precedence over a main menu. With neither present, top is null
			// and GetForm throws.
			if (m != null)
				return m.SourceControl;
			MainMenu top = GetMainMenu();
			return top.GetForm();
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
		public MenuItemCollection MenuItemsForSubMenu {
			get {
				return base.MenuItems;
			}
		}

		/// <summary>
		/// This hook runs when the parent submenu pops up; the base version does nothing.
		/// </summary>
		internal virtual void OnShowItem() {
		}
	}
}
