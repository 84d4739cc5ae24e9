using System;
using System.Collections.Generic;
using System.Drawing;
using Dalsavik.Libraries.XAF.UI.Arranger;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implements a virtual environment for displaying enumerated values of type(s).
	/// Eg. Use this as the "List" part of a Combo or other list-oriented control.
	/// </summary>
	partial class ListLineDisplay {

		#region ListDisplay Members
		#endregion
	}
}
