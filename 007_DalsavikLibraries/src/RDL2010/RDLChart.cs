using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010 {
	#region StripLine
	public class ChartStripLine : RdlBase, IRdlStyle {

		Style pStyle;
		/// <summary>
		/// Gets or sets the <see cref="Style"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			// Reading Style creates an empty Style. That makes pStyle non-null, so HasContent
			// reports true from then on even if nothing is set on it.
			get {
				if (pStyle == null) {
					pStyle = new Style();
				}
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}

		Expression pTitle;
		/// <summary>
		/// Gets or sets the <see cref="Expression"/>. A string value, it may not contain cell expressions, aggregates or any other expression that is valid only in body cells.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Title {
			get {
				return pTitle;
			}
			set {
				pTitle = value;
			}
		}

		TypedExpr<TextOrientation> pTextOrientation;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="TextOrientation"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<TextOrientation> TextOrientation {
			get {
				return pTextOrientation;
			}
			set {
				pTextOrientation = value;
			}
		}

		ActionInfo pActionInfo;
		/// <summary>
		/// Gets or sets the <see cref="ActionInfo"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ActionInfo ActionInfo {
			// Reading ActionInfo creates an empty ActionInfo, which counts as content in
			// HasContent below.
			get {
				if (pActionInfo == null) {
					pActionInfo = new ActionInfo();
				}
				return pActionInfo;
			}
			set {
				pActionInfo = value;
			}
		}

		Expression pToolTip;
		/// <summary>
		/// Gets or sets the <see cref="Expression"/>. A string value, it may not contain cell expressions, aggregates or any other expression that is valid only in body cells.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression ToolTip {
			get {
				return pToolTip;
			}
			set {
				pToolTip = value;
			}
		}

		Expression pInterval;
		/// <summary>
		/// Gets or sets the <see cref="Expression"/> copied from <see cref="Interval"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Interval {
			get {
				return pInterval;
			}
			set {
				pInterval = value;
			}
		}

		TypedExpr<ChartIntervals> pIntervalType;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="IntervalType"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartIntervals> IntervalType {
			get {
				return pIntervalType;
			}
			set {
				pIntervalType = value;
			}
		}

		Expression pIntervalOffset;
		/// <summary>
		/// Gets or sets the <see cref="Expression"/> copied from <see cref="IntervalOffset"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression IntervalOffset {
			get {
				return pIntervalOffset;
			}
			set {
				pIntervalOffset = value;
			}
		}

		TypedExpr<ChartIntervals> pIntervalOffsetType;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="IntervalOffsetType"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartIntervals> IntervalOffsetType {
			get {
				return pIntervalOffsetType;
			}
			set {
				pIntervalOffsetType = value;
			}
		}

		Expression pStripWidth;
		/// <summary>
		/// Gets or sets the <see cref="Expression"/> copied from <see cref="StripWidth"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression StripWidth {
			get {
				return pStripWidth;
			}
			set {
				pStripWidth = value;
			}
		}

		TypedExpr<ChartIntervals> pStripWidthType;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="StripWidthType"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartIntervals> StripWidthType {
			get {
				return pStripWidthType;
			}
			set {
				pStripWidthType = value;
			}
		}

		/// <summary>
		/// Elements are written in this order, so reordering these calls reorders the XML output.
		/// Fields are passed directly rather than through the getters, so writing never creates the
		/// lazily built Style or ActionInfo.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "Title", pTitle);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "TextOrientation", pTextOrientation);
			Helpers.AddProperty(Cardinality.Optional, node, pActionInfo);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "ToolTip", pToolTip);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Interval", pInterval);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalType", pIntervalType);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "IntervalOffset", pIntervalOffset);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalOffsetType", pIntervalOffsetType);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "StripWidth", pStripWidth);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "StripWidthType", pStripWidthType);
		}
		/// <summary>
		/// The result is stored back into hasContent, so once this returns true it stays true even
		/// if every field is later set to null.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					|| pStyle != null
					|| pTitle != null
					|| pTextOrientation != null
					|| pToolTip != null
					|| pActionInfo != null
					|| pInterval != null
					|| pIntervalOffset != null
					|| pIntervalType != null
					|| pIntervalOffsetType != null
					|| pStripWidth != null
					|| pStripWidthType != null;
			} // !get
		} // !HasContent
	} // !class ChartStripLine
