using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.RDL2010;

#pragma warning disable CA1416 // This call site is reachable on all platforms; 'Font.Name' is unsupported on: 'ios', 'maccatalyst', 'tvos'
namespace Dalsavik.Libraries.RDLReports {
	/// <summary>
	/// This class provides constructs and auxiliary classes suitable for one-off uses within the report writers.
	/// </summary>
	public abstract class RDLReport {
		public RDL2010.Textbox PageNumberTextbox;

		// This function defines the page size and margins.
		// It returns true if the values have changed since the last call, false otherwise
		// The return value can be used to control whether RDLReport.setPageSize needs to be called
		// for all report sections (i.e if false, we know that prior page sizing is still OK)
		// Units: inches
		private static double prevWidth = 0;
		private static double prevHeight = 0;
		private static double prevLeft = 0;
		private static double prevTop = 0;
		private static double prevRight = 0;
		private static double prevBottom = 0;
		public bool DefinePageSize(double pageWidth, double pageHeight, double left, double top, double right, double bottom) {
			if (prevWidth == pageWidth && prevHeight == pageHeight
				 && prevLeft == left && prevTop == top && prevRight == right && prevBottom == bottom)
				return false;
			prevWidth = pageWidth;
			prevHeight = pageHeight;
			prevLeft = left;
			prevTop = top;
			prevRight = right;
			prevBottom = bottom;
			return true;
		}
		// set all report sections to the current page sizing values defined by 'DefinePageSize'
		public void setPageSizes() {
			foreach (RDL2010.ReportSection section in Report.ReportSections) {
				section.PagesWide = Logic.ReportWidthInPages;
				section.Page.PageWidth = new RDL2010.Size(prevWidth, RDL2010.Size.Units.Inch);
				section.Page.PageHeight = new RDL2010.Size(prevHeight, RDL2010.Size.Units.Inch);
				section.Page.LeftMargin = new RDL2010.Size(prevLeft, RDL2010.Size.Units.Inch);
				section.Page.TopMargin = new RDL2010.Size(prevTop, RDL2010.Size.Units.Inch);
				section.Page.RightMargin = new RDL2010.Size(prevRight, RDL2010.Size.Units.Inch);
				section.Page.BottomMargin = new RDL2010.Size(prevBottom, RDL2010.Size.Units.Inch);

				int rowHeight = Logic.ProportionalTextSizePoints;
				section.Page.PageHeader.Height = new RDL2010.Size(rowHeight * 3, RDL2010.Size.Units.Point);
				section.Page.PageFooter.Height = new RDL2010.Size(rowHeight * 3, RDL2010.Size.Units.Point);
			}
		}

