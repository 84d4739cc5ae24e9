using System;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// This interface defines the methods that a Model must implement to work with a Explorer.
	/// </summary>
	public interface IExplorerItem :IDisablerProperties  {
		/// <summary>
		/// Contains the display value for the item's name and becomes the appropriate title on a form holding it. The value is not [directly] changeable by users.
		/// </summary>
		Translation.Key Title { get; }
		/// <summary>
		/// Signals that the Title has been changed (a rollback does a restoration of the original value and fires this event again, if required)
		/// </summary>
		event EventHandler TitleChanged;

		/// <summary>
		/// Called when an explorer is displayed as the result of the user right-clicking on the background and selecting the Properties menu item.
		/// The explorer visible in the window is the one that should be considered for the increment of menu IDs
		/// corresponding to workflow.
		/// </summary>
		/// <param name="menuitems"></param>
		void FillBlindContextMenu(global::System.Windows.Forms.Menu.MenuItemCollection menuitems);

		/// <summary>
		/// Append menu items for each action that is available via right click or keystroke in both a record editor grid or a container item. The explorer visible in the window is 
		/// the one that should be considered for the increment of menu IDs corresponding to workflow.
		/// </summary>
		/// <param name="menuitems"></param>
		void FillFormActionsMenu(global::System.Windows.Forms.Menu.MenuItemCollection menuitems);

		/// <summary>
		/// Reserve a control that is able to hold this item's content.
		/// <param name="zoom">Indicates that the format of displayed information is being requested to be expanded to allow for more information</param>
		/// </summary>
		IControl ReserveControlForDisplay(bool zoom);

		/// <summary>
		/// Find a "matching context" that is a copy of this class with its key altered so that it will display all records that are join-compatible with the current context.
		/// </summary>
		/// <param name="ecs">The context for which a match is to be made</param>
		void SetMatchingContext(IExplorerItem ecs);

		/// <summary>
		/// Return anything that will identify this container for help purposes. The result should never be null, and the caller may choose to ignore this value.
		/// Anything passed through the result of GetHelpContext() must be perpetually valid (or at least significantly beyond the anticipated life of a given RootWindow instance).
		/// </summary>
		/// <returns></returns>
		Translation.Key GetHelpContext();

		/// <summary>
		/// Prepare to be the active item for the current display.
		/// Currently this called only when the host application changes from one main window to another; it may or may not be called in other circumstances.
		/// </summary>
		void Activate();

		/// <summary>
		/// Prepare to no longer be the active item for the current display.
		/// Currently this called only when the host application changes from one main window to another; it may or may not
		/// be called in other circumstances.
		/// </summary>
		void Deactivate();

		/// <summary>
		/// Request that all state set in this item be undone to restore it to the state originally set up
		/// or set via <see cref="SetMatchingContext"/>. This does not affect the context associated with the item, however, as the purpose is to be able to set its
		/// state repeatedly without creating a new instance.
		/// </summary>
		void ResetToInitialState();

		/// <summary>
		/// Perform actions required because this item has been discarded. This should be done after a UI is taken down, if the container item does remain in memory after
		/// the UI is taken down.
		/// </summary>
		void Reclaim();
	}
}
