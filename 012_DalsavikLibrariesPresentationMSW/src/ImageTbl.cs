using System;
using System.Drawing;
using System.Diagnostics;

using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

using LPresentation=Dalsavik.Libraries.Presentation;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// The TblBase attribute to supply an image for a Tbl.
	/// </summary>
	public class ImageTbl : TblBase.IAttr {
		public Image Image {
			get {
				return pImage;
			}
		}
		private Image pImage;
		public const int iconWidth = 20;
		public const int iconHeight = 16;
		public const double primaryIconScale=0.7;
		public const double secondaryIconScale=0.6;
		public ImageTbl(Image image) {
			pImage=image;
		}
		/// <summary>
		/// A single icon is composed at iconWidth by iconHeight (20 by 16) with zero for both scale
		/// arguments.
		/// </summary>
		public ImageTbl(System.Drawing.Icon icon) :this(ResourcesX.ComposeImage(icon,null,iconWidth,iconHeight,0,0)) {
		}
		/// <summary>
		/// Two icons are composed into one 20 by 16 image, using primaryIconScale 0.7 and
		/// secondaryIconScale 0.6 for the two icons.
		/// </summary>
		public ImageTbl(System.Drawing.Icon primaryIcon,System.Drawing.Icon secondaryIcon) : this(ResourcesX.ComposeImage(primaryIcon,secondaryIcon,iconWidth,iconHeight,primaryIconScale,secondaryIconScale)) {
		}
		/// <summary>
		/// This returns whatever GetAttr gives for a Tbl that has no ImageTbl attribute.
		/// </summary>
		public static ImageTbl Find(Tbl t) {
			return t.GetAttr<ImageTbl>();
		}
		public void AssignToTbl(TblBase tbl) {
		}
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
			// The params array is stored as it is passed in. With no creators given, it is an
			// empty array and not null.
			ReportFilterControlCreators = rfcc;
		}
		public FilterCol(DBI_Column valueSourceColumn, params ReportFilterControlCreator[] rfcc)
			: base(valueSourceColumn) {
			ReportFilterControlCreators = rfcc;
		}
	}


	/// <summary>
	/// The XAF UI-specific details of a view. By embedding the UI stuff here rather than putting an attribute on the BTab (which would
	/// be exposed to the client-server layer), we avoid needing to compile UI-specific stuff across the boundary, and this type is only
	/// defined and reachable from the UI layers.
	/// </summary>
	[DebuggerDisplay("{Identification}")]
	public class CompositeView : CompositeViewBase {
		/// <summary>
		/// Add an image/icon to the list of attributes we supply. Without this, we will use the Image (if any) specified in the base Tbl.
		/// </summary>
		public static ICtorArg Image(System.Drawing.Image setting) {
			return new ImageArg(setting);
		}
		public static ICtorArg Image(System.Drawing.Icon icon) {
			return new ImageArg(ResourcesX.ComposeImage(icon,null,ImageTbl.iconWidth,ImageTbl.iconHeight,0,0));
		}
		public static ICtorArg Image(System.Drawing.Icon primaryIcon,System.Drawing.Icon secondaryIcon) {
			return new ImageArg(ResourcesX.ComposeImage(primaryIcon,secondaryIcon,ImageTbl.iconWidth,ImageTbl.iconHeight,ImageTbl.primaryIconScale,ImageTbl.secondaryIconScale));
		}
		public CompositeView(DBI_Path linkToParent,params ICtorArg[] others) : base(linkToParent,others) {}
		public CompositeView(DelayedCreateTbl editTbl,DBI_Path linkToParent,params ICtorArg[] others) : base(editTbl,linkToParent,others) {}
		private CompositeView() {}
		protected override CtorArgCollection MakeNewCloneTarget() {
			// A clone starts from the current AccessMask as its basis, so changes applied by
			// CloneWithChanges build on the source's access and not on a default.
			return new CompositeView() { pBasisAccessMask = AccessMask };
		}
		public new CompositeView CloneWithChanges(DelayedCreateTbl editTbl,DBI_Path linkToParent,params ICtorArg[] changes) {
			// The cast holds because MakeNewCloneTarget always creates a CompositeView.
			return (CompositeView)base.CloneWithChanges(editTbl,linkToParent,changes);
		}
		// This is internal because if clients could call it, it would be suboptimal since they would override the value from EditTbl
		// when we just wanted to use a tbl-specific one with no default-CompositeView-override
		internal Image RowImage(CompositeViewBase compositeViewBase) {
			// The image is single valued and looked up with defaulting. When no override is found,
			// the EditTbl's own image is used.
			ImageArg overriddenImage = compositeViewBase.GetSingleAttributeWithDefaulting<ImageArg>(ImageArg.OrganizationObject);
			return overriddenImage==null ? compositeViewBase.EditTbl.Image : overriddenImage.Setting;
		}
		internal Image RowDeletedImage(CompositeViewBase compositeViewBase) {
			return compositeViewBase.EditTbl.DeletedImage;
		}
		private class ImageArg : ICtorArg {
			public readonly Image Setting;
			/// <summary>
			/// Every ImageArg shares one organization object, which is how the collection
			/// recognises them as the same attribute.
			/// </summary>
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return ImageArg.OrganizationObject; } }
			public ImageArg(Image setting) { Setting = setting; }
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// Only one image is kept per collection, so a later Image argument takes the place
				/// of an earlier one rather than adding to it.
				/// </summary>
				public bool IsSingleValued { get { return true; } }
				public Organization() {}
			}
		}
	}
	#region Application level control implementations
	public class ShowHiddenCapableSink : Dalsavik.Libraries.DataFlow.Sink {
		private IShowHiddenCapable Control;
		public ShowHiddenCapableSink(IShowHiddenCapable ctrl){
			Control=ctrl;
		}
		public void SetValue(object val) {
			// val must be null or a boxed DateTime; any other type makes the cast throw
			// InvalidCastException.
			Control.Hidden=(DateTime?)val;
		}
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo {
			get {
				return Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo.Universe;
			}
		}
	}


	#region Edit Controls
	#region Text Edit Controls
	public class StringEditControl : TypedTextEdit<string,Dalsavik.Libraries.TypeInfo.StringTypeInfo> {
		public StringEditControl(Dalsavik.Libraries.TypeInfo.StringTypeInfo typeInfo,uint maxLines,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
			Dalsavik.Libraries.XAF.UI.MSWindows.VariableTextCalculator c=Arranger.Calculator;
			// A zero line count is taken as one, so the calculator is never given zero lines. For
			// example, maxLines 0 becomes 1, and a MinMultilineLineCount of 3 is then lowered to
			// 1.
			if (maxLines==0) ++maxLines;
			c.DefaultLineCount=maxLines;
			c.MaxPreferredLineCount=maxLines;
			// This keeps MinMultilineLineCount from going above MaxPreferredLineCount; a larger
			// minimum is lowered and a smaller one is left alone.
			if (c.MinMultilineLineCount>maxLines)
				c.MinMultilineLineCount=maxLines;
		}
	}
	public class CurrencyEditControl : TypedTextEdit<decimal,Dalsavik.Libraries.TypeInfo.CurrencyTypeInfo> {
		public CurrencyEditControl(Dalsavik.Libraries.TypeInfo.CurrencyTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	public class Int16EditControl : TypedTextEdit<Int16,Dalsavik.Libraries.TypeInfo.IntegralTypeInfo> {
		public Int16EditControl(Dalsavik.Libraries.TypeInfo.IntegralTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	public class Int32EditControl : TypedTextEdit<Int32,Dalsavik.Libraries.TypeInfo.IntegralTypeInfo> {
		public Int32EditControl(Dalsavik.Libraries.TypeInfo.IntegralTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	public class Int64EditControl : TypedTextEdit<Int64,Dalsavik.Libraries.TypeInfo.IntegralTypeInfo> {
		public Int64EditControl(Dalsavik.Libraries.TypeInfo.IntegralTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	public class MonthIntervalEditControl : TypedTextEdit<Dalsavik.Libraries.ValueTypes.MonthSpan,Dalsavik.Libraries.TypeInfo.MonthIntervalTypeInfo> {
		public MonthIntervalEditControl(Dalsavik.Libraries.TypeInfo.MonthIntervalTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	public class IntervalEditControl : TypedTextEdit<TimeSpan,Dalsavik.Libraries.TypeInfo.IntervalTypeInfo> {
		public IntervalEditControl(Dalsavik.Libraries.TypeInfo.IntervalTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	public class PercentEditControl : TypedTextEdit<decimal,Dalsavik.Libraries.TypeInfo.PercentTypeInfo> {
		public PercentEditControl(Dalsavik.Libraries.TypeInfo.PercentTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	public class GeographyEditControl : TypedTextEdit<Dalsavik.Libraries.GIS.GeoGeography,Dalsavik.Libraries.TypeInfo.GeographyTypeInfo> {
		public GeographyEditControl(Dalsavik.Libraries.TypeInfo.GeographyTypeInfo typeInfo,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
		}
	}
	#endregion


	#region List Edit Controls
	#endregion
	#endregion

	#region Display Controls
	#region Text Display Controls
	public class TypedTextDisplay<DT,TT> : Dalsavik.Libraries.XAF.UI.MSWindows.TextDisplay, IShowHiddenCapable, LPresentation.IShowHiddenCapable where TT:Dalsavik.Libraries.TypeInfo.TypeInfo {
		private Font NormalFont,HiddenFont;
		public TypedTextDisplay(TT info,IDisablerProperties dp)
			: base(info.GetTypeFormatter(Dalsavik.Libraries.Application.UserCultureInfo),dp) {
			BackColor=Color.FromKnownColor(KnownColor.Window);
			NormalFont=Font;
			// The struck-out font is built once from the font in effect at construction. A Font
			// assigned later is not carried over into HiddenFont, and showing or hiding switches
			// back to NormalFont.
			HiddenFont=new Font(NormalFont,FontStyle.Strikeout);
		}
		public TypedTextDisplay(Dalsavik.Libraries.TypeFormatter fmtr,IDisablerProperties dp)
			: base(fmtr,dp) {
			BackColor=Color.FromKnownColor(KnownColor.Window);
			NormalFont=Font;
			// The same font setup is done here as in the TypeInfo constructor, so both ways of
			// building the display strike out hidden rows alike.
			HiddenFont=new Font(NormalFont,FontStyle.Strikeout);
		}
		public DT Value {
			get {
				// The stored value is converted to DT through the type info. When the stored value
				// is null, the outcome depends on GenericAsNativeType.
				return (DT)TypeInfo.GenericAsNativeType(base.Value,typeof(DT));
			}
			set {
				base.Value=value;
			}
		}
		public bool ValueIsNull {
			get {
				return base.Value==null;
			}
			set {
				// Only true has an effect and clears the value; assigning false leaves the current
				// value as it is.
				if (value)
					base.Value=null;
			}
		}
		/// <summary>
		/// Shows the text in the HiddenFont when a hidden date is set, otherwise in the normal Font.
		/// </summary>
		Nullable<DateTime> IShowHiddenCapable.Hidden {
			set {
				// A null date shows the normal font, and any date, whatever its value, shows the
				// struck-out font.
				Font=value==null ? NormalFont : HiddenFont;
			}
		}
		bool LPresentation.IShowHiddenCapable.ShowHidden {
			set {
				// This path is driven by a flag instead of a date, but it switches between the
				// same two fonts.
				Font=value ? HiddenFont : NormalFont;
			}
		}
	}
	public class StringDisplayControl : TypedTextDisplay<string,Dalsavik.Libraries.TypeInfo.StringTypeInfo> {
		public StringDisplayControl(Dalsavik.Libraries.TypeInfo.StringTypeInfo typeInfo,uint maxLines,IDisablerProperties dp) : base(typeInfo,dp) {
			Dalsavik.Libraries.XAF.UI.MSWindows.VariableTextCalculator c = Arranger.Calculator;
			// This follows the same rule as StringEditControl: zero lines counts as one, so the
			// display keeps at least one line.
			if (maxLines == 0)
				++maxLines;
			c.DefaultLineCount = maxLines;
			c.MaxPreferredLineCount = maxLines;
			// The minimum multiline count is clamped so it never goes above the preferred maximum.
			if (c.MinMultilineLineCount > maxLines)
				c.MinMultilineLineCount = maxLines;
		}
	} 
	public class CurrencyDisplayControl : TypedTextDisplay<decimal,Dalsavik.Libraries.TypeInfo.CurrencyTypeInfo> {
		public CurrencyDisplayControl(Dalsavik.Libraries.TypeInfo.CurrencyTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class Int16DisplayControl : TypedTextDisplay<Int16,Dalsavik.Libraries.TypeInfo.IntegralTypeInfo> {
		public Int16DisplayControl(Dalsavik.Libraries.TypeInfo.IntegralTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class Int32DisplayControl : TypedTextDisplay<Int32,Dalsavik.Libraries.TypeInfo.IntegralTypeInfo> {
		public Int32DisplayControl(Dalsavik.Libraries.TypeInfo.IntegralTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class Int64DisplayControl : TypedTextDisplay<long,Dalsavik.Libraries.TypeInfo.IntegralTypeInfo> {
		public Int64DisplayControl(Dalsavik.Libraries.TypeInfo.IntegralTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class MonthIntervalDisplayControl : TypedTextDisplay<Dalsavik.Libraries.ValueTypes.MonthSpan,Dalsavik.Libraries.TypeInfo.MonthIntervalTypeInfo> {
		public MonthIntervalDisplayControl(Dalsavik.Libraries.TypeInfo.MonthIntervalTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class IntervalDisplayControl : TypedTextDisplay<TimeSpan,Dalsavik.Libraries.TypeInfo.IntervalTypeInfo> {
		public IntervalDisplayControl(Dalsavik.Libraries.TypeInfo.IntervalTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class PercentDisplayControl : TypedTextDisplay<decimal,Dalsavik.Libraries.TypeInfo.PercentTypeInfo> {
		public PercentDisplayControl(Dalsavik.Libraries.TypeInfo.PercentTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class GeographyDisplayControl : TypedTextDisplay<Dalsavik.Libraries.GIS.GeoGeography,Dalsavik.Libraries.TypeInfo.GeographyTypeInfo> {
		public GeographyDisplayControl(Dalsavik.Libraries.TypeInfo.GeographyTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class IdDisplayControl : TypedTextDisplay<Guid,Dalsavik.Libraries.TypeInfo.IdTypeInfo> {
		public IdDisplayControl(Dalsavik.Libraries.TypeInfo.IdTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
	public class DateTimeDisplayControl : TypedTextDisplay<DateTime,Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo> {
		public DateTimeDisplayControl(Dalsavik.Libraries.TypeInfo.DateTimeTypeInfo typeInfo,IDisablerProperties dp) : base(typeInfo,dp){
		}
	}
#endregion
	#region Checkbox display
	public class BoolDisplayControl : BoolCheckboxControl {
		public BoolDisplayControl(Dalsavik.Libraries.TypeInfo.BoolTypeInfo typeInfo,IDisablerProperties dp,Dalsavik.Libraries.Translation.Key caption)
			: base(typeInfo,dp,new SettableDisablerProperties(null,null,false),caption) {
			// A display-only checkbox is left out of the Tab order.
			TabStop=false;
		}
	}
	#endregion
#endregion
	public abstract class ReportViewControlBase : CommonControl {
		public const string DebugReportViewer = null;
		protected abstract ReportTbl pReportInfo { get; }

		internal static readonly System.Type[] RDLReportClassCtorSigTypes = new System.Type[] { typeof(RDL2010.Report), typeof(ReportViewLogic) };
		internal static readonly System.Type[] ReportViewControlClassCtorSigTypes = new System.Type[] { typeof(XAFClient), typeof(ReportTbl) };
		internal static readonly System.Type[] ReportViewControlPrintNowSigTypes = new System.Type[] { typeof(XAFClient), typeof(ReportTbl) };

		public static ReportViewControlBase New(ReportTbl tbl,XAFClient db) {
			RTbl r = RTbl.Find(tbl);
			try {
				// The report control class must expose a public constructor taking exactly
				// (XAFClient, ReportTbl), in that order, because the argument array is built in
				// the same order as ReportViewControlClassCtorSigTypes.
				return (ReportViewControlBase)r.ReportControlClass.GetConstructor(ReportViewControlClassCtorSigTypes).Invoke(new object[]{db,tbl});
			}
			catch (System.Reflection.TargetInvocationException e) {throw e.InnerException;} // Rethrow the *inner* exception no matter WHAT type it is.
		}
		public static void PrintNow(ReportTbl tbl,XAFClient db) {
			RTbl r = RTbl.Find(tbl);
			// DoPrintNow must be a static, non-public method taking (XAFClient, ReportTbl).
			// FlattenHierarchy lets a protected static declared on a base class be found as well.
			System.Reflection.MethodInfo m = r.ReportControlClass.GetMethod("DoPrintNow",System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy,null,ReportViewControlPrintNowSigTypes,null);
			// A report class without DoPrintNow gets a translated error here instead of failing at
			// Invoke.
			if (m == null)
				throw new GeneralException(Dalsavik.Libraries.Translation.GeneralKeyBuilder.T("This Report Control does not support 'PrintNow'"));
			try {
				m.Invoke(null,new object[] { db,tbl });
			}
			catch (System.Reflection.TargetInvocationException e) { throw e.InnerException; } // Rethrow the *inner* exception no matter WHAT type it is.
		}

		protected ReportViewControlBase(IDisablerProperties enabler) : base(enabler) {
		}
		public void AddFormButton(Dalsavik.Libraries.XAF.UI.MSWindows.Button b) {
			AddButton(b);
		}
		#region ReportViewFormI methods
		public Dalsavik.Libraries.Translation.Key GetHelpContext() {
			// The help key is built from the report's Identification, so each report has its own
			// help topic.
			return HelpTopicComposer.Compose("Report.{0}",pReportInfo.Identification);
		}
		public void Activate() {}
		public void Deactivate() {}
		#region Methods to satisfy FormI enough without needing to the code into TblForm and ListForm
		public void SetMatchingContext(ReportViewControlBase from) {
		}
		#endregion
		#endregion
	}

	#region Views
	public class TblForm : Dalsavik.Libraries.XAF.UI.MSWindows.Form,FormCallerParent {
		public TblForm(Dalsavik.Libraries.XAF.UI.MSWindows.Panel controlArranger)
			: base(controlArranger) {
		}
		public new Dalsavik.Libraries.XAF.UI.MSWindows.Panel FormContents { get { return (Dalsavik.Libraries.XAF.UI.MSWindows.Panel)base.FormContents; } }
		public virtual bool CallEditorsModally { get { return true; } }
	}
	public class StatusForm : TblForm {
		protected Dalsavik.Libraries.XAF.UI.MSWindows.StatusBar StatusBar;
		public Dalsavik.Libraries.XAF.UI.MSWindows.StatusBar.Panel StatusBarStatusPanel;
		public readonly IContainable Contents;
		public StatusForm(IContainable contents)
			: base(Dalsavik.Libraries.XAF.UI.MSWindows.Panel.NewLeftColumnPanel()) {
			Contents=contents;
			// The contents are added before the status bar, so in the left-column panel the status
			// bar comes after them.
			FormContents.Add(contents);
			StatusBar=new Dalsavik.Libraries.XAF.UI.MSWindows.StatusBar();
			FormContents.Add(StatusBar);
			StatusBarStatusPanel = new Dalsavik.Libraries.XAF.UI.MSWindows.StatusBar.StringPanel(StatusBar);
			// The status panel also receives menu tips, so tips and status text share one panel.
			MenuTipPanel = StatusBarStatusPanel;
			// The help panel attaches itself to StatusBar through its constructor, so no reference
			// to it needs to be kept.
			new Dalsavik.Libraries.XAF.UI.MSWindows.StatusBar.HelpPanel(StatusBar);
		}
	}
	#endregion
	#region CollectionView
	public class OverlayPanel : Dalsavik.Libraries.XAF.UI.MSWindows.Panel {
		public OverlayPanel() : base() {}
	}
	public class CenterPanel : OverlayPanel {
		public CenterPanel() : base() {
			SetupCenterOverlayPanel();
		}
	}

	public class BTblMSWindows : BTbl {
		public delegate Dalsavik.Libraries.XAF.UI.MSWindows.IListComboControl CustomListCreatorDelegate(Dalsavik.Libraries.TypeInfo.TypeInfo rodIdType);
		/// <summary>
		/// Supply an arbitrary delegate that will create the List Control for a BrowseTab with this tbl as the base.
		/// </summary>
		public static ICtorArg SetCustomListCreator(CustomListCreatorDelegate listCreatorDelegate) {
			return new CustomListCreatorArg(listCreatorDelegate);
		}
		internal static CustomListCreatorDelegate CustomListCreator(BTbl collection) {
			// This is a single-valued lookup with defaulting; when no creator is set the result is
			// null, and the caller must then use its own list control.
			CustomListCreatorArg c = collection.GetSingleAttributeWithDefaulting<CustomListCreatorArg>(CustomListCreatorArg.OrganizationObject);
			return c == null ? null : c.ListCreatorDelegate;
		}
		private class CustomListCreatorArg : ICtorArg {
			public readonly CustomListCreatorDelegate ListCreatorDelegate;
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return CustomListCreatorArg.OrganizationObject; } }
			public CustomListCreatorArg(CustomListCreatorDelegate listCreatorDelegate) {
				ListCreatorDelegate = listCreatorDelegate;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				/// <summary>
				/// Only one custom list creator is kept per collection.
				/// </summary>
				public bool IsSingleValued { get { return true; } }
				public Organization() { }
			}
		}
	}
	#endregion

	public class ETbl : ETblBase {
		#region Additional attributes for ETbl
		public static ICtorArg SetEditorClass(Type editorType) {
			return new CustomEditorClassArg(editorType);
		}
		public static ICtorArg DefaultEditorClass() {
			return new CustomEditorClassArg(null);
		}
		public static ICtorArg Print(ReportTbl rtbl,DBI_Path pathToId) {
			return new WindowsPrintArg(rtbl,pathToId);
		}
		#endregion
		public ETbl(params ICtorArg[] eArguments)
			: base(eArguments) {
		}
		protected override CtorArgCollection MakeNewCloneTarget() {
			// A clone keeps InitialAccess as its basis access, as CompositeView does with
			// AccessMask.
			return new ETbl() { pBasisAccess=InitialAccess };
		}
		public new ETbl CloneWithChanges(params ICtorArg[] changes) {
			// The cast holds because MakeNewCloneTarget always creates an ETbl.
			return (ETbl)base.CloneWithChanges(changes);
		}
		public static Type EditorClass(ETblBase etbl) {
			// etbl must really be an ETbl; any other ETblBase makes the cast throw
			// InvalidCastException.
			CustomEditorClassArg c = ((ETbl)etbl).GetSingleAttributeWithDefaulting<CustomEditorClassArg>(CustomEditorClassArg.OrganizationObject);
			// When no editor class is given, EditControl is used.
			return c==null ? typeof(EditControl) : c.EditorType;
		}
		public static ReportTbl ReportTbl(ETblBase etbl) {
			// The lookup goes through the base PrintArg organization, so a WindowsPrintArg fills
			// the same single slot as any other PrintArg. When no print argument is set, both the
			// report and its id path come back null.
			WindowsPrintArg r=((ETbl)etbl).GetSingleAttributeWithDefaulting<WindowsPrintArg>(PrintArg.OrganizationObject);
			return r==null ? null : r.ReportTbl;
		}
		public static DBI_Path ReportIdPath(ETblBase etbl) {
			WindowsPrintArg r=((ETbl)etbl).GetSingleAttributeWithDefaulting<WindowsPrintArg>(PrintArg.OrganizationObject);
			return r==null ? null : r.PathToId;
		}
		public class CustomEditorClassArg : ICtorArg {
			public readonly Type EditorType;
			public CtorArgCollection.ICtorArgOrganization CtorArgOrganization { get { return CustomEditorClassArg.OrganizationObject; } }
			public CustomEditorClassArg(Type editType) {
				// A null editor type trips this assertion in debug builds only; release builds
				// store it as given.
				System.Diagnostics.Debug.Assert(editType!=null);
				EditorType = editType;
			}
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : CtorArgCollection.ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
				public Organization() { }
			}
		}
		protected class WindowsPrintArg : PrintArg {
			public DBI_Path PathToId;
			public ReportTbl ReportTbl;
			public WindowsPrintArg(ReportTbl rtbl,DBI_Path pathToId) {
				ReportTbl=rtbl;
				PathToId=pathToId;
			}
		}
	}

	#endregion
}
