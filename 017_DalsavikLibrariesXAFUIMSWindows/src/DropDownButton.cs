/*
 * Combines a main button and, once a second command exists, an arrow button in a top-row panel,
 * backed by a popup menu listing the same commands. Each AddCommand appends a menu item and a
 * matching rendition on the main button, and the main button's current rendition is pushed into
 * the menu's default item through the MyButton override. The arrow button, the ShowMenu keystroke
 * and the Up and Down keys open the menu below the panel. AddSeparator before the first command is
 * ignored, and later separators wait for the next command so none trails the list.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[System.ComponentModel.DesignerCategory("Code")]
	[SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
	internal partial class DropDownButton : Panel,
		 IFocusControl,
		 UIDropDownButton,
		 IStyledObject,
		 IArrangeableProvider,
		 IContainable,
		 IContextMenuContributor,
		 IClickTarget
	{
		/// <summary>
		/// The flag is stored before any button exists and later becomes the main button's
		/// AutoSelectRendering.
		/// </summary>
		public DropDownButton(bool autoSelectCommand = true)
			: base() {
			PanelHelper.SetupTopRowPanel(this);
			this.AutoSelectCommand = autoSelectCommand;
		}
		private bool WantSeparator;
		private readonly bool AutoSelectCommand;
		MyButton MainButton;
		Button ArrowButton;
		ContextMenu PopupMenu;
		/// <summary>
		/// The close-form command is bound to this panel.
		/// </summary>
		public void AddCommand(Translation.Key caption, UIDialogResult dlgres, System.Drawing.Image icon = null) {
			AddCommand(caption, new CloseFormCommand(this, dlgres), icon);
		}
		public void AddCommand(Translation.Key caption, ICommand command, System.Drawing.Image icon = null) {
			// The menu is created before the main button because the main button's index setter
			// writes the menu's default item.
			if (PopupMenu == null) {
				PopupMenu = new ContextMenu();
				MainButton = new MyButton(this);
				MainButton.Arranger.VerticalInfiniteGrowth = true;
				this.Add(MainButton);
				// Buttons created later pick up the flat style stored by the FlatStyle setter.
				MainButton.FlatStyle = this.pFlatStyle;
				new PanelHelper.RowPanelArrangerData(this).VerticalArranger.GrowBeyondMaximumAllowed = JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.IfAllChildren;
			}
			if (PopupMenu.Count == 1) {
				// Once a second command is added, provide the drop-down arrow button and its keystroke for showing the menu.
				CallDelegateCommand arrowCommand = new CallDelegateCommand(ShowMenu);
				this.RegisterKeystrokeHandler(UIKeys.ShowMenu, arrowCommand);
				ArrowButton = new Button(ArrowGlyphs.ComboDownArrowBitmap, KB.K("Show Menu"), arrowCommand);
				// The arrow opens the menu on press and never takes focus, which stays with the
				// main button.
				ArrowButton.ExecuteOnButtonDown = true;
				ArrowButton.AcceptFocus = false;
				ArrowButton.Arranger.VerticalInfiniteGrowth = true;
				this.Add(ArrowButton);
				ArrowButton.FlatStyle = this.pFlatStyle;
			}
			if (WantSeparator) {
				PopupMenu.Add(new SeparatorMenuItem());
				WantSeparator = false;
			}
			// The menu item is added before the rendition, so the default item index set by the
			// rendition change refers to an existing item.
			PopupMenu.Add(new CommandMenuItem(caption, command, Shortcut.None, icon));
			// Make sure that the rendering state is valid if it was empty.
			if (icon != null) {
				MainButton.AddRendition(icon, caption, command);
			} else {
				MainButton.AddRendition(caption, command);
			}
		}
		/// <summary>
		/// Only marks that the next command is preceded by a separator.
		/// </summary>
		public void AddSeparator() {
			if (PopupMenu == null) {
				return;
			}
			WantSeparator = true;
		}
		private sealed partial class MyButton : Button {
			private readonly DropDownButton Owner;
			/// <summary>
			/// Every index change, including the first rendition and automatic selection, makes the
			/// owner update the menu's default item.
			/// </summary>
			public override uint CurrentRenditionIndex {
				get {
					return base.CurrentRenditionIndex;
				}
				set {
					base.CurrentRenditionIndex = value;
					Owner.RenderingChanged();
				}
			}
			public MyButton(DropDownButton owner)
				: base() {
				this.Owner = owner;
				this.AutoSelectRendering = owner.AutoSelectCommand;
			}
		}
		/// <summary>
		/// The popup menu is disposed here along with the panel.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && PopupMenu != null) {
				PopupMenu.Dispose();
				PopupMenu = null;
			}
			base.Dispose(disposing);
		}
		#region FlatStyle
		/// <summary>
		/// System is replaced by Standard; the value goes to the existing buttons and is kept for
		/// buttons created later.
		/// </summary>
		public FlatStyle FlatStyle {
			get {
				return this.pFlatStyle;
			}
			set {
				if (value == FlatStyle.System) {
					value = FlatStyle.Standard;
				}
				if (this.MainButton != null) {
					this.MainButton.FlatStyle = value;
				}
				if (this.ArrowButton != null) {
					this.ArrowButton.FlatStyle = value;
				}
				this.pFlatStyle = value;
			}
		}
		private FlatStyle pFlatStyle = FlatStyle.Standard;
		#endregion
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
			if (msg.Msg == NativeMethods.WM_KEYDOWN) {
				// Up and Down open the menu and are always consumed. PopupMenu must exist by now;
				// with no commands this throws. In the open menu (Mono hands its keys to the focused button
				// through here) they are the menu's: they opened it again over itself, the first left on screen.
				if (!MenuShown && (keyData == Keys.Up || keyData == Keys.Down)) {
					if (this.PopupMenu.Count >= 1) {
						this.ShowMenu(null, null);
					}
					return true;
				}
			}
			// Other keys, and Up and Down while the menu is shown, get the base handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// Focuses the main button and opens the menu just below the client area; a menu already
		/// shown is not opened again.
		/// </summary>
		void ShowMenu(object sender, EventArgs ea) {
			if (MenuShown)
				return;
			this.SetFocus();
			this.PopupMenu.Show((IControl)this, new Point(0, this.ClientSize.Height));
		}
		/// <summary>
		/// True only when the top-level control is a Form whose MenuShown is true.
		/// </summary>
		bool MenuShown => (TopLevelControl as Form)?.MenuShown == true;
		/// <summary>
		/// Keeps the menu's default item at the main button's current rendition.
		/// </summary>
		void RenderingChanged() {
			this.PopupMenu.DefaultItemIndex = this.MainButton.CurrentRenditionIndex;
		}
		#region IFocusControl Members

		/// <summary>
		/// No-op before the first command, when there is no main button.
		/// </summary>
		public void SetFocus() {
			if (this.MainButton != null) {
				this.MainButton.Focus();
			}
		}

		public bool CanSetFocus {
			get { return this.MainButton != null && this.MainButton.CanSetFocus; }
		}

		#endregion
		#region IContextMenuContributor Members
		/// <summary>
		/// The point is ignored.
		/// </summary>
		public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
			ContributeMenuItems(menuitems);
		}
		/// <summary>
		/// Copies the popup menu's items into the given container; nothing is added before the
		/// first command.
		/// </summary>
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			if (this.PopupMenu != null) {
				menuitems.CopyAllFromAsMenuItem(this.PopupMenu);
			}
		}
		#endregion

		#region UICommonText Members

		/// <summary>
		/// These members forward to the main button, which exists only after the first AddCommand.
		/// </summary>
		public System.Drawing.FontStyle FontStyle {
			get { return this.MainButton.Font.Style; }
			set { this.MainButton.Font = new Font(this.MainButton.Font, value); }
		}

		public float FontSizePoints {
			get { return this.MainButton.Font.SizeInPoints; }
			set { this.MainButton.Font = new Font(this.MainButton.Font.FontFamily, value, this.MainButton.Font.Style, GraphicsUnit.Point, 0); }
		}

		public System.Drawing.FontFamily FontFamily {
			get { return this.MainButton.Font.FontFamily; }
			set { this.MainButton.Font = new Font(value, this.MainButton.Font.SizeInPoints, this.MainButton.Font.Style, GraphicsUnit.Point, 0); }
		}

		public System.Drawing.Color ForegroundColour {
			get { return this.MainButton.ForeColor; }
			set { this.MainButton.ForeColor = value; }
		}

		public System.Drawing.StringAlignment HorizontalAlignment {
			get { return this.MainButton.HorizontalAlignment; }
			set { this.MainButton.HorizontalAlignment = value; }
		}

		public System.Drawing.StringAlignment VerticalAlignment {
			get { return this.MainButton.VerticalAlignment; }
			set { this.MainButton.VerticalAlignment = value; }
		}

		#endregion

		#region IClickTarget Members

		/// <summary>
		/// Null before the first command.
		/// </summary>
		public Button ClickTarget {
			get { return MainButton; }
		}

		#endregion
	}
}
