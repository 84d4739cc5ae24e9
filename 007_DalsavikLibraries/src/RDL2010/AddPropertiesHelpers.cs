using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

namespace Dalsavik.Libraries.RDL2010
{
	[Invariant]
	public class EmbeddedImage : NamedElement, IEquatable<EmbeddedImage>
    {
		public enum MIME { BMP, JPEG, GIF, PNG, XPNG }

		/// <summary>
		/// The base element properties are written before MIMEType and ImageData.
		/// </summary>
		protected override void AddProperties(XmlElement node)
		{
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, "MIMEType", MIMEType);
			Helpers.AddProperty(Cardinality.Required, node, "ImageData", ImageData);
		}

		public EmbeddedImage(string MIMEType, string ImageData)
		{
			this.MIMEType = MIMEType;
			pImageData = ImageData;
		}

		/// <summary>
		/// The enum name is lower-cased and prefixed by the MIMEType setter. For example, MIME.PNG
		/// becomes "image/png".
		/// </summary>
		public EmbeddedImage(MIME Type, string ImageData) : this(Type.ToString(), ImageData) { }

		///<summary>
		/// "bmp","jpeg","gif","png" or "xpng" are mapped to their corresponding "image/" values.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string MIMEType { get { return pMIMEType; } set {
				// Any assignment marks the image as having content, including one that then throws
				// below. The stored value is lower-cased before it is checked.
				hasContent = true;
				pMIMEType = value.ToLower();
				switch (pMIMEType)
				{
					case "bmp":
					case "gif":
					case "png":
					case "jpeg":
					case "xpng":
						// Short names gain the "image/" prefix. Full "image/..." names fall
						// through unchanged further down, so assigning a value that was already
						// normalized is accepted.
						pMIMEType = "image/" + pMIMEType;
						break;
					default:
						throw new ReportException(KB.K("\"MIMEType\" must be one of \"bmp\", \"jpg\", \"gif\", \"png\" or \"xpng\""))
							.WithContext(new ReportExceptionContext(GetType()));
					case "image/bmp":
					case "image/gif":
					case "image/png":
					case "image/jpeg":
					case "image/xpng":
						break;
				}
			} }
		string pMIMEType;

		///<summary>
		/// Base64 encoded representation of the (compressed?) graphic.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string ImageData { get { return pImageData; } set { hasContent = true; pImageData = value; } }
		string pImageData;

		public bool Equals(EmbeddedImage other)
		{
			// Equality compares the normalized MIME type, so images built from "png" and from
			// "image/png" with the same data are equal.
			return other != null && pMIMEType == other.pMIMEType && pImageData == other.pImageData;
		}
	}

	public class Class : RdlBase
    {
		public Class(string classname, string instancename)
		{
			// Setting ClassName through the property marks the element as having content.
			ClassName = classname;
			InstanceName = instancename;
		}

		protected override void AddProperties(XmlElement node)
		{
			Helpers.AddProperty(Cardinality.Required, node, "ClassName", ClassName);
			Helpers.AddProperty(Cardinality.Required, node, "InstanceName", InstanceName);
		}

		///<summary>
		/// An identifier of a software component instance.
		/// This is used by the report server to provide expression functions derived from class definitions in software-components.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string ClassName { get { return pClassName; } set { hasContent = true; pClassName = value; } }
		string pClassName;
		///<summary>
		/// A name for the software component instance
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string InstanceName { get { hasContent = true; return pInstanceName; } set { pInstanceName = value; } }
        string pInstanceName;
	}

	public abstract class ReportItem : NamedElement, IRdlStyle, IReportItemActions, IReportItemBookMark, IRdlHeight
	{
		protected ReportItem()
		{
		}

		protected override void AddProperties(XmlElement node)
		{
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pActionInfo);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, "Top", pTop);
			Helpers.AddProperty(Cardinality.Optional, node, "Height", pHeight);
			Helpers.AddProperty(Cardinality.Optional, node, "Left", pLeft);
			Helpers.AddProperty(Cardinality.Optional, node, "Width", pWidth);
			Helpers.AddProperty(Cardinality.Optional, node, "ZIndex", pZIndex);
			Helpers.AddProperty(Cardinality.Optional, node, pVisibility);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "ToolTip", pToolTip);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "DocumentMapLabel", pDocumentMapLabel);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "BookMark", pBookMark);
			Helpers.AddProperty(Cardinality.Optional, node, "RepeatWith", pRepeatWith);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
			Helpers.AddProperty(Cardinality.Optional, node, "LinkToChild", pLinkToChild);
		}

		/// <summary>
		/// PercentWidth, Pages, ActionInfo and DocumentMapLabel are not checked here.
		/// </summary>
		internal override bool HasContent { get {
				// hasContent is sticky. Once true it stays true, even if the properties that set
				// it are later cleared.
				hasContent = hasContent || base.HasContent || IsUsed(pStyle)
					|| pZIndex != null || pTop != null || pHeight != null || pLeft != null || pWidth != null || IsUsed(pVisibility)
					|| pToolTip != null || pLinkToChild != null
					|| pBookMark != null || pRepeatWith != null || pDataElementName != null || pDataElementOutput != null;
				return hasContent;
			} }

		public virtual bool HasSubContent { get { return false; } }

		/// <summary>
		/// Defaults to one page, matching the default of SetWidth.
		/// </summary>
		int pPages = 1;

		///<summary>
		/// The Top coordinate for the item computed relative to the default rendering position for the Report when it renders as a single-page section.
		/// 0 (or null) means 'the item floats at the current vertical rendering position'.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Size? Top { get { return pTop; } set { pTop = value; } }
		Size? pTop;

		///<summary>
		/// The Left coordinate for the item computed relative to the default rendering position for the Report when it renders as a single-page section.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Size? Left { get { return pLeft; } set { pLeft = value; } }
		Size? pLeft;

		///<summary>
		/// The height of the item, if any, defined as an explicit property in the RDL DataRegion definition.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Size? Height { get { return pHeight; } set { pHeight = value; } }
		Size? pHeight;

		/// <summary>
		/// Gets or sets how many pages wide this is
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public int Pages { get { return pPages; } set { pPages = value; } }

		///<summary>
		/// The width of the item, if any, defined as an explicit property in the RDL documen definition.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Size? Width { get { return pWidth; } set { pWidth = value; } }
		Size? pWidth;
		///<summary>
		/// The percentage of the container that the item should use.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Double? PercentWidth { get { return pPercentWidth; } set { pPercentWidth = value; } }
		Double? pPercentWidth;

		public virtual string DebugOutput => ToString();

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Style Style
		{
			get
			{
				// The lazy getters for Style, Visibility, ActionInfo, Drillthrough and ToggleImage
				// create an empty object when read. Content checks use IsUsed on the fields
				// instead, so a read alone does not make the item count as used.
				if (pStyle == null)
					pStyle = new Style();
				return pStyle;
			}
			set
			{
				pStyle = value;
			}
		}
		Style pStyle;
		public bool HasStyle { get { return pStyle != null; } }
		///<summary>
		/// The Z-Index is used to control the order that report items are displayed in the Report layout.
		/// It refers to the front-to-back order when report items overlap.
		/// Items with larger ZIndex values are placed in front of items with lower ZIndex values.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public int? ZIndex { get { return pZIndex; } set { pZIndex = value; } }
		int? pZIndex;

		///<summary>
		/// property controls whether the report item is produced in the rendition.
		/// By default, a report item will be displayed no matter how the report is rendered.
		/// However, even when a report is rendered, you could explicitly choose not to dispaly a report item.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Visibility Visibility
		{
			get
			{
				if (pVisibility == null)
					pVisibility = new Visibility();
				return pVisibility;
			}
			set
			{
				pVisibility = value;
			}
		}
		Visibility pVisibility;

		///<summary>
		/// An optional collection of "hyperlinks/drillthroughs" to include in the 'document map'. Ths approach relies on use of the DocMap rendering extension
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public ActionInfo ActionInfo
		{
			get
			{
				if (pActionInfo == null)
					pActionInfo = new ActionInfo();
				return pActionInfo;
			}
			set { pActionInfo = value; }
		}
		ActionInfo pActionInfo;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Expression BookMark { get { return pBookMark; } set { pBookMark = value; } }
		Expression pBookMark;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Expression ToolTip { get { return pToolTip; } set { pToolTip = value; } }
		Expression pToolTip;

		///<summary>
		/// Specifies the text to use as a label for the MHTML document map if the report is rendered in MHTML format.
		/// Report Server uses MHTML to render reports in HTML format.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Expression DocumentMapLabel { get { return pDocumentMapLabel; } set { pDocumentMapLabel = value; } }
		Expression pDocumentMapLabel;

		///<summary>
		/// Used in RDL 2010
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string DataElementName { get { return pDataElementName; } set { pDataElementName = value; } }
		string pDataElementName;

		///<summary>
		/// Used in RDL 2010
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public DataElementOutput? DataElementOutput { get { return pDataElementOutput; } set { pDataElementOutput = value; } }
		DataElementOutput? pDataElementOutput;

		///<summary>
		/// Not documented other than in XSD where it is refered to as "DataSetProperty".
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public DataRegion RepeatWith { get { return pRepeatWith; } set { pRepeatWith = value; } }
		DataRegion pRepeatWith;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string LinkToChild { get { return pLinkToChild; } set { pLinkToChild = value; } }
		string pLinkToChild;

		public virtual void SetWidth(Size width, int pages=1)
		{
			// The left offset is taken off once per page. For example, a width of 20cm with Left
			// 1cm over 2 pages gives 18cm.
			Width = width - (pLeft ?? Size.Zero)*pages;
			Pages = pages;
		}
	}

	///<summary>
	/// A group of collected display and format hints for a ReportItem
	/// Augments the Visibility element which affects whether a ReportItem is rendered or not.
	///</summary>
	[System.Diagnostics.DebuggerDisplay("Visibility {DebugOutput}")]
	public class Visibility : RdlBase
	{
		protected override void AddProperties(XmlElement node)
		{
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Hidden", Hidden);
			Helpers.AddProperty(Cardinality.Optional, node, "ToggleItem", ToggleItem);
		}

		/// <summary>
		/// This recomputes hasContent on every read rather than OR-ing with the earlier value. A
		/// Visibility whose Hidden was cleared therefore stops counting as used.
		/// </summary>
		internal override bool HasContent { get { return hasContent = Hidden != null || pToggleItem != null; } }

		///<summary>
		/// True to hide the ReportItem.
		/// A false literal is equivalent to not having a BoolExpr (absence means "show the item").
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public BoolExpr Hidden { get { return pHidden; } set {
			    // A constant false is stored as null, so no Hidden element is written, since
			    // absence already means the item is shown. Non-constant expressions are kept as
			    // given.
			    if (value != null && value.IsConstant && value.TypedValue.Value == false)
			        pHidden = null;
			    else
			        pHidden = value;
		    } }
		BoolExpr pHidden;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string ToggleItem { get { return pToggleItem; } set { pToggleItem = value; } }
		string pToggleItem;

		public string DebugOutput
		{
			[Invariant]
			get
			{
				// Reports "Unused" when neither Hidden nor ToggleItem is set. Otherwise it lists
				// whichever of the two are present.
				string s = "";
				if (pHidden == null && pToggleItem == null)
					s = I("Unused");
				if (pHidden != null)
					s += I("Hidden:") + pHidden.ToString();
				if (pToggleItem != null)
					s += I(" ToggleItem") + pToggleItem.ToString();
				return s;
			}
		}
    }

	public class ActionInfo : RdlBase
	{
		protected override void AddProperties(XmlElement node)
		{
			// Each action is written nested under an Actions element.
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "Actions", pActions);
		}

		internal override bool HasContent
		{
			get
			{
				// A list that exists counts as content even when it is empty.
				hasContent = hasContent || pActions != null;
				return hasContent;
			}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public List<Action> Actions { get { return pActions; } set { pActions = value; } }
		List<Action> pActions;

		public void AddActions(IEnumerable<Action> actions)
		{
			if (pActions == null)
				pActions = new List<Action>();
			// Actions are appended to any existing list. Duplicates are not filtered.
			pActions.AddRange(actions);
		}
		public void AddActions(params Action[] actions)
		{
			// The cast picks the IEnumerable overload, so the params overload does not call
			// itself.
			AddActions((IEnumerable<Action>)actions);
		}
	}

	public class Action : RdlBase
	{
		protected override void AddProperties(XmlElement node)
		{
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "Hyperlink", pHyperLink);
			Helpers.AddProperty(Cardinality.Optional, node, pDrillthrough);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "BookMarkLink", pBookmarkLink);
		}

		internal override bool HasContent
		{
			get
			{
				hasContent = hasContent || pHyperLink != null || IsUsed(pDrillthrough) || pBookmarkLink != null;
				return hasContent;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Expression HyperLink { get { return pHyperLink; } set { pHyperLink = value; } }
		Expression pHyperLink;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Drillthrough Drillthrough
		{
			get
			{
				if (pDrillthrough == null)
					pDrillthrough = new Drillthrough();
				return pDrillthrough;
			}
			set { pDrillthrough = value; }
		}
		Drillthrough pDrillthrough;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Expression BookmarkLink { get { return pBookmarkLink; } set { pBookmarkLink = value; } }
		Expression pBookmarkLink;

	}

	public class Drillthrough : RdlBase
	{
		protected override void AddProperties(XmlElement node)
		{
			// ReportName is written as required, and Parameters only when present.
			Helpers.AddProperty(Cardinality.Required, node, "ReportName", pReportName);
			Helpers.AddNestedProperties(Cardinality.Optional, node, "Parameters", pParameters);
		}
		internal override bool HasContent
		{
			get
			{
				// Only parameters that IsUsed reports as used make the drillthrough count as
				// having content.
				hasContent = hasContent || pReportName != null || IsUsed<Parameter>(pParameters);
				return hasContent;
			}
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string ReportName { get { return pReportName; } set { pReportName = value; } }
		string pReportName;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public List<Parameter> Parameters { get { if (pParameters == null) pParameters = new List<Parameter>(); return pParameters; } set { pParameters = value; } }
		List<Parameter> pParameters;
	}

	public class ReportItemsBase : RdlBase, IReportItems
	{
		protected override void AddProperties(XmlElement node)
		{
			// Items are written nested under a ReportItems element, using the cardinality given at
			// construction.
			Helpers.AddNestedProperties(ReportItemsCardinality, node, "ReportItems", pReportItems);
		}

		internal override bool HasContent
		{
			get
			{
				hasContent = hasContent || IsUsed(pReportItems);
				return hasContent;
			}
		}

		internal void AddReportItemProperties(XmlElement node)
		{
			// This exposes the protected AddProperties to other code in the same assembly.
			AddProperties(node);
		}

		/// <summary>
		/// Chosen once at construction, this sets how the ReportItems collection is written.
		/// </summary>
		private readonly Cardinality ReportItemsCardinality;

		public ReportItemsBase(Cardinality reportItemsCardinality = Cardinality.Any)
		{
			ReportItemsCardinality = reportItemsCardinality;
		}

		public ReportItemsBase(Cardinality reportItemsCardinality, params ReportItem[] args)
			: this(reportItemsCardinality)
		{
			// A null params array is ignored, and the items list then stays unallocated until
			// first read.
			if (args != null)
				ReportItems.AddRange(args);
		}
		public ReportItemsBase(Cardinality reportItemsCardinality, List<ReportItem> args = null)
		{
			// This overload sets the cardinality directly instead of chaining to the
			// single-argument constructor.
			ReportItemsCardinality = reportItemsCardinality;
			if (args != null)
				ReportItems.AddRange(args);
		}

		List<ReportItem> pReportItems;

		public List<ReportItem> ReportItems
		{
			get
			{

				if (pReportItems == null)
					pReportItems = new List<ReportItem>();
				return pReportItems;
			}
		}

		public void AddReportItem(ReportItem item)
		{
			// Items added without an explicit top are placed at the VerticalCursor. AdvanceLine
			// moves that cursor below everything added so far.
			AddReportItem(item, VerticalCursor);
		}
		public void AddReportItem(ReportItem item, Size top)
		{
			ReportItems.Add(item);
			// A zero top is stored as null, so no Top element is written and the item floats at
			// the current vertical position.
			if (top != Size.Zero)
				item.Top = top;
			else
				item.Top = null;

			// ib is the bottom edge of the new item: top plus height plus bottom and top padding.
			// For example, top 2cm, height 1cm and padding 0.1cm each side give 3.2cm. Bottom only
			// ever grows, so it tracks the lowest edge added so far.
			Size ib = top;
			if (item.Height != null)
				ib = ib + item.Height.Value;
			// The Style getter creates an empty Style when none exists, so this test always
			// passes. Calling it also leaves the item with a Style object, which makes HasStyle
			// true.
			if (item.Style != null)
			{
				TypedExpr<Size> p;
				if ( ( p = item.Style.PaddingBottom) != null )
					ib += p.TypedValue;
				if ((p = item.Style.PaddingTop) != null)
					ib += p.TypedValue;
			}
			if (ib > pBottom)
				pBottom = ib;
		}


		/// <summary>
		/// Gets or sets the current rendering Y coordinate for the beginning of new report items.
		/// use this property to introduce 2-dimensional children in a child-stacking layout.
		/// </summary>
		public Size VerticalCursor { get { return pVerticalCursor; } set { pVerticalCursor = value; } }
		Size pVerticalCursor = Size.Zero;
		public Size Bottom { get { return pBottom; } }
		public void AdvanceLine()
		{
			// The next item starts at the lowest edge reached so far, not at the bottom of the
			// last item added.
			pVerticalCursor = pBottom;
		}
		public virtual void SetWidth(Size width, int pages=1)
		{
			// Each child gets the full width and page count. Each child subtracts its own Left
			// offset.
			foreach (var c in ReportItems)
				c.SetWidth(width, pages);
		}

		Size pBottom = Size.Zero;
    }

	///<summary>
	/// Our intended use for the Textbox item is to group text that we want to keep together on a page (at least within any single column).
	/// To this end, we precede a capability to format text that may appear with different definitions within the item.
	/// This class does not support either table layouts (see class Tablix) or image content (see class Image).
	///</summary>
	[System.Diagnostics.DebuggerDisplay("TextBox {DebugOutput}")]
	public class Textbox : ReportItem
	{
		protected override void AddProperties(XmlElement node)
		{
			// HasStyle tests the field rather than the Style getter, so a box whose Style was
			// never touched is not given an empty Style here.
			if (HasStyle)
			{
				// The text box style is pushed down before base.AddProperties writes the Style
				// element. TextAlign and LineHeight go to each paragraph that has none of its own,
				// and text run properties go to the runs. Those properties are then stripped from
				// the box style, so each one is written once, at the level that holds it.
				// Reordering these steps would lose them or write them twice.
				PropagateTextBoxStyleToParagraphsAndTextRuns(pParagraphs ?? Enumerable.Empty<Paragraph>(), Style);
				// This runs after propagation, because the runs copy their values from this same
				// Style object before it is cleared.
				Paragraph.RemoveTextRunStylesFromStyle(Style);
				// This has to come last for the same reason. Clearing TextAlign and LineHeight
				// first would leave nothing to copy into the paragraphs.
				RemoveParagraphStylesFromTextBoxStyle(Style);
			}
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "CanGrow", pCanGrow);
			Helpers.AddProperty(Cardinality.Optional, node, "CanShrink", pCanShrink);
			Helpers.AddProperty(Cardinality.Optional, node, pHideDuplicates);
			Helpers.AddProperty(Cardinality.Optional, node, pToggleImage);
			Helpers.AddProperty(Cardinality.Optional, node, pUserSort);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementStyle", pDataElementStyle);
			Helpers.AddProperty(Cardinality.Optional, node, "KeepTogether", pKeepTogether);

			// Paragraphs are written after all the other text box properties.
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "Paragraphs", pParagraphs);
		}

		internal override bool HasContent
		{
			get
			{
				// A paragraph list counts as content only when it holds at least one paragraph,
				// unlike the action list.
				hasContent = hasContent || base.HasContent || pParagraphs != null && pParagraphs.Count > 0
					|| (pCanGrow != null || pKeepTogether != null || pCanShrink != null || pHideDuplicates != null || IsUsed(pUserSort) || IsUsed(pToggleImage))
					|| pDataElementStyle != null;
				return hasContent;
			}
		}
		public Textbox() { }

		public Textbox(params Expression[] values)
		{
			// All the expressions go into a single paragraph.
			Paragraphs.Add(new Paragraph(values));
		}

		public Textbox(params Paragraph[] values)
		{
			Paragraphs.AddRange(values);
		}

		public Textbox(IEnumerable<Paragraph> values)
		{
			Paragraphs.AddRange(values);
		}

		///<summary>
		/// Defaults to TRUE for RDL2008 purposes, FALSE for RDL2010 purposes.
		///</summary>

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public bool? CanGrow { get { return pCanGrow; } set { pCanGrow = value; } }
		bool? pCanGrow;

		/// <summary>
		/// Defaults to TRUE for both RDL2008 and RDL2010
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public bool? CanShrink { get { return pCanShrink; } set { pCanShrink = value; } }
		bool? pCanShrink;

		///<summary>
		/// Show the same value only for the first contiguous text box instance in a grouping level?
		/// Should the textbox hide the duplicate values? This property does not affect other textboxes
		/// in the group or columns of a row. Only the text in this textbox is affected. Used in RDL 2008, replaced by TextBoxGroup in RDL 2010.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public NamedElement HideDuplicates { get { return pHideDuplicates; } set { pHideDuplicates = value; } }
		NamedElement pHideDuplicates;

		///<summary>
		/// Sorting specification on the expression.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public UserSort UserSort { get { return pUserSort; } set { pUserSort = value; } }
		UserSort pUserSort;

		///<summary>
		/// An image to insert with the toggle state?
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public ToggleImage ToggleImage
		{
			get
			{
				if (pToggleImage == null)
					pToggleImage = new ToggleImage();
				return pToggleImage;
			}
			set
			{
				pToggleImage = value;
			}
		}
		ToggleImage pToggleImage;

		///<summary>
		/// Used in RDL 2010
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public DataElementStyle? DataElementStyle { get { return pDataElementStyle; } set { pDataElementStyle = value; } }
		DataElementStyle? pDataElementStyle;

		///<summary>
		/// Make it into 'keep within page"?
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public bool? KeepTogether { get { return pKeepTogether; } set { pKeepTogether = value; } }
		bool? pKeepTogether;

		///<summary>
		/// Get the list of Paragraph items (that in turn contain TextRun items) that comprises the content of the Textbox.
		///</summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public List<Paragraph> Paragraphs { get { if (pParagraphs == null) pParagraphs = new List<Paragraph>(); return pParagraphs; } set { pParagraphs = value; } }
		List<Paragraph> pParagraphs;
		public bool HasParagraphs { get { return IsUsed(pParagraphs); } }

		/// <summary>
		/// Paragraphs are joined with a separator. A box with no paragraph list yields an empty
		/// string.
		/// </summary>
		public override string DebugOutput => pParagraphs == null ? "" : string.Join(I("---"), pParagraphs.Select(x=>x.DebugOutput));

		public Textbox Add(Expression contents) {
			Paragraphs.Add(new Paragraph(contents));
			return this;
		}

		public Textbox Add(Paragraph contents) {
			Paragraphs.Add(contents);
			return this;
		}

		public static void PropagateTextBoxStyleToParagraphsAndTextRuns(IEnumerable<Paragraph> paragraphs, Style sourceStyle)
		{
			foreach (var paragraph in paragraphs)
			{
				// Values set on the paragraph itself win. The box value only fills gaps.
				if (sourceStyle.TextAlign != null && paragraph.Style.TextAlign == null)
				{
					paragraph.Style.TextAlign = sourceStyle.TextAlign;
				}

				if (sourceStyle.LineHeight != null && paragraph.Style.LineHeight == null)
				{
					paragraph.Style.LineHeight = sourceStyle.LineHeight;
				}

				if (paragraph.HasTextRuns)
				{
					// The runs receive the box's source style, not the paragraph's own style.
					Paragraph.PropagateParagraphStyleToTextRuns(paragraph.TextRuns, sourceStyle);
				}
			}
		}

		public static void RemoveParagraphStylesFromTextBoxStyle(Style style)
		{
			// Both properties are cleared unconditionally, whether or not any paragraph took them.
			style.TextAlign = null;
			style.LineHeight = null;
		}
	}

}
