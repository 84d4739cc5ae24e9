using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// A GroupBox is a visible rectangle around a set of controls with optional "groupbox name". The group may be disabled and thus allow/deny
	/// overall editing of the internal controls. GroupBox layout is managed in the same fashion as most other controls, via the Arrangement classes.
	/// </summary>
	internal partial class GroupBox 	{
	}
}
