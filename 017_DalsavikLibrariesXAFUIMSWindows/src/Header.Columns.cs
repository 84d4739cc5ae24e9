using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class Header {
		public Header(IDisablerProperties disablerProperties) : base(disablerProperties) {
			pCellExtraSpace = System.Drawing.Size.Empty;
			trackingMouse = -1;
			Columns = new List<Column>();
			HwndColumns = new List<Column>();
			// PaintControlBackground would not work: the underlying control's WM_ERASEBKGND needs to get called so it can initialize and
			// we want it to erase using the caller's background color brush - in particular so that the GRID is drawn right horizontally
			// to the right edge of the header columns.
			// The parent would have to be modified to find its header (assuming there is a single header control directly within the
			// parent) which isn't very elegant to say the least.
			SetStyle(ControlStyles.UserPaint, false);
		}
		public Column AddColumn(Key caption) {
			return new Column(this, caption);
		}

		#region IMessageFilter Members

		#endregion

		#region Columns

		public partial class Column {
			/// <summary>
			/// This constructor is used (alone) for simple header controls.
			/// </summary>
			/// <param name="owner"></param>
			/// <param name="caption"></param>
			internal Column(Header owner, Key caption) {
				pVisible = true;
				Owner = owner;
				// Index is the position in Columns, taken before AddCreatedColumn appends this
				// column.
				Index = Owner.Columns.Count;
				HwndIndex = -1;
				Caption = (caption == null) ? "" : caption.Translate();
				Owner.AddCreatedColumn(this);
				AddToHWnd();
			}
			private void AdjustWidth() {
				if (!Owner.IsHandleCreated || HwndIndex < 0) {
					return;
				}
				CommCtrl.HDITEM hi = new CommCtrl.HDITEM();
				hi.mask = (uint)CommCtrl.HDITEM.Mask.HDI_WIDTH;
				hi.cxy = (int)pWidth;
				CommCtrl.SendMessage(Owner.Handle, CommCtrl.HDM_SETITEMW, new IntPtr(HwndIndex), ref hi);
			}
		}
		#endregion
	}
}
