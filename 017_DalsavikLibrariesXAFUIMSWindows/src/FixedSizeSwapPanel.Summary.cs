using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel; // For DesignerCategory attribute
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries;
using System.Security.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Implement the IContainer Interface for a Swap Panel by simply setting the Visible property
	/// This panel becomes the parent of all children added to it.
	/// </summary>
	partial class FixedSizeSwapPanel {
	}
}
