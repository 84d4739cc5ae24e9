using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// A single-selection list-box. By convention, <see cref="IBasicDataControl.Value"/> 
	/// should be the ID of a selected row, or (null for no selection).
	/// </summary>
	internal partial class SingleSelectionListBox {
		private const int HitTestNotFound = -6;

		#region IContextMenuContributor Members
		#endregion
	}
}
