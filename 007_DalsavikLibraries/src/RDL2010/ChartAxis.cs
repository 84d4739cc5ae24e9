/*
 * Models a chart axis, its title and its scale break as mutable objects that write themselves into
 * an RDL XmlElement. Each class keeps every setting in a private field that stays null until set,
 * behind plain get/set properties that do no checking. AddProperties passes the set values to
 * Helpers in a fixed sequence, picking a writer by value kind: bool, enum, float, int, size,
 * colour, variant or nested list. HasContent tests the same fields and latches to true. ChartAxis
 * holds ChartAxisTitle and ChartAxisScaleBreak objects and hands them to Helpers.AddProperty
 * whole.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// A null field means the setting was never given, and HasContent relies on that. The
	/// NamedElement base contributes its own properties before the axis settings.
	/// </summary>
	public class ChartAxis : NamedElement, IRdlStyle {
		/// <summary>
		/// Base properties are written first, then the axis settings, with custom properties last.
		/// A new setting must use the Helpers call that matches its field type. It must also go at
		/// the point in this sequence where its element belongs, because the calls run in exactly
		/// this order.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			// Visible holds a DefaultedBool rather than a bool, so it goes through the enum writer
			// and not the bool writer used for flags such as Reverse.
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Visible", pVisible);
			Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, this.pChartAxisTitle);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Margin", pMargin);
			// Interval, IntervalOffset, LabelInterval, LogBase and Angle are general Expression
			// fields, but all of them are written with the float writer.
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Interval", pInterval);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalType", pIntervalType);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "IntervalOffset", pIntervalOffset);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalOffsetType", pIntervalOffsetType);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "VariableAutoInterval", pVariableAutoInterval);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "LabelInterval", pLabelInterval);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "LabelIntervalType", pLabelIntervalType);
			// The field pLableIntervalOffset is written under the element name
			// LabelIntervalOffset.
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "LabelIntervalOffset", pLableIntervalOffset);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "LabelIntervalOffsetType", pLabelIntervalOffsetType);
			Helpers.AddProperty(Cardinality.Optional, node, this.pChartMajorGridLines);
			Helpers.AddProperty(Cardinality.Optional, node, this.pChartMinorGridLines);
			Helpers.AddProperty(Cardinality.Optional, node, this.pChartMajorTickMarks);
			Helpers.AddProperty(Cardinality.Optional, node, this.pChartMinorTickMarks);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "MarksAlwaysAtPlotEdge", pMarksAlwaysAtPlotEdge);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Reverse", pReverse);
			// CrossAt, Minimum and Maximum are also plain Expression fields, but they go through
			// the variant writer rather than the float writer.
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "CrossAt", pCrossAt);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Location", pLocation);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Interlaced", pInterlaced);
			Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "InterlacedColor", pInterlacedColor);
			// Strip lines use Cardinality.Any and are written under a ChartStripLines wrapper
			// name, so the list may hold zero or more entries.
			Helpers.AddNestedProperties<ChartStripLine>(Cardinality.Any, node, "ChartStripLines", this.pChartStripLines);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Arrows", pArrows);
			// Scalar, PreventLabelOffset and PreventWordWrap are plain bool? values rather than
			// expressions, so they use the named AddProperty overload instead of an expression
			// writer.
			Helpers.AddProperty(Cardinality.Optional, node, "Scalar", pScalar);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "Minimum", pMinimum);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "Maximum", pMaximum);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "LogScale", pLogScale);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "LogBase", pLogBase);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "HideLabels", pHideLabels);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Angle", pAngle);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "PreventFontShrink", pPreventFontShrink);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "PreventFontGrow", pPreventFontGrow);
			Helpers.AddProperty(Cardinality.Optional, node, "PreventLabelOffset", pPreventLabelOffset);
			Helpers.AddProperty(Cardinality.Optional, node, "PreventWordWrap", pPreventWordWrap);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "AllowLabelRotation", pAllowLabelRotation);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "IncludeZero", pIncludeZero);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "LabelsAutoFitDisabled", pLabelsAutoFitDisabled);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "MinFontSize", pMinFontSize);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "MaxFontSize", pMaxFontSize);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "OffsetLabels", pOffsetLabels);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "HideEndLabels", pHideEndLabels);
			// The scale break is handed over as a whole object, like the title, grid lines and
			// tick marks above it.
			Helpers.AddProperty(Cardinality.Optional, node, this.pChartAxisScaleBreak);
			Helpers.AddNestedProperties<CustomProperty>(Cardinality.Any, node, "CustomProperties", this.pCustomProperties);
		}

		/// <summary>
		/// The || chain stops at the first non-null field, and the result is stored back into
		/// hasContent. This getter therefore never clears the flag, even if every field is later
		/// set to null. Reading Style creates a Style object, so merely reading axis.Style is
		/// enough to make pStyle non-null and this check true.
		/// </summary>
		internal override bool HasContent {
			get {
				// NOTE: All values need to be listed so that the compiler will remind us if new ones are added!
				return hasContent = hasContent	|| pVisible != null
														|| pStyle != null
														|| pChartAxisTitle != null
														|| pMargin != null
														|| pInterval != null
														|| pIntervalType != null
														|| pIntervalOffset != null
														|| pIntervalOffset != null
														|| pIntervalOffsetType != null
														|| pVariableAutoInterval != null
														|| pLabelInterval != null
														|| pLabelIntervalType != null
														|| pLableIntervalOffset != null
														|| pLabelIntervalOffsetType != null
														|| pChartMajorGridLines != null
														|| pChartMinorGridLines != null
														|| pChartMajorTickMarks != null
														|| pChartMinorTickMarks != null
														|| pMarksAlwaysAtPlotEdge != null
														|| pReverse != null
														|| pCrossAt != null
														|| pLocation != null
														|| pInterlaced != null
														|| pInterlacedColor != null
														|| IsUsed(pChartStripLines)
														|| pArrows != null
														|| pScalar != null
														|| pMinimum != null
														|| pMaximum != null
														|| pLogScale != null
														|| pLogBase != null
														|| pHideLabels != null
														|| pAngle != null
														|| pPreventFontShrink != null
														|| pPreventFontGrow != null
														|| pPreventLabelOffset != null
														|| pPreventWordWrap != null
														|| pAllowLabelRotation != null
														|| pIncludeZero != null
														|| pLabelsAutoFitDisabled != null
														|| pMinFontSize != null
														|| pMaxFontSize != null
														|| pOffsetLabels != null
														|| pHideEndLabels != null
														|| pChartAxisScaleBreak != null
														|| IsUsed(pCustomProperties)
														;
			}
		}

		/// <summary>
		/// Wraps a bare caption in a new ChartAxisTitle and chains to the main constructor, so both
		/// constructors end in the same state.
		/// </summary>
		public ChartAxis(StringExpr Title, TickMarkType? tickmarks = null, TickMarkType? minortickmarks = null) : this(new ChartAxisTitle(Title), tickmarks, minortickmarks) {
		}

		/// <summary>
		/// Every argument is optional. Called with none, it leaves all of this class's fields null,
		/// so none of them yet counts toward HasContent.
		/// </summary>
		public ChartAxis(ChartAxisTitle Title = null, TickMarkType? tickmarks = null, TickMarkType? minortickmarks = null) {
			ChartAxisTitle = Title;
			// A null tick-mark type leaves the field null instead of creating a tick-mark object
			// with no Type. For example, passing only tickmarks sets ChartMajorTickMarks and
			// leaves ChartMinorTickMarks null.
			if (tickmarks != null) {
				ChartMajorTickMarks = new ChartMajorTickMarks {
					Type = tickmarks
				};
			}
			if (minortickmarks != null) {
				ChartMinorTickMarks = new ChartMinorTickMarks {
					Type = minortickmarks
				};
			}
		}

		/// <summary>
		/// Setting the property to null removes the setting, because every setter in this class
		/// stores the value unchanged.
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<DefaultedBool> Visible {
			get {
				return pVisible;
			}

			set {
				pVisible = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				// Creates an empty Style on first read, so callers can write through Style without
				// a null check. The side effect is that pStyle becomes non-null, so HasContent
				// turns true and a Style is passed to the writer even if nothing in it was set.
				if (pStyle == null)
					pStyle = new Style();
				return pStyle;
			}

			set {
				pStyle = value;
			}
		}

		/// <summary>
		/// This is null when the no-argument constructor was used. Assign a ChartAxisTitle before
		/// setting members through it, or the member access throws NullReferenceException.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartAxisTitle ChartAxisTitle {
			get {
				return pChartAxisTitle;
			}

			set {
				pChartAxisTitle = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<DefaultedBool> Margin {
			get {
				return pMargin;
			}

			set {
				pMargin = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Interval {
			get {
				return pInterval;
			}

			set {
				pInterval = value;
			}
		}

		/// <summary>
		/// IntervalType, IntervalOffsetType, LabelIntervalType and LabelIntervalOffsetType share
		/// the ChartIntervals enum type and are all written with the enum writer.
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

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression IntervalOffset {
			get {
				return pIntervalOffset;
			}

			set {
				pIntervalOffset = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartIntervals> IntervalOffsetType {
			get {
				return pIntervalOffsetType;
			}

			set {
				pIntervalOffsetType = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr VariableAutoInterval {
			get {
				return pVariableAutoInterval;
			}

			set {
				pVariableAutoInterval = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression LabelInterval {
			get {
				return pLabelInterval;
			}

			set {
				pLabelInterval = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartIntervals> LabelIntervalType {
			get {
				return pLabelIntervalType;
			}

			set {
				pLabelIntervalType = value;
			}
		}

		/// <summary>
		/// Backed by pLableIntervalOffset and written under the LabelIntervalOffset element name.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression LableIntervalOffset {
			get {
				return pLableIntervalOffset;
			}

			set {
				pLableIntervalOffset = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<ChartIntervals> LabelIntervalOffsetType {
			get {
				return pLabelIntervalOffsetType;
			}

			set {
				pLabelIntervalOffsetType = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartMajorGridLines ChartMajorGridLines {
			get {
				return pChartMajorGridLines;
			}

			set {
				pChartMajorGridLines = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartMinorGridLines ChartMinorGridLines {
			get {
				return pChartMinorGridLines;
			}

			set {
				pChartMinorGridLines = value;
			}
		}

		/// <summary>
		/// The constructor sets this when a tickmarks argument is given, and assigning here
		/// replaces that object.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartMajorTickMarks ChartMajorTickMarks {
			get {
				return pChartMajorTickMarks;
			}

			set {
				pChartMajorTickMarks = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartMinorTickMarks ChartMinorTickMarks {
			get {
				return pChartMinorTickMarks;
			}

			set {
				pChartMinorTickMarks = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr MarksAlwaysAtPlotEdge {
			get {
				return pMarksAlwaysAtPlotEdge;
			}

			set {
				pMarksAlwaysAtPlotEdge = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr Reverse {
			get {
				return pReverse;
			}

			set {
				pReverse = value;
			}
		}

		/// <summary>
		/// Stored as a general Expression, and AddProperties writes it with the variant writer.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression CrossAt {
			get {
				return pCrossAt;
			}

			set {
				pCrossAt = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<AxisLocation> Location {
			get {
				return pLocation;
			}

			set {
				pLocation = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr Interlaced {
			get {
				return pInterlaced;
			}

			set {
				pInterlaced = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ColorExpr InterlacedColor {
			get {
				return pInterlacedColor;
			}

			set {
				pInterlacedColor = value;
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<ChartStripLine> ChartStripLines {
			get {
				// Creates an empty list on first read, so callers can Add strip lines directly.
				// Assigning null resets the field, and the next read creates a fresh empty list.
				if (pChartStripLines == null)
					pChartStripLines = new List<RDL2010.ChartStripLine>();
				return pChartStripLines;
			}

			set {
				pChartStripLines = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<Arrows> Arrows {
			get {
				return pArrows;
			}

			set {
				pArrows = value;
			}
		}

		/// <summary>
		/// A plain nullable bool, where null means unset. Both true and false are non-null, so
		/// setting Scalar = false still makes HasContent true.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? Scalar {
			get {
				return pScalar;
			}

			set {
				pScalar = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Minimum {
			get {
				return pMinimum;
			}

			set {
				pMinimum = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Maximum {
			get {
				return pMaximum;
			}

			set {
				pMaximum = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr LogScale {
			get {
				return pLogScale;
			}

			set {
				pLogScale = value;
			}
		}

		/// <summary>
		/// Written with the float writer, just after LogScale in the output sequence.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression LogBase {
			get {
				return pLogBase;
			}

			set {
				pLogBase = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr HideLabels {
			get {
				return pHideLabels;
			}

			set {
				pHideLabels = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Angle {
			get {
				return pAngle;
			}

			set {
				pAngle = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr PreventFontShrink {
			get {
				return pPreventFontShrink;
			}

			set {
				pPreventFontShrink = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr PreventFontGrow {
			get {
				return pPreventFontGrow;
			}

			set {
				pPreventFontGrow = value;
			}
		}

		/// <summary>
		/// PreventLabelOffset and PreventWordWrap are bool? rather than BoolExpr, so they take only
		/// constant values, not expressions.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? PreventLabelOffset {
			get {
				return pPreventLabelOffset;
			}

			set {
				pPreventLabelOffset = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? PreventWordWrap {
			get {
				return pPreventWordWrap;
			}

			set {
				pPreventWordWrap = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<LabelRotation> AllowLabelRotation {
			get {
				return pAllowLabelRotation;
			}

			set {
				pAllowLabelRotation = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr IncludeZero {
			get {
				return pIncludeZero;
			}

			set {
				pIncludeZero = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr LabelsAutoFitDisabled {
			get {
				return pLabelsAutoFitDisabled;
			}

			set {
				pLabelsAutoFitDisabled = value;
			}
		}

		/// <summary>
		/// MinFontSize and MaxFontSize are Size expressions, written with the size writer in that
		/// order. No check here ties one to the other.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<Size> MinFontSize {
			get {
				return pMinFontSize;
			}

			set {
				pMinFontSize = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<Size> MaxFontSize {
			get {
				return pMaxFontSize;
			}

			set {
				pMaxFontSize = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr OffsetLabels {
			get {
				return pOffsetLabels;
			}

			set {
				pOffsetLabels = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr HideEndLabels {
			get {
				return pHideEndLabels;
			}

			set {
				pHideEndLabels = value;
			}
		}

		/// <summary>
		/// Unlike Style, this is not created on first read. Reading
		/// axis.ChartAxisScaleBreak.Enabled before assigning a ChartAxisScaleBreak throws
		/// NullReferenceException.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ChartAxisScaleBreak ChartAxisScaleBreak {
			get {
				return pChartAxisScaleBreak;
			}

			set {
				pChartAxisScaleBreak = value;
			}
		}

		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<CustomProperty> CustomProperties {
			get {
				// Created on demand, the same way as ChartStripLines, so entries can be added
				// without a prior assignment.
				if (pCustomProperties == null)
					pCustomProperties = new List<CustomProperty>();
				return pCustomProperties;
			}

			set {
				pCustomProperties = value;
			}
		}

		/// <summary>
		/// These backing fields are tested one by one in HasContent and passed one by one in
		/// AddProperties. A new field needs an entry in both places.
		/// </summary>
		private TypedExpr<DefaultedBool> pVisible;
		private Style pStyle;
		private ChartAxisTitle pChartAxisTitle;
		private TypedExpr<DefaultedBool> pMargin;
		private Expression pInterval;
		private TypedExpr<ChartIntervals> pIntervalType;
		private Expression pIntervalOffset;
		private TypedExpr<ChartIntervals> pIntervalOffsetType;
		private BoolExpr pVariableAutoInterval;
		private Expression pLabelInterval;
		private TypedExpr<ChartIntervals> pLabelIntervalType;
		private Expression pLableIntervalOffset;
		private TypedExpr<ChartIntervals> pLabelIntervalOffsetType;
		private ChartMajorGridLines pChartMajorGridLines;
		private ChartMinorGridLines pChartMinorGridLines;
		private ChartMajorTickMarks pChartMajorTickMarks;
		private ChartMinorTickMarks pChartMinorTickMarks;
		private BoolExpr pMarksAlwaysAtPlotEdge;
		private BoolExpr pReverse;
		private Expression pCrossAt;
		private TypedExpr<AxisLocation> pLocation;
		private BoolExpr pInterlaced;
		private ColorExpr pInterlacedColor;
		private List<ChartStripLine> pChartStripLines;
		private TypedExpr<Arrows> pArrows;
		private bool? pScalar;
		private Expression pMinimum;
		private Expression pMaximum;
		private BoolExpr pLogScale;
		private Expression pLogBase;
		private BoolExpr pHideLabels;
		private Expression pAngle;
		private BoolExpr pPreventFontShrink;
		private BoolExpr pPreventFontGrow;
		private bool? pPreventLabelOffset;
		private bool? pPreventWordWrap;
		private TypedExpr<LabelRotation> pAllowLabelRotation;
		private BoolExpr pIncludeZero;
		private BoolExpr pLabelsAutoFitDisabled;
		private TypedExpr<Size> pMinFontSize;
		private TypedExpr<Size> pMaxFontSize;
		private BoolExpr pOffsetLabels;
		private BoolExpr pHideEndLabels;
		private ChartAxisScaleBreak pChartAxisScaleBreak;
		private List<CustomProperty> pCustomProperties;
	}

	/// <summary>
	/// Its AddProperties does not call the base implementation, so only this class's four values
	/// are written.
	/// </summary>
	public class ChartAxisTitle : RdlBase, IRdlStyle {
		protected override void AddProperties(XmlElement node) {
			// Caption is the only setting in this file passed as Cardinality.Required. Every other
			// setting here is Optional or Any.
			Helpers.AddStringExpressionProperty(Cardinality.Required, node, "Caption", pCaption);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Position", pPosition);
			Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "TextOrientation", pTextOrientation);
		}

		/// <summary>
		/// Uses the same latching check as ChartAxis. A title built from a non-null caption reports
		/// content as soon as it is created.
		/// </summary>
		internal override bool HasContent {
			get {
				// NOTE: All values need to be listed so that the compiler will remind us if new ones are added!
				return hasContent = hasContent	|| pCaption != null
														|| pPosition != null
														|| pStyle != null
														|| pTextOrientation != null
														;
			}
		}

		/// <summary>
		/// The only constructor takes the caption. Every title therefore starts with Caption set to
		/// whatever was passed, including null.
		/// </summary>
		public ChartAxisTitle(StringExpr Title) {
			pCaption = Title;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Caption {
			get {
				return pCaption;
			}

			set {
				pCaption = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<TitlePosition> Position {
			get {
				return pPosition;
			}

			set {
				pPosition = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				// Created on first read, which also makes HasContent true for the title.
				if (pStyle == null)
					pStyle = new Style();
				return pStyle;
			}

			set {
				pStyle = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<TextOrientation> TextOrientation {
			get {
				return pTextOrientation;
			}

			set {
				pTextOrientation = value;
			}
		}

		private Expression pCaption;
		private TypedExpr<TitlePosition> pPosition;
		private Style pStyle;
		private TypedExpr<TextOrientation> pTextOrientation;
	}

	/// <summary>
	/// There is no explicit constructor, so a new scale break starts with every field null and is
	/// built by setting properties.
	/// </summary>
	public class ChartAxisScaleBreak : RdlBase, IRdlStyle {
		protected override void AddProperties(XmlElement node) {
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Enabled", pEnabled);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "BreakLineType", pBreakLineType);
			// CollapsibleSpaceThreshold and MaxNumberOfBreaks are general Expression properties,
			// but they are written with the int writer, while Spacing is written with the float
			// writer.
			Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "CollapsibleSpaceThreshold", pCollapsibleSpaceThreshold);
			Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "MaxNumberOfBreaks", pMaxNumberOfBreaks);
			Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Spacing", pSpacing);
			// IncludeZero here holds a DefaultedBool and goes through the enum writer.
			// ChartAxis.IncludeZero, by contrast, is a BoolExpr written by the bool writer.
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IncludeZero", pIncludeZero);
			Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
		}

		/// <summary>
		/// Follows the same pattern as the other two classes. Any single non-null field, including
		/// a Style created only by reading it, latches the result to true.
		/// </summary>
		internal override bool HasContent {
			get {
				// NOTE: All values need to be listed so that the compiler will remind us if new ones are added!
				return hasContent = hasContent	|| pEnabled != null
														|| pBreakLineType != null
														|| pCollapsibleSpaceThreshold != null
														|| pMaxNumberOfBreaks != null
														|| pSpacing != null
														|| pIncludeZero != null
														|| pStyle != null
														;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr Enabled {
			get {
				return pEnabled;
			}

			set {
				pEnabled = value;
			}
		}

		/// <summary>
		/// Wraps a nullable enum type, unlike the other TypedExpr settings in this file.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<BreakLineType?> BreakLineType {
			get {
				return pBreakLineType;
			}

			set {
				pBreakLineType = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression CollapsibleSpaceThreshold {
			get {
				return pCollapsibleSpaceThreshold;
			}

			set {
				pCollapsibleSpaceThreshold = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression MaxNumberOfBreaks {
			get {
				return pMaxNumberOfBreaks;
			}

			set {
				pMaxNumberOfBreaks = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Spacing {
			get {
				return pSpacing;
			}

			set {
				pSpacing = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<DefaultedBool> IncludeZero {
			get {
				return pIncludeZero;
			}

			set {
				pIncludeZero = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				// Created on first read, as in ChartAxis and ChartAxisTitle, with the same effect
				// on HasContent.
				if (pStyle == null)
					pStyle = new Style();
				return pStyle;
			}

			set {
				pStyle = value;
			}
		}

		/// <summary>
		/// A null field means unset. HasContent checks all seven fields and AddProperties writes
		/// all seven.
		/// </summary>
		private BoolExpr pEnabled;
		private TypedExpr<BreakLineType?> pBreakLineType;
		private Expression pCollapsibleSpaceThreshold;
		private Expression pMaxNumberOfBreaks;
		private Expression pSpacing;
		private TypedExpr<DefaultedBool> pIncludeZero;
		private Style pStyle;
	}
}
