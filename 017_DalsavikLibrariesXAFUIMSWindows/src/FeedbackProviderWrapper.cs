using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// Control that can be used to hold a FeedbackProvider and feedback indicator and that then presents
	/// the usual IContainable interface.
	/// </summary>
	internal partial class FeedbackProviderWrapper 	{
	}
}
