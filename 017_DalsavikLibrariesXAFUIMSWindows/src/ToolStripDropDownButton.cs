using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// The MSWindows-specific presentation of the UIDropDownButton control.
	/// </summary>
	[DesignerCategory("Code")]
	internal class ToolStripDropDownButton : Panel, IFocusControl, IContainable, IContextMenuContributor, UIDropDownButton, UIButton, UICommonText, UIForegroundColour, UIBackgroundColour, UIVerticalAlignment, UIHorizontalAlignment {
		private bool WantSeparator;
		private MyButton MainButton;
		private Button ArrowButton;
		private ContextMenuStrip PopupMenu;
		private readonly bool AutoSelectCommand;
		private System.Windows.Forms.FlatStyle pFlatStyle = System.Windows.Forms.FlatStyle.Standard;
		/// <summary>
		/// Create an empty ToolStripDropDownButton.
		/// </summary>
		public ToolStripDropDownButton(bool autoSelectCommand = true) {
			// Use the Row layout structure (without a scroll bar)
			PanelHelper.SetupTopRowPanel(this);
			AutoSelectCommand = autoSelectCommand;
		}
		public void AddCommand(Translation.Key caption, UIDialogResult dlgres, Image icon = null) {
			AddCommand(caption, new CloseFormCommand(this, dlgres), icon);
		}
		public void AddCommand(Translation.Key caption, ICommand command, Image icon = null) {
			// The main button and menu are made lazily on the first command; until then MainButton
			// is null, and the font, colour and alignment members throw.
			if (PopupMenu == null) {
				// Create the pop-up menu
				PopupMenu = new ContextMenuStrip();
				// Create a button that executes the current (default) selected command
				MainButton = new MyButton(this);
				// Give it infinite vertical growth so that all buttons will have the same height (otherwise it is a very skinny
				// and tall buttons because it wants to grow to as small as its minimum size horizontally in which case
				// all its other siblings in the row (the drop-down arrow below) also get sized that small, small, high and narrow
				// in turn forcing the row to grow horizontally to hold that many button columns.
				MainButton.Arranger.VerticalInfiniteGrowth = true;
				Add(MainButton);
				MainButton.FlatStyle = pFlatStyle;
				var ourArrangerInfo = new PanelHelper.RowPanelArrangerData(this);
				ourArrangerInfo.VerticalArranger.GrowBeyondMaximumAllowed = JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.Always;
			}
			// The count is checked before the new item is added, so the arrow button appears only
			// when a second command arrives; with a single command only the main button shows.
			if (PopupMenu.Count == 1) {
				// Add the drop-down arrow, empty the first time only
				ArrowButton = new Button(ArrowGlyphs.ComboDownArrowBitmap, KB.K("Show Menu"), new CallDelegateCommand(ShowMenu)) {
					ExecuteOnButtonDown = true,
					AcceptFocus = false
				};
				// See comment above about height of the buttons
				ArrowButton.Arranger.VerticalInfiniteGrowth = true;
				Add(ArrowButton);
				ArrowButton.FlatStyle = pFlatStyle;
			}
			// A pending separator is written only when another command follows, so the menu never
			// ends with a separator.
			if (WantSeparator) {
				WantSeparator = false;
				PopupMenu.Add(new SeparatorToolStrip());
			}
			// Add a command to the pop-up
			PopupMenu.Add(new CommandToolStripMenuItem(caption, icon, command, Keys.None));
			// If given an icon, add that as glyph to the main button
			if (icon != null) {
				// If the command has an icon, establish the combination of Icon and caption text as a rendition of the button.
				MainButton.AddRendition(icon, caption, command);
			}
			else {
				MainButton.AddRendition(caption, command);
			}
		}
		public void AddSeparator() {
			// Ignore unless there's already a command added, we only get a separator if there is already a command AND another command is added later
			if (PopupMenu == null) {
				return;
			}
			WantSeparator = true;
		}

		public FlatStyle FlatStyle {
			get => pFlatStyle;
			set {
				if (value == FlatStyle.System) {
					// These are badly drawn on XP and only conditionally supported on Vista/Windows 7 depending on whether
					// visual styles are on. Enough traps.
					value = FlatStyle.Standard;
				}
				if (MainButton != null) {
					MainButton.FlatStyle = value;
				}
				if (ArrowButton != null) {
					ArrowButton.FlatStyle = value;
				}
				pFlatStyle = value;
			}
		}

		/// <summary>
		/// Overridden to pop up the menu on the Up and Down arrow keys
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Only key-down messages (value 256) are handled here, so the Up and Down arrows open
			// the menu instead of moving focus.
			if (msg.Msg == NativeMethods.WM_KEYDOWN) {
				if (keyData == Keys.Up || keyData == Keys.Down) {
					// Mimic arrow-key navigation, i.e.: pop-up the menu
					if (PopupMenu.Count >= 1) {
						ShowMenu(null, null);
					}
					// don't deal with Up/down here, we want to produce dropdown not changenextcontrol
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Action behind the drop arrow click, popping up the menu.
		/// </summary>
		private void ShowMenu(object sender, System.EventArgs ea) {
			SetFocus();
			// The menu opens at the lower-left corner of the panel, directly below the buttons.
			PopupMenu.Show((IControl)this, new Point(0, ClientSize.Height));
		}
		/// <summary>
		/// Called when a new new rendition is selected, copies selection to the popup menu as its default Item
		/// </summary>
		private void RenderingChanged() {
			// Keeps the menu's default item matching the rendition now shown on the main button.
			PopupMenu.DefaultItemIndex = MainButton.CurrentRenditionIndex;
		}
		#region Framework requirements
		#region IFocusableControl Members
		public void SetFocus() {
			//No-longer need to trick MSWindows into focussing our button. Just get it done
			if (MainButton != null) {
				MainButton.Focus();
			}
		}
		public bool CanSetFocus => MainButton != null && MainButton.CanSetFocus;
		#endregion
		/// <summary>
		/// Process a request by a container to get a context menu.
		/// Return everything from our component popup menu.
		/// </summary>
		/// <param name="point"></param>
		/// <param name="menuitems"></param>
		public void ContributeMenuItems(System.Drawing.Point point, IMenuItemContainer menuitems) {
			ContributeMenuItems(menuitems);
		}
		/// <summary>
		/// Process a request by a container to get a context menu at the current mouse position.
		/// Return everything from our component popup menu.
		/// </summary>
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			if (PopupMenu != null) {
				menuitems.CopyAllFromAsMenuItem(PopupMenu);
			}
		}
		#endregion
		#region UIButton Members
		public FontStyle FontStyle {
			get => MainButton.Font.Style;

			// Font size and family change together with the style, so only the style changes.
			set => MainButton.Font = new Font(MainButton.Font, value);
		}
		public float FontSizePoints {
			get => MainButton.Font.SizeInPoints;

			set => MainButton.Font = new Font(MainButton.Font.FontFamily, value, MainButton.Font.Style, GraphicsUnit.Point, 0);
		}
		public FontFamily FontFamily {
			get => MainButton.Font.FontFamily;

			// This sets the font of MainButton, as size and style do.
			set => MainButton.Font = new Font(value, MainButton.Font.SizeInPoints, MainButton.Font.Style, GraphicsUnit.Point, 0);
		}
		public Color ForegroundColour {
			get => MainButton.ForeColor;

			set => MainButton.ForeColor = value;
		}
		/// <summary>
		/// Returns the StringAlignment of the button to Left, Centre or Right using the enum numbers defined according to the Graphics.DrawText StringFormat.Alignment property.
		/// Used by implementations of UI.xxx on all GUI widgets that have text within them that can be moved horizontally.
		/// </summary>
		public StringAlignment HorizontalAlignment {
			// ContentAlignment uses one bit per cell of a 3x3 grid; this folds the three columns
			// onto one group of bits and scales them to the 0..2 StringAlignment values.
			get => (StringAlignment)((((((int)MainButton.TextAlign) * (256 + 16 + 1)) & (1024 + 512 + 256)) >> 7) / 3);

			// Keeps the current row (top, middle or bottom) of the alignment and picks the column
			// from the value.
			set => MainButton.TextAlign = (ContentAlignment)(((256 + 16 + 1) << (int)value) & (((((int)MainButton.TextAlign) * 7) & (1024 + 64 + 4)) * 7 >> 2));
		}
		/// <summary>
		/// Returns the StringAlignment of the button to Top, Middle or Bottom using the enum numbers defined according to the Graphics.DrawText StringFormat.LineAlignment property.
		/// Used by implementations of UI.xxx on all GUI widgets that have text within them that can be moved vertically.
		/// </summary>
		public StringAlignment VerticalAlignment {
			get => (StringAlignment)(((((((int)MainButton.TextAlign) * 7) & (1024 + 64 + 4)) * (64 + 8 + 1) & (1024 + 512 + 256)) >> 7) / 3);

			// Keeps the current column of the alignment and picks the row; each row takes 4 bits,
			// hence the shift of 4 times the value.
			set => MainButton.TextAlign = (ContentAlignment)((7 << (4 * (int)value)) & (((((int)MainButton.TextAlign) * (256 + 16 + 1)) & (1024 + 512 + 256)) * (256 + 16 + 1) >> 8));
		}
		#endregion
		#region MSWindows widget and framework requirements

		/// <summary>
		/// Our specialized button class that knows how to update our pop-up when it is clicked
		/// </summary>
		class MyButton : Button {
			private ToolStripDropDownButton Owner;
			public MyButton(ToolStripDropDownButton owner) {
				Owner = owner;
				AutoSelectRendering = owner.AutoSelectCommand;
			}
			/// <summary>
			/// We need watch clicks to our button so we can reset the default of the popup to match
			/// </summary>
			public override uint CurrentRenditionIndex {
				get => base.CurrentRenditionIndex;

				set {
					// Action behind the drop button click.			
					base.CurrentRenditionIndex = value;
					Owner.RenderingChanged();
				}
			}
		}
		#endregion
	}
}
