/*
 * Lets the user pick one of several filter styles, one per creator in the controller, through a
 * radio button set. The picker for the chosen style is built on first selection, cached, and shown
 * in a panel below the choices. Filter get, set and display all delegate to whichever picker is
 * current, and disposal releases every cached picker.
 */
using System.Collections.Generic;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class GenericFieldFilterPopupContents : BaseFieldFilterPopupContentsY {
		/// <summary>
		/// Field initializers run before the base constructor, so rbs already exists when the base
		/// constructor calls setupControls; its choices are only added later, in this class's
		/// constructor.
		/// </summary>
		private RadioButtonSet rbs = new RadioButtonSet(TypeInfo.ObjectTypeInfo.NonNullUniverse, null, null);
		private readonly List<AlternativeControl> AlternativeControls = new List<AlternativeControl>();

		private class AlternativeControl : System.IDisposable {
			private readonly ReportFilterControlCreator Rfc;
			private ReportPicker rp;
			public AlternativeControl(ReportFilterControlCreator rfc) {
				Rfc = rfc;
			}
			public ReportPicker GetReportFilterControl(BaseFieldFilterPopupContentsY rff) {
				// Created once and reused, so switching back to a choice shows the same picker
				// with its earlier state.
				if (rp == null)
					rp = Rfc.GetReportFilterControl(rff);
				return rp;
			}
			public bool ProperFilterExpressionForm(DBILibrary.SqlExpression filterExpression) {
				return Rfc.ProperFilterExpressionForm(filterExpression);
			}

			#region IDisposable Members
			public void Dispose() {
				if (rp != null) {
					rp.Dispose();
					rp = null;
				}
			}
			#endregion
		} //class AlternativeControl

		private XAF.UI.MSWindows.Panel dynamicLinerControl;
		private ReportPicker currentReportFilterControl;

		public GenericFieldFilterPopupContents(GenericFieldFilterPopupController controller)
			: base(controller) {
			foreach (var rfc in controller.Rfcs) {
				var o = new AlternativeControl(rfc);
				AlternativeControls.Add(o);
				rbs.AddChoice(rfc.Label, o);
			}
			rbs.Notify += rbs_Notify;
		}

		protected override void setupControls() {
			linerControl.AddControl(null, rbs);
			dynamicLinerControl = XAF.UI.MSWindows.Panel.NewLeftColumnPanel();
			linerControl.AddControl(null, dynamicLinerControl);
			base.setupControls();
		}

		/// <summary>
		/// Shows the filter control for the choice the user selected, then alerts the
		/// (outside) listeners FilterOptionChanged provides for this control.
		/// </summary>
		private void rbs_Notify() {
			AlternativeControl selectedReportCriteria = (AlternativeControl)rbs.Value;
			currentReportFilterControl = selectedReportCriteria.GetReportFilterControl(this);
			dynamicLinerControl.Clear();
			dynamicLinerControl.Add(currentReportFilterControl.GetControl());
			((TblForm)FindForm()).ResizeToPreferredSize();
			FilterOptionChanged();
		}

		public override DBILibrary.SqlExpression GetFilter() {
			// With no choice made yet there is no filter, which keeps the popup's OK command
			// disabled.
			if (currentReportFilterControl == null)
				return null;
			return currentReportFilterControl.GetFilter();
		}

		public override void SetFilter(DBILibrary.SqlExpression filterExpression) {
			// A null expression leaves the selection unchanged; otherwise every alternative that
			// accepts the expression's form is selected in turn and handed the expression, so with
			// several matches the last one stays selected.
			if (filterExpression != null) {
				foreach (var o in AlternativeControls) {
					if (o.ProperFilterExpressionForm(filterExpression)) {
						rbs.Value = o;
						currentReportFilterControl.SetFilter(filterExpression);
					}
				}
			}
		}

		public override string FilterDisplayValue {
			get {
				if (currentReportFilterControl == null)
					return string.Empty;
				return currentReportFilterControl.FilterDisplayValue;
			}
		}

		#region IDalogable Members

		protected override void Dispose(bool disposing) {
			if (disposing) {
				foreach (AlternativeControl o in AlternativeControls)
					o.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	} // class GenericFieldFilterPopupContents
}