#endregion
	#region ChartData
	/// <summary>
	/// Holds the series of a chart. Both lists are created on first read, and an empty list still
	/// counts as content.
	/// </summary>
	public class ChartData : RdlBase {
		List<ChartSeries> pChartSeriesCollection;
		/// <summary>
		/// Gets or sets the <see cref="List{ChartSeries}"/> copied from <see cref="ChartSeriesCollection"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<ChartSeries> ChartSeriesCollection {
			// Reading this property creates an empty list, which makes HasContent true even if no
			// series is ever added.
			get {
				if (pChartSeriesCollection == null) {
					pChartSeriesCollection = new List<ChartSeries>();
				}
				return pChartSeriesCollection;
			}
			set {
				pChartSeriesCollection = value;
			}
		}

		List<ChartDerivedSeries> pChartDerivedSeriesCollection;
		/// <summary>
		/// Gets or sets the <see cref="List{ChartDerivedSeries}"/> copied from <see cref="ChartDerivedSeriesCollection"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<ChartDerivedSeries> ChartDerivedSeriesCollection {
			get {
				if (pChartDerivedSeriesCollection == null) {
					pChartDerivedSeriesCollection = new List<ChartDerivedSeries>();
				}
				return pChartDerivedSeriesCollection;
			}
			set {
				pChartDerivedSeriesCollection = value;
			}
		}

		/// <summary>
		/// Returns the same instance that was passed in, so a caller can build and register a
		/// series in one expression. A null argument is added to the list as it is.
		/// </summary>
		public ChartSeries AddSeries(ChartSeries series) {
			ChartSeriesCollection.Add(series);
			return series;
		}

		/// <summary>
		/// The series collection is written with Cardinality.Multiple and the derived series with
		/// Cardinality.Any. The first expects at least one entry; the second may be empty.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "ChartSeriesCollection", pChartSeriesCollection);
			Helpers.AddNestedProperties(Cardinality.Any, node, "ChartDerivedSeriesCollection", pChartDerivedSeriesCollection);
		}

		/// <summary>
		/// Only checks whether the lists exist, not their counts, so an empty list still counts as
		/// content.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					|| pChartSeriesCollection != null
					|| pChartDerivedSeriesCollection != null;
			} // !get
		} // !HasContent
	} // !class ChartData
