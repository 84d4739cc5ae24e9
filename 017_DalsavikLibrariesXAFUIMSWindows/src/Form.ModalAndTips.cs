/*
 * Keeps focus with the innermost form of a chain of modal forms, and places a form a fixed offset
 * from its owner. ShowAndActivate walks the chain through modalParentmostForm and
 * modalChildmostForm, which follow the parent and child links that ShowModal sets. TipDisplay's
 * static constructor fixes the values that every tooltip message it sends relies on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.MSWindows;
using System.Runtime.InteropServices;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This class defines a form that acts both as a top-level control and as a container for its contents.
	/// </summary>
	public partial class Form {

		#region IStyled Implementation
		#endregion IStyled Implementation
		#region ITopLevelControl Implementation
		#region ContextHelpCommand
		#endregion ContextHelpCommand
		#endregion ITopLevelControl Implementation
		#region IContainer Implementation
		#region System.Windows.Forms.Control -related Methods
		#endregion System.Windows.Forms.Control -related Methods 
		#endregion IContainer Implementation
		#region Arranger-related Methods
		#endregion Arranger-related Methods
		#region MenuTip-Related Methods

		#endregion MenuTip-Related Methods

		internal partial class DisablerLiner {

			#region IDisablerProperties
			partial class DisablerClass {

				#region IDisablerProperties Interface
				#endregion IDisablerProperties Interface
			}

			#endregion IDisablerProperties
		}

		#region Window message handling
		#endregion Window message handling
		#region Modal Implementation
		/// <summary>
		/// Ensures that the parentmost window is visible
		/// and then activates the childmost form.
		/// </summary>
		public void ShowAndActivate() {
			// A hidden or minimized form in the chain brings back the outermost form in its
			// remembered state, which ShowModal and OnResize never set to Minimized.
			if (WindowState == FormWindowState.Minimized || !Visible)
				modalParentmostForm.WindowState = modalParentmostForm.unMinimizedWindowState;
			// With no modal child, modalChildmostForm is this form itself.
			modalChildmostForm.Activate();
		}
		public void StartRelativeToOwner(Form owner) {
			// A null owner leaves both StartPosition and Location as they are.
			if (owner == null)
				return;
			// Manual stops a CenterScreen start, which OnLoad re-centres, from overriding the
			// Location set below.
			StartPosition = FormStartPosition.Manual;
			Point upperLeft = owner.Location;
			// Point is a struct, so only the local copy moves; an owner at (100, 200) gives (130,
			// 230).
			upperLeft.Offset(30, 30);
			Location = upperLeft;
		}

		#endregion Modal Implementation
		#region Library and Class definitions
		#region Tip-show(ing/n) "manager" support

		private partial class MouseWheelRedirector {
		}

		public partial class TipDisplay {
			static TipDisplay() {
				// NewTOOLINFO stamps this id on every tool, so showing and deleting a tip target
				// the same tool.
				TheOnlyToolId = new IntPtr(42);
				// The constructor sends this as TTM_SETMAXTIPWIDTH.
				maxTipLength = new IntPtr(300);
			}
		}

		public partial class TipManager {

			#region HoverTime and ShowTime expiry methods
			#endregion HoverTime and ShowTime expiry methods
			#region Position-Change Handler
			#endregion Position-Change Handler
			#region State-transition in response to other events
			#endregion State-transition in response to other events
		}
		#endregion Tip-support

		#region Context Menu support
		public partial class ContextMenuManager {
		}
		#endregion Context Menu support
		#endregion Library and Class definitions

	}
}