		public RDLReport(RDL2010.Report report, Presentation.ReportViewLogic logic) {
			ColumnManager = new QueryColumnManager(logic);

			Logic = logic;
			Report = report;
			this.Report.AddCode(Strings.IFormat(@"
				Protected Overrides Sub OnInit()
					' System.Diagnostics.Debugger.Break()
					System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(""{0}"", true)
				End Sub
			", Application.InstanceFormatCultureInfo.Name));
			this.BaseClassCode = this.Report.Code;
			DefinePageSize(8.5, 11, 0.5, 0.5, 0.5, 0.5);
			AddStockCode();
		}
		private void AddStockCode() {
			this.Report.AddCode(
@"
Function SortLocation(l As String) As String
		If l is nothing Then Return nothing
		Dim a = l.Split(""@"")
		Dim r As String = """"
		For i As Integer = 0 To a.Length - 1
			r = a(i).Trim() & ""@"" & r
		Next
		Return r
	End Function
Function Format(o as Object, fmt as String) as String
	if o is nothing then return """"
	Dim formattable as System.IFormattable = TryCast(o, System.IFormattable)
	if formattable is nothing then return o.ToString()
	return formattable.ToString(fmt, nothing)
End Function
Function MinDate(a As Nullable(Of Date), b As Nullable(Of Date) ) As Nullable(Of Date)
		If a is nothing         Then Return b
		If b is nothing         Then Return a
		Return if(a<b, a, b)
	End Function
Function MaxDate(a As Nullable(Of Date), b As Nullable(Of Date) ) As Nullable(Of Date)
		If a is nothing         Then Return b
		If b is nothing         Then Return a
		Return if(a>b, a, b)
	End Function
Function MinTimeSpan(a As Nullable(Of TimeSpan), b As Nullable(Of TimeSpan) ) As Nullable(Of TimeSpan)
		If a is nothing         Then Return b
		If b is nothing         Then Return a
		Return if(a<b, a, b)
	End Function
Function MaxTimeSpan(a As Nullable(Of TimeSpan), b As Nullable(Of TimeSpan) ) As Nullable(Of TimeSpan)
		If a is nothing         Then Return b
		If b is nothing         Then Return a
		Return if(a>b, a, b)
	End Function
Function GetIntervalAsTicks(a as Nullable(of TimeSpan)) as Nullable(of long)
	if a.HasValue then return a.Value.Ticks
	return Nothing
End Function
Function ValidUriOrNothing(a as String, scheme as String) as String
	If a is nothing                           Then return a
	If Not System.Uri.IsWellFormedUriString(a, System.UriKind.RelativeOrAbsolute) Then return Nothing
	If a.StartsWith(scheme, StringComparison.InvariantCultureIgnoreCase) Then return a
	Dim delimiter as String
	If scheme = ""mailto"" Then
		delimiter = "":""
	ElseIf scheme = ""http"" Then
		delimiter = ""://""
	Else
		return Nothing
	End If
	Dim result as String
	result = String.Concat( scheme, delimiter, a )
	If Not System.Uri.IsWellFormedUriString(result, System.UriKind.RelativeOrAbsolute) Then return Nothing
	return result
End Function
");
		}
		public virtual void CreateReportParameters() {
			if (ParametersCreated)
				return;
			ParametersCreated = true;
		}
		public virtual void CleanUpForReuse() {
			// Remove the filters (and any value references they may have created) upon re-entry.
			this.Logic.NonStaticFilters.Clear();
			// Cleanup of our fields
			RDL2010.NamedElement.ResetNameCounter();
			this.ValueColumns.Clear();
			this.HiddenColumns.Clear();
			this.NoHideConditionColumns.Clear();
			ColumnManager.Clear();
			this.Report.Variables.Clear();
			// This discards the created sections and empties the data sets and all related items
			this.Report.ReportSections = null;
			// Discard the previously loaded stuff
			this.Report.Code = BaseClassCode;
			this.LoadedCode.Clear();
			AddStockCode();
			if (this.Report.EmbeddedImages != null)
				this.Report.EmbeddedImages.Clear();
			// Everything after this point should be new
			this.InvarianceTracker.Reset();
		}
		public class ReportCode {
			public ReportCode([Invariant] string functionName, [Invariant] string codeDefinition) {
				FunctionName = GeneralKeyBuilder.I("Code.") + functionName;
				CodeDefinition = codeDefinition;
			}
			public readonly string FunctionName;
			public readonly string CodeDefinition;
		}
		public T Call<T>(ReportCode code, params RDL2010.Expression[] args) where T : RDL2010.Expression, new() {
			// Cheaper check first
			if (!this.LoadedCode.Contains(code)) {
				this.Report.AddCode(code.CodeDefinition);
				this.LoadedCode.Add(code);
			}
			return RDL2010.Expression.Func<T>(code.FunctionName, args);
		}
		public static readonly ReportCode ConcatenateWithDelimiter = new ReportCode("ConcatenateWithDelimiter", @"
Function ConcatenateWithDelimiter(delimiter as string, ByVal ParamArray values() as string) as string
	dim result as System.Text.StringBuilder = new System.Text.StringBuilder()
	for each val as string in values
		if not System.String.IsNullOrEmpty(val) then
			if result.Length > 0 then
				result.Append(delimiter)
			end if
			result.Append(val)
		end if
	next
	if result.Length > 0 then
		return result.ToString()
	else
		return Nothing
	end if
end function
				");

		public abstract void StartDataSchemaGeneration(IEnumerable<Presentation.SortingGrouping> grouping);
		public virtual void FinishDataSchemaGeneration() {
		}
		public virtual void StartLayoutGeneration() {
			SetupBody();
			this.Report.LastSection.Page.PageHeader.PrintOnFirstPage = true;
			this.Report.LastSection.Page.PageHeader.PrintOnLastPage = true;
			this.Report.LastSection.Page.PageHeader.Height = this.Report.LastSection.Page.PageHeader.Bottom;
			setPageSizes();
		}
		public virtual void FinishLayoutGeneration() {
			SetupPageHeader();
			SetupPageFooter();
		}
		#region Expression Helpers

		// Helper for accessing the dataset
		public RDL2010.DataSet DataSet {
			get {
				return this.Report.DataSets[0];
			}
		}
		// Helper for setting the padding for all four sides of a style
		public static void SetAllPadding(RDL2010.Style style, RDL2010.SizeExpr padding) {
			style.PaddingLeft = style.PaddingRight = style.PaddingTop = style.PaddingBottom = padding;
		}

		public void SetFontStyle(RDL2010.Style applyTo, bool monospace) {
			applyTo.FontFamily = (monospace ? this.Logic.FixedPitchFaceName : this.Logic.ProportionalFaceName);
			applyTo.FontSize = new RDL2010.Size(monospace ? this.Logic.FixedTextSizePoints : this.Logic.ProportionalTextSizePoints, RDL2010.Size.Units.Point);
		}

		#region Textboxes

		// Create a textbox that will contain a value.
		public RDL2010.Textbox ValueTextbox() {
			// Defaults for textbox and padding.
			// Presentation code can override these settings if it knows better for the type of value being displayed.
			var newTextbox = new RDL2010.Textbox { CanGrow = true, CanShrink = true };
			SetAllPadding(newTextbox.Style, new RDL2010.Size(this.Logic.StandardPadding, RDL2010.Size.Units.Point));
			return newTextbox;
		}
		public RDL2010.Textbox ValueTextbox(bool monospace, IEnumerable<RDL2010.Paragraph> values) {
			var textBox = this.ValueTextbox();
			this.SetFontStyle(textBox.Style, false);
			textBox.Paragraphs.AddRange(values);
			return textBox;
		}
		public RDL2010.Textbox ValueTextbox(params RDL2010.Paragraph[] values) => this.ValueTextbox(false, values);
		public RDL2010.Textbox ValueTextbox(params RDL2010.Expression[] values) => this.ValueTextbox(false, values.Select(e => new RDL2010.Paragraph(e)));

		protected RDL2010.Textbox LabelTextbox(RDL2010.Expression value) {
			var t = this.ValueTextbox(value);
			t.Style.FontWeight = RDL2010.FontWeighting.Bold;
			return t;
		}

		public RDL2010.TableRow TableRowWithHiding(RDL2010.TableRow parent, Key visibilityParameterLabel, bool defaultShow, bool isChildRow, RDL2010.BoolExpr hiddenExpression, params RDL2010.TablixCell[] cells) {
			if (hiddenExpression != null && hiddenExpression.IsConstantTrue)
				// Typically this occurs in subtables of side-by-side subtables for which none of the columns are visible.
				return null;
			// Create a table row
			if ((isChildRow ?
				// These are the studies and other "children" of the columns of a side-by-side display
					Logic.GetShowChildItemOption(visibilityParameterLabel, defaultShow)
					// These are the columns of a side-by-side display
					: Logic.GetShowItemOption(visibilityParameterLabel, defaultShow)).IsTrue) {
				return new RDL2010.TableRow(parent, cells) {
					// Set up the hiding expression, if applicable.
					Visibility = { Hidden = hiddenExpression }
				};
			}
			return null;
		}
		// Shorthand for a "value" (display object containing the actual data) you might find in a table's cell
		public RDL2010.TablixCell ValueTablixCell(RDL2010.Expression value, int colSpan = 1)
			=> new RDL2010.TablixCell(this.ValueTextbox(value), colSpan);

		// Shorthand for a "value" (display object) you might find in a table's cell
		public RDL2010.TablixCell LabelTablixCell(RDL2010.Expression label, int span, RDL2010.TextAlignment alignment) {
			var cell = new RDL2010.TablixCell(this.LabelTextbox(label), span).SetAlignment(alignment);
			cell.Textbox.Style.PaddingRight = new RDL2010.Size(this.Logic.StandardPadding, RDL2010.Size.Units.Point);
			return cell;
		}
		#endregion Textboxes
		#region Field access

		public RDL2010.Expression Field(QueryColumnManager.QueryColumn fieldName) {
			if (fieldName.TypeInfo is TypeInfo.IntervalTypeInfo)
				return TimeSpanField(fieldName);
			return RDL2010.Expression.Field<RDL2010.Expression>(fieldName.ColumnName);
		}
		public RDL2010.LongExpr LongField(QueryColumnManager.QueryColumn fieldName) {
			if (fieldName.TypeInfo is not TypeInfo.IntegralTypeInfo)
				throw new ArgumentException(GeneralKeyBuilder.I("Incorrect column type for LongField"));
			return RDL2010.Expression.Field<RDL2010.LongExpr>(fieldName.ColumnName);
		}
		public RDL2010.DoubleExpr DoubleField(QueryColumnManager.QueryColumn fieldName)
			=> RDL2010.Expression.Field<RDL2010.DoubleExpr>(fieldName.ColumnName);
		public RDL2010.StringExpr StringField(QueryColumnManager.QueryColumn fieldName) {
			if (fieldName.TypeInfo is not TypeInfo.StringTypeInfo)
				throw new ArgumentException(GeneralKeyBuilder.I("Incorrect column type for StringField"));
			return RDL2010.Expression.Field<RDL2010.StringExpr>(fieldName.ColumnName);
		}
		public RDL2010.BoolExpr BoolField(QueryColumnManager.QueryColumn fieldName) {
			if (fieldName.TypeInfo is not TypeInfo.BoolTypeInfo)
				throw new ArgumentException(GeneralKeyBuilder.I("Incorrect column type for BoolField"));
			return RDL2010.Expression.Field<RDL2010.BoolExpr>(fieldName.ColumnName);
		}
		public RDL2010.DateTimeExpr DateTimeField(QueryColumnManager.QueryColumn fieldName) {
			if (fieldName.TypeInfo is not TypeInfo.DateTimeTypeInfo)
				throw new ArgumentException(GeneralKeyBuilder.I("Incorrect column type for DateTimeField"));
			return RDL2010.Expression.Field<RDL2010.DateTimeExpr>(fieldName.ColumnName);
		}
		public RDL2010.TimeSpanExpr TimeSpanField(QueryColumnManager.QueryColumn fieldName) {
			if (fieldName.TypeInfo is not TypeInfo.IntervalTypeInfo)
				throw new ArgumentException(GeneralKeyBuilder.I("Incorrect column type for TimeSpanField"));
			return RDL2010.Expression.Func<RDL2010.DateTimeExpr>(GeneralKeyBuilder.I("CType"), RDL2010.Expression.Field<RDL2010.DateTimeExpr>(fieldName.ColumnName), RDL2010.Expression.Symbol<RDL2010.Expression>(GeneralKeyBuilder.I("Nullable(of Date)"))) - new RDL2010.DateTimeExpr(XAF.Database.Service.MSSql.MSSqlServer.SqlDateEpoch);
		}

		public RDL2010.Expression Field(Presentation.TblQueryValue p) => this.Field(this.DisplayValueQueryColumn(p));
		public RDL2010.LongExpr LongField(Presentation.TblQueryValue p) => this.LongField(this.DisplayValueQueryColumn(p));
		public RDL2010.DoubleExpr DoubleField(Presentation.TblQueryValue p) => this.DoubleField(this.DisplayValueQueryColumn(p));
		public RDL2010.StringExpr StringField(Presentation.TblQueryValue p) => this.StringField(this.DisplayValueQueryColumn(p));
		public RDL2010.BoolExpr BoolField(Presentation.TblQueryValue p) => this.BoolField(this.DisplayValueQueryColumn(p));
		public RDL2010.DateTimeExpr DateTimeField(Presentation.TblQueryValue p) => this.DateTimeField(this.DisplayValueQueryColumn(p));
		public RDL2010.TimeSpanExpr TimeSpanField(Presentation.TblQueryValue p) => this.TimeSpanField(this.DisplayValueQueryColumn(p));

		public RDL2010.Expression Field(DBILibrary.DBI_Path p) => this.Field(this.ColumnManager.NewColumn(p));
		public RDL2010.LongExpr LongField(DBILibrary.DBI_Path p) => this.LongField(this.ColumnManager.NewColumn(p));
		public RDL2010.DoubleExpr DoubleField(DBILibrary.DBI_Path p) => this.DoubleField(this.ColumnManager.NewColumn(p));
		public RDL2010.StringExpr StringField(DBILibrary.DBI_Path p) => this.StringField(this.ColumnManager.NewColumn(p));
		public RDL2010.BoolExpr BoolField(DBILibrary.DBI_Path p) => this.BoolField(this.ColumnManager.NewColumn(p));
		public RDL2010.DateTimeExpr DateTimeField(DBILibrary.DBI_Path p) => this.DateTimeField(this.ColumnManager.NewColumn(p));
		public RDL2010.TimeSpanExpr TimeSpanField(DBILibrary.DBI_Path p) => this.TimeSpanField(this.ColumnManager.NewColumn(p));

		public static Presentation.TblQueryCalculation DateInYearFormatter(DBILibrary.DBI_Path col)
			 => new Presentation.TblQueryCalculation(rvl => {
				 TypeInfo.DateInYearFormatter t = new TypeInfo.DateInYearFormatter((TypeInfo.IntervalTypeInfo)col.ReferencedType, Application.InstanceFormatCultureInfo);
				 TimeSpan? v = (TimeSpan?)TypeInfo.IntervalTypeInfo.AsNativeType(rvl[0], typeof(TimeSpan?));
				 return v.HasValue ? t.Format(v.Value) : null;
			 }, new TypeInfo.StringTypeInfo(1, 20, 0, true, true, false), new Presentation.TblQueryExpression(new DBILibrary.SqlExpression(col)));
		private string PathToColumnName(DBILibrary.DBI_Path p) => this.ColumnManager.NewColumn(p).ColumnName;
		#endregion Field access

		#region Report item instance members
		public static RDL2010.Image BarCodeReportItem(RDL2010.Expression valueExpression) => new RDL2010.Image(RDL2010.Source.Database, valueExpression) { MIMEType = RDL2010.Expression.Constant(XAFReport.BarCodeImageFormatMIME) };
		#endregion Report item instance members

		#region Report static members

		public static RDL2010.StringExpr LocationSort(RDL2010.Expression onwhat)
			=> RDL2010.Expression.Func<RDL2010.StringExpr>(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Code.SortLocation"), onwhat);
		public static RDL2010.StringExpr FormatTextExpression(RDL2010.Expression format, RDL2010.Expression v)
			=> RDL2010.Expression.Func<RDL2010.StringExpr>(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("String.Format"), format, v);
		public static RDL2010.LongExpr GetIntervalAsTicks(RDL2010.TimeSpanExpr timespan)
			=> RDL2010.Expression.Func<RDL2010.LongExpr>(GeneralKeyBuilder.I("Code.GetIntervalAsTicks"), timespan);
		public static RDL2010.LongExpr GetIntervalAsDays(RDL2010.TimeSpanExpr timespan)
			=> GetIntervalAsTicks(timespan).IntegerDivide((RDL2010.LongExpr)TimeSpan.TicksPerDay);

		#region Span, Mapping functions
		/// <summary>
		/// This function is used for a column that is a (string)enum with non-zero minimum order. Theoretically this problem applies to
		/// any (string)enum but this function is used only to map those that can be anomalous due to the minimum value.
		/// In all cases, this mapping ends up looking like
		/// IIF( col is null, null, IIF (col=(int)first, (string)label.first, IIF (col=second, (string)label.second, ...., null ) ) )
		/// </summary>
		/// <param name="enumvalues"></param>
		/// <param name="noMatch"></param>
		/// <returns></returns>
		public static RDL2010.Expression.Map GetEnumValue(EnumValueTextRepresentations enumvalues, RDL2010.StringExpr noMatch) {
			List<KeyValuePair<RDL2010.Expression, RDL2010.Expression>> choices = new List<KeyValuePair<RDL2010.Expression, RDL2010.Expression>>();
			int i = enumvalues.Values.Length;
			while ((i -= 1) >= 0)
				choices.Add(RDL2010.Expression.Pair(RDL2010.Expression.Constant(enumvalues.Values[i]), (RDL2010.KeyExpr)enumvalues.Labels[i]));
			return new RDL2010.Expression.Map(e => RDL2010.Expression.Switch<RDL2010.Expression>(e, noMatch, choices.ToArray()));
		}


		#endregion
		public static RDL2010.DateTimeExpr MinDate(RDL2010.DateTimeExpr a, RDL2010.DateTimeExpr b)
			=> RDL2010.Expression.Func<RDL2010.DateTimeExpr>(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Code.MinDate"), a, b);
		public static RDL2010.DateTimeExpr MaxDate(RDL2010.DateTimeExpr a, RDL2010.DateTimeExpr b)
			=> RDL2010.Expression.Func<RDL2010.DateTimeExpr>(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Code.MaxDate"), a, b);
		public static RDL2010.TimeSpanExpr MinTimeSpan(RDL2010.TimeSpanExpr a, RDL2010.TimeSpanExpr b)
			=> RDL2010.Expression.Func<RDL2010.TimeSpanExpr>(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Code.MinTimeSpan"), a, b);
		public static RDL2010.TimeSpanExpr MaxTimeSpan(RDL2010.TimeSpanExpr a, RDL2010.TimeSpanExpr b)
			=> RDL2010.Expression.Func<RDL2010.TimeSpanExpr>(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Code.MaxTimeSpan"), a, b);

		public void SetParameterValue<T>(string name, T value)
			=> (Report.ReportParameters[name] as RDL2010.ReportParameter<T>).SetDefaultValue(value);
		public void SetParameterValue(string name, object value)
			=> ((dynamic)Report.ReportParameters[name]).SetDefaultValue(value);
		#endregion

		#region Formatter objects

		// This object formats whole numbers of hours, minutes based on intervals in minutes or more (can be negative)
		private static readonly TypeFormatter DHMTypeFormatter = new TypeInfo.IntervalTypeInfo(new TimeSpan(0, 0, 1, 0, 0), TimeSpan.MinValue, TimeSpan.MaxValue, true).GetTypeFormatter(Application.InstanceFormatCultureInfo, true);
		public static readonly Presentation.Fmt.ICtorArg DHMFmt
			= Presentation.Fmt.SetTypeFormatter(type => RDLReport.DHMTypeFormatter);

		public static readonly Presentation.Fmt.ICtorArg DateOnlyFmt = Presentation.RFmt.SetValueMapperIntersectingTypeWithClosestLimits(TypeInfo.DateTimeTypeInfo.NullableOneDayEpsilon);

		public static readonly Presentation.Fmt.ICtorArg DateHHMMFmt = Presentation.RFmt.SetValueMapperIntersectingTypeWithClosestLimits(TypeInfo.DateTimeTypeInfo.NullableHHMMEpsilon);

		public static readonly TypeFormatter DateHHMMFormatter = TypeInfo.DateTimeTypeInfo.NullableHHMMEpsilon.GetTypeFormatter(Application.InstanceFormatCultureInfo, true, false);

		public static readonly uint DateHHMMFormatterResultWidth = DateHHMMFormatter.SizingInformation.MaxWidth.Value;
		/// <summary>
		/// General format is used by ReportWriter derivatives.
		/// Also at https://msdn.microsoft.com/en-us/library/dwhawy9k(v=vs.110).aspx for .Net custom formats
		/// </summary>
		public static readonly string QuantityFormatCode = GeneralKeyBuilder.I("g");

		/// <summary>
		/// Enough to show all digits in a type that could handle a value up to 30 million (a bit larger than 2**24, plus a bit). 
		/// </summary>
		public static readonly string IntegerFormatCode = GeneralKeyBuilder.I("0");
		#endregion
		/// <summary>
		/// This structure encapsulates information about how to format the display of a column. A column will typically extract
		/// information from a TblControlDisplayNode.
		/// </summary>
		public struct TextFormatInformation {
			public Font Font;
			public RDL2010.TextAlignment Alignment;
			public string FontFamily;
			public RDL2010.FontStyles? FontStyle;
			public RDL2010.Size FontSize;
			public RDL2010.FontWeighting? FontWeight;
			public RDL2010.TextDecoration? Decoration;
			public RDL2010.ColorExpr Color;
			public RDL2010.ColorExpr BackgroundColor;

			/// <summary>
			/// Creates a textbox with appropriate attributes reflecting the formatting options
			/// </summary>
			/// <param name="text">The value to be shown</param>
			/// <returns></returns>
			public RDL2010.Textbox MakeTextbox(RDLReport report, RDL2010.TextRun text) {
				// Textbox cannot be null as it had parameters. This also implies padding and size.
				var textbox = new RDL2010.Textbox {
					CanGrow = true,
					CanShrink = true
				};
				RDLReport.SetAllPadding(textbox.Style, new RDL2010.Size(report.Logic.StandardPadding, RDL2010.Size.Units.Point));
				textbox.Add(new RDL2010.Paragraph(text));
				this.ApplyToReportItem(textbox);
				return textbox;
			}
			/// <summary>
			/// Creates a text run with appropriate attributes reflecting the formatting options
			/// </summary>
			/// <param name="displayExpression">The value to be shown</param>
			/// <returns></returns>
			public RDL2010.TextRun MakeTextRun(RDLReport report, RDL2010.Expression displayExpression) {
				var t = new RDL2010.TextRun(displayExpression);
				this.ApplyToTextRun(t);
				return t;
			}
			/// <summary>
			/// Applies the formatting options to a given style object. Use of this function to set fonts, etc. is preferred
			/// to a manual setting of these attributes since the properties are subject to change.
			/// </summary>
			/// <param name="run"></param>
			public void ApplyToTextRun(RDL2010.TextRun run) {
				this.ApplyToTextStyle(run.Style);
			}
			public void ApplyToParagraph(RDL2010.Paragraph para) {
				this.ApplyToParagraphStyle(para.Style);
			}
			/// <summary>
			/// Applies the formatting options to a given style object. Use of this function to set fonts, etc. is preferred
			/// to a manual setting of these attributes since the properties are subject to change.
			/// </summary>
			/// <param name="item"></param>
			public void ApplyToReportItem(RDL2010.ReportItem item) {
				this.ApplyToParagraphStyle(item.Style);
				if (this.BackgroundColor != null)
					item.Style.BackgroundColor = this.BackgroundColor;
			}

			private void ApplyToParagraphStyle(RDL2010.Style s) {
				this.ApplyToTextStyle(s);
				s.TextAlign = this.Alignment;
			}

			private void ApplyToTextStyle(RDL2010.Style s) {
				s.FontSize = this.FontSize;
				s.FontFamily = this.FontFamily;
				if (this.FontStyle != null)
					s.FontStyle = this.FontStyle.Value;
				s.FontWeight = this.FontWeight.HasValue ? (RDL2010.TypedExpr<RDL2010.FontWeighting>)this.FontWeight.Value : null;
				if (this.Decoration != null)
					s.TextDecoration = this.Decoration.Value;
				if (this.Color != null)
					s.Color = this.Color;
			}
		}
		/// <summary>
		/// The encapsulation of a report column's relationship with an RDL items and query data.
		/// Many XXXQueryColumns may be represented by one non-Obsolete/Prototype column.
		/// </summary>
		public class QueryColumnManager {
			public QueryColumnManager(Presentation.ReportViewLogic logic) {
				this.Logic = logic;
			}
			public DBILibrary.SqlExpression ResolveParameterValues(DBILibrary.SqlExpression expr)
				=> expr?.TransformLeafNodes(new ParameterResolver(this.Logic));
			class ParameterResolver : DBILibrary.SqlExpression.ILeafTransformation {
				public ParameterResolver(Presentation.ReportViewLogic logic) {
					this.Logic = logic;
				}
				private readonly Presentation.ReportViewLogic Logic;
				public DBILibrary.SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) {
					if (customLeafValue is Presentation.RTblBase.ReportParameterArg rpa) {
						return DBILibrary.SqlExpression.Constant(Logic.GetBoxedParameterValue(rpa.ControlNode), rpa.TypeInfo);
					}
					if (customLeafValue is Presentation.RTblBase.ReportShowFieldParameterArg sfp) {
						if (sfp.FeatureGroup != null && sfp.FeatureGroup.GeneralVisibility != Presentation.Tbl.Visibilities.Visible)
							return DBILibrary.SqlExpression.Constant(sfp.ValueIfHidden);
						Presentation.ReportViewLogic.ShowItemOption option;
						if (sfp.ForChildFields)
							option = Logic.GetShowChildItemOption(sfp.Label, true);
						else
							option = Logic.GetShowItemOption(sfp.Label, true);
						return DBILibrary.SqlExpression.Constant(option.IsTrue);
					}
					return null;
				}

				public DBILibrary.SqlExpression Path(DBILibrary.DBI_Path path, int currentScopeDepth, int netScopeDepth) => null;

				public DBILibrary.SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) => null;
			}
			private readonly Presentation.ReportViewLogic Logic;
			public int RecordCount;
			public Dictionary<DBILibrary.SqlExpression, ServerExpressionQueryColumn> ServerExprColumns = new Dictionary<DBILibrary.SqlExpression, ServerExpressionQueryColumn>(DBILibrary.SqlExpression.EqualityComparer.Instance);
			public List<ServerExpressionQueryColumn> ServerExpressionColumns = new List<ServerExpressionQueryColumn>();
			public List<ClientExpressionQueryColumn> ClientExpressionColumns = new List<ClientExpressionQueryColumn>();
			public Dictionary<string, QueryColumn> NameIndex = new Dictionary<string, QueryColumn>();
			public bool AllowNewColumns = true;

			public abstract class QueryColumn {
				protected QueryColumn(Presentation.TblQueryValue qv, string columnName, TypeInfo.TypeInfo typeInfo) {
					QueryValue = qv;
					ColumnName = columnName;
					TypeInfo = typeInfo;
				}
				public readonly Presentation.TblQueryValue QueryValue;
				public readonly string ColumnName;
				public readonly TypeInfo.TypeInfo TypeInfo;
				public TypeInfo.TypeInfo ActualTypeInfo;
				public uint nthPercentileCharacterLength;
				public uint minCharacterLength;
				public uint maxCharacterLength;
				public uint maxWordCharacterLength;
				public bool CharacterLengthsValid;
			}
			public class ServerExpressionQueryColumn : QueryColumn {
				public ServerExpressionQueryColumn(Presentation.TblQueryValue qv, string columnName, DBILibrary.SqlExpression expression) : base(qv, columnName, expression.ResultType) {
					Expression = expression;
				}
				public readonly DBILibrary.SqlExpression Expression;
			}
			public class ClientExpressionQueryColumn : QueryColumn {
				public ClientExpressionQueryColumn(Presentation.TblQueryValue qv, string columnName, Presentation.TblQueryCalculation.ClientExpressionEvaluatorDelegate clientExpressionEvaluator, TypeInfo.TypeInfo typeInfo, QueryColumn[] parameterColumns) : base(qv, columnName, typeInfo) {
					ClientExpressionEvaluator = clientExpressionEvaluator;
					InputColumns = parameterColumns;
				}
				public readonly QueryColumn[] InputColumns;
				public readonly Presentation.TblQueryCalculation.ClientExpressionEvaluatorDelegate ClientExpressionEvaluator;
			}

			// The suggestedName mechanism really does not guarantee a unique name, so we have to check for collisions and generate a different version of the name.
			public QueryColumn NewColumn(DBILibrary.DBI_Path p, string suggestedName = null) => this.NewColumn(new Presentation.TblQueryPath(p), suggestedName);
			public QueryColumn NewColumn(Presentation.TblQueryValue node, string suggestedName = null) {
				if (node is Presentation.TblQueryCalculation calc) {
					if (!this.AllowNewColumns)
						throw new InvalidOperationException();
					QueryColumn[] ins = calc.Inputs.Select(p => this.NewColumn(p)).ToArray();
					// We don't have a good way of sanitizing the suggestedName value we're given, length of 118 leaves room for the number suffix that GetUniqueName tacks on.
					ClientExpressionQueryColumn newColumn = new ClientExpressionQueryColumn(node, this.GetUniqueName(suggestedName ?? GeneralKeyBuilder.I("C")), calc.ClientExpressionEvaluatorProvider(this.Logic), calc.GetTypeInfo(), ins);
					this.ClientExpressionColumns.Add(newColumn);
					this.NameIndex.Add(newColumn.ColumnName, newColumn);
					return newColumn;
				}
				DBILibrary.SqlExpression expr = null;
				if (node is Presentation.TblQueryPath path)
					expr = new DBILibrary.SqlExpression(path.Path);
				if (node is Presentation.TblQueryExpression exprNode)
					expr = this.ResolveParameterValues(exprNode.Expr);
				if (expr != null) {
					if (this.ServerExprColumns.TryGetValue(expr, out ServerExpressionQueryColumn c2))
						return c2;
					if (!this.AllowNewColumns)
						throw new InvalidOperationException();
					if (suggestedName == null)
						if (expr.Op == DBILibrary.SqlExpression.OpName.Path)
							suggestedName = expr.Path.ToString().Replace('.', '_').Replace(GeneralKeyBuilder.I("->"), GeneralKeyBuilder.I("__"));
						else
							suggestedName = GeneralKeyBuilder.I("C");
					ServerExpressionQueryColumn newColumn = new ServerExpressionQueryColumn(node, this.GetUniqueName(suggestedName), expr);
					this.ServerExprColumns.Add(expr, newColumn);
					this.ServerExpressionColumns.Add(newColumn);
					this.NameIndex.Add(newColumn.ColumnName, newColumn);
					return newColumn;
				}
				throw new NotImplementedException();
			}

			private string GetUniqueName(string suggestedName) {
				suggestedName = suggestedName.Length > 118 ? suggestedName.Substring(0, 118) : suggestedName;
				string baseName = suggestedName;
				for (int i = 1; this.NameIndex.ContainsKey(suggestedName); ++i)
					suggestedName = Strings.IFormat("{0}{1}", baseName, i);
				return suggestedName;
			}

			public void Clear() {
				this.ServerExprColumns.Clear();
				this.ServerExpressionColumns.Clear();
				this.ClientExpressionColumns.Clear();
				this.NameIndex.Clear();
				this.AllowNewColumns = true;
			}
		}

		public readonly QueryColumnManager ColumnManager;

		/// <summary>
		/// contains collection of information that specifies how to format a number or date
		/// </summary>
		public class ColumnFormatInformation {
			/// <summary>
			/// Formatting for the value above its display data; called ValueFormatting to distinguish from LabelFormatting
			/// </summary>
			public TextFormatInformation ValueFormatting;
			public TextFormatInformation LabelFormatting;
			/// <summary>
			/// Common mapping set by programmer for truncation, symbols that are to be part of the returned string, etc.
			/// The result type of a call to this mapper is StringExpr; use mapper method to produce mapping node.
			/// </summary>
			public RDL2010.Expression.Map FormatValueMapper;
			/// <summary>
			/// Picture
			/// </summary>
			public string FormatPictureForUnformattedValue;
			public string FormatPictureForFormattedValue;
			/// <summary>
			/// This column demands a full row to itself.
			/// </summary>
			public bool Wide;
			public TypeInfo.TypeInfo FormatTypeInfo;
			public RDL2010.DateTimeExpr Hidden;
			public RDL2010.BoolExpr ConditionalHideExpression;
			public RDL2010.StringExpr UriValueExpression;
			/// <summary>
			/// Length in characters of value found in nth element of the column
			/// </summary>
			public uint nthPercentileCharacterLength;
			/// <summary>
			/// Minimum length of value found in the column
			/// </summary>
			public uint minCharacterLength;
			/// <summary>
			/// Maximum length of value found in the column
			/// </summary>
			public uint maxCharacterLength;
			/// <summary>
			/// True if the character lengths were computed during the run
			/// </summary>
			public bool CharacterLengthsValid;
			public Key NoValueMessage;
		}
		public ColumnFormatInformation GetAnalyzedColumnInformation(Presentation.TblLeafNode leafNode, out RDL2010.Expression value, bool shortFormat, StringAlignment? defaultValueAlignment = null, StringAlignment? defaultLabelAlignment = null) {
			// This default instance is returned if we can't pull anything into it; i.e. if for some reason
			// the column has no getter noted in the node.
			value = null;
			ColumnFormatInformation result = new ColumnFormatInformation() {
				nthPercentileCharacterLength = 0,
				minCharacterLength = 0,
				maxCharacterLength = 0
			};
			if (!this.ValueColumns.TryGetValue(leafNode, out QueryColumnManager.QueryColumn hvr))
				return result;
			if (this.NoHideConditionColumns.TryGetValue(leafNode, out QueryColumnManager.QueryColumn fcr))
				result.ConditionalHideExpression = this.BoolField(fcr);
			QueryColumnManager.QueryColumn cr = hvr;

			//EXPERIMENTAL: These are for support of 'shortFormat' in formatters
			result.FormatTypeInfo = cr.ActualTypeInfo ?? cr.TypeInfo;
			Presentation.RFmt.MapValueArg mapper = Presentation.RFmt.GetValueMapper(leafNode);
			if (mapper != null)
				result.FormatTypeInfo = mapper.TypeMapper(result.FormatTypeInfo);

			DBILibrary.DBI_Value referencedValue = null; if (leafNode is Presentation.TblValueNode tvn) referencedValue = tvn.ReferencedValue;
			Presentation.Fmt formatOpts = new Presentation.Fmt(result.FormatTypeInfo, referencedValue, leafNode);
			if (this.HiddenColumns.TryGetValue(leafNode, out QueryColumnManager.QueryColumn hcr) && this.InvarianceTracker.IsInvariant(hcr.QueryValue))
				result.Hidden = this.DateTimeField(hcr);
			TypeFormatter tf = Presentation.Fmt.GetTypeFormatter(formatOpts, result.FormatTypeInfo);
			if (tf != null)
				result.FormatTypeInfo = tf.GetTypeInfo();
			result.CharacterLengthsValid = cr.CharacterLengthsValid;
			if (cr.CharacterLengthsValid) {
				result.nthPercentileCharacterLength = cr.nthPercentileCharacterLength;
				result.maxCharacterLength = cr.maxCharacterLength;
				result.minCharacterLength = cr.minCharacterLength;
				if (result.FormatTypeInfo is TypeInfo.StringTypeInfo && cr.maxWordCharacterLength > 0)
					result.minCharacterLength = Math.Min(result.minCharacterLength, cr.maxWordCharacterLength);
			}
			result.FormatValueMapper = Presentation.RFmt.GetFormatMap(formatOpts);

			value = this.Field(cr);
			if (mapper != null)
				value = mapper.ExpressionMapper(value);

			result.FormatPictureForFormattedValue = null;
			// If we don't have expression level or type map level formatting, try for constant format picture based on format type (thus just works for a few types)
			// Note that we cannot use result.FormatType because unless we know there are no fancy expression level mappings
			if (result.FormatValueMapper == null) {
				// Find non-"pseudo" type.
				var ft = result.FormatTypeInfo;
				while (ft is TypeInfo.LinkedTypeInfo)
					ft = ((TypeInfo.LinkedTypeInfo)ft).BaseType;
				var pt = ft as TypeInfo.PercentTypeInfo;
				var ct = ft as TypeInfo.CurrencyTypeInfo;
				var dt = ft as TypeInfo.DateTimeTypeInfo;
				if (ft is TypeInfo.IntegralTypeInfo)
					result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("0");
				else if (ft is TypeInfo.IntervalTypeInfo) {
					TypeInfo.IntervalTypeInfo it = ft as TypeInfo.IntervalTypeInfo;
					if (it.Epsilon == null)
						result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("");
					else if (it.EpsilonType is TypeInfo.IntervalTypeInfo) {
						Presentation.Fmt.GetUsage(formatOpts);
						var tsep = (TimeSpan)it.NativeEpsilon(typeof(TimeSpan));
						if (tsep.Ticks % TimeSpan.TicksPerDay == 0)
							result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("%d");
						else if (tsep.Ticks % TimeSpan.TicksPerMinute == 0)
							result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("");
						else if (tsep.Ticks % TimeSpan.TicksPerSecond == 0)
							result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("");
						else
							result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("");
					} else if (it.EpsilonType is TypeInfo.IntegralTypeInfo) {
						int epsilon = (int)it.NativeEpsilon(typeof(int));
						if (epsilon <= 1)
							result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("");
						else
							result.FormatPictureForUnformattedValue = GeneralKeyBuilder.I("") + string.Empty.PadRight((int)Math.Ceiling(Math.Log10(epsilon)), 'F');
					}
					if (it.AnyLessThan((object)TimeSpan.Zero)) {
						// Strip negative sign and process it ourselves.
						string locallyBoundFormatString = result.FormatPictureForUnformattedValue;
						result.FormatValueMapper = e => e.ForceTimeSpanExpr.IsNegative.Query<RDL2010.StringExpr>((-e.ForceTimeSpanExpr).Format(GeneralKeyBuilder.I("\\-") + locallyBoundFormatString), e.Format(locallyBoundFormatString));
						result.FormatPictureForUnformattedValue = null;
					}
				} else if (ct != null) {
					uint decimalPrecision = TypeInfo.FixedPointBaseTypeInfo.MinDecimalDigitsForEpsilon(ct);
					if (decimalPrecision == 0)
						result.FormatPictureForUnformattedValue = RDLReport.CurrencyFormat;
					else
						result.FormatPictureForUnformattedValue = Strings.IFormat("{0}{1}", RDLReport.CurrencyFormat, decimalPrecision);
				} else if (dt != null) {
					if (dt.EpsilonType is TypeInfo.MonthIntervalTypeInfo) {
						ValueTypes.MonthSpan tsep = (ValueTypes.MonthSpan)dt.NativeEpsilon(typeof(ValueTypes.MonthSpan));
						if (tsep.Ticks % (ValueTypes.MonthSpan.TicksPerMonth * 3) == 0) {
							tsep = (ValueTypes.MonthSpan)dt.NativeEpsilon(typeof(ValueTypes.MonthSpan));
							if (tsep.Ticks % (ValueTypes.MonthSpan.TicksPerMonth * 12) != 0)
								result.FormatValueMapper = e => e.IsNull.Query<RDL2010.Expression>(RDL2010.Expression.Constant(string.Empty), RDL2010.Expression.Func<RDL2010.StringExpr>(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("String.Format"), GeneralKeyBuilder.I("{0}Q{1:yyyy}"), (e.Property<RDL2010.LongExpr>(GeneralKeyBuilder.I("Month")) + 2L).IntegerDivide((RDL2010.LongExpr)3), e));
						}
					}
					result.FormatPictureForUnformattedValue = ((TypeInfo.TypePictureProvider)dt.GetTypeFormatter(Application.InstanceFormatCultureInfo, shortFormat, false)).Picture;
				} else if (pt != null)
					result.FormatPictureForUnformattedValue = RDLReport.PercentageFormat;
				else if (ft is TypeInfo.StringTypeInfo)
					result.FormatPictureForUnformattedValue = null;
				else if (ft is TypeInfo.IdTypeInfo)
					result.FormatPictureForUnformattedValue = "";
				else if (ft is TypeInfo.BoolTypeInfo) {
				} else if (ft is TypeInfo.BlobTypeInfo && Presentation.Fmt.GetUsage(formatOpts) == DBILibrary.DBI_Value.UsageType.Image) {
				} else if (ft is not TypeInfo.NullTypeInfo)
					throw new NotImplementedException(GeneralKeyBuilder.I("Unhandled column type in GetAnalyzedColumnInformation"));
			}

			// If we have no expression level mapping or pic, use unmapped value
			if (result.FormatValueMapper == null)
				result.FormatPictureForFormattedValue = result.FormatPictureForUnformattedValue;

			switch (Presentation.Fmt.GetUsage(formatOpts)) {
				case DBILibrary.DBI_Value.UsageType.EMailLink:
					result.UriValueExpression = value.IsNull.Query<RDL2010.StringExpr>(RDL2010.Expression.NullT<RDL2010.StringExpr>(), RDL2010.Expression.Func<RDL2010.StringExpr>(GeneralKeyBuilder.I("Code.ValidUriOrNothing"), value, GeneralKeyBuilder.I("mailto")));
					break;
				case DBILibrary.DBI_Value.UsageType.WebLink:
					result.UriValueExpression = value.IsNull.Query<RDL2010.StringExpr>(RDL2010.Expression.NullT<RDL2010.StringExpr>(), RDL2010.Expression.Func<RDL2010.StringExpr>(GeneralKeyBuilder.I("Code.ValidUriOrNothing"), value, GeneralKeyBuilder.I("http")));
					break;
			}

			// "wide" means that no other column can be placed on the same "line". This is placed on each block of data. Currently only long strings cause this.
			result.Wide = result.FormatTypeInfo is TypeInfo.StringTypeInfo sti && sti.MaxLines != 0;
			result.NoValueMessage = Presentation.RFmt.GetNoValueText(formatOpts);

			result.ValueFormatting.Alignment = this.TextAlignmentFromStringAlignment(result.FormatTypeInfo, Presentation.Fmt.GetHorizontalAlignment(formatOpts) ?? defaultValueAlignment);
			FontStyle? fs = Presentation.Fmt.GetFontStyle(formatOpts);
			if (fs.HasValue) {
				FontStyle fso = fs.Value;
				if ((fso & FontStyle.Italic) == FontStyle.Italic)
					result.ValueFormatting.FontStyle = RDL2010.FontStyles.Italic;
				if ((fso & FontStyle.Bold) == FontStyle.Bold)
					result.ValueFormatting.FontWeight = RDL2010.FontWeighting.Bold;
				if ((fso & FontStyle.Strikeout) == FontStyle.Strikeout)
					result.ValueFormatting.Decoration = RDL2010.TextDecoration.LineThrough;
				if ((fso & FontStyle.Underline) == FontStyle.Underline)
					result.ValueFormatting.Decoration = RDL2010.TextDecoration.Underline;
			}
			Color? color = Presentation.Fmt.GetColor(formatOpts);
			if (color != null)
				result.ValueFormatting.Color = new RDL2010.ColorExpr(color.Value);
			color = Presentation.Fmt.GetBackgroundColor(formatOpts);
			if (color != null)
				result.ValueFormatting.BackgroundColor = new RDL2010.ColorExpr(color.Value);
			bool monospace = Presentation.Fmt.GetMonospace(formatOpts) ?? false;
			result.ValueFormatting.FontFamily = monospace ? this.Logic.FixedPitchFaceName : this.Logic.ProportionalFaceName;
			result.ValueFormatting.Font = monospace ? this.Logic.FixedPitchFont : this.Logic.ProportionalFont;
			double textSize = monospace ? this.Logic.FixedTextSizePoints : this.Logic.ProportionalTextSizePoints;
			result.ValueFormatting.FontSize = new RDL2010.Size(Presentation.Fmt.GetFontSize(formatOpts, textSize, textSize).Value, RDL2010.Size.Units.Point);

			Presentation.CtorArgCollection labelFormatOpts = Presentation.TblLayoutNode.GetLabelFormatting(leafNode);
			if (labelFormatOpts != null) {
				result.LabelFormatting.Alignment = this.TextAlignmentFromStringAlignment(null, Presentation.Fmt.GetHorizontalAlignment(labelFormatOpts) ?? defaultLabelAlignment);
				result.LabelFormatting.FontWeight = RDL2010.FontWeighting.Bold;
				fs = Presentation.Fmt.GetFontStyle(labelFormatOpts);
				if (fs.HasValue) {
					FontStyle labelFontStyle = fs.Value;
					if (labelFontStyle == 0)
						// Clear failsafe bold if absolutely nothing explicitly asked for
						result.LabelFormatting.FontWeight = null;
					if ((labelFontStyle & FontStyle.Italic) == FontStyle.Italic)
						result.LabelFormatting.FontStyle = RDL2010.FontStyles.Italic;
					if ((labelFontStyle & FontStyle.Strikeout) == FontStyle.Strikeout)
						result.LabelFormatting.Decoration = RDL2010.TextDecoration.LineThrough;
					if ((labelFontStyle & FontStyle.Underline) == FontStyle.Underline)
						result.LabelFormatting.Decoration = RDL2010.TextDecoration.Underline;
				}
				color = Presentation.Fmt.GetColor(labelFormatOpts);
				if (color != null)
					result.LabelFormatting.Color = new RDL2010.ColorExpr(color.Value);
				color = Presentation.Fmt.GetBackgroundColor(labelFormatOpts);
				if (color != null)
					result.LabelFormatting.BackgroundColor = new RDL2010.ColorExpr(color.Value);
				monospace = Presentation.Fmt.GetMonospace(labelFormatOpts) ?? false;
			} else {
				result.LabelFormatting.Alignment = TextAlignmentFromStringAlignment(null, defaultLabelAlignment);
				result.LabelFormatting = result.ValueFormatting;
				result.LabelFormatting.FontWeight = RDL2010.FontWeighting.Bold;
				monospace = false;
				labelFormatOpts = formatOpts;
			}
			result.LabelFormatting.FontFamily = monospace ? this.Logic.FixedPitchFaceName : this.Logic.ProportionalFaceName;
			result.LabelFormatting.Font = monospace ? this.Logic.FixedPitchFont : this.Logic.ProportionalFont;
			textSize = monospace ? this.Logic.FixedTextSizePoints : this.Logic.ProportionalTextSizePoints;
			result.LabelFormatting.FontSize = new RDL2010.Size(Presentation.Fmt.GetFontSize(labelFormatOpts, textSize, textSize).Value, RDL2010.Size.Units.Point);
			return result;
		}
		#region Layout generation infrastructure
		public EXPRTYPE DisplayValueExpression<EXPRTYPE>(Presentation.TblQueryValue qval) where EXPRTYPE : RDL2010.Expression, new()
			=> RDL2010.Expression.Field<EXPRTYPE>(this.DisplayValueQueryColumn(qval).ColumnName);
		public DBILibrary.SqlExpression ResolveParameterValues(DBILibrary.SqlExpression expr)
			=> this.ColumnManager.ResolveParameterValues(expr);
		public QueryColumnManager.QueryColumn DisplayValueQueryColumn(Presentation.TblQueryValue node)
			=> this.ColumnManager.NewColumn(node);
		public RDL2010.Expression ConvertExpression(DBILibrary.SqlExpression sqlExpr) {
			switch (sqlExpr.Op) {
				case DBILibrary.SqlExpression.OpName.Constant:
					return RDL2010.Expression.Constant(sqlExpr.ConstantVal);
				case DBILibrary.SqlExpression.OpName.Path:
					return this.Field(sqlExpr.Path);
				case DBILibrary.SqlExpression.OpName.CustomLeafNode:
					return this.Field((Presentation.TblQueryValue)sqlExpr.CustomLeafValue);
				case DBILibrary.SqlExpression.OpName.IsNull:
					return this.ConvertExpression(sqlExpr.Left).IsNull;
				case DBILibrary.SqlExpression.OpName.IsNotNull:
					return this.ConvertExpression(sqlExpr.Left).IsNotNull;
				case DBILibrary.SqlExpression.OpName.Equals:
					if (sqlExpr.Left.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Right).IsZero;
					if (sqlExpr.Right.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Left).IsZero;
					throw new NotImplementedException();
				case DBILibrary.SqlExpression.OpName.NotEquals:
					if (sqlExpr.Left.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Right).IsNotZero;
					if (sqlExpr.Right.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Left).IsNotZero;
					throw new NotImplementedException();
				case DBILibrary.SqlExpression.OpName.Less:
					if (sqlExpr.Left.IsConstant(0))
						throw new NotImplementedException();
					if (sqlExpr.Right.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Left).IsNegative;
					throw new NotImplementedException();
				case DBILibrary.SqlExpression.OpName.LessEq:
					if (sqlExpr.Left.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Right).IsNegative;
					throw new NotImplementedException();
				case DBILibrary.SqlExpression.OpName.GreaterEq:
					if (sqlExpr.Left.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Right).IsPositive;
					throw new NotImplementedException();
				case DBILibrary.SqlExpression.OpName.Greater:
					if (sqlExpr.Left.IsConstant(0))
						throw new NotImplementedException();
					if (sqlExpr.Right.IsConstant(0))
						return this.ConvertExpression(sqlExpr.Left).IsPositive;
					throw new NotImplementedException();
				case DBILibrary.SqlExpression.OpName.Avg:
					return RDL2010.Expression.Avg<RDL2010.Expression>(this.ConvertExpression(sqlExpr.Left));
				case DBILibrary.SqlExpression.OpName.Count:
					if (!sqlExpr.Distinct)
						return RDL2010.Expression.Count(this.ConvertExpression(sqlExpr.Left));
					return RDL2010.Expression.CountDistinct(this.ConvertExpression(sqlExpr.Left));
				case DBILibrary.SqlExpression.OpName.CountRows:
					return RDL2010.Expression.CountRows();
				case DBILibrary.SqlExpression.OpName.Min:
					return RDL2010.Expression.Min<RDL2010.Expression>(this.ConvertExpression(sqlExpr.Left));
				case DBILibrary.SqlExpression.OpName.Max:
					return RDL2010.Expression.Max<RDL2010.Expression>(this.ConvertExpression(sqlExpr.Left));
				case DBILibrary.SqlExpression.OpName.Sum:
					return RDL2010.Expression.Sum<RDL2010.Expression>(this.ConvertExpression(sqlExpr.Left));
				default:
					throw new NotImplementedException();
			}
		}
		public void PreAnalyzeColumn(Presentation.TblLeafNode node, out QueryColumnManager.QueryColumn value, out QueryColumnManager.QueryColumn hidden) {
			this.PreAnalyzeColumn(node);
			this.ValueColumns.TryGetValue(node, out value);
			this.HiddenColumns.TryGetValue(node, out hidden);
		}

		// This code will transform a path with an implicit table (first table after the reference, and /or where attribute) designator into an explicit one.
		// Linkage is the intersection of output req and lookup preselect, if any
		// with an extra table insert for the specified table name does not match the first implicit table of the path(s).
		//
		// The input path points to the display name of a value and may be implicit. The suffix to it is not implicit,
		// it is the implied or explicit w key in the initial table of that path (the table itself is implicit).
		// The suffix path points to a related table; is may contain a linkage constraint which tells us what we might
		// join to link to it (xref preselect) or require be present in a standalone lookup table (the postselect of the
		// suffix's initial table (after any join is performed on the first table of that path).
		//
		// For example in RMC, the drive path (input) was like LocName or garage.location name, and the suffix was like:
		// whereattribute(def linklex=3-(rt-(space lookup tAssignment,LocDef.[LexicalRef]=Loc.ID)))
		// which would indicate we have to convert garage.location into culocation.garage.location and the code below is in fact
		// written for that case... generalization is made more interesting by the this retargeting code
		// Right side of table link spec was retargeted away from the original table (Loc is replaced by LocDef)
		// and we can't control the linkage predicate 'LocDef.[LexicalRef]=Loc.ID' from the spec... so this code has transforms that
		// work for that case
		private static DBILibrary.DBI_Path AddDisplayPath(DBILibrary.DBI_Path basePath, DBILibrary.DBI_Path pathSuffix, Dalsavik.Libraries.TypeInfo.LinkedTypeInfo linkageType) {
			// pathSuffix might be null because Column.DisplayPath returns null for a local column.
			// This is because the DisplayNode connectivity should point at the same path as them column connectivity
			// and it appears that additional handlng is for minimal 'display only' columns, but seems to appear in numerous places
			if (pathSuffix == null)
				return basePath;
			if (!TypeInfo.ObjectTypeInfo.EqualityComparer.Instance.Equals(basePath.ReferencedColumn.EffectiveType, linkageType))
				// simple column last etc,.
				return basePath;
			// Linkage is the intersection of output req and lookup preselect, if any
			// Last one in is the highest req key. The base path is part of the linkToUniqueKeyContainer
			// path (so is at least referenced column container)
			if (linkageType.LinkTo.Container.OwnerTable != pathSuffix.Table)
				// no retargeting is expected, the output req origin point and the input path are different tables
				return basePath;
			// retarget to display name (LocDef\D)
			return new DBILibrary.DBI_Path(basePath.PathThroughLinkage((DBILibrary.DBI_Column)linkageType.LinkTo), pathSuffix);
		}
		private class DisplayPathAppender : DBILibrary.SqlExpression.ILeafTransformation {
			public DisplayPathAppender(DBILibrary.DBI_Path pathSuffix, TypeInfo.LinkedTypeInfo linkageType) {
				this.PathSuffix = pathSuffix;
				this.LinkageType = linkageType;
			}

			private DBILibrary.DBI_Path PathSuffix;
			private TypeInfo.LinkedTypeInfo LinkageType;

			public DBILibrary.SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) => null;

			public DBILibrary.SqlExpression Path(DBILibrary.DBI_Path path, int currentScopeDepth, int netScopeDepth) {
				if (netScopeDepth != 0)
					return null;
				return new DBILibrary.SqlExpression(AddDisplayPath(path, this.PathSuffix, this.LinkageType));
			}

			public DBILibrary.SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) => null;
		}
		public void PreAnalyzeContainer(Presentation.TblContainerNode node) {
			if (node == null || node.Visibility != Presentation.Tbl.Visibilities.Visible)
				return;
			var hideIf = Presentation.RFmt.GetHideIf(node);
			if (hideIf != null) {
				hideIf = this.ResolveParameterValues(hideIf);
				if (hideIf.IsConstant(true))
					return;
				this.DisplayValueQueryColumn(new Presentation.TblQueryExpression(hideIf));
			}
		}

		public void PreAnalyzeColumn(Presentation.TblLeafNode node) {
			if (this.ValueColumns.ContainsKey(node)) return;
			if (node == null || node.Visibility != Presentation.Tbl.Visibilities.Visible) return;

			var hideIf = Presentation.RFmt.GetHideIf(node);
			if (hideIf != null) {
				hideIf = this.ResolveParameterValues(hideIf);
				if (hideIf.IsConstant(true))
					return;
				this.NoHideConditionColumns.Add(node, this.DisplayValueQueryColumn(new Presentation.TblQueryExpression(hideIf)));
			}
			// Note that this code is somewhat independent of the type of the underlying column, it is also independent of
			// the display type and valuetype/displaytype association. the valuetype(0) and any mapping do not affect the
			// semantics of a display path.
			// After all mappings the columns value should be formattable. We want to know the minimum and maximum length of
			// formatted strings to be displayed so we can appropriately size columns in the report
			// From this class we don't know what exactly to use as our underlying when creating the formatter so we just stort
			// with types which are consistent with the db as we know it, allowing the formatter the possibility of
			// refinement.
			// The definition of display path may reference a different table than the readable path for the column definition
			// however for an operable (D\K) column the two *should* be the same.
			// we will prefer the display path if present... but we will represent the value to be picked up by the
			// query with the operable path because we know the table participates in the original report and it is our
			// install of the explicit display path that could otherwise let down the user and make a report with a
			// field that is always blank. Our bad.
			TypeInfo.TypeInfo ty = node.ReferencedType;
			TypeInfo.LinkedTypeInfo lti = ty as TypeInfo.LinkedTypeInfo;
			if (lti != null)
				ty = lti.BaseType;
			DBILibrary.DBI_Path referencedDisplay = Presentation.Fmt.GetDisplayPath(node);
			if (referencedDisplay != null)
				ty = referencedDisplay.ReferencedColumn.EffectiveType;
			Presentation.TblQueryValue realClientExpr = null;
			Presentation.TblQueryValue hiddenExpr = null;
			QueryColumnManager.QueryColumn clientExpr = null;
			Presentation.Fmt defaultFormatter = null;
			if (node is Presentation.TblColumnNode tcn) {
				realClientExpr = new Presentation.TblQueryPath(AddDisplayPath(tcn.Path, referencedDisplay, lti));
				defaultFormatter = new Presentation.Fmt(ty, tcn.Path.ReferencedColumn, node);
				DBILibrary.DBI_Path hidingPath = tcn.Path.CorrespondingHidingPath();
				if (hidingPath != null)
					hiddenExpr = new Presentation.TblQueryPath(hidingPath);
			} else if (node is Presentation.TblServerExprNode tsen) {
				realClientExpr = new Presentation.TblQueryExpression(tsen.Expression.TransformLeafNodes(new DisplayPathAppender(referencedDisplay, lti)));
				if (tsen.HiddenExpression != null)
					hiddenExpr = new Presentation.TblQueryExpression(tsen.HiddenExpression);
			} else if (node is Presentation.TblQueryValueNode tqvn) {
				realClientExpr = tqvn.Expression;
				hiddenExpr = tqvn.HiddenExpression;
			} else if (node is Presentation.TblVariableNode tvn) {
				realClientExpr = new Presentation.TblQueryExpression(DBILibrary.SqlExpression.CustomLeafNode(Strings.IFormat("dbo._vget{0}()", tvn.Variable.Name), tvn.Variable.EffectiveType));
			}
			if (defaultFormatter == null)
				defaultFormatter = new Presentation.Fmt(ty, null, node);

			EnumValueTextRepresentations textProvider = null;
			Presentation.TblQueryCalculation.ClientExpressionEvaluatorDelegate mapValues = null;

			EnumValueTextRepresentations enumText = Presentation.Fmt.GetEnumText(defaultFormatter);
			TypeInfo.TranslationKeyTypeInfo istk = ty as TypeInfo.TranslationKeyTypeInfo;
			if (enumText != null) {
				// Determine min and max label string in computation below, assume that those will be representative
				int minlen = int.MaxValue, maxlen = 0;
				foreach (Key k in enumText.Labels) {
					var tlen = k.Translate().Length;
					if (tlen < minlen)
						minlen = tlen;
					if (tlen > maxlen)
						maxlen = tlen;
				}
				textProvider = enumText;
				TypeInfo.TypeInfo localTy = ty;
				mapValues = rvls => {
					Key k = textProvider.GetLabel(rvls[0], localTy);
					return k == null ? null : k.Translate();
				};
				ty = minlen > maxlen ? (TypeInfo.TypeInfo)TypeInfo.NullTypeInfo.Universe : new TypeInfo.StringTypeInfo(minlen, maxlen, 0, true, false, false);
			} else if (istk != null) {
				if (istk.AllowNull) {
					// This is a constant that is atypical but feasible.
					mapValues = rvls => rvls[0] == null ? null : ((Key)rvls[0]).Translate();
					ty = new TypeInfo.StringTypeInfo(1, 2u * istk.MaxKeyLength, 0, true, false, false);
				} else {
					mapValues = rvls => ((Key)rvls[0]).Translate();
					ty = new TypeInfo.StringTypeInfo(1, 2u * istk.MaxKeyLength, 0, false, false, false);
				}
			}
			if (mapValues != null)
				clientExpr = this.DisplayValueQueryColumn(new Presentation.TblQueryCalculation(mapValues, ty, realClientExpr));
			else
				clientExpr = this.DisplayValueQueryColumn(realClientExpr);
			ValueColumns.Add(node, clientExpr);
			if (hiddenExpr != null)
				this.HiddenColumns.Add(node, this.DisplayValueQueryColumn(hiddenExpr));
		}

		#endregion
		public RDL2010.TextAlignment TextAlignmentFromStringAlignment(TypeInfo.TypeInfo ty, StringAlignment? overrideAlignment = null) {
			StringAlignment alignment;
			if (overrideAlignment.HasValue)
				alignment = overrideAlignment.Value;
			else {
				if (ty == null)
					return RDL2010.TextAlignment.Default;
				TypeFormatter formatter = ty.GetTypeFormatter(Application.InstanceFormatCultureInfo);
				if (formatter == null)
					alignment = ty is TypeInfo.BlobTypeInfo ? StringAlignment.Center : StringAlignment.Near;
				else
					alignment = formatter.PreferredAlignment;
			}
			switch (alignment) {
				case StringAlignment.Center:
					return RDL2010.TextAlignment.Center;
				case StringAlignment.Far:
					return RDL2010.TextAlignment.Right;
				default:
					return RDL2010.TextAlignment.Left;
			}
		}
		// Create the page header and footer
		protected virtual void SetupPageHeader() {
			var leftstuff = this.Logic.RTbl.ReportRecordHeaderLeft;
			var rightstuff = this.Logic.RTbl.ReportRecordHeaderRight;
			var centerstuff = this.Logic.RTbl.ReportRecordHeaderCenter;
			var title = leftstuff == null ? this.ValueTextbox((RDL2010.Expression)GeneralKeyBuilder.T(this.Logic.Title))
				.SetFontPointSize(new RDL2010.Size(this.Logic.TitleProportionalFontSize, RDL2010.Size.Units.Point))
				.SetFontWeight(RDL2010.FontWeighting.Bold) : this.GetAnalyzedColumnInformation(leftstuff, out RDL2010.Expression re, false
			, defaultValueAlignment: StringAlignment.Near).ValueFormatting.MakeTextbox(this, new RDL2010.TextRun(re))
				.SetFontPointSize(new RDL2010.Size(this.Logic.TitleProportionalFontSize, RDL2010.Size.Units.Point))
				.SetFontWeight(RDL2010.FontWeighting.Bold);
			title.Style.BottomBorder.Style = RDL2010.BorderStyle.Solid;
			this.Report.LastSection.Page.PageHeader.AddReportItem(title);
			this.Report.LastSection.Page.PageHeader.PrintOnFirstPage = true;
			this.Report.LastSection.Page.PageHeader.PrintOnLastPage = true;
		}
		protected virtual void SetupBody() {
			this.Report.ReportSections = new List<RDL2010.ReportSection> { new RDL2010.ReportSection() };
		}
		protected virtual void SetupPageFooter() {
			var rectangle = new RDL2010.AutoSizeRectangle();
			var leftExecutionTime = new RDL2010.Paragraph(RDL2010.Expression.ExecutionTime) { SpaceBefore = new RDL2010.Size(this.Logic.ProportionalTextSizePoints, RDL2010.Size.Units.Point) };
			RDL2010.Textbox left = this.ValueTextbox(leftExecutionTime);
			left.Style.TextAlign = RDL2010.TextAlignment.Left;
			left.Style.Format = LongDateTimeFormat;
			left.Style.TopBorder.Style = RDL2010.BorderStyle.Solid;
			rectangle.AddReportItem(left);
			var rightExecutionTime = new RDL2010.Paragraph(RDLReport.PageNumberExpression()) { SpaceBefore = new RDL2010.Size(this.Logic.ProportionalTextSizePoints, RDL2010.Size.Units.Point) };
			this.PageNumberTextbox = this.ValueTextbox(rightExecutionTime);
			this.PageNumberTextbox.Style.TextAlign = RDL2010.TextAlignment.Right;
			this.PageNumberTextbox.Style.TopBorder.Style = RDL2010.BorderStyle.Solid;
			rectangle.AddReportItem(this.PageNumberTextbox);
			this.Report.LastSection.Page.PageFooter.AddReportItem(rectangle);
			this.Report.LastSection.Page.PageFooter.PrintOnFirstPage = true;
			this.Report.LastSection.Page.PageFooter.PrintOnLastPage = true;
		}
		public static RDL2010.Expression PageNumberExpression()
			=> RDL2010.Expression.Concat(KB.K("Page"), " ", RDL2010.Expression.PageNumber, " ", KB.K("of"), " ", RDL2010.Expression.TotalPages);

		public readonly RDL2010.Report Report;
		public readonly Presentation.ReportViewLogic Logic;
		private readonly string BaseClassCode;
		protected bool ParametersCreated;

		/// <summary>
		/// This is used to track (and possibly validate) which reports use which sets of code.
		/// </summary>
		private readonly Libraries.Collections.Set<ReportCode> LoadedCode = new Libraries.Collections.Set<ReportCode>();

		public static string CurrencyFormat => Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("C");

		public static string PercentageFormat => Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("P");

		public static string LongDateTimeFormat => Application.InstanceFormatCultureInfo.DateTimeFormat.FullDateTimePattern;

		public static void SetStyleFromFont(RDL2010.IRdlStyle item, Font font, bool forceBold = false, bool forceItalic = false) {
			item.SetFontFamily(font.FontFamily.Name);
			item.SetFontWeight(forceBold || font.Bold ? RDL2010.FontWeighting.Bold : RDL2010.FontWeighting.Default);
			item.SetFontStyle(forceItalic || font.Italic ? RDL2010.FontStyles.Italic : RDL2010.FontStyles.Default);
			item.SetFontPointSize((double)(int)Math.Round(font.SizeInPoints));
		}

		public virtual bool IsChartReport => false;

		protected Dictionary<Presentation.TblLeafNode, QueryColumnManager.QueryColumn> ValueColumns = new Dictionary<Presentation.TblLeafNode, QueryColumnManager.QueryColumn>(ObjectByReferenceEqualityComparer<Presentation.TblLeafNode>.Instance);
		protected Dictionary<Presentation.TblLayoutNode, QueryColumnManager.QueryColumn> HiddenColumns = new Dictionary<Presentation.TblLayoutNode, QueryColumnManager.QueryColumn>(ObjectByReferenceEqualityComparer<Presentation.TblLayoutNode>.Instance);
		protected Dictionary<Presentation.TblLayoutNode, QueryColumnManager.QueryColumn> NoHideConditionColumns = new Dictionary<Presentation.TblLayoutNode, QueryColumnManager.QueryColumn>(ObjectByReferenceEqualityComparer<Presentation.TblLayoutNode>.Instance);

		protected InvarianceTrackerClass InvarianceTracker = new InvarianceTrackerClass();
		public class InvarianceTrackerClass {
			private readonly LeafNodeResultsCache InvariantNodes;
			private readonly PathResultsCache InvariantPaths;
			private readonly PathToRowResultsCache InvariantPathsToRows;
			private readonly QueryValueResultsCache InvariantQueryValues;
			private readonly ObjectResultsCache InvariantIdTags;

			public InvarianceTrackerClass() {
				this.InvariantNodes = new LeafNodeResultsCache(this);
				this.InvariantPaths = new PathResultsCache(this);
				this.InvariantPathsToRows = new PathToRowResultsCache(this);
				this.InvariantQueryValues = new QueryValueResultsCache(this);
				this.InvariantIdTags = new ObjectResultsCache(this);
			}
			public void Reset() {
				this.InvariantNodes.Reset();
				this.InvariantPaths.Reset();
				this.InvariantPathsToRows.Reset();
				this.InvariantQueryValues.Reset();
				this.InvariantIdTags.Reset();
			}
			public InvarianceTrackerClass(InvarianceTrackerClass toCopy) {
				this.InvariantNodes = new LeafNodeResultsCache(this, toCopy.InvariantNodes);
				this.InvariantPaths = new PathResultsCache(this, toCopy.InvariantPaths);
				this.InvariantPathsToRows = new PathToRowResultsCache(this, toCopy.InvariantPathsToRows);
				this.InvariantQueryValues = new QueryValueResultsCache(this, toCopy.InvariantQueryValues);
				this.InvariantIdTags = new ObjectResultsCache(this, toCopy.InvariantIdTags);
			}

			public void AssumeInvariant(object o) {
				if (o is Presentation.TblLeafNode t)
					this.InvariantNodes.SetInvariant(t);
				else if (o is DBILibrary.DBI_Path p)
					this.InvariantPaths.SetInvariant(p);
				else if (o is DBILibrary.DBI_PathToRow pr)
					this.InvariantPathsToRows.SetInvariant(pr);
				else if (o is Presentation.TblQueryValue qv)
					this.InvariantQueryValues.SetInvariant(qv);
				else {
					this.InvariantIdTags.SetInvariant(o);
					return;
				}
				this.ClearNonInvariantCache();
			}

			public bool IsInvariant(object o) {
				if (o is Presentation.TblLeafNode t)
					return this.InvariantNodes.IsInvariant(t);
				if (o is DBILibrary.DBI_Path p)
					return this.InvariantPaths.IsInvariant(p);
				if (o is DBILibrary.DBI_PathToRow pr)
					return this.InvariantPathsToRows.IsInvariant(pr);
				if (o is Presentation.TblQueryValue qv)
					return this.InvariantQueryValues.IsInvariant(qv);
				return this.InvariantIdTags.IsInvariant(o);
			}

			private void ClearNonInvariantCache() {
				this.InvariantNodes.ClearCachedNonInvariants();
				this.InvariantPaths.ClearCachedNonInvariants();
				this.InvariantPathsToRows.ClearCachedNonInvariants();
				this.InvariantQueryValues.ClearCachedNonInvariants();
				this.InvariantIdTags.ClearCachedNonInvariants();
			}

			private abstract class ResultsCache<T> where T : class {
				protected readonly InvarianceTrackerClass Owner;
				private Dictionary<T, bool> Invariants;
				private int NumberOfNonInvariants;

				protected abstract IEqualityComparer<T> Comparer { get; }
				public ResultsCache(InvarianceTrackerClass owner) {
					this.Invariants = new Dictionary<T, bool>(this.Comparer);
					this.Owner = owner;
				}
				public ResultsCache(InvarianceTrackerClass owner, ResultsCache<T> toCopy) {
					this.Invariants = new Dictionary<T, bool>(toCopy.Invariants, this.Comparer);
					this.Owner = owner;
				}
				public void Reset() {
					this.Invariants.Clear();
					this.NumberOfNonInvariants = 0;
				}

				public virtual bool SetInvariant(T o) {
					bool wasAlreadySet = false;
					if (this.Invariants.TryGetValue(o, out bool result)) {
						if (result)
							return true; // Already set
						--this.NumberOfNonInvariants;
					}
					this.Invariants[o] = true;
					return wasAlreadySet;
				}

				public void SetNonInvariant(T o) {
					if (this.Invariants.TryGetValue(o, out bool result)) {
						if (result)
							// Already assumed to be invariant
							throw new InvalidOperationException();
						else
							// already known to be non-invariant
							return;
					}
					++this.NumberOfNonInvariants;
					this.Invariants[o] = false;
				}

				public bool IsInvariant(T o) {
					if (this.Invariants.TryGetValue(o, out bool result))
						return result;
					this.SetNonInvariant(o); // Invariance calculation can set things to be invariant
					result = this.CalculateExplicitlyDeclaredInvariance(o) || this.CalculateImplicitInvariance(o);
					// This happens to work for the situation the object is already invariant in which case it is now
					// set true in the table rather than redistributing this information to the dependent objects with
					// no benefit.
					if (result)
						this.Owner.AssumeInvariant(o);
					return result;
				}

				private bool CalculateExplicitlyDeclaredInvariance(T o) {
					// We don't name or mark any explicitly invariant values at the moment.
					return false;
				}
				protected abstract bool CalculateImplicitInvariance(T o);

				public void ClearCachedNonInvariants() {
					if (this.NumberOfNonInvariants == 0)
						return;
					this.NumberOfNonInvariants = 0;
					var invs = from kvp in this.Invariants where kvp.Value select kvp.Key;
					this.Invariants = new Dictionary<T, bool>(this.Comparer);
					foreach (var inv in invs)
						this.Invariants[inv] = true;
				}

				protected bool CalculateExpressionImpliedInvariance(DBILibrary.SqlExpression expr) {
					PathChecker pathChecker = new PathChecker(this.Owner);
					expr.TransformLeafNodes(pathChecker);
					return pathChecker.IsInvariant;
				}

				private class PathChecker : DBILibrary.SqlExpression.ILeafTransformation {
					private readonly InvarianceTrackerClass Owner;
					public bool IsInvariant = true;

					public PathChecker(InvarianceTrackerClass owner) {
						this.Owner = owner;
					}

					public DBILibrary.SqlExpression CustomLeafNode(object customLeafValue, TypeInfo.TypeInfo resultType, int currentScopeDepth) => null;

					public DBILibrary.SqlExpression Path(DBILibrary.DBI_Path path, int currentScopeDepth, int netScopeDepth) {
						if (netScopeDepth == 0 && !this.Owner.IsInvariant(path))
							this.IsInvariant = false;
						return null;
					}

					public DBILibrary.SqlExpression DataFlowSource(DataFlow.Source dataFlowSource, int currentScopeDepth) => null;
				}
			}
			private class LeafNodeResultsCache : ResultsCache<Presentation.TblLeafNode> {
				public LeafNodeResultsCache(InvarianceTrackerClass owner) : base(owner) { }
				public LeafNodeResultsCache(InvarianceTrackerClass owner, LeafNodeResultsCache toCopy) : base(owner, toCopy) { }

				public override bool SetInvariant(Presentation.TblLeafNode o) {
					bool wasAlreadySet = base.SetInvariant(o);
					if (!wasAlreadySet) {
						if (o is Presentation.TblColumnNode tcn)
							this.Owner.AssumeInvariant(tcn.Path);
						if (o is Presentation.TblQueryValueNode tqvn)
							this.Owner.AssumeInvariant(tqvn.Expression);
						if (o is Presentation.TblServerExprNode tsen && tsen.Expression.Op == DBILibrary.SqlExpression.OpName.Path)
							this.Owner.AssumeInvariant(tsen.Expression.Path);
					}
					return wasAlreadySet;
				}
				protected override IEqualityComparer<Presentation.TblLeafNode> Comparer => ObjectByReferenceEqualityComparer<Presentation.TblLeafNode>.Instance;
				protected override bool CalculateImplicitInvariance(Presentation.TblLeafNode o) {
					if (o is Presentation.TblColumnNode tcn)
						return this.Owner.IsInvariant(tcn.Path);
					if (o is Presentation.TblQueryValueNode tqvn)
						return this.Owner.IsInvariant(tqvn.Expression);
					if (o is Presentation.TblServerExprNode tsen)
						return this.CalculateExpressionImpliedInvariance(tsen.Expression);
					throw new NotImplementedException();
				}
			}
			private class PathResultsCache : ResultsCache<DBILibrary.DBI_Path> {
				public PathResultsCache(InvarianceTrackerClass owner) : base(owner) { }
				public PathResultsCache(InvarianceTrackerClass owner, PathResultsCache toCopy) : base(owner, toCopy) { }
				public override bool SetInvariant(DBILibrary.DBI_Path o) {
					bool wasAlreadySet = base.SetInvariant(o);
					if (!wasAlreadySet) {
						// See if the rowpath to the o column is made unique by this component column
						XAF.Database.Layout.UniqueConstraint thisrunits = o.ReferencedColumn.UConstrainedBy;
						if (thisrunits != null && thisrunits.Unique && thisrunits.WhereAttribute == null) {
							// This is the rowpath
							var prt = o.PathToContainingRow;
							// For each constrained field, if invariance applied to the o prt + unique constraint field matches then apply
							bool setit = true;
							foreach (DBILibrary.DBI_Column components in thisrunits.ConstrainedFields)
								if (!this.Owner.IsInvariant(new DBILibrary.DBI_Path(prt, components))) {
									setit = false;
									break;
								}
							if (setit)
								this.Owner.AssumeInvariant(prt);
						}
					}
					return wasAlreadySet;
				}
				protected override IEqualityComparer<DBILibrary.DBI_Path> Comparer => null;
				protected override bool CalculateImplicitInvariance(DBILibrary.DBI_Path o) {
					return this.Owner.IsInvariant(o.PathToContainingRow);
				}
			}
			private class PathToRowResultsCache : ResultsCache<DBILibrary.DBI_PathToRow> {
				public PathToRowResultsCache(InvarianceTrackerClass owner) : base(owner) { }
				public PathToRowResultsCache(InvarianceTrackerClass owner, PathToRowResultsCache toCopy) : base(owner, toCopy) { }

				protected override IEqualityComparer<DBILibrary.DBI_PathToRow> Comparer => null;
				public override bool SetInvariant(DBILibrary.DBI_PathToRow o) {
					bool wasAlreadySet = base.SetInvariant(o);
					if (!wasAlreadySet && o.IsCompound)
						this.Owner.AssumeInvariant(o.PathToReferencingColumn);
					return wasAlreadySet;
				}
				protected override bool CalculateImplicitInvariance(DBILibrary.DBI_PathToRow o) {
					return o.IsCompound && this.Owner.IsInvariant(o.PathToReferencingColumn);
				}
			}
			private class QueryValueResultsCache : ResultsCache<Presentation.TblQueryValue> {
				public QueryValueResultsCache(InvarianceTrackerClass owner) : base(owner) { }
				public QueryValueResultsCache(InvarianceTrackerClass owner, QueryValueResultsCache toCopy) : base(owner, toCopy) { }

				public override bool SetInvariant(Presentation.TblQueryValue o) {
					bool wasAlreadySet = base.SetInvariant(o);
					if (!wasAlreadySet) {
						if (o is Presentation.TblQueryPath tqvp)
							this.Owner.AssumeInvariant(tqvp.Path);
						if (o is Presentation.TblQueryExpression tqve && tqve.Expr.Op == DBILibrary.SqlExpression.OpName.Path)
							this.Owner.AssumeInvariant(tqve.Expr.Path);
					}
					return wasAlreadySet;
				}
				protected override IEqualityComparer<Presentation.TblQueryValue> Comparer => ObjectByReferenceEqualityComparer<Presentation.TblQueryValue>.Instance;
				protected override bool CalculateImplicitInvariance(Presentation.TblQueryValue o) {
					if (o is Presentation.TblQueryPath tqvp)
						return this.Owner.IsInvariant(tqvp.Path);
					if (o is Presentation.TblQueryExpression tqve)
						return this.CalculateExpressionImpliedInvariance(tqve.Expr);
					if (o is Presentation.TblQueryCalculation tqc) {
						bool result = true;
						foreach (Presentation.TblQueryValue v in tqc.Inputs)
							if (!this.Owner.IsInvariant(v)) {
								result = false;
								break;
							}
						return result;
					}
					throw new NotImplementedException();
				}

			}
			private class ObjectResultsCache : ResultsCache<object> {
				public ObjectResultsCache(InvarianceTrackerClass owner) : base(owner) { }
				public ObjectResultsCache(InvarianceTrackerClass owner, ObjectResultsCache toCopy) : base(owner, toCopy) { }
				public override bool SetInvariant(object o) {
					return base.SetInvariant(o);
				}
				protected override IEqualityComparer<object> Comparer => ObjectByReferenceEqualityComparer<object>.Instance;
				protected override bool CalculateImplicitInvariance(object o) {
					return false;
				}
			}
		}
		# endregion
	}
}
