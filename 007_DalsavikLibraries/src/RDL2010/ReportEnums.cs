/*
 * Declares the value sets and small interfaces that report-definition objects share. No enum here
 * has a Flags attribute, an explicit base type or explicit values, so each is int-backed and
 * numbered from zero in declaration order. The first member is therefore what default(T) and an
 * unset field hold. The interfaces let report pieces share common properties through one type,
 * such as height, style, visibility, data element naming, tooltip and action, bookmark and tablix
 * members. IReportItems adds item placement with a vertical cursor.
 */
using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries.RDL2010 {
	#region Enums
	/// <summary>
	/// Enum.Parse without ignoreCase and Enum.ToString go by member names exactly as spelled, so
	/// renaming a member such as Verticle changes the text it reads and writes; values run from
	/// None at 0 to All at 3.
	/// </summary>
	public enum AlignOrientation {
		None,
		Verticle,
		Horizontal,
		All
	}
	/// <summary>
	/// Partial is 0 and so the default, while True and False are ordinary members, making this a
	/// three-way choice rather than a bool.
	/// </summary>
	public enum AllowOutSidePlotArea {
		Partial,
		True,
		False
	}
	public enum Arrows {
		None,
		Triangle,
		SharpTriangle,
		Lines
	}
	public enum AxisLocation {
		Default,
		Opposite
	}
	public enum BackgroundGradientType {
		None,
		LeftRight,
		TopBottom,
		Center,
		DiagonalLeft,
		DiagonalRight,
		HorizontalCenter,
		VerticalCenter
	}
	/// <summary>
	/// Default is 0 and None is 1, so an unset hatch differs from an explicitly chosen None;
	/// inserting a member renumbers every member after it.
	/// </summary>
	public enum BackgroundHatchType {
		Default,
		None,
		BackwardDiagonal,
		Cross,
		DarkDownwardDiagonal,
		DarkHorizontal,
		DarkUpwardDiagonal,
		DashedVertical,
		DiagonalBrick,
		DiagonalCross,
		Divot,
		DottedDiamond,
		DottedGrid,
		ForwardDiagonal,
		Horizontal,
		HorizonalBrick,
		LargeCheckerBoard,
		LargeConfetti,
		LargeGrid,
		LightDownwardDiagonal,
		LightHorizonal,
		LightUpwardDiagonal,
		LightVertical,
		NarrowHorizontal,
		NarrowVertical,
		OutlineDiamond,
		Percent05,
		Percent10,
		Percent20,
		Percent25,
		Percent30,
		Percent40,
		Percent50,
		Percent60,
		Percent70,
		Percent75,
		Percent80,
		Percent90,
		Plaid,
		Shingle,
		SmallCheckBoard,
		SmallConfetti,
		SmallGrid,
		SolidDiamond,
		Sphere,
		Trellis,
		Vertical,
		Wave,
		Weave,
		WideDownwardDiagonal,
		WideUpwardDiagonal,
		ZigZag
	}
	public enum BackgroundRepeat {
		Default,
		Repeat,
		RepeatX,
		RepeatY,
		Fit,
		Clip
	}
	public enum BorderStyle {
		Default,
		None,
		Dotted,
		Dashed,
		Solid,
		Double,
		DashDot,
		DashDotDot
	}
	public enum BreakLineType {
		Ragged,
		Straight,
		None,
	}
	public enum CalloutLineAnchor {
		None,
		Arrow,
		Diamond,
		Square,
		Round
	}
	public enum CalloutStyle {
		Underline,
		Box,
		None
	}
	public enum Cardinality {
		Optional,
		Required,
		Multiple,
		Any
	}
	public enum ChartBorderSkinType {
		None,
		Emboss,
		Raised,
		Sunken,
		FrameThin1,
		FrameThin2,
		FrameThin3,
		FrameThin4,
		FrameThin5,
		FrameThin6,
		FrameTitle1,
		FrameTitle2,
		FrameTitle3,
		FrameTitle4,
		FrameTitle5,
		FrameTitle6,
		FrameTitle7,
		FrameTitle8
	}
	/// <summary>
	/// Auto is 0, so an unset ChartEnabled means Auto, not True or False.
	/// </summary>
	public enum ChartEnabled {
		Auto,
		True,
		False
	}
	/// <summary>
	/// Default (0) and Auto (1) are separate members, so an unset interval is Default, not Auto.
	/// </summary>
	public enum ChartIntervals {
		Default,
		Auto,
		Number,
		Years,
		Months,
		Weeks,
		Days,
		Hours,
		Minutes,
		Seconds,
		Milliseconds
	}
	public enum ChartMarkerType {
		None,
		Square,
		Circle,
		Diamond,
		Triangle,
		Cross,
		Star4,
		Star5,
		Star6,
		Star10,
		Auto
	}
	public enum ChartSubtype {
		Plain,
		Stacked,
		PercentStacked,
		Smooth,
		Stepped,
		Pie,
		ExplodedPie,
		Doughnut,
		ExplodedDoughnut,
		Funnel,
		Pyramid,
		Bubble,
		Candlestick,
		Stock,
		Bar,
		Column,
		BoxPlot,
		ErrorBar,
		Radar
	}
	public enum ChartType {
		Column,
		Bar,
		Line,
		Shape,
		Scatter,
		Area,
		Range,
		Polar
	}
	public enum CommandType {
		Text,
		StoredProcedure,
		TableDirect
	}
	public enum DataElementOutput {
		Output,
		NoOutput,
		ContentsOnly
	}
	public enum DataElementStyle {
		Auto,
		AttributeNormal,
		ElementNormal
	}
	public enum DataLabelPosition {
		Auto,
		Top,
		TopLeft,
		TopRight,
		Left,
		Center,
		Right,
		BottomRight,
		Bottom,
		BottomLeft,
		OutSide
	}
	/// <summary>
	/// True comes first, so default(DefaultedBool) is True, not Auto; only an explicit Auto selects
	/// the third state, unlike ChartEnabled, where Auto is 0.
	/// </summary>
	public enum DefaultedBool {
		True,
		False,
		Auto,
	}
	public enum DerivedSeriesFormula {
		BollingerBands,
		MovingAverage,
		ExponentialMovingAverage,
		TriangularMovingAverage,
		WeightedMovingAverage,
		MACD,
		DetrendedPriceOscillator,
		Envelopes,
		Performance,
		RateOfChange,
		RelativeStrengthIndex,
		StandardDeviation,
		TRIX,
		Mean,
		Median
	}
	/// <summary>
	/// Auto is 0, so a field that is never set gets the Auto treatment.
	/// </summary>
	public enum EvaluationMode {
		/// <summary>
		/// Any value that looks like an expression shall receive that treatment, 
		/// otherwise the value is a constant.
		/// </summary>
		Auto,
		/// <summary>
		/// Value is always an expression (e.g. prepend the "="
		/// </summary>
		Expression,
		/// <summary>
		/// Value is always a constant
		/// </summary>
		Constant
	}
	public enum FontStyles {
		Default,
		Normal,
		Italic
	}
	public enum FontWeighting {
		Default,
		Thin,
		ExtraThin,
		Light,
		Normal,
		Medium,
		SemiBold,
		Bold,
		ExtraBold,
		Heavy
	}
	public enum KeepWithGroup {
		None,
		Before,
		After
	}
	/// <summary>
	/// Rotate90 is 0 and None is last, so default(LabelRotation) is Rotate90 rather than None.
	/// </summary>
	public enum LabelRotation {
		Rotate90,
		Rotate30,
		Rotate45,
		None
	}
	public enum ProjectionMode {
		Oblique,
		Perspective
	}
	public enum LayoutDirectionChoice {
		LTR,
		RTL
	}
	public enum LegendLayout {
		AutoTable,
		Column,
		Row,
		WideTable,
		TallTable
	}
	public enum LineSeparator {
		None,
		Line,
		ThickLine,
		DoubleLine,
		DashLine,
		DotLine,
		GradientLine,
		ThickGradientLine
	}
	public enum ListStyle {
		None,
		Numbered,
		Bulleted
	}
	public enum MarkupType {
		None,
		HTML
	}
	public enum PageBreakType {
		None,
		Start,
		End,
		StartAndEnd,
		Between
	}
	public enum Palette {
		Default,
		EarthTones,
		Excel,
		GrayScale,
		Light,
		Pastel,
		SemiTransparent,
		Berry,
		Chocolate,
		Fire,
		SeaGreen,
		BrightPastel,
		Custom
	}
	public enum PaletteHatchBehavior {
		Default,
		None,
		Always
	}
	/// <summary>
	/// Auto is 0 and the 22 members run through After at 21, mixing sides, corners, Near/Far and
	/// Before/After in one set.
	/// </summary>
	public enum Position {
		Auto,
		Top,
		Right,
		Bottom,
		Left,
		Center,
		TopLeft,
		TopCenter,
		TopRight,
		LeftTop,
		LeftCenter,
		LeftBottom,
		RightTop,
		RightCenter,
		RightBottom,
		BottomRight,
		BottomCenter,
		BottomLeft,
		Near,
		Far,
		Before,
		After
	}
	public enum ReportParameterDataType {
		Boolean,
		DateTime,
		Integer,
		Float,
		String
	}
	public enum Relation {
		Equal,
		Like,
		NotEqual,
		GreaterThan,
		GreaterThanOrEqual,
		LessThan,
		LessThanOrEqual,
		TopN,
		BottomN,
		TopPercent,
		BottomPercent,
		In,
		Between
	}
	public enum SortDirection {
		Ascending,
		Descending
	}
	public enum Source {
		External,
		Embedded,
		Database
	}
	public enum Sizing {
		AutoSize,
		Fit,
		FitProportional,
		Clip
	}
	/// <summary>
	/// The third member is the lowercase real, so a case-sensitive parse of its name needs that
	/// exact lowercase spelling.
	/// </summary>
	public enum Shading {
		None,
		Simple,
		real,
	}
	public enum TextAlignment {
		Default,
		General,
		Left,
		Center,
		Right
	}
	public enum TextDecoration {
		Default,
		None,
		Underline,
		Overline,
		LineThrough
	}
	public enum TextEffect {
		Default,
		None,
		Shadow,
		Demboss,
		Embed,
		Frame
	}
	public enum TextOrientation {
		Auto,
		Horizontal,
		Rotated90,
		Rotated270,
		Stacked,
	}
	/// <summary>
	/// Outside is 0, so an unset tick mark means Outside; None comes last at 3.
	/// </summary>
	public enum TickMarkType {
		Outside,
		Inside,
		Cross,
		None,
	}
	public enum TitlePosition {
		Center,
		Near,
		Far
	}
	public enum VerticalAlignment {
		Default,
		Top,
		Middle,
		Bottom
	}
	#endregion
	#region Interfaces
	public interface IExpression {
		string RDLVariantText { get; }
		string RDLText { get; }
	}
	/// <summary>
	/// Height is nullable, so null can stand for no height given, kept apart from any Size value.
	/// </summary>
	public interface IRdlHeight {
		Size? Height { get; set; }
	}
	public interface IRdlStyle {
		Style Style { get; set; }
	}
	public interface IRdlVisibility {
		Visibility Visibility { get; set; }
	}
	public interface IReportDataElement {
		Expression DataElementName { get; set; }
		/// <summary>
		/// Nullable here as well, so null stays distinct from Output, which is the enum's 0 value.
		/// </summary>
		DataElementOutput? DataElementOutput { get; set; }
	}
	public interface IReportItemActions {
		Expression ToolTip { get; set; }
		ActionInfo ActionInfo { get; set; }
	}
	public interface IReportItemBookMark {
		Expression BookMark { get; set; }
	}
	/// <summary>
	/// Implementers keep a VerticalCursor that can be read and set, a read-only Bottom and an
	/// AdvanceLine step alongside adding items; the second AddReportItem overload takes an explicit
	/// top Size.
	/// </summary>
	public interface IReportItems {
		void AddReportItem(ReportItem item);
		void AddReportItem(ReportItem item, Size top);
		Size VerticalCursor { get; set; }
		Size Bottom { get; }
		void AdvanceLine();
	}
	public interface IScope {
		string Name { get; }
	}
	public interface ITablixMembers {
		/// <summary>
		/// The list property has a setter, so callers can replace the whole list, not just change
		/// its contents.
		/// </summary>
		List<TablixMember> TablixMembers { get; set; }
	}
	#endregion
}
