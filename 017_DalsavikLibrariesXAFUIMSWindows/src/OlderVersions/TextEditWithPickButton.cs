/*
 * Combines a text edit, wrapped in a panel that supplies a context menu, with a drop-down pick
 * button in one row. Each pick action is registered on the button and appended to parallel caption
 * and command lists, from which the wrapper builds its context menu, so the same actions appear in
 * both places. Value, status, warning and type info all come from the text edit, and its change
 * notifications are passed on to Notify unless suppressed.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using MenuItemCollection = System.Windows.Forms.Menu.MenuItemCollection;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Edit control with an associated pick button for selecting a value to appear in the edit control
	/// </summary>
	public class TextEditWithPickButton : Panel, IInputControl, IFocusControl, IBasicInputControl {
		TextEdit textEdit;
		DropDownButton btnPick;
		ContextMenuPanel EditWrapper;
		/// <summary>
		/// Parallel to contextMenuCommands: entry i of each belongs to the same action, and only
		/// AddPickAction appends, keeping the two counts equal.
		/// </summary>
		ArrayList contextMenuCaptions;
		ArrayList contextMenuCommands;
		bool suppressNotification;
		ControlNotification pNotify;

		public TextEdit TextEdit {
			get {
				return textEdit;
			}
		}
		/// <summary>
		/// The text edit must be built by SetupEditControl before it is wrapped, subscribed to and
		/// given infinite horizontal growth.
		/// </summary>
		public TextEditWithPickButton(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties cp)
			: base(dp) {
			contextMenuCaptions = new ArrayList();
			contextMenuCommands = new ArrayList();
			SetupCenterRowPanel();
			btnPick = new DropDownButton(true);
			SetupEditControl(typeInfo, cp);
			EditWrapper = new ContextMenuPanel(this);
			EditWrapper.Add(this.TextEdit);
			this.TextEdit.Notify += TextEdit_Notify;
			textEdit.Arranger.HorizontalInfiniteGrowth = true;
			Add(EditWrapper);
			Add(btnPick);
			new RowPanelArrangerData(this).HorizontalGutters.SetSame(1, 5);
		}
		public void AddPickAction(Dalsavik.Libraries.Translation.Key caption, System.Drawing.Image icon, ICommand action) {
			btnPick.AddCommand(caption, icon, action);
			contextMenuCaptions.Add(caption);
			contextMenuCommands.Add(action);
		}
		/// <summary>
		/// Builds the text edit from the type info's edit-text handler for the user's culture.
		/// </summary>
		protected void SetupEditControl(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, IDisablerProperties cp) {
			textEdit = new TextEdit(typeInfo.GetTypeEditTextHandler(Dalsavik.Libraries.Application.UserCultureInfo), null, cp);
		}
		#region Control commonalities
		/// <summary>
		/// Adds and removes handlers without a lock, retrying whenever CompareExchange finds
		/// pNotify changed since it was read.
		/// </summary>
		public event ControlNotification Notify {
			add {
				ControlNotification bdLocal = pNotify;
				ControlNotification bdTemp;
				do {
					bdTemp = bdLocal;
					ControlNotification bdNew = (ControlNotification)Delegate.Combine(bdTemp, value);
					bdLocal = System.Threading.Interlocked.CompareExchange(ref pNotify, bdNew, bdTemp);
				} while (bdLocal != bdTemp);
			}
			remove {
				ControlNotification bdLocal = pNotify;
				ControlNotification bdTemp;
				do {
					bdTemp = bdLocal;
					ControlNotification bdNew = (ControlNotification)Delegate.Remove(bdTemp, value);
					bdLocal = System.Threading.Interlocked.CompareExchange(ref pNotify, bdNew, bdTemp);
				} while (bdLocal != bdTemp);
			}
		}
		/// <summary>
		/// Does nothing, so focus is not moved to the text edit.
		/// </summary>
		public void SetFocus() {
		}
		public bool SuppressNotification {
			get {
				return suppressNotification;
			}
			// Passes the flag on to the text edit as well; TextEdit_Notify also checks it before
			// raising Notify.
			set {
				suppressNotification = value;
				textEdit.SuppressNotification = value;
			}
		}
		void TextEdit_Notify() {
			if (!suppressNotification && pNotify != null)
				pNotify();
		}
		#endregion
		#region IBasicDataControl Members
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return textEdit.TypeInfo;
			}
		}
		public object Value {
			get {
				return textEdit.Value;
			}
			set {
				textEdit.Value = value;
			}
		}
		public Exception ValueWarning {
			get {
				return textEdit.ValueWarning;
			}
		}
		public Exception ValueStatus {
			get {
				return textEdit.ValueStatus;
			}
		}
		#endregion
		#region ContextMenuPanel
		/// <summary>
		/// Panel wrapping the edit control that offers the pick actions on its context menu
		/// </summary>
		class ContextMenuPanel : Panel, IContextMenuContributor {
			/// <summary>
			/// The owner's caption and command lists are read each time the menu is built, so
			/// actions added after construction are included.
			/// </summary>
			readonly TextEditWithPickButton Owner;
			public ContextMenuPanel(TextEditWithPickButton owner) {
				Owner = owner;
				SetupCenterOverlayPanel();
			}
			#region IContextMenuContributor Members
			/// <summary>
			/// Adds one menu item per pick action, in the order the actions were added.
			/// </summary>
			public void ContributeMenuItems(MenuItemCollection menuitems) {
				for (int i = 0; i < Owner.contextMenuCommands.Count; ++i)
					menuitems.Add(new CommandMenuItem((Dalsavik.Libraries.Translation.Key)Owner.contextMenuCaptions[i], (ICommand)Owner.contextMenuCommands[i]));
			}
			public void ContributeMenuItems(System.Drawing.Point point, MenuItemCollection menuitems) {
				ContributeMenuItems(menuitems);
			}
			#endregion
		}
		#endregion
	}
}
