/*
 * Drives one report column's filter. A check box labelled with the column shows whether the filter
 * is on, and clicking it opens a popup whose controller is made on first use. Bool columns get a
 * bool popup; other columns get a generic one offering range, specific-value and any
 * column-supplied pickers. EnableFilter and DisableFilter store the resulting expression and
 * update the box. FetchData loads the column's distinct non-null values once, and the pickers read
 * them through Positioner and DisplayDataSource.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class ReportFieldFilter : IReportFilter {
		/// <summary>
		/// Supplies an extra condition for the value query in FetchData, used only when the column
		/// has no separate value source.
		/// </summary>
		public delegate SqlExpression StaticFilter();
		public readonly XAFClient DB;
		private CheckBox checkControl;
		private TblReportColumnNode node;
		private Source displayDataSource;
		private SortingPositioner positioner;
		private StaticFilter staticFilter;
		private BaseFieldFilterPopupController popupController;
		/// <summary>
		/// Set by FetchData so later calls reuse the loaded positioner and source.
		/// </summary>
		private bool fetched;
		private SqlExpression pFilter;
		public ReportFieldFilter(XAFClient db, TblReportColumnNode n, StaticFilter sf) {
			staticFilter = sf;
			DB = db;
			node = n;
			checkControl = new CheckBox(BoolTypeInfo.NonNullUniverse, null, null, node.Label);
			checkControl.Notify += new ControlNotification(control_Notify);
		}
		public void EnableFilter(SqlExpression filterExpression, string filterDisplayValue) {
			pFilter = filterExpression;
			enabled = true;
			//change label
			if (filterDisplayValue.Length > 100)
				checkControl.Text = Strings.IFormat(GeneralKeyBuilder.I("{0}: {1} ..."), new object[] { node.Label.Translate(), filterDisplayValue.Substring(0, 96).Trim() });
			else
				checkControl.Text = Strings.IFormat(GeneralKeyBuilder.I("{0}: {1}"), new object[] { node.Label.Translate(), filterDisplayValue });
			// Bold marks an active filter; DisableFilter restores regular weight and the plain
			// column label.
			checkControl.Font = new Font(checkControl.Font, FontStyle.Bold);
		}

		public void DisableFilter() {
			enabled = false;
			checkControl.Text = node.Label.Translate();
			checkControl.Font = new Font(checkControl.Font, FontStyle.Regular);
		}
		private void control_Notify() {
			// The controller is built on the first click and reused, so its picker list is fixed
			// after that.
			if (popupController == null) {
				//bool
				if (DisplayColumn.EffectiveType is BoolTypeInfo) {
					popupController = new BoolFieldFilterPopupController(this);
				} else {
					List<ReportFilterControlCreator> controls = new List<ReportFilterControlCreator>();

					//The range picker is based only on the locally defined lookup column, not any defined ValueSourceKeyColumns. We can choose 
					//a more sophisticated method down the road if we  require a more general case.
					controls.Add(new RangePicker());
					controls.Add(new SpecificPicker());
					// Pickers from a FilterCol on the column node follow the two built-in ones.
					FilterCol fCol = TblReportColumnNode.GetFilterCol(ReportColumnNode) as FilterCol;
					if (fCol != null && fCol.ReportFilterControlCreators != null) {
						controls.AddRange(fCol.ReportFilterControlCreators);
					}
					popupController = new GenericFieldFilterPopupController(this, controls.ToArray());
				}
			}
			// Opens the popup over the form that holds the check box.
			popupController.ShowPopup((Form)checkControl.FindForm());
		}
		private bool enabled {
			get { return (bool)checkControl.Value; }
			set {
				// The assignment is bracketed by SuppressNotification so a value set from code is
				// kept apart from the user clicks that control_Notify handles.
				checkControl.SuppressNotification = true;
				checkControl.Value = value;
				checkControl.SuppressNotification = false;
			}
		}

		/// <summary>
		/// Runs one distinct SELECT of non-null values, taken from the filter column's value source
		/// if it has one, else from the display column under the static filter. It then wraps the
		/// first result column in a positioner sorted by that value. The picker creators call this
		/// before building a picker.
		/// </summary>
		public void FetchData() {
			if (!fetched) {
				DBI_Table tbl;
				DBI_Path col;
				Dalsavik.Libraries.DBILibrary.SqlExpression additionalFilterClause = null;
				FilterColBase fCol = TblReportColumnNode.GetFilterCol(ReportColumnNode);
				if (fCol != null && fCol.ValueSourceColumn != null) {
					//use this column to fetch all the data
					tbl = fCol.ValueSourceColumn.Table;
					col = new DBI_Path(fCol.ValueSourceColumn);
				} else {
					tbl = ReportColumnNode.DisplayColumn.Table;
					col = new DBI_Path(node.DisplayColumn);
					additionalFilterClause = staticFilter();
				}
				DataSet ds = DB.Session.ExecuteCommandReturningTable(new SelectSpecification(tbl, new SqlExpression[] { new SqlExpression(col) }, SqlExpression.And(additionalFilterClause, new SqlExpression(col).IsNotNull())).SetDistinct(true));
				DataTable tblData = ds.Tables[0];
				tblData.AcceptChanges();

				DataColumn columnDisplay = tblData.Columns[0];
				// The result column is typed from the display column even when the values come
				// from the value source column.
				Server.SetColumnProperties(DB.Session.Server, columnDisplay, node.DisplayColumn.EffectiveType);

				DataTablePositioner positioner = new DataTablePositioner(tblData, columnDisplay);
				displayDataSource = positioner.GetDataColumnSource(columnDisplay);
				this.positioner = new SortingPositioner(positioner, new KeyProviderFromSources(displayDataSource));

				fetched = true;
			}
		}

		public IContainable GetControl() {
			return checkControl;
		}

		/// <summary>
		/// Yields the stored expression only while the box is ticked; unticking keeps it for
		/// GetFilterAlways.
		/// </summary>
		public SqlExpression GetFilter() {
			return enabled ? pFilter : null;
		}

		/// <summary>
		/// Same as GetFilter, however not dependent on whether the control is enabled
		/// </summary>
		public SqlExpression GetFilterAlways() {
			return pFilter;
		}

		public TblReportColumnNode ReportColumnNode {
			get { return node; }
		}

		public DBI_Column DisplayColumn {
			get { return ReportColumnNode.DisplayColumn; }
		}
		public Source DisplayDataSource {
			get { return displayDataSource; }
		}

		public Positioner Positioner {
			get { return positioner; }
		}

		public BaseFieldFilterPopupController FieldFilterBase {
			get { return popupController; }
		}
		#region RangePicker
		public class RangePicker : ReportFilterControlCreator {
			public override Key Label {
				get { return KB.K("Range of values"); }
			}
			public override ReportPicker GetReportFilterControl(BaseFieldFilterPopupContentsY rff) {
				rff.Controller.reportFieldFilter.FetchData();
				return new ReportPickerRange(rff);
			}
			/// <summary>
			/// Accepts the shapes ReportPickerRange.SetFilter handles: an Eq with the column path
			/// on the right, a single lower or upper bound, or an And whose left is GreaterEq and
			/// whose right is Less.
			/// </summary>
			public override bool ProperFilterExpressionForm(SqlExpression expr) {
				switch (expr.Op) {
					case SqlExpression.OpName.Eq:
						return expr.Right.Op == SqlExpression.OpName.Path;
					case SqlExpression.OpName.GreaterEq: //lower bound
					case SqlExpression.OpName.LessEq: //upper bound, as GetFilter makes it
					case SqlExpression.OpName.Less: //upper bound
						return true;
					case SqlExpression.OpName.And:
						//greaterEq true on left
						return expr.Left.Op == SqlExpression.OpName.GreaterEq && expr.Right.Op == SqlExpression.OpName.Less;
					default:
						return false;
				}
			}
		}
		#endregion
		#region SpecificPicker
		public class SpecificPicker : ReportFilterControlCreator {
			public override Key Label {
				get { return KB.K("Specific values"); }
			}
			public override ReportPicker GetReportFilterControl(BaseFieldFilterPopupContentsY rff) {
				rff.Controller.reportFieldFilter.FetchData();
				return new ReportPickerSpecific(rff);
			}
			/// <summary>
			/// First strips one optional wrapper: an And with a Parameter on the left, Or(IsNull,
			/// Not x) reduced to x, or Not x. A bare IsNull passes. Otherwise a leading IsNull
			/// alternative is skipped and a chain of Or'ed equalities on the path is walked to its
			/// last element, which must be an equality with the path on the left. For example
			/// Or(Eq(col,1), Eq(col,2)) walks to Eq(col,2) and passes.
			/// </summary>
			public override bool ProperFilterExpressionForm(SqlExpression expr) {
				switch (expr.Op) {
					case SqlExpression.OpName.And:
						if (expr.Left.Op != SqlExpression.OpName.Parameter)
							return false;
						//Step PAST
						expr = expr.Right;
						break;
					case SqlExpression.OpName.Or:
						if (expr.Left.Op == SqlExpression.OpName.IsNull && expr.Right.Op == SqlExpression.OpName.Not) {
							expr = expr.Right.Left;
						}
						break;
					case SqlExpression.OpName.Not:
						expr = expr.Left;
						break;
				}
				if (expr.Op == SqlExpression.OpName.IsNull)
					return true;
				if (expr.Op == SqlExpression.OpName.Or && expr.Left.Op == SqlExpression.OpName.IsNull) {
					expr = expr.Right;
				}
				while (expr.Op == SqlExpression.OpName.Or && expr.Left.Op == SqlExpression.OpName.Eq && expr.Left.Left.Op == SqlExpression.OpName.Path) {
					expr = expr.Right;
				}
				return expr.Op == SqlExpression.OpName.Eq && expr.Left.Op == SqlExpression.OpName.Path;
			}
		}
		#endregion
	}
	/// <summary>
	/// Extends the base filter constructor to allow specifying the creation of a ReportFilterControl that goes with a Filter column.
	/// </summary>
	public class FilterCol : FilterColBase {
		/// <summary>
		/// Provides the list of all the desired FilterControlCreators.
		/// </summary>
		public readonly ReportFilterControlCreator[] ReportFilterControlCreators;
		/// <summary>
		/// Construct the filter column definition, supplying the created custom column type instance.
		/// </summary>
		public FilterCol(params ReportFilterControlCreator[] rfcc)
			: base() {
			ReportFilterControlCreators = rfcc;
		}
		public FilterCol(DBI_Column valueSourceColumn, params ReportFilterControlCreator[] rfcc)
			: base(valueSourceColumn) {
			ReportFilterControlCreators = rfcc;
		}
	}
}
