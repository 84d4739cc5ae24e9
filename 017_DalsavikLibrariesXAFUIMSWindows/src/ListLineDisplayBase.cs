/*
 * Adds a column-adding overload that accepts a caption to the partial list display, and declares
 * the nested list data and row types as partials.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	abstract partial class ListLineDisplayBase {

		#region IListComboDataControl Members
		#endregion
		#region IListComboDataControl Members
		#endregion
		#region IDataControl Members 
		#endregion

		#region ListComboDesignerBase Members

		/// <summary>
		/// This overload passes only the formatter on to the single-argument AddColumn and returns
		/// that overload's column. The caption argument is ignored here, so it has no effect on the
		/// result.
		/// </summary>
		public IListColumn AddColumn(TypeFormatter tf, Key caption) {
			return AddColumn(tf);
		}

		#endregion
		#region IListControl Members
		#endregion


		#region Internal Classes
		protected partial class ListData {

			#region Row
			public new partial class Row {
			}
			#endregion
		} // ListData
		#endregion
	}
}
