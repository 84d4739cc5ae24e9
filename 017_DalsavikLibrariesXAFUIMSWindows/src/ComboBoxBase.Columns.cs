using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This abstract base class supports combo-box selections from lists that are permanent.
	/// It implements the GeneralizedPopup so that if the "open" process is cancelled somehow, the
	/// localized selection can be "erased" without affecting the owner that contains this combo control.
	/// If you want to operate as transiently as possible, you must either open the control with Enter or Down-Arrow,
	/// see how you are doing and then press Enter to approve, or tab into the control and the approximate semantics
	/// apply (the texts from the closed combo-control and the opened combo-control may well not be shared).
	/// </summary>
	internal abstract partial class ComboBoxBase {
		public IListColumn AddColumn(TypeFormatter tf)
		{
			return AddColumn(tf, null);
		}
		public IListColumn AddColumn(TypeFormatter tf, Key caption)
		{
			return AddColumn(tf, caption, true);
		}
		public IListColumn AddDroppedColumn(TypeFormatter tf) {
			return List.AddColumn(tf);
		}
		public IListColumn AddDroppedColumn(TypeFormatter tf, Key caption) {
			return List.AddColumn(tf, caption);
		}

		internal partial class Column {

			#region IListColumn Members

			#endregion IListColumn Members
		}

		#region IFilledDataControl Members
		#endregion
		#region GeneralizedPopup implementation
		#endregion GeneralizedPopup implementation
			#region IDataControl interface
			#endregion IDataControl interface
		#region ITreeStructuredListComboControl
		#endregion ITreeStructuredListComboControl 
		#region List density control (min/max(But overridden to be just the max)/preferred lines)
		#endregion List density control
		#region sorting support
		#endregion sorting
		#region List height constraint
		#endregion List height constraint
		#region ClosedComboDisplay class
		protected partial class ClosedComboDisplay {

				#region dynamic key-routing support
				#endregion dynamic key-routing support
			#region Context menu generation
			#region IContextMenuContributor Members
			#endregion
			#endregion Context menu generation
		}
		#endregion ComboBoxDisplay class
		#region OpenComboStrut

		/// <summary>
		/// Strut for OpenCombo, so that it will always be as wide as the "closed" part.
		/// </summary>
		private partial class OpenComboStrut {

		}

		#endregion OpenComboStrut
	}
}
