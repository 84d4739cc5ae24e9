using System;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries.TypeInfo;
using Expression = Dalsavik.Libraries.RDL2010.Expression;
using Size = Dalsavik.Libraries.RDL2010.Size;

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// Grid line style for both Axis & Plot Area
	/// </summary>
	public abstract class GridLines : PlotArea {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "ShowGridLines", ShowGridLines);
		}

		private bool? pShowGridLines;
		/// <summary>
		/// End points of gridline coincide with end points of axis;
		/// default: true
		/// </summary>
		public bool? ShowGridLines {
			get { return pShowGridLines; }
			set {
				// Setting null clears hasContent even if other properties set it before, so
				// assigning null here after setting a base property marks the whole element empty.
				hasContent = value.HasValue;
				pShowGridLines = value;
			}
		}
	}

	/// <summary>
	/// Axis Grid line style for Axis
	/// </summary>
	public class MajorGridLines : GridLines {
	}

	/// <summary>
	/// Axis Grid line style for Axis
	/// </summary>
	public class MinorGridLines : GridLines {
	}

	/// <summary>
	/// Style Position for Axis and Data Label
	/// </summary>
	public abstract class StylePosition : PlotArea {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Position", Position);
		}

		private Position? pPosition;
		/// <summary>
		/// LowerLeft, Left, UpperLeft, Top, TopRight, Right, BottomRight, Bottom, BottomLeft, Center;
		/// default: Center
		/// </summary>
		public Position? Position {
			get { return pPosition; }
			set {
				// Unlike the bool setters, assigning null still marks the element as having
				// content.
				hasContent = true;
				pPosition = value;
			}
		}
	}

	/// <summary>
	/// Title definition grouping
	/// </summary>
	public class Title : StylePosition {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Caption", Caption);
		}

		private Expression pCaption;
		/// <summary>
		/// Contains axix title (string).
		/// </summary>
		public Expression Caption {
			get { return pCaption; }
			set {
				hasContent = true;
				pCaption = value;
			}
		}
	}

	/// <summary>
	/// Base grouping for chart elements with position and visibility
	/// </summary>
	public abstract class StylePositionVisible : StylePosition {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Visible", Visible);
		}

		private bool? pVisible;
		/// <summary>
		/// Data value is shown; default: false
		/// </summary>
		public bool? Visible {
			get { return pVisible; }
			set {
				// Same as ShowGridLines: a null assignment resets hasContent for the whole
				// element, including the Position or Caption set earlier.
				hasContent = value.HasValue;
				pVisible = value;
			}
		}
	}

	/// <summary>
	/// Data element label for a DataPoint
	/// </summary>
	public class DataLabel : StylePositionVisible {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Value", Value);
		}

		private Expression pValue;
		/// <summary>
		/// Expression for value
		/// </summary>
		public Expression Value {
			get { return pValue; }
			set {
				hasContent = true;
				pValue = value;
			}
		}
	}

	/// <summary>
	/// Contains sufficient instructions for the renderer to create a legend
	/// </summary>
	public class Legend : StylePositionVisible {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Layout", Layout);
			Helpers.AddProperty(Cardinality.Optional, node, "InsidePlotArea", InsidePlotArea);
			}

		private Layout? pLayout;
		/// <summary>
		/// Columns, Rows, Auto; default: Columns
		/// </summary>
		public Layout? Layout {
			get { return pLayout; }
			set {
				hasContent = true;
				pLayout = value;
			}
		}

		private bool? pInsidePlotArea;
		/// <summary>
		/// Specifies whether to place the legend inside or outside the plot area. default: false.
		/// </summary>
		public bool? InsidePlotArea {
			get { return pInsidePlotArea; }
			set {
				hasContent = true;
				pInsidePlotArea = value;
			}
		}
	}

	/// <summary>
	/// Provides properties that specify the data point marker in a chart
	/// </summary>
	public class Marker : PlotArea {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Type", Type);
			Helpers.AddProperty(Cardinality.Optional, node, "Size", Size);
		}

		private MarkerType? pType;
		/// <summary>
		/// The marker. Legal values include: Square, Circle, Diamond, Triangle
		/// Cross, FatCross, X, None. default: None.
		/// </summary>
		public MarkerType? Type {
			get { return pType; }
			set {
				hasContent = true;
				pType = value;
			}
		}

		private Size? pSize;
		/// <summary>
		/// Determines the size of the marker in points.
		/// </summary>
		public Size? Size {
			get { return pSize; }
			set {
				hasContent = true;
				pSize = value;
			}
		}
	}

	/// <summary>
	/// Dynamic categories and series contain expressions that are evaluated at report execution time to
	/// create any number of categories or series.
	/// Label contains an expression that is used to produce the labels for categories or series coming
	/// from a dynamic source.
	/// Grouping contains a group definition. (Grouping description omitted.)
	/// Sorting contains a sort definition. (Sorting description omitted.)
	/// Subtotal true/false to denote that categories are subtotaled.
	/// </summary>
	public abstract class DynamicCategoriesSeries : GroupingSorting {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node, Cardinality LabelCardinality) {
			// The grouping and sorting part of the base is always written as Required whatever the
			// label cardinality is; only Label follows the caller's choice.
			base.AddProperties(node, Cardinality.Required);
			Helpers.AddProperty(LabelCardinality, node, "Label", Label);
		}
		/// <summary>
		/// Contained properties - for base class that is Required
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// DynamicSeries keeps this override, so its Label is Required; DynamicCategories
			// overrides it again to pass Optional.
			AddProperties(node, Cardinality.Required);
		}

		private Expression pLabel;
		/// <summary>
		/// Expression to be evaluated at runtime to generate a category or series label; default: empty
		/// </summary>
		public Expression Label {
			get { return pLabel; }
			set {
				hasContent = true;
				pLabel = value;
			}
		}
	}

	/// <summary>
	/// Dynamic categories contain expressions that are evaluated at report execution time to
	/// create any number of categories.
	/// </summary>
	public class DynamicCategories : DynamicCategoriesSeries {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// Categories may omit Label, while series must supply one.
			base.AddProperties(node, Cardinality.Optional);
		}
	}

	/// <summary>
	/// Dynamic series contain expressions that are evaluated at report execution time to
	/// create any number of series.
	/// </summary>
	public class DynamicSeries : DynamicCategoriesSeries {
	}

	/// <summary>
	/// Series grouping contains series properties, like Dynamic And StaticSeries, that must be
	/// evaluated at report execution time.
	/// </summary>
	public class SeriesGrouping : PlotArea {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			// The dynamic series is passed as an element object, so it writes under its own
			// element name; the lazy getter may have created an empty instance, which IsUsed in
			// HasContent is expected to screen out.
			Helpers.AddProperty(Cardinality.Optional, node, pDynamicSeries);
			Helpers.AddNestedProperties(Cardinality.Any, node, "StaticSeries", pStaticSeries);
			}
		internal override bool HasContent {
			get {
				// HasContent is sticky: once any check is true the field stays true, so clearing a
				// child later never turns this grouping back into empty.
				hasContent = hasContent || base.HasContent || IsUsed(pDynamicSeries) || IsUsed(pStaticSeries);
				return hasContent;
				}
			}

		private DynamicSeries pDynamicSeries; // Optional
		/// <summary>
		/// Dynamic series grouping; default: no series
		/// </summary>
		public DynamicSeries DynamicSeries {
			// Reading this property creates and keeps an empty DynamicSeries, so code that only
			// inspects it still leaves a non-null field behind; HasContent goes through IsUsed
			// rather than a null test for that reason.
			get { return pDynamicSeries ?? (pDynamicSeries = new DynamicSeries()); }
			set { pDynamicSeries = value; }
		}

		private System.Collections.Generic.List<StaticMember> pStaticSeries; // Multiple
		/// <summary>
		/// Series item collection
		/// </summary>
		public System.Collections.Generic.List<StaticMember> StaticSeries {
			// As with DynamicSeries, the getter creates and stores an empty list on first read, so
			// a null field means the list was never touched.
			get { return pStaticSeries ?? (pStaticSeries = new System.Collections.Generic.List<StaticMember>()); }
			set { pStaticSeries = value; }
		}
	}

	/// <summary>
	/// The CategoryGrouping contains nodes that specify categories.
	///	</summary>
	public class CategoryGrouping : RdlBase {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// No base.AddProperties call: CategoryGrouping writes only its dynamic and static
			// categories.
			Helpers.AddProperty(Cardinality.Optional, node, pDynamicCategories);
			Helpers.AddNestedProperties(Cardinality.Any, node, "StaticCategories", pStaticCatagories);
			}
		internal override bool HasContent {
			get {
				// Unlike SeriesGrouping, the base here is RdlBase, so base.HasContent adds no
				// style or plot area properties; the other rules match SeriesGrouping.
				hasContent = hasContent || base.HasContent || IsUsed(pDynamicCategories) || IsUsed(pStaticCatagories);
				return hasContent;
				}
			}

		private DynamicCategories pDynamicCategories;	// Optional
		/// <summary>
		/// Dynamic categories grouping; default: no categories
		/// </summary>
		public DynamicCategories DynamicCategories {
			get { return pDynamicCategories ?? (pDynamicCategories = new DynamicCategories()); }
			set { pDynamicCategories = value; }
		}

		private System.Collections.Generic.List<StaticMember> pStaticCatagories; // Multiple
		/// <summary>
		/// Category item collection
		/// </summary>
		public System.Collections.Generic.List<StaticMember> StaticCatagories {
			get { return pStaticCatagories ?? (pStaticCatagories = new System.Collections.Generic.List<StaticMember>()); }
			set { pStaticCatagories = value; }
		}
	}

	/// <summary>
	/// A static item within the dynamic category
	/// </summary>
	public class StaticMember : RdlBase {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// Label is Required, so every static member writes a Label element.
			Helpers.AddProperty(Cardinality.Required, node, "Label", Label);
		}
		/// <summary>
		/// Default Constructor
		/// </summary>
		public StaticMember() {
		}
		/// <summary>
		/// Direct Constructor
		/// </summary>
		/// <param name="e">The initial Label value</param>
		public StaticMember(Expression e) {
			// Going through the setter marks the member as having content even when e is null.
			Label = e;
		}

		private Expression pLabel;
		/// <summary>
		/// Category or series label definition
		/// </summary>
		public Expression Label {
			get { return pLabel; }
			set {
				hasContent = true;
				pLabel = value;
			}
		}
	}

	/// <summary>
	/// Defines a series that is comprised of one row of data in the dataset and is used to group the
	/// category (X) and value (Y) respectively. The size of DataPoints is equal to the number of
	/// categories in the series. DataPoints is a collection of DataPoint types.
	/// </summary>
	public class ChartSeries : RdlBase {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// DataPoints is written with Multiple cardinality and placed before PlotType, so a
			// series is expected to carry at least one data point.
			Helpers.AddNestedProperties(Cardinality.Multiple, node,"DataPoints", pDataPoints);
			Helpers.AddProperty(Cardinality.Optional, node, "PlotType", PlotType);
			}
		internal override bool HasContent {
			get {
				// A series with no PlotType counts as content even when it has no data points, so
				// it is written by default; setting PlotType alone does not mark it, since that
				// setter leaves hasContent alone.
				hasContent = hasContent || !PlotType.HasValue || IsUsed(pDataPoints);
				return hasContent;
				}
			}

		private System.Collections.Generic.List<DataPoint> pDataPoints;
		/// <summary>
		/// Chart data points collection
		/// </summary>
		public System.Collections.Generic.List<DataPoint> DataPoints {
			get { return pDataPoints ?? (pDataPoints = new System.Collections.Generic.List<DataPoint>()); }
			set { pDataPoints = value; }
		}

		private PlotType? pPlotType;
		/// <summary>
		/// Either Bar, Line, Area, Pie or Scatter; default: Bar
		/// </summary>
		public PlotType? PlotType {
			get { return pPlotType; }
			// Leaves hasContent alone; HasContent reads PlotType directly instead.
			set { pPlotType = value; }
		}
	}

	/// <summary>
	/// Provides properties that specify the value axis of a chart
	/// </summary>
	public class Axis : PlotArea {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Visible", Visible);
			// Title and grid lines are written as their own elements, and the lazy getters may
			// create empty instances, which is why HasContent checks them with IsUsed rather than
			// a null test.
			Helpers.AddProperty(Cardinality.Optional, node, pTitle);
			Helpers.AddProperty(Cardinality.Optional, node, "Margin", Margin);
			Helpers.AddProperty(Cardinality.Optional, node, "MajorTickMarks", MajorTickMarks);
			Helpers.AddProperty(Cardinality.Optional, node, "MinorTickMarks", MinorTickMarks);
			Helpers.AddProperty(Cardinality.Optional, node, pMajorGridLines);
			Helpers.AddProperty(Cardinality.Optional, node, pMinorGridLines);
			Helpers.AddProperty(Cardinality.Optional, node,"MajorInterval", MajorInterval);
			Helpers.AddProperty(Cardinality.Optional, node,"MinorInterval", MinorInterval);
			Helpers.AddProperty(Cardinality.Optional, node,"Reverse", Reverse);
			Helpers.AddProperty(Cardinality.Optional, node,"CrossAt", CrossAt);
			Helpers.AddProperty(Cardinality.Optional, node, "Interlaced", Interlaced);
			Helpers.AddProperty(Cardinality.Optional, node, "Scalar", Scalar);
			Helpers.AddProperty(Cardinality.Optional, node, "Min", Min);
			Helpers.AddProperty(Cardinality.Optional, node, "Max", Max);
			Helpers.AddProperty(Cardinality.Optional, node, "LogScale", LogScale);
		}
		internal override bool HasContent {
			get {
				// Axis setters leave hasContent alone, so content is derived here from every
				// property; a property added to AddProperties has to be added to this check as
				// well, or an axis holding only that property is treated as empty.
				hasContent = hasContent || base.HasContent || Visible.HasValue || IsUsed(pTitle) || Margin.HasValue || MajorTickMarks.HasValue || MinorTickMarks.HasValue || IsUsed(pMajorGridLines) || IsUsed(pMinorGridLines) || MajorInterval != null || MinorInterval != null || Reverse.HasValue || CrossAt != null || Interlaced.HasValue || Scalar.HasValue || Min != null || Max != null || LogScale.HasValue;
				return hasContent;
			}
		}

		private bool? pVisible;
		/// <summary>
		/// Property visible const: true so should not be shown
		/// </summary>
		public bool? Visible {
			get { return pVisible; }
			set { pVisible = value; }
		}

		private Title pTitle; //Optional
		/// <summary>
		/// Axis title. The axis title defaults to not visible; default: true.
		/// </summary>
		public Title Title {
			get { return pTitle ?? (pTitle = new Title()); }
			set { pTitle = value; }
		}

		private bool? pMargin;
		/// <summary>
		/// Whether not the axis will draw space on either end of the chart area; default: false
		/// </summary>
		public bool? Margin {
			get { return pMargin; }
			set { pMargin = value; }
		}

		private TickMarks? pMajorTickMarks;
		/// <summary>
		/// None, Inside, Outside, Cross; default: Inside.
		/// </summary>
		public TickMarks? MajorTickMarks {
			get { return pMajorTickMarks; }
			set { pMajorTickMarks = value; }
		}

		private TickMarks? pMinorTickMarks;
		/// <summary>
		/// None, Inside, Outside, Cross; default: Inside.
		/// </summary>
		public TickMarks? MinorTickMarks {
			get { return pMinorTickMarks; }
			set { pMinorTickMarks = value; }
		}

		private MajorGridLines pMajorGridLines; // Optional
		/// <summary>
		/// Major grid lines
		/// </summary>
		public MajorGridLines MajorGridLines {
			get { return pMajorGridLines ?? (pMajorGridLines = new MajorGridLines()); }
			set { pMajorGridLines = value; }
		}

		private MinorGridLines pMinorGridLines; // Optional
		/// <summary>
		/// Minor grid lines
		/// </summary>
		public MinorGridLines MinorGridLines {
			get { return pMinorGridLines ?? (pMinorGridLines = new MinorGridLines()); }
			set { pMinorGridLines = value; }
		}

		private Expression pMajorInterval;
		/// <summary>
		/// Interval between tick marks and grid lines
		/// </summary>
		public Expression MajorInterval {
			get { return pMajorInterval; }
			set { pMajorInterval = value; }
		}

		private Expression pMinorInterval;
		/// <summary>
		/// Interval between tick marks and grid lines
		/// </summary>
		public Expression MinorInterval {
			get { return pMinorInterval; }
			set { pMinorInterval = value; }
		}

		private bool? pReverse;
		/// <summary>
		/// To Reverse the axis where the first point is at the ending point;
		/// default: false
		/// </summary>
		public bool? Reverse {
			get { return pReverse; }
			set { pReverse = value; }
		}

		private Expression pCrossAt;
		/// <summary>
		/// Axis value where the other axis should cross.
		/// If the other axis is a CategoryAxis the value should be the index of
		/// the category, for a ValueAxis it should be value along the axis in axis
		/// units. Having a '0' value is equivalent to omitting the CrossAt.
		/// </summary>
		public Expression CrossAt {
			get { return pCrossAt; }
			set { pCrossAt = value; }
		}

		private bool? pInterlaced;
		/// <summary>
		/// Color bands fill every other interval of the plot area;
		/// default: false.
		/// </summary>
		public bool? Interlaced {
			get { return pInterlaced; }
			set { pInterlaced = value; }
		}

		private bool? pScalar;
		/// <summary>
		/// Specifies the axis is proportional to actual data;
		/// default: false.
		/// </summary>
		public bool? Scalar {
			get { return pScalar; }
			set { pScalar = value; }
		}

		private Expression pMin;
		/// <summary>
		/// Minimum for the axis
		/// </summary>
		public Expression Min {
			get { return pMin; }
			set { pMin = value; }
		}

		private Expression pMax;
		/// <summary>
		/// Maximum for the axis.
		/// </summary>
		public Expression Max {
			get { return pMax; }
			set { pMax = value; }
		}

		private bool? pLogScale;
		/// <summary>
		/// Specifies the scale is logarithmic
		/// </summary>
		public bool? LogScale {
			get { return pLogScale; }
			set { pLogScale = value; }
		}
	}

	/// <summary>
	/// Axis which implements Value & TickMarks properties
	/// </summary>
	public class ValueAxis : RdlBase {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// The axis is Required here; CategoryAxis inherits the same output, so both write one
			// nested Axis element.
			Helpers.AddProperty(Cardinality.Required, node, pAxis);
		}
		internal override bool HasContent {
			get {
				// Reading Axis creates an empty Axis, so this test goes through IsUsed and not a
				// null check.
				hasContent = hasContent || IsUsed(pAxis);
				return hasContent;
				}
			}

		private Axis pAxis;
		/// <summary>
		/// Contains an Axis object. which contains the properties that are
		/// used to present an axis.
		/// </summary>
		public Axis Axis {
			get { return pAxis ?? (pAxis = new Axis()); }
			set { pAxis = value; }
		}
	}

	/// <summary>
	/// Axis that presents the categories of a chart
	/// </summary>
	public class CategoryAxis : ValueAxis {
	}

	/// <summary>
	/// The datapoint collection
	/// </summary>
	public class DataPoint : PlotArea {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			// DataValues uses Multiple cardinality, so a data point is expected to hold at least
			// one value.
			Helpers.AddNestedProperties(Cardinality.Multiple, node,"DataValues", pDataValues);
			Helpers.AddProperty(Cardinality.Optional, node, pDataLabel);
			Helpers.AddProperty(Cardinality.Optional, node, pMarker);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", DataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", DataElementOutput);
		}
		internal override bool HasContent {
			get {
				// DataElementName counts as content when it is set to any non-null string, empty
				// included.
				hasContent = hasContent || base.HasContent || IsUsed(pDataValues) || IsUsed(pDataLabel) || IsUsed(pMarker) || DataElementName != null || DataElementOutput.HasValue;
				return hasContent;
			}
		}

		private System.Collections.Generic.List<DataValue> pDataValues;
		/// <summary>
		/// Datavalues collection
		/// </summary>
		public System.Collections.Generic.List<DataValue> DataValues {
			get { return pDataValues ?? (pDataValues = new System.Collections.Generic.List<DataValue>()); }
			set { pDataValues = value; }
		}

		private DataLabel pDataLabel;
		/// <summary>
		/// Data element label, default no labels (optional)
		/// </summary>
		public DataLabel DataLabel {
			get { return pDataLabel ?? (pDataLabel = new DataLabel()); }
			set { pDataLabel = value; }
		}

		private Marker pMarker;
		/// <summary>
		/// Provides properties that specify the data point marker in a chart
		/// </summary>
		public Marker Marker {
			get { return pMarker ?? (pMarker = new Marker()); }
			set { pMarker = value; }
		}

		private string pDataElementName;
		/// <summary>
		/// Specifies the data element name.
		/// </summary>
		public string DataElementName {
			get { return pDataElementName; }
			set { pDataElementName = value; }
		}

		private DataElementOutput? pDataElementOutput;
		/// <summary>
		/// Indicates whether the data element should be output;
		/// Output, NoOutput, ContentsOnly; default: Output
		/// </summary>
		public DataElementOutput? DataElementOutput {
			get { return pDataElementOutput; }
			set { pDataElementOutput = value; }
		}

		/// <summary>
		/// Adds values to the DataValues collection
		/// </summary>
		/// <param name="args">Array of expressions to add</param>
		public void AddValues(params Expression[] args) {
			// One DataValue per argument, kept in argument order; a call with no arguments adds
			// nothing but still creates the empty DataValues list.
			foreach (Expression e in args) {
				DataValues.Add(new DataValue(e));
			}
		}
	}

	/// <summary>
	/// Data value contains representation of a single data value.
	/// </summary>
	public class DataValue : RdlBase {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "Value", Value);
		}
		/// <summary>
		/// Default constructor
		/// </summary>
		public DataValue() {
		}
		/// <summary>
		/// Direct constructor
		/// </summary>
		/// <param name="e">The initial Value</param>
		public DataValue(Expression e) {
			// Setting through the property marks this value as having content, even when e is
			// null.
			Value = e;
		}

		private Expression pValue;
		/// <summary>
		/// Required expression that defines the value to display for the data point. 
		/// </summary>
		public Expression Value {
			get { return pValue; }
			set {
				hasContent = true;
				pValue = value;
			}
		}
	}

	/// <summary>
	/// The additional appearance properties of the Chart control
	/// </summary>
	public class ThreeDProperties : RdlBase {
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, "Enabled", Enabled);
			// ProjectionMode is written only as Orthographic; a null or false flag writes nothing,
			// which leaves the renderer's default projection.
			if (ProjectoinModeOrthographic.HasValue && ProjectoinModeOrthographic.Value)
				Helpers.AddProperty(Cardinality.Optional, node, "ProjectionMode", "Orthographic");
			Helpers.AddProperty(Cardinality.Optional, node, "Perspective", Perspective);
			Helpers.AddProperty(Cardinality.Optional, node, "Rotation", Rotation);
			Helpers.AddProperty(Cardinality.Optional, node, "Inclination", Inclination);
			Helpers.AddProperty(Cardinality.Optional, node, "Shading", Shading);
			Helpers.AddProperty(Cardinality.Optional, node, "WallThickness", WallThickness);
			// DrawingStyle is written only as Cylinder, so false and null both leave the default
			// rectangular style.
			if (DrawingStyleCylinder.HasValue && DrawingStyleCylinder.Value)
				Helpers.AddProperty(Cardinality.Optional, node, "DrawingStyle", "Cylinder");
			Helpers.AddProperty(Cardinality.Optional, node, "Clustered", Clustered);
		}
		internal override bool HasContent {
			get {
				// The two flag properties count as content once set, even to false, but
				// AddProperties writes their element only when the value is true; a false value
				// therefore yields an element with no 3D child for that flag.
				hasContent |= Enabled.HasValue || ProjectoinModeOrthographic.HasValue || Perspective.HasValue || Rotation.HasValue || Inclination.HasValue || Shading.HasValue || WallThickness.HasValue || DrawingStyleCylinder.HasValue || Clustered.HasValue;
				return hasContent;
			}
		}

		private bool? pEnabled;
		/// <summary>
		/// Set the chart to be 3D or 2D.
		/// </summary>
		public bool? Enabled {
			get { return pEnabled; }
			set { pEnabled = value; }
		}

		private bool? pProjectoinModeOrthographic;
		/// <summary>
		/// Chart projection mode is Prospective or Orthographics.
		/// </summary>
		public bool? ProjectoinModeOrthographic {
			get { return pProjectoinModeOrthographic; }
			set { pProjectoinModeOrthographic = value; }
		}

		private int? pPerspective;
		/// <summary>
		/// Increase from 0-100 the perspective when drawing a chart.
		/// </summary>
		public int? Perspective {
			get { return pPerspective; }
			set { pPerspective = value; }
		}

		private int? pRotation;
		/// <summary>
		/// Degrees that the chart rotates on its vertical axis 
		/// </summary>
		public int? Rotation {
			get { return pRotation; }
			set { pRotation = value; }
		}

		private int? pInclination;
		/// <summary>
		/// Degrees that the chart rotates on its horizontal axis 
		/// </summary>
		public int? Inclination {
			get { return pInclination; }
			set { pInclination = value; }
		}

		private Shading? pShading;
		/// <summary>
		/// Shading of the charting canvas or walls: Simple, Real
		/// </summary>
		public Shading? Shading {
			get { return pShading; }
			set { pShading = value; }
		}

		private int? pWallThickness;
		/// <summary>
		/// The thickness of the walls of the chart canvas measured as 1/10th to 5 percentage of the height of the chart
		/// </summary>
		public int? WallThickness {
			get { return pWallThickness; }
			set { pWallThickness = value; }
		}

		private bool? pDrawingStyleCylinder;
		/// <summary>
		/// Chart is drawn in 3D a Cylindrical, false: Rectangular
		/// </summary>
		public bool? DrawingStyleCylinder {
			get { return pDrawingStyleCylinder; }
			set { pDrawingStyleCylinder = value; }
		}

		private bool? pClustered;
		/// <summary>
		/// A chart can be drawn with a 3d look where each element is drawn on top of the next so smaller values are hidden behind larger values, clustered draws each element of the same index next to each other with a space in between them
		/// </summary>
		public bool? Clustered {
			get { return pClustered; }
			set { pClustered = value; }
		}
	}
}
