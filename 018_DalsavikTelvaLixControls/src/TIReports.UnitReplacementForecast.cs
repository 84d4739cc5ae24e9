/*
 * Defines the unit replacement forecast report table and a factory for a lifetime work order chart
 * report. Inflation is computed in SQL on the server: one plus the annual rate parameter is
 * raised, through POWER, to a number of years. That number is the ratio of a unit's elapsed or
 * remaining interval to one year, computed by dbo._IRatio. The resulting factors are multiplied by
 * the unit's cost basis to give current and end of life replacement costs. These feed server
 * expression columns alongside plain unit, location and cost columns.
 */
using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.TypeInfo;
using static Dalsavik.Libraries.RDL2010.Expression;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.TelvaLix.Database;
using static Dalsavik.TelvaLix.Database.dsMB;
using static Dalsavik.TelvaLix.Database.dsMB.PathClass;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIReports : TIGeneralMB3 {
		private static readonly PathClass.TAccessor T = Path.T;
		/// <summary>
		/// The server's POWER(base, exponent); the result keeps the base's type.
		/// </summary>
		sealed class PowerCallee : SqlExpression.INamedCallable, SqlExpression.ICallableOperandBasedResultType {
			public static readonly PowerCallee Instance = new PowerCallee();
			public string Name { get { return "POWER"; } }
			public TypeInfo GetResultType(SqlExpression[] operands) {
				// When the exponent can be null, the base's type is widened to allow null, so a
				// unit without a time since cost basis yields a null power rather than a non-null
				// typed result.
				return operands[1].ResultType.AllowNull ? operands[0].ResultType.UnionCompatible(NullTypeInfo.Universe) : operands[0].ResultType;
			}
		}
		/// <summary>
		/// How many times the second interval goes into the first, as a number (the schema's dbo._IRatio).
		/// </summary>
		sealed class IntervalRatioCallee : SqlExpression.INamedCallable, SqlExpression.ICallableOperandBasedResultType {
			public static readonly IntervalRatioCallee Instance = new IntervalRatioCallee();
			public string Name { get { return "dbo._IRatio"; } }
			public TypeInfo GetResultType(SqlExpression[] operands) {
				// The result is nullable if either interval operand is nullable, so a missing
				// interval gives a nullable number.
				return operands[0].ResultType.AllowNull || operands[1].ResultType.AllowNull ? FixedPointTypeInfo.Universe : FixedPointTypeInfo.NonNullUniverse;
			}
		}
		private Tbl InflatedSummationMatrix() {
			// The parameter's value enters the SQL through the custom leaf node in growthFactor,
			// and the parameter itself is registered with the report by passing it to
			// TblDrivenReportRtbl below.
			RTblBase.ReportParameterArg percentParam = RTblBase.ReportParameter(KB.K("Annual inflation rate"), new PercentTypeInfo(0.0001m, 0m, .50m, false),.02m);
			// Typed as a percent so that adding the percent parameter stays type compatible. It is
			// also subtracted from the factors to show inflation as a fraction rather than a
			// multiplier.
			SqlExpression one = SqlExpression.Constant(1.0m, new PercentTypeInfo(1.0m, 1.0m, false));
			SqlExpression growthFactor = one
				.Plus(SqlExpression.CustomLeafNode(percentParam));
			// The exponent is years elapsed, measured against a year of 365 days 6 hours. For
			// example, at a rate of 0.02, 730.5 days since the cost basis gives 2 years and 1.02^2
			// = 1.0404, so "Inflation to date" shows 0.0404.
			SqlExpression inflateLifetime = SqlExpression.Call(PowerCallee.Instance, growthFactor, SqlExpression.Call(IntervalRatioCallee.Instance, new SqlExpression(T.Unit.F.Id.L.UnitReport.UnitID.F.TimeSinceCostBasis), SqlExpression.Constant(new TimeSpan(365, 6, 0, 0))));
			// Same as inflateLifetime but over the lifetime remaining after the cost basis, giving
			// the factor at end of life.
			SqlExpression inflateEOL = SqlExpression.Call(PowerCallee.Instance, growthFactor, SqlExpression.Call(IntervalRatioCallee.Instance, new SqlExpression(T.Unit.F.Id.L.UnitReport.UnitID.F.LifetimeAfterCostBasis), SqlExpression.Constant(new TimeSpan(365, 6, 0, 0))));
			// The cast returns the product to the cost basis column's type, so the column formats
			// and sums like the other costs. For example, a cost basis of 1000 with factor 1.0404
			// gives 1040.40.
			SqlExpression inflationEOL = inflateEOL.Times(new SqlExpression(T.Unit.F.Id.L.UnitReport.UnitID.F.CostBasis)).Cast(Schema.T.UnitReport.F.CostBasis.EffectiveType);
			SqlExpression inflationToDate = inflateLifetime.Times(new SqlExpression(T.Unit.F.Id.L.UnitReport.UnitID.F.CostBasis)).Cast(Schema.T.UnitReport.F.CostBasis.EffectiveType);
			// Places the bar code column's label in the same key context as the External Tag
			// field.
			SameKeyContextAs unitSorting = new SameKeyContextAs(T.Unit.F.RelativeLocationID.F.ExternalTag.Key());
			// The filter keeps units that have an end of life, or that have both a cost basis and
			// a replacement cost date. Units lacking these would produce no forecast.
			return new Tbl(Schema.T.Unit, TId.UnitReplacementForecast, new Tbl.IAttr[] { xyzzy.UnitValueAndServiceGroup, CommonTblAttrs.ViewCostsDefinedBySchema,
				TblDrivenReportRtbl(percentParam, RTblBase.SetAllowSummaryFormat(true), RTbl.IncludeBarCodeSymbologyControl(), RTblBase.SetDualLayoutDefault(true),
				RTblBase.SetFilter(new SqlExpression(T.Unit.F.Id.L.UnitReport.UnitID.F.EndOfLife).IsNotNull().Or(new SqlExpression(T.Unit.F.Id.L.UnitReport.UnitID.F.CostBasis).IsNotNull()
				.And(new SqlExpression(T.Unit.F.ReplacementCostLastDate).IsNotNull())))) }
				, ColumnBuilder.New(T.Unit,
					TblColumnNode.New(T.Unit.F.RelativeLocationID.F.Code, FieldSelect.ShowAlways)
					, TblColumnNode.New(T.Unit.F.RelativeLocationID.F.ContainingLocationID.F.Code, new MapSortCol(new Map(RDLReport.LocationSort)), FieldSelect.ShowNever)
					, TblColumnNode.New(T.Unit.F.RelativeLocationID.F.LocationID.F.Desc)
					, TblColumnNode.New(T.Unit.F.RelativeLocationID.F.LocationID.F.Comment)
					, TblClientTypeFormatterNode.New(T.Unit.F.RelativeLocationID.F.LocationID.F.GISLocation)
					, TblColumnNode.New(T.Unit.F.Make)
					, TblColumnNode.New(T.Unit.F.Model)
					, TblColumnNode.New(T.Unit.F.Serial)
					, TblColumnNode.New(T.Unit.F.Drawing)
					, TblColumnNode.New(T.Unit.F.RelativeLocationID.F.ExternalTag)
					, TblQueryValueNode.New(unitSorting.K(KB.K("External Tag Bar Code")), ValueAsBarcode(T.Unit.F.RelativeLocationID.F.ExternalTag, false), Fmt.SetUsage(DBI_Value.UsageType.Image), FieldSelect.ShowNever)
					, WorkOrderExpenseModelColumns(T.Unit.F.WorkOrderExpenseModelID, null, false)
					, CodeDescColumnBuilder.New(T.Unit.F.SystemCodeID)
					, CodeDescColumnBuilder.New(T.Unit.F.UnitCategoryID)
					, CodeDescColumnBuilder.New(T.Unit.F.UnitUsageID)
					, CodeDescColumnBuilder.New(T.Unit.F.AccessCodeID) // Access Code
					, CodeDescColumnBuilder.New(T.Unit.F.OwnershipID)
					, CodeDescColumnBuilder.New(T.Unit.F.AssetCodeID)
					, VendorColumns(T.Unit.F.PurchaseVendorID, null)
					, TblColumnNode.New(T.Unit.F.PurchaseDate)
					, TblColumnNode.New(T.Unit.F.OriginalCost, FooterAggregateCol.Sum())
					, TblColumnNode.New(T.Unit.F.ReplacementCostLastDate)
					, TblColumnNode.New(T.Unit.F.ReplacementCost, FooterAggregateCol.Sum())

					, TblColumnNode.New(T.Unit.F.Id.L.UnitReport.UnitID.F.CostDate)
					, TblColumnNode.New(T.Unit.F.Id.L.UnitReport.UnitID.F.CostBasis, FooterAggregateCol.Sum())
					, TblColumnNode.New(T.Unit.F.ScrapDate)
					, TblColumnNode.New(T.Unit.F.ScrapValue, FooterAggregateCol.Sum())
					, TblColumnNode.New(T.Unit.F.Id.L.UnitReport.UnitID.F.EndOfLife, DefaultShowInDetailsCol.Show())
					, TblColumnNode.New(T.Unit.F.TypicalLife)
					, TblColumnNode.New(T.Unit.F.Id.L.UnitReport.UnitID.F.LifetimeAfterCostBasis)
					, TblServerExprNode.New((KB.K("Inflation to date")), inflateLifetime.Minus(one))
					, TblServerExprNode.New((KB.K("Inflation to end of life")), inflateEOL.Minus(one))
					, TblServerExprNode.New((KB.K("Current replacement cost")), inflationToDate, DefaultShowInDetailsCol.Show(), FooterAggregateCol.Sum())
					, TblServerExprNode.New((KB.K("End of life replacement cost")), inflationEOL, DefaultShowInDetailsCol.Show(), FooterAggregateCol.Sum())
				).LayoutArray()
			);
		}
		/// <summary>
		/// Supplies the chart report object for a given report definition and view logic.
		/// </summary>
		private RDLReport NewWOChartLifetime(Dalsavik.Libraries.RDL2010.Report r, ReportViewLogic logic) {
			return new Reports.WOChartLifetime(r, logic);
		}
	}
}
