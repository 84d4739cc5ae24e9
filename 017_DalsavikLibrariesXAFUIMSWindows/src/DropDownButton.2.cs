using System;
using System.Windows.Forms;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries.XAF.UI.Arranger;
	using System.ComponentModel;
	using System.Drawing;
	using Dalsavik.Libraries;

	using Dalsavik.Libraries.Permissions;
	/// <summary>
	/// This control is inspired on (and like) the drop-down combobutton of Office toolbars. When clicked, it displays a dropdown menu.
	/// An optional base(default) command (e.g. the first one) may be executed when the button is clicked-on.
	/// </summary>
	internal partial class DropDownButton {
		private sealed partial class MyButton {
		}
		/// <summary>
		/// Synonym for AddCommand(caption, (Image)null, command) for callers not linking against WindowsForms. (See below for argument info)
		/// </summary>
		public void AddCommand(Dalsavik.Libraries.Translation.Key caption, ICommand command) {
			AddCommand(caption, (Image)null, command);
		}
		/// <summary>
		/// Add a command to close a form with the given DialogResult. (See below for argument info)
		/// </summary>
		public void AddCommand(Dalsavik.Libraries.Translation.Key caption, DialogResult dlgres) {
			AddCommand(caption, (Image)null, new CloseFormCommand(this, dlgres));
		}
		/// <summary>
		/// Add a command to close a form with the given icon and DialogResult. (See below for argument info)
		/// </summary>
		public void AddCommand(Dalsavik.Libraries.Translation.Key caption, Image icon, DialogResult dlgres) {
			AddCommand(caption, icon, new CloseFormCommand(this, dlgres));
		}
		/// <summary>
		/// Add a Command to the drop-down menu associated with this button.
		/// </summary>
		public void AddCommand(Dalsavik.Libraries.Translation.Key caption, Image icon, ICommand command) {
			// The first command lazily creates the menu and the main button; before any
			// AddCommand, PopupMenu, MainButton and ArrowButton are null.
			if (PopupMenu == null) {
				PopupMenu = new ContextMenu();
				MainButton = new MyButton(this);
				MainButton.Arranger.VerticalInfiniteGrowth = true;
				Add(MainButton);
				MainButton.FlatStyle = pFlatStyle;
				new Panel.RowPanelArrangerData(this).VerticalArranger.GrowBeyondMaximumAllowed = Dalsavik.Libraries.XAF.UI.Arranger.JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.AllowGrowByJustifying;
			}
			// The arrow button is added only when the second command arrives, so a single-command
			// button shows no drop-down arrow.
			if (PopupMenu.MenuItems.Count == 1) {
				ArrowButton = new Button(ArrowGlyphs.ComboDownArrowBitmap, new CallDelegateCommand(ShowMenu));
				ArrowButton.ExecuteOnButtonDown = true;
				ArrowButton.AcceptFocus = false;
				ArrowButton.Arranger.VerticalInfiniteGrowth = true;
				Add(ArrowButton);
				ArrowButton.FlatStyle = pFlatStyle;
			}
			// Menu items and renditions are appended in step, so menu index n matches rendition
			// index n, which RenderingChanged relies on.
			PopupMenu.MenuItems.Add(new CommandMenuItem(caption, command));
			if (icon == null)
				MainButton.AddRendition(caption, command);
			else
				MainButton.AddRendition(icon, command);
		}

		public void ContributeMenuItems(Point point, System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			ContributeMenuItems(menuitems);
		}

		public void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			if (PopupMenu != null) {
				for (int i = 0; i < PopupMenu.MenuItems.Count; ++i) {
					// We clone the menu items (rather than using IContextMenuContributor and pushing the button
					// as the target for the subitems) because we wish this button
					// to show which of the choices will be acted upon, and possibly be clickable
					menuitems.Add(PopupMenu.MenuItems[i].CloneMenu());
				}
			}
		}
	}
}
