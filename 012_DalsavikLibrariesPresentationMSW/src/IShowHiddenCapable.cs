using System;

namespace Dalsavik.Libraries.Presentation.MSWindows
{
	/// <summary>
	/// This interface should be used for <see cref="IExplorerItem"/>(s) that can implement IShowHidden. This will enable menu item for that Explorer to work.
	/// </summary>
	public interface IShowHiddenCapable
	{
		// If set to non-null DateTime update any relevant "hidden" statistics
		DateTime? Hidden { set; }

	}

}
