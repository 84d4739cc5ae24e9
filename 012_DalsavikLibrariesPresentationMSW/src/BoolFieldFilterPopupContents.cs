/*
 * Shows a two-choice radio set in a bool field's filter popup. It converts between the selected
 * choice and an IsTrue or IsFalse predicate on the report's display column, both to build the
 * filter and to reload it.
 */
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class BoolFieldFilterPopupContents : BaseFieldFilterPopupContentsY {
		public BoolFieldFilterPopupContents(BoolFieldFilterPopupController controller)
			: base(controller) {
		}
		private RadioButtonSet rbs;
		protected override void setupControls() {
			rbs = new RadioButtonSet(BoolTypeInfo.NonNullUniverse, null, null);
			rbs.AddChoice(KB.K("True"), true);
			rbs.AddChoice(KB.K("False"), false);
			// True is preselected so the non-null radio set starts with a value for the bool casts
			// in GetFilter and FilterDisplayValue.
			rbs.Value = true;
			linerControl.AddControl(null, rbs);
			base.setupControls();
		}
		public override SqlExpression GetFilter() {
			SqlExpression pred = new SqlExpression(new DBI_Path(Controller.reportFieldFilter.DisplayColumn));
			return ((bool)rbs.Value) ? pred.IsTrue() : pred.IsFalse();
		}
		public override string FilterDisplayValue {
			get { return ((bool)rbs.Value) ? KB.K("True").Translate() : KB.K("False").Translate(); }
		}
		public override void SetFilter(SqlExpression filterExpression) {
			if (filterExpression != null) {
				// A null expression keeps the current choice; any operator other than IsTrue
				// selects False.
				rbs.Value = filterExpression.Op == SqlExpression.OpName.IsTrue;
			}
		}
	}
}
