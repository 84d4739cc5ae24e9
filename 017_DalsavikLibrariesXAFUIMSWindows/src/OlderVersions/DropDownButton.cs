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
	[DesignerCategory("Code")]
	public partial class DropDownButton : Panel, IFocusControl, IContextMenuContributor {
		partial class MyButton : Button {
			/// <summary>
			/// AutoSelectRendering is copied once from the owner, so it must already be set before
			/// the first command creates this button.
			/// </summary>
			public MyButton(DropDownButton owner) {
				Owner = owner;
				AutoSelectRendering = owner.AutoSelectCommand;
			}
			public override uint CurrentRenditionIndex {
				get {
					return base.CurrentRenditionIndex;
				}
				set {
					// Every change of the shown rendition is pushed back to the owner so the
					// menu's default item follows the button.
					base.CurrentRenditionIndex = value;
					Owner.RenderingChanged();
				}
			}
		}
		/// <summary>
		/// Create a DropDownButton. NO Commands may be added to it other than by calling AddCommand (otherwise the Framework methods will throw exceptions)
		/// </summary>
		/// <param name="autoSelectCommand">True if an invocation of the MainButton will execute the last element added to the menu</param>
		public DropDownButton(bool autoSelectCommand = true) {
			// Cover the enumeration-truncation
			pFlatStyle = FlatStyle.Standard;
			SetupTopRowPanel();
			AutoSelectCommand = autoSelectCommand;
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

		/// <summary>
		/// Get/Set the flat-ness of the group of buttons we affect.
		/// </summary>
		public FlatStyle FlatStyle {
			get {
				return pFlatStyle;
			}
			// System is mapped to Standard before storing, so pFlatStyle never holds System and
			// later-created buttons get the mapped value.
			set {
				// We cover the enumeration value (Standard is as close as we get to System when we are presenting images or eliding the border)
				if (value == FlatStyle.System)
					value = FlatStyle.Standard;
				if (MainButton != null)
					MainButton.FlatStyle = value;
				if (ArrowButton != null)
					ArrowButton.FlatStyle = value;
				pFlatStyle = value;
			}
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (msg.Msg == (int)Win32.WinUser.WM.WM_KEYDOWN) {
				switch (keyData) {
				case Keys.Up:
				case Keys.Down:
					// Up and Down are consumed even when there is no menu to show, so they never
					// move focus away from this control.
					if (PopupMenu.MenuItems.Count >= 1)
						ShowMenu(null, null);
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		void ShowMenu(object sender, EventArgs ea) {
			SetFocus();
			// The menu opens just below the control's bottom-left corner.
			PopupMenu.Show(this, new Point(0, ClientSize.Height));
		}
		void RenderingChanged() {
			// uint.MaxValue means no rendition is current; then every default mark is cleared and
			// none is set.
			uint n = MainButton.CurrentRenditionIndex;
			// Do nothing if the container is already correctly marked
			if (n != uint.MaxValue && PopupMenu.MenuItems[(int)n].DefaultItem)
				return;

			// Turn off all the defaults before turning on any of the new ones
			for (int i = PopupMenu.MenuItems.Count; --i >= 0;) {
				((CommandMenuItem)PopupMenu.MenuItems[i]).DefaultItem = false;
			}
			// Set the new ones
			if (n != uint.MaxValue)
				PopupMenu.MenuItems[(int)n].DefaultItem = true;
		}
		public void SetFocus() {
			if (MainButton != null)
				MainButton.Focus();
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
