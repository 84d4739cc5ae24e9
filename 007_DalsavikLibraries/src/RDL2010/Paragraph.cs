/*
 * Models a paragraph of text runs with indents, spacing, list settings and a style, and writes it
 * as XML. Before writing, the font, format, decoration and color settings on the paragraph style
 * are copied into runs lacking their own value. Those settings are then cleared from the
 * paragraph, so they reach the XML only on the runs. When IsUsed reports the run list as unused,
 * nothing is written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.RDL2010 {
	[DebuggerDisplay("Paragraph  {DebugOutput}")]
	public class Paragraph:RdlBase, IRdlStyle {
		private List<TextRun> pTextRuns;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<TextRun> TextRuns {
			get {
				if (pTextRuns == null)
					pTextRuns = new List<TextRun>();
				return pTextRuns;
			}
			set {
				pTextRuns = value;
			}
		}
		public bool HasTextRuns {
			get {
				// Reads the field rather than TextRuns, so checking does not create an empty list.
				return IsUsed(pTextRuns);
			}
		}
		protected override void AddProperties(XmlElement node) {
			if (!IsUsed(pTextRuns))
				return;
			// HasStyle checks the field, so this is skipped when no style was ever read or
			// assigned. Both steps change the run and paragraph styles themselves. After output,
			// the paragraph style no longer holds these seven settings.
			if (HasStyle) {
				//Propagate Paragraph.Style to TextRuns
				PropagateParagraphStyleToTextRuns(pTextRuns, Style);
				//Remove Duplicate Style from Paragraph
				RemoveTextRunStylesFromStyle(Style);
			}
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "TextRuns", pTextRuns);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "LeftIndent", pLeftIndent);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "RightIndent", pRightIndent);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "HangingIndent", pHangingIndent);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, "ListStyle", pListStyle);
			Helpers.AddProperty(Cardinality.Optional, node, "ListLevel", pListLevel);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "SpaceBefore", pSpaceBefore);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "SpaceAfter", pSpaceAfter);
		}

		internal override bool HasContent {
			get {
				return hasContent = hasContent || base.HasContent || IsUsed(pTextRuns);
			}
		}
		public Paragraph() :
			base() {
		}

		public Paragraph(params TextRun[] tRuns) :
			base() {
			// An empty array leaves the run list uncreated, so HasTextRuns reads a null field.
			if (tRuns.Length != 0)
				TextRuns.AddRange(tRuns);
		}
		public Paragraph(IEnumerable<TextRun> tRuns)
			: base() {
			TextRuns.AddRange(tRuns);
		}
		public Paragraph(params Expression[] es)
			: base() {
			// Wraps each expression in a TextRun with default space handling.
			TextRuns.AddRange(es.Select(x => new TextRun(x)));
		}
		private SizeExpr pLeftIndent;
		private SizeExpr pRightIndent;
		private SizeExpr pHangingIndent;
		private SizeExpr pSpaceBefore;
		private SizeExpr pSpaceAfter;
		private Style pStyle;
		private ListStyle? pListStyle;
		private int? pListLevel;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SizeExpr LeftIndent {
			get {
				return pLeftIndent;
			}
			set {
				pLeftIndent = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SizeExpr RightIndent {
			get {
				return pRightIndent;
			}
			set {
				pRightIndent = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SizeExpr HangingIndent {
			get {
				return pHangingIndent;
			}
			set {
				pHangingIndent = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SizeExpr SpaceBefore {
			get {
				return pSpaceBefore;
			}
			set {
				pSpaceBefore = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SizeExpr SpaceAfter {
			get {
				return pSpaceAfter;
			}
			set {
				pSpaceAfter = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				// Reading Style creates one, which makes HasStyle true from then on and enables
				// propagation at output.
				if (pStyle == null)
					pStyle = new Style();
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}
		public bool HasStyle {
			get {
				return pStyle != null;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ListStyle? ListStyle {
			get {
				return pListStyle;
			}
			set {
				pListStyle = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? ListLevel {
			get {
				return pListLevel;
			}
			set {
				pListLevel = value;
			}
		}
		/// <summary>
		/// Fills only run settings that are null, so values already set on a run win over the
		/// paragraph's. Reading b.Style creates a style on runs that had none.
		/// </summary>
		public static void PropagateParagraphStyleToTextRuns(IEnumerable<TextRun> textruns,Style sourceStyle) {
			foreach (var b in textruns )
			{
				if (sourceStyle.FontStyle != null && b.Style.FontStyle == null)
					b.Style.FontStyle = sourceStyle.FontStyle;
				if (sourceStyle.FontFamily != null && b.Style.FontFamily == null)
					b.Style.FontFamily = sourceStyle.FontFamily;
				if (sourceStyle.FontSize != null && b.Style.FontSize == null)
					b.Style.FontSize = sourceStyle.FontSize;
				if (sourceStyle.FontWeight != null && b.Style.FontWeight == null)
					b.Style.FontWeight = sourceStyle.FontWeight;
				if (sourceStyle.Format != null && b.Style.Format == null)
					b.Style.Format = sourceStyle.Format;
				if (sourceStyle.TextDecoration != null && b.Style.TextDecoration == null)
					b.Style.TextDecoration = sourceStyle.TextDecoration;	
				if (sourceStyle.Color != null && b.Style.Color == null)
					b.Style.Color = sourceStyle.Color;
			}
		}
		/// <summary>
		/// Clears exactly the seven settings that propagation copies, leaving others such as
		/// TextAlign on the paragraph.
		/// </summary>
		public static void RemoveTextRunStylesFromStyle(Style style) {
			style.FontStyle = null;
			style.FontFamily = null;
			style.FontSize = null;
			style.FontWeight = null;
			style.Format = null;
			style.TextDecoration = null;
			style.Color = null;
		}
		public string DebugOutput {
			get {
				// Empty when no run list was ever created.
				return pTextRuns == null ? "" : String.Join(GeneralKeyBuilder.I(" + "),pTextRuns.Select(x  => x.DebugOutput));
			}
		}
	}
}
