/*
 * Concrete Windows edit and display controls for specific value types (strings, currency,
 * integers, month and time intervals, percentages, geography, ids, dates and booleans), plus the
 * form and panel classes used to host them. Most classes only close the generic TypedTextEdit or
 * TypedTextDisplay base over a value type and its type-info class, then pass the type info and
 * disabler properties on. The two string controls also cap the line counts of the layout
 * calculator reached through the base arranger. TypedTextDisplay formats its text with a formatter
 * built from the type info and the application's format culture, and swaps between a normal and a
 * strikeout font to mark hidden values.
 */
using System;
using System.Drawing;
using System.Diagnostics;

using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;

using LPresentation=Dalsavik.Libraries.Presentation;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	#region Application level control implementations


	#region Edit Controls
	#region Text Edit Controls
	/// <summary>
	/// Single-value string editor whose height is capped at maxLines lines through the text
	/// calculator of its arranger.
	/// </summary>
	public class StringEditControl : TypedTextEdit<string,Dalsavik.Libraries.TypeInfo.StringTypeInfo> {
		public StringEditControl(Dalsavik.Libraries.TypeInfo.StringTypeInfo typeInfo,uint maxLines,IDisablerProperties dp,IDisablerProperties cp) : base(typeInfo,dp,cp) {
			// The cast requires the base class's Arranger to be a LayoutTextBaseArranger; any
			// other arranger throws InvalidCastException here.
			Dalsavik.Libraries.XAF.UI.MSWindows.VariableTextCalculator c=((Dalsavik.Libraries.XAF.UI.MSWindows.LayoutTextBase.LayoutTextBaseArranger)Arranger).Calculator;
			// A maxLines of zero is raised to one so the control always shows a line; for example
			// 0 gives DefaultLineCount and MaxPreferredLineCount of 1.
			if (maxLines==0) ++maxLines;
			c.DefaultLineCount=maxLines;
			c.MaxPreferredLineCount=maxLines;
			// Keeps the minimum multiline count from exceeding the new maximum: with
			// MinMultilineLineCount 3 and maxLines 2, the minimum drops to 2; with a minimum of 1
			// it is left alone.
			if (c.MinMultilineLineCount>maxLines)
				c.MinMultilineLineCount=maxLines;
		}
	}
	/// <summary>
	/// Like the other edit subclasses below, adds nothing beyond fixing the value type and the
	/// type-info class for the generic base.
	/// </summary>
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
	/// <summary>
	/// Read-only text display for values of type DT, formatted by TT's formatter; both show-hidden
	/// interfaces only switch the font between normal and strikeout.
	/// </summary>
	public class TypedTextDisplay<DT,TT> : Dalsavik.Libraries.XAF.UI.MSWindows.TextDisplay, IShowHiddenCapable, LPresentation.IShowHiddenCapable where TT:Dalsavik.Libraries.TypeInfo.TypeInfo {
		/// <summary>
		/// NormalFont is the control's font captured during construction and HiddenFont is a
		/// strikeout copy of it, so a later change to Font is lost on the next hidden toggle.
		/// </summary>
		private Font NormalFont,HiddenFont;
		public TypedTextDisplay(TT info,IDisablerProperties dp)
			: base(info.GetTypeFormatter(Dalsavik.Libraries.Application.InstanceFormatCultureInfo),dp) {
			// Both constructors set the same background and fonts; a change to one should be made
			// to the other as well.
			BackColor=Color.FromKnownColor(KnownColor.Window);
			NormalFont=Font;
			HiddenFont=new Font(NormalFont,FontStyle.Strikeout);
		}
		/// <summary>
		/// Takes a ready formatter instead of deriving one from type info with the application's
		/// format culture.
		/// </summary>
		public TypedTextDisplay(Dalsavik.Libraries.TypeFormatter fmtr,IDisablerProperties dp)
			: base(fmtr,dp) {
			BackColor=Color.FromKnownColor(KnownColor.Window);
			NormalFont=Font;
			HiddenFont=new Font(NormalFont,FontStyle.Strikeout);
		}
		public DT Value {
			get {
				// The base stores the value untyped, so reads go through
				// TypeInfo.GenericAsNativeType before the cast; ValueIsNull tests the stored value
				// directly without conversion.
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
			// Only true has an effect, clearing the value; setting false leaves the current value
			// unchanged.
			set {
				if (value)
					base.Value=null;
			}
		}
		/// <summary>
		/// Shows the text in the HiddenFont when a hidden date is set, otherwise in the normal Font.
		/// </summary>
		Nullable<DateTime> IShowHiddenCapable.Hidden {
			set {
				// The date itself is not used: any non-null value selects the strikeout font and
				// null restores the normal one.
				Font=value==null ? NormalFont : HiddenFont;
			}
		}
		bool LPresentation.IShowHiddenCapable.ShowHidden {
			set {
				// Boolean form of the same switch, for callers using the presentation-level
				// interface.
				Font=value ? HiddenFont : NormalFont;
			}
		}
	}
	/// <summary>
	/// Repeats the line-count capping of StringEditControl, including the zero-to-one rule, so the
	/// two should be changed together.
	/// </summary>
	public class StringDisplayControl : TypedTextDisplay<string,Dalsavik.Libraries.TypeInfo.StringTypeInfo> {
		public StringDisplayControl(Dalsavik.Libraries.TypeInfo.StringTypeInfo typeInfo,uint maxLines,IDisablerProperties dp) : base(typeInfo,dp) {
			Dalsavik.Libraries.XAF.UI.MSWindows.VariableTextCalculator c = ((Dalsavik.Libraries.XAF.UI.MSWindows.LayoutTextBase.LayoutTextBaseArranger)Arranger).Calculator;
			if (maxLines == 0)
				++maxLines;
			c.DefaultLineCount = maxLines;
			c.MaxPreferredLineCount = maxLines;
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
	/// <summary>
	/// Checkbox used only to show a value: it gets a fresh
	/// SettableDisablerProperties(null,null,false) as its second disabler and is removed from tab
	/// order so keyboard focus skips it.
	/// </summary>
	public class BoolDisplayControl : BoolCheckboxControl {
		public BoolDisplayControl(Dalsavik.Libraries.TypeInfo.BoolTypeInfo typeInfo,IDisablerProperties dp,Dalsavik.Libraries.Translation.Key caption)
			: base(typeInfo,dp,new SettableDisablerProperties(null,null,false),caption) {
			TabStop=false;
		}
	}
	#endregion
#endregion
	#region Views
	public class TblForm : Dalsavik.Libraries.XAF.UI.MSWindows.Form,FormCallerParent {
		public TblForm(Dalsavik.Libraries.XAF.UI.MSWindows.Panel controlArranger)
			: base(controlArranger) {
		}
		/// <summary>
		/// Hides the base property with a Panel-typed view; the cast throws if the base contents
		/// are not a Panel.
		/// </summary>
		public new Dalsavik.Libraries.XAF.UI.MSWindows.Panel FormContents { get { return (Dalsavik.Libraries.XAF.UI.MSWindows.Panel)base.FormContents; } }
		/// <summary>
		/// Returns true here; subclasses may override it to change how editors are called.
		/// </summary>
		public virtual bool CallEditorsModally { get { return true; } }
	}
	public class StatusForm : TblForm {
		protected UIStatusBar StatusBar;
		public IDataControl StatusBarStatusPanel;
		public readonly IContainable Contents;
		/// <summary>
		/// Contents are added to the left-column panel before the status bar, so the bar comes
		/// after the contents; the status text panel must be created and added before it becomes
		/// the menu-tip location.
		/// </summary>
		public StatusForm(IContainable contents)
			: base(Dalsavik.Libraries.XAF.UI.MSWindows.Panel.NewLeftColumnPanel()) {
			Contents=contents;
			FormContents.Add(contents);
			// The status bar comes from the UIFactory interface of the application instance rather
			// than being constructed here.
			StatusBar=Application.Instance.GetInterface<UIFactory>().CreateStatusBar();
			FormContents.Add(StatusBar);
			StatusBar.Add(StatusBarStatusPanel = StatusBar.CreateStringDisplay());
			MenuTipLocation = StatusBarStatusPanel;
			StatusBar.Add(StatusBar.CreateHelpButton());
		}
	}
	#endregion
	#region CollectionView
	/// <summary>
	/// Panel type with no behavior of its own beyond the base Panel.
	/// </summary>
	public class OverlayPanel : Dalsavik.Libraries.XAF.UI.MSWindows.Panel {
		public OverlayPanel() : base() {}
	}
	public class CenterPanel : OverlayPanel {
		/// <summary>
		/// Configures the panel as a centering overlay as soon as it is constructed.
		/// </summary>
		public CenterPanel() : base() {
			SetupCenterOverlayPanel();
		}
	}

	#endregion


	#endregion
}
