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
		ControlNotification pNotify;
		public TextEditWithPickButton(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties cp)
			: base(dp) {
			SetupCenterRowPanel();
			btnPick = new DropDownButton(true);
			TextEdit = new TextEdit(typeInfo.GetTypeEditTextHandler(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), null, cp);
			EditWrapper = new ContextMenuPanel(this);
			EditWrapper.Add(this.TextEdit);
			this.TextEdit.Notify += TextEdit_Notify;
			TextEdit.Arranger.HorizontalInfiniteGrowth = true;
			Add(EditWrapper);
			Add(btnPick);
			new RowPanelArrangerData(this).HorizontalGutters.SetException(1, new Dalsavik.Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(5));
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
			#endregion
		}
		#endregion
	}
}
