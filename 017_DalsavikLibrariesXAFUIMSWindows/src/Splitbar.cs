using System;
using System.Windows.Forms;
using System.ComponentModel; // For DesignerCategory attribute
using System.Drawing;

using System.Security;
using System.Security.Permissions;
// Avoid name-clash of our Dalsavik.Libraries.Permissions namespace with others used here.
using TLP = Dalsavik.Libraries.Permissions;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using Dalsavik.Libraries;
	using Dalsavik.Libraries.XAF.UI.Arranger;

	using Dalsavik.Libraries.Permissions;

	internal partial class Splitbar {
		public partial class StartTrackingEventArgs 		{
		}
		public partial class TrackingEventArgs 		{
		}
		public partial class EndTrackingEventArgs 		{
		}
		private partial class SplitbarArranger {
		}

		#region IMessageFilter Members
		#endregion
		#region IArrangeableProvider Members
		#endregion
	}
}
