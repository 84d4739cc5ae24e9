/*
 * Builds a report layout from a list of field descriptors, either as one column per field or as a
 * label/value row pair per field. ReportFields must be called before BasicRDLLayout, and Options
 * sets column mode, header summaries and record count. BasicRDLLayout picks the layout, then turns
 * the sort-ordered fields into a record grouping plus static sorts. Built rows and columns are
 * stored in a dictionary keyed by value expression text, which FinalSetupBeforeRendering uses to
 * hide entries that repeat a header-shown grouping.
 */
using System;
using System.Collections.Generic;

using Dalsavik.Libraries.XAF.Database;
using Dalsavik.Libraries.RDL2010;
using RP = Dalsavik.Libraries.Presentation;
using System.Linq;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.RDLReports {
	// Currently, we support a primary grouping with a some children/grouby
	public class GenericSchemaBasedReport : StandardReport {
		public readonly ReportParameter<bool> showInColumns;
		IEnumerable<RP.TblReportGenericDetail> fields;
		const double labelWidth = 30.0;
		bool addToHeader;
		bool RecordCount;
		Dictionary<string, TablixMember> rows = new Dictionary<string, TablixMember>();

		public GenericSchemaBasedReport(Report r, RP.ReportViewLogic logic)
			: base(r, logic) {
			// The default is a one-element array holding false, so the row layout is used unless
			// Options or Logic.FormatInColumns says otherwise.
			showInColumns = new ReportParameter<bool>(Report, "showInColumns").SetNullable(false).SetDefaultValue(new bool[1]);
		}
		public void ReportFields(IEnumerable<RP.TblReportGenericDetail> fields) {
			// ToList takes a snapshot, so the build methods and BasicRDLLayout all enumerate the
			// same items.
			this.fields = fields.ToList();
		}
		public void Options(bool inColumns, bool summary, bool recordCount) {
			showInColumns.SetDefaultValue(new bool[] { inColumns });
			addToHeader = summary;
			RecordCount = recordCount;
		}
		/// <summary>
		/// Row layout: each field becomes a right-aligned label next to its value, in a row whose
		/// hiding condition is the value's IsNull; the record count is turned off here.
		/// </summary>
		void buildRows() {
			ShowRecordCount = false;

			foreach (var f in fields) {
				// skip group column
				if (f.GroupOnlyColumn) {
					continue;
				}
				Expression value = XAFReport.Field(f.ReportColumn);
				StringExpr linkEval = XAFReport.GetHyperlink(f.ReportColumn);
				// MapValue takes precedence over the interval and date-time handling; for
				// date-times linkEval becomes "D", which the second SetFormat call applies after
				// the column's format code.
				if (f.MapValue != null) {
					value = f.MapValue(value);
				} else if (f.ReportColumn.EffectiveType is Libraries.TypeInfo.IntervalTypeInfo) {
					value = RDLReport.GetInterval(XAFReport.Field(f.ReportColumn));
				} else if (f.ReportColumn.EffectiveType is Libraries.TypeInfo.DateTimeTypeInfo) {
					linkEval = "D";
				}
				TableRow row = null;
				// A fixed-width font is used only when a fixed-width family parameter exists and
				// the column is a string type with MaxLines above zero; otherwise null is passed.
				StringExpr fontFixedWidth = FontFixedWidthFamily != null
						&& f.ReportColumn.EffectiveType is Libraries.TypeInfo.StringTypeInfo
						&& ((Libraries.TypeInfo.StringTypeInfo)f.ReportColumn.EffectiveType).MaxLines > 0
						? FontFixedWidthFamily.FirstValue : null;
				TablixCell label = LabelTablixCell(f.ReportLabel, 1, TextAlignment.Right);
				if (f.ReportColumn.EffectiveType is Libraries.TypeInfo.BlobTypeInfo) {
					var barCodeField = new TablixCell(XAFReport.BarCodeField(f.ReportColumn));
					row = TableRowWithHiding(PerElementGrouping.Body, f.ReportLabel, value.IsNull, new TablixCell[] {
						label,
						barCodeField,
					});
				} else {
					// Values are semibold when the body has child groupings and bold otherwise.
					row = TableRowWithHiding(PerElementGrouping.Body, f.ReportLabel, value.IsNull, new TablixCell[] {
						label,
						ValueTablixCell(value, 1).SetFontWeight(PerElementGrouping.Body.HasChildren ? FontWeighting.SemiBold : FontWeighting.Bold)
						.SetFormat(XAFReport.GetFormatCode(f.ReportColumn))
						.SetFontFamily(fontFixedWidth)
						.SetStrikeOutOn(f.MarkAsStrikeOut)
						.SetFormat(linkEval)
						.SetAlignment(TextAlignment.Left),
					});
				}
				if (f.ReportColumn.EffectiveType is Dalsavik.Libraries.TypeInfo.CurrencyTypeInfo) {
					// Currency rows are also hidden whenever the SuppressCosts parameter is true,
					// OR-ed with the null-value condition.
					row.Visibility.Hidden = row.Visibility.Hidden | Expression.Parameter(SuppressCosts);
				}
				// Keyed by expression text, so a later field with the same expression replaces the
				// earlier entry.
				rows[value.Value] = row;
			}
			// A blank row follows the last field as a separator.
			PerElementGrouping.Body.InsertRowBelow(true);
			new TableRow(PerElementGrouping.Body, new TablixCell[] {
				TablixCell.Blank()
			});
		}
		void buildColumns() {
			ShowRecordCount = RecordCount;

			var columns = new List<StandardReportColumn>();
			foreach (var f in fields) {
				// skip group column
				if (f.GroupOnlyColumn) {
					continue;
				}
				Expression value = XAFReport.Field(f.ReportColumn);
				StandardReportColumn column = null;
				if (f.ReportColumn.EffectiveType is Libraries.TypeInfo.IntervalTypeInfo) {
					Expression.Func<Expression>("Code.IntervalTextFormatter", XAFReport.Field(f.ReportColumn));
				}
				if (f.ReportColumn.EffectiveType is Dalsavik.Libraries.TypeInfo.BlobTypeInfo) {
					column = new StandardImageColumn(f.ReportLabel, f.ReportColumn, f.Width);
				} else {
					column = new StandardReportColumn(f.ReportLabel, f.ReportColumn, f.Width);
				}

				if (f.MapValue != null) {
					// The two known date mappers are recognised by delegate equality and replaced
					// by format codes, "d" for short and "g" for long, instead of a value mapping.
					if (f.MapValue == (Expression.Map)RDLReport.GetDateShort) {
						column.SetFormatCode("d");
					} else if (f.MapValue == (Expression.Map)RDLReport.GetDateLong) {
						column.SetFormatCode("g");
					} else {
						column.MapValue = f.MapValue;
					}
				} else if (f.ReportColumn.EffectiveType is Libraries.TypeInfo.IntervalTypeInfo) {
					column.MapValue = RDLReport.IntervalFormater;
				} else if (f.ReportColumn.EffectiveType is Libraries.TypeInfo.DateTimeTypeInfo) {
					column.SetFormatCode("d");
				}
				column.SetDefaultHidden(!f.ShowColumn);
				if (f.AccumulateSum) {
					column.SetSum();
				}
				if (f.AccumulateAvg) {
					column.SetAvg();
				}
				if (f.Sum) {
					column.SetAppliedFunction(Expression.Function.Sum);
				}
				if (f.FixedFont) {
					column.FixedFont = true;
				}
				if (f.ReportColumn.EffectiveType is Libraries.TypeInfo.CurrencyTypeInfo ||
					f.ReportColumn.EffectiveType is Libraries.TypeInfo.IntegralTypeInfo) {
					column.SetAlignment(TextAlignment.Right);
				}
				// Runs after the type-based alignment, so an explicit choice wins: true gives
				// right, false gives left.
				if (f.JustifyColumn != null) {
					column.SetAlignment(f.JustifyColumn.Value ? TextAlignment.Right : TextAlignment.Left);
				}
				if (f.MarkAsStrikeOut != null) {
					column.SetStrikeOutOn(f.MarkAsStrikeOut);
				}
				if (f.ReportColumn.EffectiveType is Dalsavik.Libraries.TypeInfo.CurrencyTypeInfo) {
					column.SetHideOn(Expression.Parameter(SuppressCosts));
				}
				columns.Add(column);
			}
			AddStandardReportColumnsRow(OuterGrouping, addToHeader, false, columns.ToArray());
			// Only columns with an expression are registered for header-based hiding.
			foreach (var col in columns) {
				if (col.Expression != null) {
					rows[col.Expression.Value] = col.Column;
				}
			}
			return;
		}

		public override void BasicRDLLayout() {
			if (Logic.FormatInColumns != null) {
				showInColumns.SetDefaultValue(new bool[] { (bool)Logic.FormatInColumns });
			}
			// Summary-only output always uses the column layout.
			if (showInColumns.FirstValue || ShowSummaryOnly) {
				buildColumns();
			} else {
				// Row layout uses a 30-wide label column and a 70-wide value column.
				table.AddColumn(labelWidth, null);
				table.AddColumn(70, null);
				buildRows();
			}
			bool any = false;
			// Fields with SortCol above zero are taken in ascending SortCol order. The first
			// becomes the record grouping, and the rest become static sorts. For example, with
			// SortCol values 2, 1 and 0, the field with 1 groups, the field with 2 sorts, and the
			// field with 0 is skipped.
			foreach (var f in fields.Where(f => f.SortCol > 0).OrderBy(f => f.SortCol)) {
				if (any) {
					setStaticSorting(f.ReportColumn, (f.SortDesc ? SortDirection.Descending : SortDirection.Ascending), f.MapSort);
				} else {
					RecordElementGrouping(f.ReportColumn, f.MarkAsStrikeOut, f.ReportLabel, f.MapGroup, f.MapLabel,
						f.MapSort, !f.SortDesc);
				}
				any = true;
			}

			RP.TblReportGenericDetail frst = null;
			// With no sort fields, the first field groups; First throws if the field list is
			// empty.
			if (!any) {
				frst = fields.First();
				RecordElementGrouping(frst.ReportColumn, frst.MarkAsStrikeOut, frst.ReportLabel, frst.MapGroup,
					frst.MapLabel, frst.MapSort, !frst.SortDesc);
			}
			// The primary record key defaults to the first field when nothing has set it.
			if (PrimaryRecordKey == null) {
				if (frst == null) {
					frst = fields.First();
				}
				PrimaryRecordKey = XAFReport.Field(frst.ReportColumn);
				PrimaryRecordName = frst.ReportLabel;
			}
		}

		public override void FinalSetupBeforeRendering() {
			// A row or column whose expression matches a grouping shown in a header is hidden, so
			// the value is not printed twice.
			foreach (var item in RecordedGroupings) {
				if (item.ShowHeader && rows.ContainsKey(item.Groupby.Value)) {
					rows[item.Groupby.Value].Visibility.Hidden = true;
				}
			}
			base.FinalSetupBeforeRendering();
		}
	}
}