#endregion
	#region IChart_Series
	/// <summary>
	/// A named chart series. base.AddProperties runs first so the inherited named-element output
	/// comes before the series' own elements.
	/// </summary>
	public class ChartSeries : NamedElement, IRdlStyle {
		BoolExpr pHidden;
		/// <summary>
		/// Gets or sets the <see cref="BoolExpr"/> copied from <see cref="Hidden"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr Hidden {
			get {
				return pHidden;
			}
			set {
				pHidden = value;
			}
		}

		List<ChartDataPoint> pChartDataPoints;
		/// <summary>
		/// Gets or sets the <see cref="List{ChartDataPoint}"/> copied from <see cref="ChartDataPoints"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<ChartDataPoint> ChartDataPoints {
			// Reading ChartDataPoints creates an empty list, which HasContent then counts as
			// content.
			get {
				if (pChartDataPoints == null) {
					pChartDataPoints = new List<ChartDataPoint>();
				}
				return pChartDataPoints;
			}
			set {
				pChartDataPoints = value;
			}
		}

		TypedExpr<ChartType> pType;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="Type"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartType> Type {
			get {
				return pType;
			}
			set {
				pType = value;
			}
		}

		TypedExpr<ChartSubtype> pSubtype;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="SubType"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartSubtype> SubType {
			get {
				return pSubtype;
			}
			set {
				pSubtype = value;
			}
		}

		ChartEmptyPoints pChartEmptyPoints;
		/// <summary>
		/// Gets or sets the <see cref="ChartEmptyPoints"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartEmptyPoints ChartEmptyPoints {
			get {
				return pChartEmptyPoints;
			}
			set {
				pChartEmptyPoints = value;
			}
		}

		Style pStyle;
		/// <summary>
		/// Gets or sets the <see cref="Style"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			// A lazily created Style counts as content, the same as in the other classes in this
			// file.
			get {
				if (pStyle == null) {
					pStyle = new Style();
				}
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}

		ChartDataLabel pChartDataLabel;
		/// <summary>
		/// Gets or sets the <see cref="ChartDataLabel"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartDataLabel ChartDataLabel {
			get {
				return pChartDataLabel;
			}
			set {
				pChartDataLabel = value;
			}
		}

		ChartMarker pChartMarker;
		/// <summary>
		/// Gets or sets the <see cref="ChartMarker"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartMarker ChartMarker {
			get {
				return pChartMarker;
			}
			set {
				pChartMarker = value;
			}
		}

		List<CustomProperty> pCustomProperties;
		/// <summary>
		/// Gets or sets the custom properties. The 'fluffy' collection type is to distinguish it from the 'wrapper' DynamicProperties object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<CustomProperty> CustomProperties {
			get {
				return pCustomProperties;
			}
			set {
				pCustomProperties = value;
			}
		}

		string pLegendName;
		/// <summary>
		/// Gets or sets the <see cref="string"/> copied from <see cref="LegendName"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string LegendName {
			get {
				return pLegendName;
			}
			set {
				pLegendName = value;
			}
		}

		ChartItemInLegend pChartItemInLegend;
		/// <summary>
		/// Gets or sets the <see cref="ChartItemInLegend"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartItemInLegend ChartItemInLegend {
			get {
				return pChartItemInLegend;
			}
			set {
				pChartItemInLegend = value;
			}
		}

		string pChartAreaName;
		/// <summary>
		/// Gets or sets the <see cref="string"/> copied from <see cref="ChartAreaName"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string ChartAreaName {
			get {
				return pChartAreaName;
			}
			set {
				pChartAreaName = value;
			}
		}

		string pValueAxisName;
		/// <summary>
		/// Gets or sets the <see cref="string"/> copied from <see cref="ValueAxisName"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string ValueAxisName {
			get {
				return pValueAxisName;
			}
			set {
				pValueAxisName = value;
			}
		}

		string pCategoryAxisName;
		/// <summary>
		/// Gets or sets the <see cref="string"/> copied from <see cref="CategoryAxisName"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string CategoryAxisName {
			get {
				return pCategoryAxisName;
			}
			set {
				pCategoryAxisName = value;
			}
		}

		ChartSmartLabel pChartSmartLabel;
		/// <summary>
		/// Gets or sets the <see cref="ChartSmartLabel"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartSmartLabel ChartSmartLabel {
			get {
				return pChartSmartLabel;
			}
			set {
				pChartSmartLabel = value;
			}
		}

		/// <summary>
		/// Child elements follow this order, after whatever the base class writes.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Hidden", pHidden);
			Helpers.AddNestedProperties(Cardinality.Any, node, "ChartDataPoints", pChartDataPoints);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Type", pType);
			// The element is written as "Subtype" although the property is named SubType.
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Subtype", pSubtype);
			Helpers.AddProperty(Cardinality.Optional, node, pChartEmptyPoints);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, pChartDataLabel);
			Helpers.AddProperty(Cardinality.Optional, node, pChartMarker);
			Helpers.AddNestedProperties(Cardinality.Optional, node, "CustomProperties", pCustomProperties);
			Helpers.AddProperty(Cardinality.Optional, node, "LegendName", pLegendName);
			Helpers.AddProperty(Cardinality.Optional, node, pChartItemInLegend);
			Helpers.AddProperty(Cardinality.Optional, node, "ChartAreaName", pChartAreaName);
			Helpers.AddProperty(Cardinality.Optional, node, "ValueAxisName", pValueAxisName);
			Helpers.AddProperty(Cardinality.Optional, node, "CategoryAxisName", pCategoryAxisName);
			Helpers.AddProperty(Cardinality.Optional, node, pChartSmartLabel);
		}

		/// <summary>
		/// The result is stored back into hasContent, so once true it stays true.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					|| pHidden != null
					|| pChartDataPoints != null
					|| pType != null
					|| pSubtype != null
					|| pChartEmptyPoints != null
					|| pStyle != null
					|| pChartDataLabel != null
					|| pChartMarker != null
					|| pCustomProperties != null
					|| pLegendName != null
					|| pChartItemInLegend != null
					|| pChartAreaName != null
					|| pValueAxisName != null
					|| pCategoryAxisName != null
					|| pChartSmartLabel != null;
			} // !get
		} // !HasContent

		public ChartSeries() { }

		/// <summary>
		/// Only the axis names are kept, not the axis objects, so renaming an axis later does not
		/// update this series. A null axis or null datapoints throws here. ToList copies the
		/// sequence into a new list, so later changes to the source sequence are not seen.
		/// </summary>
		public ChartSeries(ChartAxis categoryAxis, ChartAxis valueAxis, TypedExpr<ChartType> type, TypedExpr<ChartSubtype> subtype, IEnumerable<ChartDataPoint> datapoints) {
			pCategoryAxisName = categoryAxis.Name;
			pValueAxisName = valueAxis.Name;
			ChartDataPoints = datapoints.ToList();
			pType = type;
			pSubtype = subtype;
		}
		/// <summary>
		/// Wraps the plain enum values in TypedExpr and forwards them to the constructor above.
		/// </summary>
		public ChartSeries(ChartAxis categoryAxis, ChartAxis valueAxis, ChartType type, ChartSubtype	subtype, IEnumerable<ChartDataPoint> datapoints)
			: this(categoryAxis, valueAxis, new TypedExpr<ChartType>(type), new TypedExpr<ChartSubtype>(subtype), datapoints) {
		}
	} // !class ChartSeries
	#endregion
	#region ChartDataPoint

	/// <summary>
	/// DebugOutput is used only by the debugger display.
	/// </summary>
	[DebuggerDisplay("ChartDataPoint {DebugOutput}")]
	public class ChartDataPoint : RdlBase, IRdlStyle {
		ChartDataPointValues pChartDataPointValues;
		/// <summary>
		/// Gets or sets the <see cref="ChartDataPointValues"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartDataPointValues ChartDataPointValues {
			get {
				return pChartDataPointValues;
			}
			set {
				pChartDataPointValues = value;
			}
		}

		ChartDataLabel pChartDataLabel;
		/// <summary>
		/// Gets or sets the <see cref="ChartDataLabel"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartDataLabel ChartDataLabel {
			// Reading ChartDataLabel creates an empty label, which counts as content in
			// HasContent.
			get {
				if (pChartDataLabel == null)
					pChartDataLabel = new ChartDataLabel();
				return pChartDataLabel;
			}
			set {
				pChartDataLabel = value;
			}
		}

		Expression pAxisLabel;
		/// <summary>
		/// Gets or sets the <see cref="Expression"/>. A string value, it may not contain cell expressions, aggregates or any other expression that is valid only in body cells.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression AxisLabel {
			get {
				return pAxisLabel;
			}
			set {
				pAxisLabel = value;
			}
		}

		StringExpr pToolTip;
		/// <summary>
		/// Gets or sets the <see cref="StringExpr"/>. A string value that cannot contain aggregates or cell expressions (for those use ToolTipCell).
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StringExpr ToolTip {
			get {
				return pToolTip;
			}
			set {
				pToolTip = value;
			}
		}

		ActionInfo pActionInfo;
		/// <summary>
		/// Gets or sets the <see cref="ActionInfo"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ActionInfo ActionInfo {
			get {
				if (pActionInfo == null) {
					pActionInfo = new ActionInfo();
				}
				return pActionInfo;
			}
			set {
				pActionInfo = value;
			}
		}

		Style pStyle;
		/// <summary>
		/// Gets or sets the <see cref="Style"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				if (pStyle == null) {
					pStyle = new Style();
				}
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}

		ChartMarker pChartMarker;
		/// <summary>
		/// Gets or sets the <see cref="ChartMarker"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartMarker ChartMarker {
			get {
				return pChartMarker;
			}
			set {
				pChartMarker = value;
			}
		}

		string pDataElementName;
		/// <summary>
		/// Gets or sets the <see cref="string"/> copied from <see cref="DataElementName"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataElementName {
			get {
				return pDataElementName;
			}
			set {
				pDataElementName = value;
			}
		}

		DataElementOutput? pDataElementOutput;
		/// <summary>
		/// Gets or sets the <see cref="Nullable{DataElementOutput}"/>. A typed value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DataElementOutput? DataElementOutput {
			get {
				return pDataElementOutput;
			}
			set {
				pDataElementOutput = value;
			}
		}

		ChartItemInLegend pChartItemInLegend;
		/// <summary>
		/// Gets or sets the <see cref="ChartItemInLegend"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartItemInLegend ChartItemInLegend {
			get {
				return pChartItemInLegend;
			}
			set {
				pChartItemInLegend = value;
			}
		}

		List<CustomProperty> pCustomProperties;
		/// <summary>
		/// Gets or sets the custom properties. The 'fluffy' collection type is to distinguish it from the 'wrapper' DynamicProperties object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<CustomProperty> CustomProperties {
			get {
				return pCustomProperties;
			}
			set {
				pCustomProperties = value;
			}
		}

		/// <summary>
		/// ChartDataPointValues is Required, so it must be set before the point is written.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// Calls are made in this order, which sets the order of child elements in the output.
			Helpers.AddProperty(Cardinality.Required, node, pChartDataPointValues);
			Helpers.AddProperty(Cardinality.Optional, node, pChartDataLabel);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, pChartMarker);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "AxisLabel", pAxisLabel);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "ToolTip", pToolTip);
			Helpers.AddProperty(Cardinality.Optional, node, pActionInfo);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
			Helpers.AddProperty(Cardinality.Optional, node, pChartItemInLegend);
			Helpers.AddNestedProperties(Cardinality.Any, node, "CustomProperties", pCustomProperties);
		}

		/// <summary>
		/// The result is stored back into hasContent, so once true it stays true.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					|| pChartDataPointValues != null
					|| pChartDataLabel != null
					|| pAxisLabel != null
					|| pToolTip != null
					|| pActionInfo != null
					|| pDataElementName != null
					|| pDataElementOutput != null
					|| pChartItemInLegend != null
					|| pCustomProperties != null;
			} // !get
		} // !HasContent
	} // !class ChartDataPoint

	#endregion
	#region ChartDataPointValues

	/// <summary>
	/// Holds the value expressions for one data point. Every slot is optional when written.
	/// </summary>
	[DebuggerDisplay("ChartDataPointValues {ToString()}")]
	public class ChartDataPointValues : RdlBase {

		public Expression X { get; set; }
		public Expression Y { get; set; }
		public Expression Size { get; set; }
		public Expression Low { get; set; }
		public Expression High { get; set; }
		public Expression Start { get; set; }
		public Expression End { get; set; }
		public Expression Mean { get; set; }
		public Expression Median { get; set; }

		protected override void AddProperties(XmlElement node) {
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "X", X);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "Y", Y);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "Size", Size);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "Low", Low);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "High", High);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "Start", Start);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "End", End);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "Mean", Mean);
			Helpers.AddScalarExpressionProperty(Cardinality.Optional, node, "Median", Median);
		}

		/// <summary>
		/// Always reports content, so a values element is written even when every expression is
		/// null. This lets a data point's required values child be present.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = true;
			} // !get
		} // !HasContent
	} // !class ChartDataPointValues

	#endregion
	#region ChartEmptyPoints

	/// <summary>
	/// Settings applied to points that have no value. Style, ActionInfo and CustomProperties are
	/// created on first read.
	/// </summary>
	public class ChartEmptyPoints : RdlBase, IRdlStyle {
		Style pStyle;
		/// <summary>
		/// Gets or sets the <see cref="Style"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				if (pStyle == null) {
					pStyle = new Style();
				}
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}

		ChartMarker pChartMarker;
		/// <summary>
		/// Gets or sets the <see cref="ChartMarker"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartMarker ChartMarker {
			get {
				return pChartMarker;
			}
			set {
				pChartMarker = value;
			}
		}

		ChartDataLabel pChartDataLabel;
		/// <summary>
		/// Gets or sets the <see cref="ChartDataLabel"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartDataLabel ChartDataLabel {
			get {
				return pChartDataLabel;
			}
			set {
				pChartDataLabel = value;
			}
		}

		Expression pAxisLabel;
		/// <summary>
		/// Gets or sets the <see cref="Expression"/>. A string value, it may not contain cell expressions, aggregates or any other expression that is valid only in body cells.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression AxisLabel {
			get {
				return pAxisLabel;
			}
			set {
				pAxisLabel = value;
			}
		}

		StringExpr pToolTip;
		/// <summary>
		/// Gets or sets the <see cref="StringExpr"/>. A string value that cannot contain aggregates or cell expressions (for those use ToolTipCell).
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StringExpr ToolTip {
			get {
				return pToolTip;
			}
			set {
				pToolTip = value;
			}
		}

		ActionInfo pActionInfo;
		/// <summary>
		/// Gets or sets the <see cref="ActionInfo"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ActionInfo ActionInfo {
			get {
				if (pActionInfo == null) {
					pActionInfo = new ActionInfo();
				}
				return pActionInfo;
			}
			set {
				pActionInfo = value;
			}
		}

		List<CustomProperty> pCustomProperties;
		/// <summary>
		/// Gets or sets the custom properties. The 'fluffy' collection type is to distinguish it from the 'wrapper' DynamicProperties object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<CustomProperty> CustomProperties {
			// Reading CustomProperties creates an empty list. HasContent counts this list only when
			// it holds items, so reading it does not mark the object as having content.
			get {
				if (pCustomProperties == null) {
					pCustomProperties = new List<CustomProperty>();
				}
				return pCustomProperties;
			}
			set {
				pCustomProperties = value;
			}
		}

		/// <summary>
		/// Only the fields listed here are written.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, pChartMarker);
			Helpers.AddProperty(Cardinality.Optional, node, pChartDataLabel);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "AxisLabel", pAxisLabel);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "ToolTip", pToolTip);
			Helpers.AddProperty(Cardinality.Optional, node, "ActionInfo", pActionInfo);
			Helpers.AddNestedProperties<CustomProperty>(Cardinality.Any, node, "CustomProperties", pCustomProperties);
		}
		/// <summary>
		/// The result is stored back into hasContent, so once true it stays true.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					|| pStyle != null
					|| pChartMarker != null
					|| pChartDataLabel != null
					|| pAxisLabel != null
					|| pToolTip != null
					|| pActionInfo != null
					|| IsUsed(pCustomProperties);
			} // !get
		} // !HasContent
	} // !class ChartEmptyPoints

	#endregion
	#region ChartItemInLegend

	/// <summary>
	/// Legend entry settings for a series or a data point.
	/// </summary>
	public class ChartItemInLegend : RdlBase {

		TypedExpr<string> pLegendText;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="LegendText"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<string> LegendText {
			get {
				return pLegendText;
			}
			set {
				pLegendText = value;
			}
		}

		TypedExpr<string> pToolTip;
		/// <summary>
		/// Gets or sets the <see cref="ExprString"/> copied from <see cref="ToolTip"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<string> ToolTip {
			get {
				return pToolTip;
			}
			set {
				pToolTip = value;
			}
		}

		ActionInfo pActionInfo;
		/// <summary>
		/// Gets or sets the <see cref="ActionInfo"/>
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ActionInfo ActionInfo {
			get {
				if (pActionInfo == null) {
					pActionInfo = new ActionInfo();
				}
				return pActionInfo;
			}
			set {
				pActionInfo = value;
			}
		}

		BoolExpr pHidden;
		/// <summary>
		/// Gets or sets the <see cref="BoolExpr"/> copied from <see cref="Hidden"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr Hidden {
			get {
				return pHidden;
			}
			set {
				pHidden = value;
			}
		}

		/// <summary>
		/// ActionInfo is read through its getter here, so writing creates an ActionInfo if none
		/// exists.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "LegendText", pLegendText);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "ToolTip", pToolTip);
			Helpers.AddProperty(Cardinality.Optional, node, ActionInfo);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Hidden", pHidden);
		}
		/// <summary>
		/// Unlike the other classes, the result is not stored back into hasContent. ActionInfo is
		/// checked with IsUsed rather than a null test, so an ActionInfo created only by the getter
		/// does not by itself count as content.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent
					|| pLegendText != null | pToolTip != null | IsUsed(pActionInfo) || pHidden != null;
			} // !get
		} // !HasContent
	} // !class ChartItemInLegend

	#endregion
	#region ChartDerivedSeries
	/// <summary>
	/// A series computed from another series named by SourceChartSeriesName.
	/// </summary>
	public class ChartDerivedSeries : RdlBase {

		ChartSeries pChartSeries;
		/// <summary>
		/// Gets or sets the <see cref="ChartSeries"/> object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartSeries ChartSeries {
			get {
				return pChartSeries;
			}
			set {
				pChartSeries = value;
			}
		}

		string pSourceChartSeriesName;
		/// <summary>
		/// Gets or sets the <see cref="string"/> copied from <see cref="SourceChartSeriesName"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string SourceChartSeriesName {
			get {
				return pSourceChartSeriesName;
			}
			set {
				pSourceChartSeriesName = value;
			}
		}

		DerivedSeriesFormula? pDerivedSeriesFormula;
		/// <summary>
		/// Gets or sets the <see cref="Nullable{DerivedSeriesFormula}"/>. A typed value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DerivedSeriesFormula? DerivedSeriesFormula {
			get {
				return pDerivedSeriesFormula;
			}
			set {
				pDerivedSeriesFormula = value;
			}
		}

		List<ChartFormulaParameter> pChartFormulaParameters;
		/// <summary>
		/// Gets or sets the <see cref="List{ChartFormulaParameter}"/> copied from <see cref="ChartFormulaParameters"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<ChartFormulaParameter> ChartFormulaParameters {
			// Reading ChartFormulaParameters creates an empty list, which HasContent then counts
			// as content.
			get {
				if (pChartFormulaParameters == null) {
					pChartFormulaParameters = new List<ChartFormulaParameter>();
				}
				return pChartFormulaParameters;
			}
			set {
				pChartFormulaParameters = value;
			}
		}

		/// <summary>
		/// The series, the source name and the formula are written as Required. The formula
		/// parameters may be empty.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, pChartSeries);
			Helpers.AddProperty(Cardinality.Required, node, "SourceChartSeriesName", pSourceChartSeriesName);
			Helpers.AddProperty(Cardinality.Required, node, "DerivedSeriesFormula", pDerivedSeriesFormula);
			Helpers.AddNestedProperties(Cardinality.Any, node, "ChartFormulaParameters", pChartFormulaParameters);
		}

		/// <summary>
		/// The result is stored back into hasContent, so once true it stays true.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					|| pSourceChartSeriesName != null
					|| pDerivedSeriesFormula != null
					|| pChartFormulaParameters != null;
			} // !get
		} // !HasContent
	} // !class ChartDerivedSeries
#endregion
	#region ChartFormulaParameter
	/// <summary>
	/// A named value that adds an optional Source element after the base output.
	/// </summary>
	public class ChartFormulaParameter : NamedValue {

		string pSource;
		/// <summary>
		/// Gets or sets the <see cref="string"/> copied from <see cref="Source"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Source {
			get {
				return pSource;
			}
			set {
				pSource = value;
			}
		}

		/// <summary>
		/// base.AddProperties runs first, so the inherited name and value elements come before
		/// Source.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Source", pSource);
		}

		/// <summary>
		/// The result is stored back into hasContent, so once true it stays true.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					|| pSource != null;
			} // !get
		} // !HasContent

		/// <summary>
		/// Initializes a new instance of the <see cref="ChartFormulaParameter"/> class.
		///  Not completely implemented (supports Source in schema)
		/// </summary>
		[Obsolete("Not completely implemented")]
		public ChartFormulaParameter() { }
	} // !class ChartFormulaParameter
	#endregion
} // !namespace
