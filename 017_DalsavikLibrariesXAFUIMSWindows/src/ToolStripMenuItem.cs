using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	// This is a Menu Item that supports the Container interface and is not a submenu
	[DesignerCategory("Code")]
	internal class ToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem, IContainableMenuItem {
		/// <summary>
		/// The untranslated key is kept so copies made by MakeAs methods translate the text afresh.
		/// </summary>
		protected readonly Key TextKey;

		#region Constructors

		/// <summary>
		/// Construct a MenuItem which has no submenu.
		/// </summary>
		/// <param name="text">The text to display for the item</param>
		/// <param name="icon">The icon to display for the item (if any)</param>
		/// <param name="items">The sub-entries: must be SubMenuItem, SeparatorMenuItem or CommandMenuItems</param>
		internal ToolStripMenuItem(Key text, Image icon, params IContainableMenuItem[] items)
			: base(text.Translate(), icon) {
			TextKey = text;
			// A null array adds no sub-items; each element must be a ToolStripItem.
			if (items != null)
				base.DropDownItems.AddRange(items.Cast<ToolStripItem>().ToArray());
			// DropDownOpening is mapped to Popup so strip items raise the same notification as
			// classic MenuItem.OnPopup.
			DropDownOpening += (object sender, EventArgs e) => {
				if (Popup != null)
					Popup();
			};
		}
		#endregion

		public event ControlNotification Popup;

		public virtual IContainableMenuItem MakeAsMenuItem() {
			return new MenuItem(TextKey);
		}
		public virtual IContainableMenuItem MakeAsToolStripMenuItem() {
			// The copy is given the current Image but no sub-items.
			return new ToolStripMenuItem(TextKey, Image);
		}
		new public ContextMenuStrip GetCurrentParent() {
			// This yields null if the current parent is a ToolStrip that is not a
			// ContextMenuStrip.
			return base.GetCurrentParent() as ContextMenuStrip;
		}

		public IMenuItemContainer GetContainer() {
			return GetCurrentParent();
		}
		/// <summary>
		/// What is the UI object hosting this menu - our GetCurrentParent's host? this may be null?
		/// </summary>
		internal ITopLevelControl GetOwnerControl() {
			ContextMenuStrip m = GetCurrentParent();
			if (m != null)
				return m.SourceControl;
			return null;
		}

		/// <summary>
		/// The DropDownItems for an container of other menu items.
		/// </summary>
		[Obsolete("Use the IMenuItemContainer methods", true)]
		public new ToolStripItemCollection DropDownItems {
			get {
				return base.DropDownItems;
			}
		}
		protected ToolStripItemCollection MenuItemsForSubMenu {
			get {
				return base.DropDownItems;
			}
		}
	}
}
