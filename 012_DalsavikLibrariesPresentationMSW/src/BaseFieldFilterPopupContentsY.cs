/*
 * Supplies the shared frame of a field filter popup: a titled panel holding a labelled liner whose
 * last row is a button row, plus abstract filter get/set members and a change event that
 * subclasses raise through FilterOptionChanged.
 */
using System;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public abstract class BaseFieldFilterPopupContentsY : CenterPanel {
		protected LabelledControlPanel linerControl;
		private ButtonRowPanel buttonPanel;
		public readonly BaseFieldFilterPopupController Controller;
		#region FilterOptionChangedEvent
		public abstract SqlExpression GetFilter();
		public abstract void SetFilter(SqlExpression/*?*/ filterExpression);
		public abstract string FilterDisplayValue { get; }

		public event EventHandler FilterOptionChangedEvent;
		#endregion

		public BaseFieldFilterPopupContentsY(BaseFieldFilterPopupController controller) {
			Controller = controller;
			this.Text = Strings.Format(KB.K("Filter By {0}"), Controller.reportFieldFilter.ReportColumnNode.Label);

			// The liner and button row are created before the virtual setupControls call, so
			// overrides can add rows to linerControl first and then call this version, which
			// appends the button row last.
			linerControl = new LabelledControlPanel(false, null);
			buttonPanel = new ButtonRowPanel();
			setupControls();
		}
		protected virtual void setupControls() {
			linerControl.AddControl(null, buttonPanel);
			Add(linerControl);
		}

		public void AddFormButtons(params XAF.UI.MSWindows.Button[] buttons) {
			foreach (var b in buttons)
				buttonPanel.Add(b);
		}

		/// <summary>
		/// Raises the event with null sender and arguments; listeners re-read the filter from the
		/// contents themselves.
		/// </summary>
		public void FilterOptionChanged() {
			if (FilterOptionChangedEvent != null)
				FilterOptionChangedEvent(null, null);
		}
	}
}
