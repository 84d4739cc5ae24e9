using System;
using System.Collections.Generic;
using System.Drawing;
using UIFactory = Dalsavik.Libraries.XAF.UI.UIFactory;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Base class for passing formatting arguments in particular places.
	/// Since we cannot have overloaded constructors based on different argument types,
	/// we just have a function for each variation of constructor (using the Fmt.NoLabel
	/// style).
	/// </summary>
	public partial class Fmt : CtorArgCollection {
		/// <summary>
		/// The constructor arguments this class accepts.
		/// </summary>
		public new interface ICtorArg : TblLayoutNode.ICtorArg, DCol.ICtorArg, ECol.ICtorArg, BTbl.ListColumnArg.IAttr {
		}


		#region FORMATTING ARGUMENTS - this portion is analogous to the square brackets of ColumnDescriptors/Layout nodes - they describe various attributes of how things are laid out (labels, display, formatting)

		public delegate void ControlCreatedDelegateNoLogic(IBasicDataControl valueCtrl);
		public delegate void ControlCreatedDelegate<CommonLogicT>(CommonLogicT editor, IBasicDataControl valueCtrl) where CommonLogicT : CommonLogic;
		public delegate IControl CreateControlDelegate<CommonLogicT>(CommonLogicT logicObject, TblLeafNode leafNode, Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) where CommonLogicT : CommonLogicBase;
		public delegate Dalsavik.Libraries.XAF.UI.ControlNotification ControlNotifyDelegate<CommonLogicT>(CommonLogicT editor) where CommonLogicT : CommonLogic;
		public delegate object InitialValueProviderDelegateNoLogic();
		public delegate object InitialValueProviderDelegate<CommonLogicT>(CommonLogicT editor) where CommonLogicT : CommonLogic;
		private class LineCountArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			/// <summary>
			/// uint.MaxValue is treated as "no preference" by GetLineCount.
			/// </summary>
			public uint Count;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public LineCountArg(uint count) {
				Count = count;
			}
		}

		/// <summary>
		/// SetLineCount defines the minimum and maximum number of lines that the edit text control must provide.
		/// Minimum/maximum/optimum number of lines are mostly useful for text edit controls and controls unknowingly derived from the
		/// basic text edit control, and possibly for things that are two-line sometimes and one-line other times,  like currency.
		/// The LineCount arg should be specified clearly in the schema for any controls that have more than one
		/// 'natural' number of lines of display. This needs to be set or the ability to scroll is hampered.
		/// </summary>
		/// <param name="count"></param>
		/// <returns></returns>
		public static ICtorArg SetLineCount(uint count) {
			return new LineCountArg(count);
		}
		private class UsageArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public Dalsavik.Libraries.DBILibrary.DBI_Value.UsageType Setting;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public UsageArg(Dalsavik.Libraries.DBILibrary.DBI_Value.UsageType usage) {
				Setting = usage;
			}
		}
		/// <summary>
		/// Specify the usage of the Container for this  cell
		/// </summary>
		/// <param name="usage"></param>
		/// <returns></returns>
		public static ICtorArg SetUsage(Dalsavik.Libraries.DBILibrary.DBI_Value.UsageType usage) {
			return new UsageArg(usage);
		}

		private class EnumTextArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly EnumValueTextRepresentations Setting;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public EnumTextArg(EnumValueTextRepresentations enumText) {
				Setting = enumText;
			}
		}
		/// <summary>
		/// Specify that the display text for values of a given enum should come from a user-defined
		/// source/id/resource rather than using the normal enum description.
		/// </summary>
		/// <param name="enumText"></param>
		/// <returns></returns>
		public static ICtorArg SetEnumText(EnumValueTextRepresentations enumText) {
			return new EnumTextArg(enumText);
		}
		public enum LabelPositioning {
			LabelOnSide,	// The default. Label to the left of the control (specified in Qn schemas)
			BlankOnSide,	// No label to the left of the control
			ExtendControlNoLabel, // No label, extend the control to cover the space

			/// <summary>
			/// Only for Layouts with multiple label categories: if left and right columns have the same label category,
			/// only one label is displayed over the two columns in the middle. Vertical labels are sticky headers over the
			/// remaining rows in the layout.
			/// For checkboxes, this typically means the label is above the checkbox and the AlignChoiceControlWidths makes
			/// the checkbox equal width to that used by the label at the top of the column (no vertical columns for the label).
			/// </summary>
			ExtendControlLabelAbove
		}
		private class LabelPositioningArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			/// <summary>
			/// Null is allowed and is returned as null by GetLabelPositioning.
			/// </summary>
			public readonly LabelPositioning? Positioning;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public LabelPositioningArg(LabelPositioning? positioning) {
				Positioning = positioning;
			}
		}

		public static ICtorArg SetLabelPositioning(LabelPositioning? positioning) {
			return new LabelPositioningArg(positioning);
		}
		private class PickFromArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			private readonly DBI_Table pTable;
			private DelayedCreateTbl pTblCreator;
			public readonly IDisablerProperties EnablingDisabler;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public PickFromArg(DBI_Table table, IDisablerProperties enablingDisabler) {
				pTable = table;
				EnablingDisabler = enablingDisabler;
			}
			public PickFromArg(DelayedCreateTbl tblCreator, IDisablerProperties enablingDisabler) {
				pTblCreator = tblCreator;
				EnablingDisabler = enablingDisabler;
			}
			public Tbl Tbl {
				get {
					// The table is looked up lazily on first access and cached, including the
					// placeholder. A missing registration is therefore looked up only once per
					// argument.
					if (pTblCreator == null) {
						// Notice that we use the TblTreeNode-free form of Find. This is because this
						// method is being called for a reason related to layout node types, and such
						// calls means we want the full list of tables, since we don't know which the
						// user really wants. This may result in fewer tables being found than we will
						// want to show (in other contexts where the tree-node free form is not called)
						// but its best that this is called with as few arguments as possible.
						pTblCreator = TblRegistry.FindDelayedBrowseTbl(pTable);
						if (pTblCreator == null) {
							// Should not be the normal case - someone might be using a browse table
							// that wasn't created and registered
							pTblCreator = new DelayedCreateTbl(()=>null);
						}
					}
					return pTblCreator.Tbl;
				}
			}
		}
		public static ICtorArg SetPickFrom(DBI_Table schema, IDisablerProperties enablingDisabler=null) {
			return new PickFromArg(schema, enablingDisabler);
		}
		public static ICtorArg SetPickFrom(DelayedCreateTbl tblCreator, IDisablerProperties enablingDisabler=null) {
			return new PickFromArg(tblCreator, enablingDisabler);
		}

		/// <summary>
		/// All CreatorArg&lt;T&gt; instantiations share this one Organization object, so one Fmt
		/// holds at most one creator whatever its logic type.
		/// </summary>
		private abstract class CreatorGenericArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			internal abstract IControl CreateControl(CommonLogicBase logicObject, TblLeafNode leafNode, Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer);
		}
		private class CreatorArg<CommonLogicT> : CreatorGenericArg where CommonLogicT:CommonLogicBase {
			public readonly CreateControlDelegate<CommonLogicT> Delegate;
			public CreatorArg(CreateControlDelegate<CommonLogicT> creator) {
				Delegate = creator;
			}
			internal override IControl CreateControl(CommonLogicBase logicObject, TblLeafNode leafNode, Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) {
				// The cast throws InvalidCastException when the logic object is not a
				// CommonLogicT.
				return Delegate((CommonLogicT)logicObject, leafNode, controlTypeInfo, enabledDisabler, writeableDisabler, ref label, fmt, settingsContainer);
			}
		}
		public static ICtorArg SetCreator(CreateControlDelegate<CommonLogic> creator) {
			return new CreatorArg<CommonLogic>(creator);
		}
		public static ICtorArg SetCreatorT<CommonLogicT>(CreateControlDelegate<CommonLogicT> creator) where CommonLogicT:CommonLogic {
			return new CreatorArg<CommonLogicT>(creator);
		}

		/// <summary>
		/// Normally a created object is (called on) once for each EditLogic instance that is created using
		/// the associated LayoutNode.
		/// Another possibility is that it is called only when an EditLogic instance is created from a template
		/// and not when any other EditLogic instance is created using the LayoutNode.
		/// This may even be useful in conjunction with DoesExport=true to export the EditLogic with the associated
		/// value control.
		/// </summary>
		private abstract class CreatedGenericArg : ICtorArg {
			/// <summary>
			/// Multi-valued: every created-handler added is kept and run in order by
			/// NotifyCreateHandlers.
			/// </summary>
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				/// <summary>
				/// False here, unlike most arguments, so that several created-handlers can be
				/// combined.
				/// </summary>
				public bool IsSingleValued { get { return false; } }
			}
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			internal abstract void Notify(CommonLogic editLogic, IBasicDataControl valueControl);
		}
		private class CreatedArg<CommonLogicT> : CreatedGenericArg where CommonLogicT : CommonLogic {
			private readonly ControlCreatedDelegate<CommonLogicT> CreatedHandler;
			public CreatedArg(ControlCreatedDelegate<CommonLogicT> createdHandler) {
				CreatedHandler = createdHandler;
			}
			internal override void Notify(CommonLogic commonLogic, IBasicDataControl valueControl) {
				// The handler is skipped silently when the logic object is not a CommonLogicT,
				// including when it is null.
				var logic = commonLogic as CommonLogicT;
				if (logic != null)
					CreatedHandler(logic, valueControl);
			}
		}
		private class CreatedNoLogicArg : CreatedGenericArg {
			private readonly ControlCreatedDelegateNoLogic CreatedHandler;
			public CreatedNoLogicArg(ControlCreatedDelegateNoLogic createdHandler) {
				CreatedHandler = createdHandler;
			}
			internal override void Notify(CommonLogic commonLogic, IBasicDataControl valueControl) {
				CreatedHandler(valueControl);
			}
		}
		public static ICtorArg SetCreated(ControlCreatedDelegateNoLogic creator) {
			return new CreatedNoLogicArg(creator);
		}
		public static ICtorArg SetCreatedT<CommonLogicT>(ControlCreatedDelegate<CommonLogicT> creator) where CommonLogicT : CommonLogic {
			return new CreatedArg<CommonLogicT>(creator);
		}
		public static ICtorArg SetNotifyT<CommonLogicT>(ControlNotifyDelegate<CommonLogicT> notifyProvider) where CommonLogicT : CommonLogic {
			return new CreatedArg<CommonLogicT>(
				delegate(CommonLogicT logic, IBasicDataControl ctrl) {
					// A new Notify handler is subscribed each time a control is created from this
					// Fmt.
					ctrl.Notify += notifyProvider(logic);
				}
			);
		}
		/// <summary>
		/// Constant, provider and no-logic variants, and both SetInitialValue and SetIsSetting,
		/// share this one slot. Whichever is supplied last replaces the others.
		/// </summary>
		private abstract class InitialValueGenericArg : ICtorArg {
			protected readonly bool IsSavedSetting;
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			protected InitialValueGenericArg(bool isSavedSetting) {
				IsSavedSetting = isSavedSetting;
			}
			protected abstract object GetInitialValue(CommonLogic editLogic,Settings.Container settingsContainer);
			internal void SetInitialValue(CommonLogic editLogic, IBasicDataControl valueControl, Settings.Container settingsContainer) {
				// A saved setting goes through Settings.ControlValue under the name "Value" with
				// the computed value as its initial value. Otherwise the value is written straight
				// into the control.
				if (IsSavedSetting)
					new Settings.ControlValue(settingsContainer, "Value", GetInitialValue(editLogic, settingsContainer), valueControl);
				else
					valueControl.Value = GetInitialValue(editLogic, settingsContainer);
			}
		}
		private class InitialValueConstantArg : InitialValueGenericArg {
			private readonly object InitialValue;
			public InitialValueConstantArg(object value, bool isSavedSetting) : base(isSavedSetting) {
				InitialValue = value;
			}
			protected override object GetInitialValue(CommonLogic commonLogic, Settings.Container settingsContainer) {
				return InitialValue;
			}
		}
		private class InitialValueArg<CommonLogicT> : InitialValueGenericArg where CommonLogicT : CommonLogic {
			private readonly InitialValueProviderDelegate<CommonLogicT> InitialValueProvider;
			public InitialValueArg(InitialValueProviderDelegate<CommonLogicT> initialValueProvider, bool isSavedSetting) : base(isSavedSetting) {
				InitialValueProvider = initialValueProvider;
			}
			protected override object GetInitialValue(CommonLogic commonLogic, Settings.Container settingsContainer) {
				var logic = commonLogic as CommonLogicT;
				if (logic != null)
					return InitialValueProvider(logic);
				// When the logic type does not match, null is returned and is still written to the
				// control or setting.
				return null;
			}
		}
		private class InitialValueNoLogicArg : InitialValueGenericArg {
			private readonly InitialValueProviderDelegateNoLogic InitialValueProvider;
			public InitialValueNoLogicArg(InitialValueProviderDelegateNoLogic initialValueProvider, bool isSavedSetting) : base(isSavedSetting) {
				InitialValueProvider = initialValueProvider;
			}
			protected override object GetInitialValue(CommonLogic commonLogic, Settings.Container settingsContainer) {
				return InitialValueProvider();
			}
		}
		public static ICtorArg SetInitialValue(object initialValue) {
			return new InitialValueConstantArg(initialValue, false);
		}
		public static ICtorArg SetInitialValue(InitialValueProviderDelegateNoLogic creator) {
			return new InitialValueNoLogicArg(creator, false);
		}
		public static ICtorArg SetInitialValue(InitialValueProviderDelegate<CommonLogic> creator) {
			return new InitialValueArg<CommonLogic>(creator, false);
		}
		public static ICtorArg SetInitialValueT<CommonLogicT>(InitialValueProviderDelegate<CommonLogicT> creator) where CommonLogicT : CommonLogic {
			return new InitialValueArg<CommonLogicT>(creator, false);
		}
		public static ICtorArg SetIsSetting(object initialValue) {
			return new InitialValueConstantArg(initialValue, true);
		}
		public static ICtorArg SetIsSetting(InitialValueProviderDelegateNoLogic creator) {
			return new InitialValueNoLogicArg(creator, true);
		}
		public static ICtorArg SetIsSetting(InitialValueProviderDelegate<CommonLogic> creator) {
			return new InitialValueArg<CommonLogic>(creator, true);
		}
		public static ICtorArg SetIsSetting<CommonLogicT>(InitialValueProviderDelegate<CommonLogicT> creator) where CommonLogicT : CommonLogic {
			return new InitialValueArg<CommonLogicT>(creator, true);
		}

		private class IdArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				/// <summary>
				/// Multi-valued, so one control can carry several ids.
				/// </summary>
				public bool IsSingleValued { get { return false; } }
			}
			public readonly object IdTag;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public IdArg(object id) {
				IdTag = id;
			}
		}
		/// <summary>
		/// Define a tag for the value control. Intended for use with SetEnablingDisabler
		/// to specify one or more control IDs whose master control must be Checked for
		/// this control to be enabled.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static ICtorArg SetId(object id) {
			return new IdArg(id);
		}
		private class UseChecksArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public bool UseChecks;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public UseChecksArg(bool useChecks) {
				UseChecks = useChecks;
			}
		}
		/// <summary>
		/// Specify that the control should be enclosed in a CheckingWrapper
		/// </summary>
		/// <param name="useChecks"></param>
		/// <returns></returns>
		public static ICtorArg SetUseChecks(bool useChecks) {
			return new UseChecksArg(useChecks);
		}
		private class ExportArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public bool DoExport;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public ExportArg(bool doExport) {
				DoExport = doExport;
			}
		}
		/// <summary>
		/// Specify that the control should be left out of the set of export formats - it appears on the
		/// screen, but doesn't go to XML or the normal ColRow-based export paths
		/// </summary>
		/// <param name="doExport"></param>
		/// <returns></returns>
		public static ICtorArg SetExport(bool doExport) {
			return new ExportArg(doExport);
		}

		public class BrowserFilterArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				/// <summary>
				/// Multi-valued, so several filters can be applied together.
				/// </summary>
				public bool IsSingleValued { get { return false; } }
			}
			public readonly BTbl.IBTblFilterArg FilterSpec;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public BrowserFilterArg(BTbl.IBTblFilterArg filterSpec) {
				FilterSpec = filterSpec;
			}
		}
		public static ICtorArg SetBrowserFilter(BTbl.IBTblFilterArg filterSpec) {
			return new BrowserFilterArg(filterSpec);
		}

		public delegate TypeFormatter TypeFormatterDelegate(Dalsavik.Libraries.TypeInfo.TypeInfo type);
		/// <summary>
		/// SetTypeFormatter and SetEditTextHandler create the same argument type and share one
		/// slot, so the later of the two replaces the other.
		/// </summary>
		private class TypeFormatterArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly TypeFormatterDelegate Handler;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public TypeFormatterArg(TypeFormatterDelegate handler) {
				Handler = handler;
			}
			internal TypeEditTextHandler GetEditTextHandler(Dalsavik.Libraries.TypeInfo.TypeInfo type) {
				// Returns null when the formatter produced for this type is not a
				// TypeEditTextHandler.
				return Handler(type) as TypeEditTextHandler;
			}
			internal TypeFormatter GetFormatter(Dalsavik.Libraries.TypeInfo.TypeInfo type) {
				return Handler(type);
			}
		}
		public static ICtorArg SetTypeFormatter(TypeFormatterDelegate creator) {
			return new TypeFormatterArg(creator);
		}
		public static ICtorArg SetEditTextHandler(TypeFormatterDelegate creator) {
			return new TypeFormatterArg(creator);
		}

		public class ShowReferencesArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			private DelayedCreateTbl ReferencingTblCreator;
			/// <summary>
			/// Resolved lazily from the link's table and cached after the first lookup. A
			/// pre-supplied creator skips the lookup.
			/// </summary>
			public Tbl BasisTbl { get { if (ReferencingTblCreator == null) ReferencingTblCreator = TblRegistry.FindDelayedBrowseTbl(ReferencingLink.Table); return ReferencingTblCreator.Tbl; } }
			public readonly DBI_Path ReferencingLink;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public ShowReferencesArg(DelayedCreateTbl referencingTblCreator, DBI_Path referencingLink) {
				ReferencingTblCreator = referencingTblCreator;
				ReferencingLink = referencingLink;
			}
			public ShowReferencesArg(DBI_Path referencingLink) {
				ReferencingLink = referencingLink;
			}
		}
		/// <summary>
		/// Tell this UI element to activate (and track continuously) the BTbl to show the references (described the
		/// referencing-column-of-interest) to this column, or to the instance of the row (if we are editing an existing
		/// row).
		/// </summary>
		public static ICtorArg SetShowReferences(DelayedCreateTbl referencingTblCreator, DBI_Path referencingLink) {
			return new ShowReferencesArg(referencingTblCreator, referencingLink);
		}
		public static ICtorArg SetShowReferences(DBI_Path referencingLink) {
			return new ShowReferencesArg(referencingLink);
		}
		private class FontFamilyArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly bool? Monospace;
			public readonly FontFamily Style;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			/// <summary>
			/// A monospace argument leaves Style null, and a family argument leaves Monospace null.
			/// </summary>
			public FontFamilyArg(bool? monospace) {
				Monospace = monospace;
			}
			public FontFamilyArg(FontFamily style) {
				Style = style;
			}
		}
		public static ICtorArg SetMonospace(bool? monospaced) {
			return new FontFamilyArg(monospaced);
		}
		public static ICtorArg SetFontFamily(FontFamily style) {
			return new FontFamilyArg(style);
		}
		public class FontStyleArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly FontStyle Style;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public FontStyleArg(FontStyle style) {
				Style = style;
			}
		}
		public static ICtorArg SetFontStyle(FontStyle style) {
			return new FontStyleArg(style);
		}
		public class FontSizeArg : ICtorArg {
			public enum SizeMeaning {
				/// <summary>
				/// AbsolutePoints is 0, so a zeroed FontSizeArg means an absolute size in points.
				/// </summary>
				AbsolutePoints=0,	// Size is the exact size for the font
				NamedFontSize,		// Size is one of the values from NamedFontSize
				ScaleFromContainer	// Size is a factor to multiply by the font size associated with the container
			};
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly double Size;
			public readonly SizeMeaning Meaning;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public FontSizeArg(SizeMeaning meaning, double size) {
				Meaning = meaning;
				Size = size;
			}
		}
		public static ICtorArg SetFontSize(double sizeInPoints) {
			return new FontSizeArg(FontSizeArg.SizeMeaning.AbsolutePoints, sizeInPoints);
		}
		public static ICtorArg SetFontSizeRelative(double scale) {
			return new FontSizeArg(FontSizeArg.SizeMeaning.ScaleFromContainer, scale);
		}
		public static ICtorArg SetFontSize(NamedFontSize size) {
			// The enum value is stored in Size as a number. GetFontSize converts it back to a
			// NamedFontSize.
			return new FontSizeArg(FontSizeArg.SizeMeaning.NamedFontSize, (int)size);
		}
		private class HorizontalAlignmentArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly StringAlignment? Alignment;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public HorizontalAlignmentArg(StringAlignment? alignment) {
				Alignment = alignment;
			}
		}
		public static ICtorArg SetHorizontalAlignment(StringAlignment? alignment) {
			return new HorizontalAlignmentArg(alignment);
		}

		private class VerticalAlignmentArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly StringAlignment? Alignment;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public VerticalAlignmentArg(StringAlignment? alignment) {
				Alignment = alignment;
			}
		}
		public static ICtorArg SetVerticalAlignment(StringAlignment? alignment) {
			return new VerticalAlignmentArg(alignment);
		}
		private class BorderArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly UIBorders? Alignment;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public BorderArg(UIBorders? alignment) {
				Alignment = alignment;
			}
		}
		/// <summary>
		/// Set a border setting
		/// </summary>
		/// <param name="borderStyle"></param>
		/// <returns></returns>
		public static ICtorArg SetBorder(UIBorders? borderStyle) {
			return new BorderArg(borderStyle);
		}

		private class VerticalScrollbarArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly UIScollbarVisibility? Visibility;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public VerticalScrollbarArg(UIScollbarVisibility? visibility) {
				Visibility = visibility;
			}
		}
		/// <summary>
		/// Set vertical scollbars for applicable controls
		/// </summary>
		/// <param name="visibility"></param>
		/// <returns></returns>
		public static ICtorArg SetVerticalScrollbar(UIScollbarVisibility? visibility) {
			return new VerticalScrollbarArg(visibility);
		}

		private class HorizontalScrollbarArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly UIScollbarVisibility? Visibility;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public HorizontalScrollbarArg(UIScollbarVisibility? visibility) {
				Visibility = visibility;
			}
		}
		/// <summary>
		/// Set horizontal scollbars for applicable controls
		/// </summary>
		/// <param name="visibility"></param>
		/// <returns></returns>
		public static ICtorArg SetHorizontalScrollbar(UIScollbarVisibility? visibility) {
			return new HorizontalScrollbarArg(visibility);
		}

		private class ImagePositionArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly UIImagePosition? Alignment;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public ImagePositionArg(UIImagePosition? alignment) {
				Alignment = alignment;
			}
		}
		/// <summary>
		/// Set the image position
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		public static ICtorArg SetImagePosition(UIImagePosition? position) {
			return new ImagePositionArg(position);
		}

		private class DynamicSizingArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public DynamicSizingArg() {
			}
		}
		/// <summary>
		/// Specify that the control should have its height expand to fit the node. This can be used in any control,
		/// but only makes sense in CompositeTableControl currently. What this does is equls the design density of
		/// the surrounding column node height when made half visible vs. the design density of the height of this
		/// node when fully visible...
		///
		/// IMPORTANT: The parent CompositeView instance must be created with useContents:true for this to work.
		/// </summary>
		/// <returns></returns>
		public static ICtorArg SetDynamicSizing() {
			return new DynamicSizingArg();
		}

		private class TipArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly Key Tip;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public TipArg(Key tip) {
				Tip = tip;
			}
		}
		/// <summary>
		/// Add a tip to the control/label
		/// </summary>
		/// <param name="tip"></param>
		/// <returns></returns>
		public static ICtorArg SetTip(Key tip) {
			return new TipArg(tip);
		}
		private class DisplayPathArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly DBI_Path Path;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public DisplayPathArg(DBI_Path path) {
				Path = path;
			}
		}
		/// <summary>
		/// Display the path via a BTbl mechanism after the join for the first link is already handled.
		/// </summary>
		/// <param name="additionalPathToDisplay"></param>
		/// <returns></returns>
		public static ICtorArg SetDisplayPath(DBI_Path additionalPathToDisplay) {
			return new DisplayPathArg(additionalPathToDisplay);
		}

		public class ColorArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly Color Color;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public ColorArg(Color color) {
				Color = color;
			}
		}
		public class BackgroundColorArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly Color Color;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public BackgroundColorArg(Color color) {
				Color = color;
			}
		}

		public static ICtorArg SetColor(Color color) {
			return new ColorArg(color);
		}
		public static ICtorArg SetBackgroundColor(Color color) {
			return new BackgroundColorArg(color);
		}
		public class HtmlDisplaySettingsArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly HtmlDisplaySettings Settings;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public HtmlDisplaySettingsArg(HtmlDisplaySettings settings) {
				Settings = settings;
			}
		}
		public static ICtorArg SetHtmlDisplaySettings(HtmlDisplaySettings settings) {
			return new HtmlDisplaySettingsArg(settings);
		}

		public class FixedRectangleArg : ICtorArg {
			internal static readonly Organization OrganizationObject = new Organization();
			internal class Organization : ICtorArgOrganization {
				public bool IsSingleValued { get { return true; } }
			}
			public readonly Rectangle Rectangle;
			public ICtorArgOrganization CtorArgOrganization { get { return OrganizationObject; } }
			public FixedRectangleArg(Rectangle rectangle) {
				Rectangle = rectangle;
			}
		}
		public static ICtorArg SetFixedRectanglePixels(Rectangle rectangle) {
			return new FixedRectangleArg(rectangle);
		}
		#endregion

		#region Named font sizes
		public enum NamedFontSize {
			xx_small,
			x_small,
			small,
			medium,
			large,
			x_large,
			xx_large,
			smaller,
			larger
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Each argument is filed under its Organization object. For a single-valued kind, a later
		/// argument of the same kind replaces an earlier one; that behaviour is in
		/// ProcessICtorArgs.
		/// </summary>
		public Fmt(params ICtorArg[] eArguments) {
			ProcessICtorArgs<ICtorArg>(eArguments);
		}
		/// <summary>
		/// Allows client code to come up with an argument list for us based on various attributes it can get from
		/// DataTracking and constructor arguments in the DBI.
		/// </summary>
		/// <param name="typeInfo"></param>
		/// <param name="value"></param>
		/// <param name="otherSources"></param>
		public Fmt(Dalsavik.Libraries.TypeInfo.TypeInfo typeInfo, DBI_Value value, params CtorArgCollection[] otherSources) {
			// If otherSources  were supplied, copy their contents first.
			if (otherSources != null) {
				// For uncluttered logic here, we accept null elements of the otherSources array and ignore them.
				for (int i = otherSources.Length - 1; i >= 0; i--) {
					CtorArgCollection source = otherSources[i];
					if (source != null) {
						foreach (KeyValuePair<CtorArgCollection.ICtorArgOrganization, CtorArgCollection.ICtorArg> pair in source.SingleValuedAttributes) {
							if (pair.Key is ICtorArgOrganization && !SingleValuedAttributes.ContainsKey(pair.Key))
								SingleValuedAttributes.Add(pair.Key, pair.Value);
						}
						foreach (KeyValuePair<CtorArgCollection.ICtorArgOrganization, List<CtorArgCollection.ICtorArg>> pair in source.MultiValuedAttributes) {
							if (pair.Key is ICtorArgOrganization && !MultiValuedAttributes.ContainsKey(pair.Key))
								MultiValuedAttributes.Add(pair.Key, pair.Value);
						}
					}
				}
			}
			if (value != null) {
				// uint.MaxValue in PreferredLineCount means no preference, so no argument is added
				// and GetLineCount keeps returning 0.
				if (!SingleValuedAttributes.ContainsKey(LineCountArg.OrganizationObject) && value.PreferredLineCount != uint.MaxValue)
					SingleValuedAttributes.Add(LineCountArg.OrganizationObject, new LineCountArg(value.PreferredLineCount));
				if (!SingleValuedAttributes.ContainsKey(UsageArg.OrganizationObject) && value.Usage != null)
					SingleValuedAttributes.Add(UsageArg.OrganizationObject, new UsageArg(value.Usage.Value));
				if (!SingleValuedAttributes.ContainsKey(EnumTextArg.OrganizationObject) && value.EnumText != null)
					SingleValuedAttributes.Add(EnumTextArg.OrganizationObject, new EnumTextArg(value.ObtainEnumText()));
				if (!SingleValuedAttributes.ContainsKey(PickFromArg.OrganizationObject) && value.PickFrom != null) {
					string pickfrom = value.PickFrom;
					int dotPos = pickfrom.LastIndexOf('.');
					if (dotPos >= 0) {
						Type classType;
						// Search for the class or method containing the desired member. NOTE: if its a method
						// in a class,the Type.GetType method will take the entire name as the class name,
						// which is what we want.
						int commaPos = pickfrom.LastIndexOf(',');
						string matchingEnd = "";
						if (commaPos >= 0) {
							// A comma means the class is embedded in a different assembly than the running code.
							// GetType must be handed the assembly name, which is after the comma.
							matchingEnd = pickfrom.Substring(commaPos);
							pickfrom = pickfrom.Substring(0, commaPos);
							// The dot is searched again in the shortened string, because a dot
							// inside the assembly name would otherwise be taken as the
							// class/member split.
							dotPos = pickfrom.LastIndexOf('.');
						}
						// The assembly part, if any, is kept after the class name. Example:
						// "Ns.Lists.Accounts, OtherAsm" becomes "Ns.Lists, OtherAsm" here, and
						// localname below becomes "Accounts".
						matchingEnd = pickfrom.Substring(0, dotPos) + matchingEnd;
						string localname = pickfrom.Substring(dotPos + 1);
						classType = Type.GetType(matchingEnd);
						// The member is read as a public static field through reflection, so the
						// name must end in a field of that class. Example: "Ns.Lists.Accounts,
						// OtherAsm" gives type name "Ns.Lists, OtherAsm" and member "Accounts".
						// Type.GetType returns null when the type cannot be found, and the
						// InvokeMember call then throws.
						object v = classType.InvokeMember(localname, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.GetField, null, null, new object[] { });
						// The field may hold either a DelayedCreateTbl or a Tbl. Any other type
						// makes the cast to Tbl throw.
						SingleValuedAttributes.Add(PickFromArg.OrganizationObject, SetPickFrom(v is DelayedCreateTbl ? (DelayedCreateTbl)v : new DelayedCreateTbl((Tbl)v), null));
					}
					else
						SingleValuedAttributes.Add(PickFromArg.OrganizationObject, SetPickFrom(value.Database.Tables[pickfrom], null));
				}
			}
			if (typeInfo != null) {
				if (!SingleValuedAttributes.ContainsKey(PickFromArg.OrganizationObject)) {
					// The PickFrom argument has no local overriding source - we look in the type info for the pickfrom information.
					var linkedType = (typeInfo is Dalsavik.Libraries.TypeInfo.SetTypeInfo) ? ((Dalsavik.Libraries.TypeInfo.SetTypeInfo)typeInfo).ElementType : typeInfo;
					if ((linkedType is Dalsavik.Libraries.TypeInfo.LinkedTypeInfo) && ((Dalsavik.Libraries.TypeInfo.LinkedTypeInfo)linkedType).LinkTo != null) {
						// For a LinkedTypeInfo, the pick from table is deducible from the link (assuming there is a link)
						Dalsavik.Libraries.TypeInfo.LinkedTypeInfo linkedTypeInfo = (Dalsavik.Libraries.TypeInfo.LinkedTypeInfo)linkedType;
						// The table picked from is the owner table of the link target's container.
						SingleValuedAttributes.Add(PickFromArg.OrganizationObject, SetPickFrom((DBI_Table)linkedTypeInfo.LinkTo.Container.OwnerTable, null));
					}
				}
				if (!SingleValuedAttributes.ContainsKey(FontFamilyArg.OrganizationObject)) {
					// A string type with MaxLines of 1 or more defaults to a monospace font unless
					// a source already set a font family or monospace flag. Both share the
					// FontFamilyArg slot.
					if (typeInfo is Dalsavik.Libraries.TypeInfo.StringTypeInfo && ((Dalsavik.Libraries.TypeInfo.StringTypeInfo)typeInfo).MaxLines >= 1)
						SingleValuedAttributes.Add(FontFamilyArg.OrganizationObject, SetMonospace(true));
				}
			}
		}	// Fmt(DBI_Value,...)
		#endregion

		/// <summary>
		/// Applies only the settings that are present and that the control supports through the
		/// matching UI interface. Absent settings leave the control's current value unchanged. A
		/// null control is passed straight through, so a creator may return null.
		/// </summary>
		public static T ApplyAttributes<T>(T ctrl, UIFactory uiFactory, CtorArgCollection fmt) where T:class {
			if (ctrl == null)
				return null;
			var foreColor = GetColor(fmt);
			// Each setting is applied only if the control implements the matching interface, so
			// unsupported settings are ignored without error.
			if (ctrl is UIForegroundColour && foreColor.HasValue)
				((UIForegroundColour)ctrl).ForegroundColour = foreColor.Value;
			var backColor = GetBackgroundColor(fmt);
			if (ctrl is UIBackgroundColour && backColor.HasValue)
				((UIBackgroundColour)ctrl).BackgroundColour = backColor.Value;
			var halign = GetHorizontalAlignment(fmt);
			if (ctrl is UIHorizontalAlignment && halign.HasValue)
				((UIHorizontalAlignment)ctrl).HorizontalAlignment = halign.Value;
			var valign = GetVerticalAlignment(fmt);
			if (ctrl is UIVerticalAlignment && valign.HasValue)
				((UIVerticalAlignment)ctrl).VerticalAlignment = valign.Value;
			var border = GetBorder(fmt);
			if (ctrl is UIBorder && border.HasValue)
				((UIBorder)ctrl).Border = border.Value;
			var position = GetImagePosition(fmt);
			if (ctrl is UIImagePositioning && position.HasValue)
				((UIImagePositioning)ctrl).ImagePosition = position.Value;
			// The two scrollbar directions are set independently, so one may change while the
			// other is kept.
			if (ctrl is UIScrollbars) {
				var sb = (UIScrollbars)ctrl;
				var scrollbarVisibility = GetVerticalScrollbar(fmt);
				if (scrollbarVisibility.HasValue)
					sb.VerticalScrollbar = scrollbarVisibility.Value;
				scrollbarVisibility = GetHorizontalScrollbar(fmt);
				if (scrollbarVisibility.HasValue)
					sb.HorizontalScrollbar = scrollbarVisibility.Value;
			}
			if (ctrl is UICommonText) {
				var txt = (UICommonText)ctrl;
				// Both the container size and the "medium" size are the control's current size. A
				// relative size, "smaller" and "larger" therefore all yield null here, which
				// leaves the size unchanged. A named size scales from the current size: "large" on
				// a 9pt control gives 9 × 1.44 = 12.96pt.
				var size = GetFontSize(fmt, null, txt.FontSizePoints);
				if (size.HasValue)
					txt.FontSizePoints = (float)size.Value;	// Preserves the style of the current font
				// Style is applied after size. Both setters keep the other property of the current
				// font.
				var style = GetFontStyle(fmt);
				if (style.HasValue)
					txt.FontStyle = style.Value;	// Preserves the size of the current font
				// A FontFamilyArg holds either a family or a monospace flag, never both, so at
				// most one of the two branches below changes the font.
				var ff = GetFontFamily(fmt);
				if (ff != null)
					txt.FontFamily = ff;	// Preserves the size of the current font though
				else {
					var monospace = GetMonospace(fmt);
					if (monospace.HasValue)
						uiFactory.SetControlFixedPitchFont(txt, monospace.Value);	// Preserves the size AND style of the current font
				}
			}

			return ctrl;
		}

		protected override CtorArgCollection MakeNewCloneTarget() {
			// Clones must start as an empty Fmt for CloneWithChanges to cast the result back to
			// Fmt.
			return new Fmt();
		}

		/// <summary>
		/// Returns a copy with the given arguments applied on top. MakeNewCloneTarget ensures the
		/// copy is a Fmt, so the cast holds.
		/// </summary>
		public Fmt CloneWithChanges(params ICtorArg[] args) {
			return (Fmt)CloneWithChanges<ICtorArg>(args);
		}

		#region Argument Reconcilliation Functions - read the Formatting options from the parameter, merging in user overrides, and reading in schema-supplied defaults
		/// <summary>
		/// How many lines should the edit control for this object have? (default is 0)
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static uint GetLineCount(CtorArgCollection collection) {
			// A missing argument, a null collection, and the uint.MaxValue "no preference" value
			// all give 0.
			var lineCountArg = collection == null ? null : collection.GetSingleAttributeWithDefaulting<LineCountArg>(LineCountArg.OrganizationObject);
			if (lineCountArg == null || lineCountArg.Count == UInt32.MaxValue)
				return 0;
			return lineCountArg.Count;
		}

		/// <summary>
		/// In what way will the given column (table=>entity=>column) be used?
		/// Simulations will generate random values ten time bigger and fill the sets ten times fuller than
		/// normal records.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static Dalsavik.Libraries.DBILibrary.DBI_Value.UsageType GetUsage(CtorArgCollection collection) {
			var setting = collection == null ? null : collection.GetSingleAttributeWithDefaulting<UsageArg>(UsageArg.OrganizationObject)?.Setting;
			// With no usage set, the default UsageType value is returned.
			return setting.GetValueOrDefault();
		}

		/// <summary>
		/// If this is a set of code/displaystring pairs, rather than raw text, then this type handler
		/// describes what to do with it.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static EnumValueTextRepresentations GetEnumText(CtorArgCollection collection) {
			// A null result means the normal enum description is used.
			return collection == null ? null : collection.GetSingleAttributeWithDefaulting<EnumTextArg>(EnumTextArg.OrganizationObject)?.Setting;
		}

		/// <summary>
		/// Should the label (if the client creates one) go to the right of the control or to the left of it.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static Fmt.LabelPositioning? GetLabelPositioning(CtorArgCollection collection) {
			// A null result means no positioning was given. The caller chooses the default.
			LabelPositioningArg labelPos = collection == null ? null : collection.GetSingleAttributeWithDefaulting<LabelPositioningArg>(LabelPositioningArg.OrganizationObject);
			if (labelPos == null)
				return null;
			return labelPos.Positioning;
		}

		public static Tbl GetPickFrom(CtorArgCollection collection) {
			PickFromArg pickFrom = collection == null ? null : collection.GetSingleAttributeWithDefaulting<PickFromArg>(PickFromArg.OrganizationObject);
			if (pickFrom == null)
				return null;
			var tbl = pickFrom.Tbl;
			// Only a table that yields a BTbl is returned. Any other table, or a missing one,
			// gives null, so callers should not offer a pick list in that case.
			return tbl != null && BTbl.Find(tbl) != null ? tbl : null; //must be renderable both 1) not disabled for browser to include code to create it and 2) yielding a BTbl2 (not flat) browser

		}
		public static IDisablerProperties GetPickFromDisabler(CtorArgCollection collection) {
			PickFromArg pickFrom = collection == null ? null : collection.GetSingleAttributeWithDefaulting<PickFromArg>(PickFromArg.OrganizationObject);
			if (pickFrom == null)
				return null;
			return pickFrom.EnablingDisabler;
		}

		/// <summary>
		/// If the node through which we are called has a "Creator" we are required
		/// to call the stored delegate and ask it to create an IControl.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static bool HasCreator(CtorArgCollection collection) {
			// The collection must not be null here. Check this before calling Create, which
			// expects a creator to be present.
			CreatorGenericArg creator = collection.GetSingleAttributeWithDefaulting<CreatorGenericArg>(CreatorGenericArg.OrganizationObject);
			return creator != null;
		}
		public static IControl Create(UIFactory uiFactory, CommonLogicBase logic, TblLeafNode node, Dalsavik.Libraries.TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enablingEnabler, IDisablerProperties changeEnabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) {
			// A fmt without a creator makes this throw NullReferenceException. The created control
			// then gets the fmt's colours, alignment, font and similar settings.
			CreatorGenericArg creator = fmt.GetSingleAttributeWithDefaulting<CreatorGenericArg>(CreatorGenericArg.OrganizationObject);
			return ApplyAttributes(creator.CreateControl(logic, node, controlTypeInfo, enablingEnabler, changeEnabler, ref label, fmt, settingsContainer), uiFactory, fmt);
		}

		public static void NotifyCreateHandlers(CtorArgCollection collection, CommonLogic bc, IBasicDataControl valueCtrl) {
			// A null list means no handlers were set. An empty list cannot be told apart from that
			// here.
			List<CreatedGenericArg> createdList = collection.GetMultiAttributeWithDefaulting<CreatedGenericArg>(CreatedGenericArg.OrganizationObject);
			if (createdList == null)
				return;
			for (int i = 0; i < createdList.Count; i++)
				createdList[i].Notify(bc, valueCtrl);
		}

		public static void InitializeValue(CtorArgCollection collection, CommonLogic bc, IBasicDataControl valueCtrl, Settings.Container settingsContainer) {
			// Only one initial-value argument can exist. A missing one leaves the control's value
			// untouched.
			var initialValue = collection.GetSingleAttributeWithDefaulting<InitialValueGenericArg>(InitialValueGenericArg.OrganizationObject);
			if (initialValue == null)
				return;
			initialValue.SetInitialValue(bc, valueCtrl, settingsContainer);
		}

		public static List<object> GetIds(CtorArgCollection collection) {
			List<IdArg> idNodeList = collection.GetMultiAttributeWithDefaulting<IdArg>(IdArg.OrganizationObject);
			// Null when no ids were given, not an empty list.
			return idNodeList?.ConvertAll((idNode) => idNode.IdTag);
		}

		public static bool HasId(CtorArgCollection collection, object id) {
			List<IdArg> idNodeList = collection.GetMultiAttributeWithDefaulting<IdArg>(IdArg.OrganizationObject);
			if (idNodeList == null)
				return false;
			for (int i = 0; i < idNodeList.Count; i++) {
				// Ids are compared by value. Two boxed copies of the same value type, or two
				// equal but distinct strings, match.
				if (object.Equals(idNodeList[i].IdTag, id))
					return true;
			}
			return false;
		}

		public static bool HasIds(CtorArgCollection collection) {
			List<IdArg> idNodeList = collection.GetMultiAttributeWithDefaulting<IdArg>(IdArg.OrganizationObject);
			// A null list and an empty list both count as having no ids.
			return idNodeList != null && idNodeList.Count > 0;
		}
		public static bool GetUseChecks(CtorArgCollection collection) {
			// A missing argument means the control is not wrapped in checks.
			return collection?.GetSingleAttributeWithDefaulting<UseChecksArg>(UseChecksArg.OrganizationObject)?.UseChecks ?? false;
		}
		public static bool GetExport(CtorArgCollection collection) {
			// A missing argument means the control is exported.
			return collection?.GetSingleAttributeWithDefaulting<ExportArg>(ExportArg.OrganizationObject)?.DoExport ?? true;
		}
		public static List<BrowserFilterArg> GetBrowserFilters(CtorArgCollection collection) {
			// May return null when no filters were given, and it does not accept a null
			// collection.
			return collection.GetMultiAttributeWithDefaulting<BrowserFilterArg>(BrowserFilterArg.OrganizationObject);
		}
		public static TypeEditTextHandler GetEditTextHandler(CtorArgCollection collection, Dalsavik.Libraries.TypeInfo.TypeInfo type) {
			return collection?.GetSingleAttributeWithDefaulting<TypeFormatterArg>(TypeFormatterArg.OrganizationObject)?.GetEditTextHandler(type);
		}
		public static TypeFormatter GetTypeFormatter(CtorArgCollection collection, Dalsavik.Libraries.TypeInfo.TypeInfo type) {
			return collection?.GetSingleAttributeWithDefaulting<TypeFormatterArg>(TypeFormatterArg.OrganizationObject)?.GetFormatter(type);
		}

		public static ShowReferencesArg GetShowReferences(CtorArgCollection collection) {
			return collection?.GetSingleAttributeWithDefaulting<ShowReferencesArg>(ShowReferencesArg.OrganizationObject);
		}

		public static bool? GetMonospace(CtorArgCollection collection) {
			FontFamilyArg found = collection?.GetSingleAttributeWithDefaulting<FontFamilyArg>(FontFamilyArg.OrganizationObject);
			// Null both when no FontFamilyArg exists and when the argument holds a family instead
			// of the flag.
			return found?.Monospace;
		}
		public static FontFamily GetFontFamily(CtorArgCollection collection) {
			// Unlike GetMonospace, this does not accept a null collection.
			FontFamilyArg found = collection.GetSingleAttributeWithDefaulting<FontFamilyArg>(FontFamilyArg.OrganizationObject);
			return found?.Style;
		}
		/// <summary>
		/// Get the font size to use for a control, providing the font size to inherit from its surrounding
		/// window and/or the font size to use if nothing else is implied (presumably 9 for some environments).
		/// If no size is specified (the normal case), we produce the containerFontSize. If containerFontSize is null
		/// and there is no size specified, null is returned as a promise to make no change to the current size.
		/// If there is a size specified we compute a size in points and return that.
		/// </summary>
		/// <param name="collection"></param>
		/// <param name="containerFontSize"></param>
		/// <param name="mediumFontSize"></param>
		/// <returns></returns>
		public static double? GetFontSize(CtorArgCollection collection, double? containerFontSize, double mediumFontSize) {
			FontSizeArg size = collection.GetSingleAttributeWithDefaulting<FontSizeArg>(FontSizeArg.OrganizationObject);
			// With no size argument, the container size is returned, which may be null to mean no
			// change.
			if (size == null)
				return containerFontSize;
			switch (size.Meaning) {
			case FontSizeArg.SizeMeaning.AbsolutePoints:
				return size.Size;
			case FontSizeArg.SizeMeaning.ScaleFromContainer:
				// A null containerFontSize gives null, not a scaled size.
				return size.Size * containerFontSize;
			case FontSizeArg.SizeMeaning.NamedFontSize:
				// Use one known size (9) to compute the others, according to CSS3 browser standards
				switch ((NamedFontSize)(int)size.Size) {
				case NamedFontSize.smaller:
					// A null containerFontSize makes the result null, meaning the size is left
					// unchanged.
					return containerFontSize / 1.44;	// Just a guess at the 'correct' value
				case NamedFontSize.larger:
					return containerFontSize * 1.44;	// Just a guess at the 'correct' value
				default:
					// The NamedFontSize enum order is the scale index, with medium = 3. Each step
					// away from medium multiplies or divides by 1.44. With medium 9: large =
					// 12.96, x_large ≈ 18.66, small = 6.25, xx_small ≈ 3.01. Reordering the enum
					// changes every named size.
					return mediumFontSize * System.Math.Pow(1.44, size.Size - (int)NamedFontSize.medium);
				}
			}
			// Reached only for a SizeMeaning value outside the three cases handled above.
			throw new System.NotImplementedException();
		}

		/// <summary>
		/// Get the boldness, italicity etc. specified by the DBI and/or from a fmt end element.
		/// A null return means no change from the settings in the current font.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static FontStyle? GetFontStyle(CtorArgCollection collection) {
			FontStyleArg found = collection.GetSingleAttributeWithDefaulting<FontStyleArg>(FontStyleArg.OrganizationObject);
			return found?.Style;
		}

		/// <summary>
		/// Get the horizontal (text) positioning of the node.
		/// A null return means no change from the settings in the current font.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static StringAlignment? GetHorizontalAlignment(CtorArgCollection collection) {
			HorizontalAlignmentArg alignment = collection?.GetSingleAttributeWithDefaulting<HorizontalAlignmentArg>(HorizontalAlignmentArg.OrganizationObject);
			return alignment?.Alignment;
		}
		/// <summary>
		/// Get the vertical (text) positioning of the node.
		/// A null return means no change from the settings in the current font.
		/// </summary>
		/// <param name="collection"></param>
		/// <returns></returns>
		public static StringAlignment? GetVerticalAlignment(CtorArgCollection collection) {
			VerticalAlignmentArg alignment = collection?.GetSingleAttributeWithDefaulting<VerticalAlignmentArg>(VerticalAlignmentArg.OrganizationObject);
			return alignment?.Alignment;
		}
		public static UIBorders? GetBorder(CtorArgCollection collection) {
			BorderArg alignment = collection?.GetSingleAttributeWithDefaulting<BorderArg>(BorderArg.OrganizationObject);
			return alignment?.Alignment;
		}

		public static UIScollbarVisibility? GetVerticalScrollbar(CtorArgCollection collection) {
			VerticalScrollbarArg visibility = collection?.GetSingleAttributeWithDefaulting<VerticalScrollbarArg>(VerticalScrollbarArg.OrganizationObject);
			return visibility?.Visibility;
		}

		public static UIScollbarVisibility? GetHorizontalScrollbar(CtorArgCollection collection) {
			HorizontalScrollbarArg visibility = collection?.GetSingleAttributeWithDefaulting<HorizontalScrollbarArg>(HorizontalScrollbarArg.OrganizationObject);
			return visibility?.Visibility;
		}

		public static UIImagePosition? GetImagePosition(CtorArgCollection collection) {
			ImagePositionArg alignment = collection?.GetSingleAttributeWithDefaulting<ImagePositionArg>(ImagePositionArg.OrganizationObject);
			return alignment?.Alignment;
		}

		public static bool UseDynamicSizing(CtorArgCollection collection) {
			DynamicSizingArg sizing = collection.GetSingleAttributeWithDefaulting<DynamicSizingArg>(DynamicSizingArg.OrganizationObject);
			// The argument carries no data; its presence alone turns dynamic sizing on.
			return sizing != null;
		}

		public static Key GetTip(CtorArgCollection collection) {
			return collection?.GetSingleAttributeWithDefaulting<TipArg>(TipArg.OrganizationObject)?.Tip;
		}
		public static DBI_Path GetDisplayPath(CtorArgCollection collection) {
			return collection?.GetSingleAttributeWithDefaulting<DisplayPathArg>(DisplayPathArg.OrganizationObject)?.Path;
		}
		public static Color? GetColor(CtorArgCollection collection) {
			return collection?.GetSingleAttributeWithDefaulting<ColorArg>(ColorArg.OrganizationObject)?.Color;
		}
		public static Color? GetBackgroundColor(CtorArgCollection collection) {
			return collection?.GetSingleAttributeWithDefaulting<BackgroundColorArg>(BackgroundColorArg.OrganizationObject)?.Color;
		}
		public static HtmlDisplaySettings GetHtmlDisplaySettings(CtorArgCollection collection) {
			return collection?.GetSingleAttributeWithDefaulting<HtmlDisplaySettingsArg>(HtmlDisplaySettingsArg.OrganizationObject)?.Settings;
		}
		public static Rectangle? GetFixedRectangle(CtorArgCollection collection) {
			// Does not accept a null collection. A missing argument gives null.
			return collection.GetSingleAttributeWithDefaulting<FixedRectangleArg>(FixedRectangleArg.OrganizationObject)?.Rectangle;
		}
		#endregion
	}
}
