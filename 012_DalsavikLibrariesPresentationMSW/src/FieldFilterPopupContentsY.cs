/*
 * Defines the pluggable value pickers used inside a report field's filter popup, plus the range
 * picker built on them. A creator supplies a label, builds a picker for the popup contents and
 * tests an expression's shape. A picker supplies a control, turns its input into a SqlExpression,
 * reloads one through SetFilter and gives summary text. The range picker pairs From and To
 * controls on one display column, clamps them against each other, and passes every change to the
 * popup contents.
 */
using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public abstract class ReportFilterControlCreator {
		public abstract Key Label { get; }
		public abstract ReportPicker GetReportFilterControl(BaseFieldFilterPopupContentsY rff);
		/// <summary>
		/// Tells whether expr has one of the shapes this creator's picker produces or reads back.
		/// </summary>
		public abstract bool ProperFilterExpressionForm(SqlExpression expr);
	}
	public abstract class ReportPicker : IDisposable {
		protected readonly BaseFieldFilterPopupContentsY PopupContents;
		protected ReportFieldFilter reportFieldFilter {
			get { return PopupContents.Controller.reportFieldFilter; }
		}
		/// <summary>
		/// Subclasses attach this to their controls' Notify so any input change calls
		/// FilterOptionChanged on the owning popup contents.
		/// </summary>
		protected readonly ControlNotification controlNotification;
		public ReportPicker(BaseFieldFilterPopupContentsY popupContents) {
			this.PopupContents = popupContents;
			controlNotification = new ControlNotification(control_Notify);
		}

		private void control_Notify() {
			PopupContents.FilterOptionChanged();
		}

		public abstract IContainable GetControl();
		public abstract SqlExpression GetFilter();
		public abstract string FilterDisplayValue { get; }
		public abstract void Dispose();
		public abstract void SetFilter(SqlExpression expr);

		/// <summary>
		/// Wraps a column's formatter so a null value, such as the blank choice in a picker list,
		/// shows as a translated label instead.
		/// </summary>
		protected class SpecialNullFormatter : TypeFormatter {
			private Key nullValueLabel;
			private TypeFormatter UnderlyingFormatter;
			public SpecialNullFormatter(TypeFormatter underlyingFormatter, Key nullValueLabel) {
				this.UnderlyingFormatter = underlyingFormatter;
				this.nullValueLabel = nullValueLabel;
			}
			public TypeInfo.TypeInfo GetTypeInfo() {
				return UnderlyingFormatter.GetTypeInfo();
			}
			public string Format(object val) {
				return val == null ? nullValueLabel.Translate() : UnderlyingFormatter.Format(val);
			}
			public SizingInformation SizingInformation => UnderlyingFormatter.SizingInformation;
			public System.Drawing.StringAlignment PreferredAlignment => UnderlyingFormatter.PreferredAlignment;
		}
	}
	public class ReportPickerRange : ReportPicker {
		private static readonly Key anyValue = KB.K("Any value");
		protected ReportFilterWithControl fromFilter;
		protected ReportFilterWithControl toFilter;
		protected IInputControl fromControl;
		protected IInputControl toControl;

		protected LabelledControlPanel rangePanel;

		private TypeFormatter typeFormatter;
		public ReportPickerRange(BaseFieldFilterPopupContentsY rff)
			: base(rff) {
			// Must be assigned before PickerFilter runs, because the combo column built there
			// formats with this field.
			typeFormatter = new SpecialNullFormatter(reportFieldFilter.DisplayColumn.EffectiveType.GetTypeFormatter(Application.UserCultureInfo), anyValue);

			// Each side gets its clamp handler before the shared notification, so the popup hears
			// of a change after the other side is adjusted.
			toFilter = PickerFilter();
			toFilter.Ctrl.Notify += new ControlNotification(toComboChanged);
			toFilter.Ctrl.Notify += controlNotification;
			toControl = toFilter.Ctrl;

			fromFilter = PickerFilter();
			fromFilter.Ctrl.Notify += new ControlNotification(fromComboChanged);
			fromFilter.Ctrl.Notify += controlNotification;
			fromControl = fromFilter.Ctrl;
		}
		public override IContainable GetControl() {
			if (rangePanel == null) {
				rangePanel = new LabelledControlPanel(false, null);
				rangePanel.AddControl(KB.K("From"), new FeedbackProviderWrapper(fromControl, fromControl));
				rangePanel.AddControl(KB.K("To"), new FeedbackProviderWrapper(toControl, toControl));
			}
			return rangePanel;
		}

		/// <summary>
		/// Equal non-null bounds collapse to one equality: from 5 and to 5 give 5 = column.
		/// Otherwise a null side adds no bound, so from 5 alone gives column &gt;= 5, and both set
		/// give column &gt;= from AND column &lt;= to.
		/// </summary>
		public override SqlExpression GetFilter() {
			object f = fromFilter.GetFilterValue();
			object t = toFilter.GetFilterValue();
			//reduce to equals comparison if same value is in each
			if (f != null && f.Equals(t))
				return SqlExpression.Constant(f).Eq(fromFilter.FilterExpression);

			SqlExpression gEqExpression = (f == null) ? null : fromFilter.FilterExpression.GEq(SqlExpression.Constant(f));
			SqlExpression lEqExpression = (t == null) ? null : toFilter.FilterExpression.LEq(SqlExpression.Constant(t));
			return SqlExpression.And(gEqExpression, lEqExpression);
		}

		/// <summary>
		/// Reverses GetFilter: an Eq holds its constant on the left, and a single bound holds it on
		/// the right. An And holds the lower constant under Left.Right and the upper under
		/// Right.Right. Other operators leave the controls unchanged.
		/// </summary>
		public override void SetFilter(SqlExpression expr) {
			switch (expr.Op) {
				case SqlExpression.OpName.Eq:
					fromFilter.Ctrl.Value = expr.Left.ConstantVal;
					toFilter.Ctrl.Value = expr.Left.ConstantVal;
					break;
				case SqlExpression.OpName.LessEq:
				case SqlExpression.OpName.Less:
					fromFilter.Ctrl.Value = null;
					toFilter.Ctrl.Value = expr.Right.ConstantVal;
					break;
				case SqlExpression.OpName.GreaterEq:
					fromFilter.Ctrl.Value = expr.Right.ConstantVal;
					toFilter.Ctrl.Value = null;
					break;
				case SqlExpression.OpName.And:
					fromFilter.Ctrl.Value = expr.Left.Right.ConstantVal;
					toFilter.Ctrl.Value = expr.Right.Right.ConstantVal;
					break;
			}
		}

		public override string FilterDisplayValue {
			get {
				object f = fromFilter.GetFilterValue();
				object t = toFilter.GetFilterValue();
				string fString = (f == null) ? anyValue.Translate() : f.ToString();
				string tString = (t == null) ? anyValue.Translate() : t.ToString();
				// From 3 with no To reads From 3 to Any value, translated; equal bounds show just
				// the one value.
				return (f != null && f.Equals(t)) ? fString : Strings.Format(KB.K("From {0} to {1}"), new object[] { fString, tString });
			}
		}

		/// <summary>
		/// Pulls To up to From when To is empty or lower: from 10 with to 5 sets To to 10. Clearing
		/// From changes nothing.
		/// </summary>
		private void fromComboChanged() {
			object fromValue = fromFilter.GetFilterValue();
			object toValue = toFilter.GetFilterValue();
			if (fromValue != null) {
				if (toValue == null || reportFieldFilter.DisplayColumn.EffectiveType.GenericGreaterThan(fromValue, toValue)) {
					toControl.Value = fromControl.Value;
				}
			}
		}
		/// <summary>
		/// Pushes From down to To only when both are set and From is greater; clearing To leaves
		/// From as is.
		/// </summary>
		private void toComboChanged() {
			object fromValue = fromFilter.GetFilterValue();
			object toValue = toFilter.GetFilterValue();
			if (toValue != null && fromValue != null && reportFieldFilter.DisplayColumn.EffectiveType.GenericGreaterThan(fromValue, toValue)) {
				fromControl.Value = toControl.Value;
			}
		}

		/// <summary>
		/// Date and time columns get a date picker. Other types get a combo listing the fetched
		/// distinct values, with an extra null row shown as Any value. This reads Positioner and
		/// DisplayDataSource, so FetchData must have run first.
		/// </summary>
		private ReportFilterWithControl PickerFilter() {
			IInputControl c = null;
			if (reportFieldFilter.DisplayColumn.EffectiveType is DateTimeTypeInfo) {
				c = new DateTimeComboPicker(reportFieldFilter.DisplayColumn.EffectiveType as DateTimeTypeInfo, null, null);
			} else {
				ComboBox cmbBox = new ComboBox(reportFieldFilter.Positioner.IdType.UnionCompatible(NullTypeInfo.Universe), null, null, false, false);
				IListColumn boundCol = cmbBox.AddColumn(typeFormatter);
				ControlFiller filler = new ControlFiller(cmbBox, reportFieldFilter.Positioner);
				filler.UseExtraRecord(null);
				filler.AddField(new ColumnSink(boundCol), reportFieldFilter.DisplayDataSource, null);
				filler.Enabled = true;
				c = cmbBox;
			}
			return new ReportFilterWithControl(reportFieldFilter, c, new SqlExpression(new DBI_Path(reportFieldFilter.DisplayColumn)));
		}

		/// <summary>
		/// Only the panel is disposed, and only if GetControl has built it.
		/// </summary>
		public override void Dispose() {
			if (rangePanel != null) {
				rangePanel.Dispose();
				rangePanel = null;
			}
		}
	}
}
