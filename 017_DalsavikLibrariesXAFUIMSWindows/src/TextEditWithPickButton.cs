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
	internal partial class TextEditWithPickButton {
		TextEdit textEdit;
		ControlNotification pNotify;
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
		protected void SetupEditControl(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, IDisablerProperties cp) {
			textEdit = new TextEdit(typeInfo.GetTypeEditTextHandler(Dalsavik.Libraries.Application.UserCultureInfo), null, cp);
		}

		#region Control commonalities
		#endregion
		#region IBasicDataControl Members
		#endregion
		#region ContextMenuPanel
		/// <summary>
		/// Panel wrapping the edit control that offers the pick actions on its context menu
		/// </summary>
		private partial class ContextMenuPanel {
			#region IContextMenuContributor Members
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
