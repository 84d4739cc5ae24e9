/*
 * Panel that lays out a top row of buttons with a configurable gap between them, 10 by default.
 * PutLastButtonOnTheRight sets one gutter exception that keeps the default preferred gutter size.
 */
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class ButtonRowPanel : PanelProxy {
		public ButtonRowPanel(UIFactory uiFactory, uint gap = 10) :
			base(PanelHelper.NewTopRowPanel(uiFactory)) {
			SetRowPanelGaps(gap, 0);
		}

		public void PutLastButtonOnTheRight() {
			var helper = new PanelHelper.RowPanelArrangerData(this);
			helper.HorizontalGutters.SetException(-1 - 1, new OneDimensionalArrangerInformation(helper.HorizontalGutters.DefaultValue.Preferred, true, false));
		}
	}
}
