using System;
using System.Drawing;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;
#pragma warning disable 219 // Disable compiler warnings about variables declared but not used in THIS file.

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// The Id identifies the item across calls to SetState and GetState.
	/// </summary>
	public interface IExplorerItem : IDisablerProperties {
		Guid Id { get; }
		Key Title { get; }
		Icon Icon { get; }
		Image Image { get; }
		ISettableValueManager ThemeManager { get; }
		event EventHandler TitleChanged;

		/// <summary>
		/// Fill the provided menu items with all the menu items that provide right-click actions while NOT displaying LogicActivation.forms. Not called if WhichMenu==MenuEnum.BlankContextMenu.
		/// </summary>
		/// <param name="menuitems"></param>
		void FillBlindContextMenu(IMenuItemContainer menuitems);

		/// <summary>
		/// Fill the provided menu with all the meun items, including tabs,  that provide menu actions. Meant to be satisfied essentially by MenuItemLogic.CreateMenu.
		/// </summary>
		/// <param name="menuitems"></param>
		void FillFormActionsMenu(IMenuItemContainer menuitems);

		/// <summary>
		/// Perform the initial creation of the control to be displayed in the "form" area of the MDI child.
		/// </summary>
		/// <param name="zoom"></param>
		/// <param name="statusBarContent"></param>
		IControl ReserveControlForDisplay(bool zoom, out IContainable statusBarContent);

		string GetHelpContext();
		void Activate();
		void Deactivate();
		void ResetToInitialState();
		/// <summary>
		/// Frees resources while the item is not displayed.
		/// </summary>
		void Reclaim();
		/// <summary>
		/// The snapshot returned here is what SetState accepts to restore the item.
		/// </summary>
		ExplorerItemState GetState();
		void SetState(ExplorerItemState state);

	}
}
