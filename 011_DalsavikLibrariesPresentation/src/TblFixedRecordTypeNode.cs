using System;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This class constructs a record layout node that is bound to an integral
	///	value and which provides a display named by the user-provided Key, but
	///	which does not allow changes by the user. The displayed text is composed
	///	from the table identification of the current context.
	/// </summary>
	public class TblFixedRecordTypeNode : TblUnboundControlNode {
		/// <summary>
		/// This ctor is not used by users; they call the New.. methods which call
		/// this. We are responsible for defining the control type and default
		/// attributes needed by the lower layers to construct instances of the
		/// same type as the current instance.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="attrs"></param>
		private TblFixedRecordTypeNode(Key label, params TblLayoutNode.ICtorArg[] attrs)
			: base(label, new IntegralTypeInfo(true, 0, 0), attrs) {
		}

		/// <summary>
		/// This method constructs a TblFixedRecordTypeNode labelled "Record Type".
		/// </summary>
		/// <returns></returns>
		public static TblFixedRecordTypeNode New() {
			// Both overloads build the same node; only the label differs, so changes to the node's
			// setup belong in the keyed overload.
			return New(KB.K("Record Type"));
		}
		/// <summary>
		/// This method constructs a TblFixedRecordTypeNode with a user-specified translation string used as a field label.
		/// </summary>
		/// <param name="label"></param>
		/// <returns></returns>
		public static TblFixedRecordTypeNode New(Key label) {
			// The creator runs when the control is built, so the label text reflects the table
			// context at that moment, not later context changes.
			return new TblFixedRecordTypeNode(label, new NonDefaultCol(), new DCol(Fmt.SetCreator((CommonLogic logic, TblLeafNode node, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enablingEnabler, IDisablerProperties changeEnabler, ref Key lbl, Fmt fmt, Settings.Container settingsContainer)=> {
				// A context with no table identification to compose yields null here, and the
				// creator then returns no control at all.
				Key fixedtt = logic.ContextTblIdentification().Compose("{0} Record Type");
				if (fixedtt==null)
					return null;
				// A choice display with a single choice shows fixed text for one value and offers
				// the user nothing to change.
				UIChoiceDisplay d = logic.CommonUI.UIFactory.CreateChoiceDisplay(controlTypeInfo);
				// We arrange to always put 0 in the field, since the display doesn't get refreshed when we change the context button.
				d.AddChoice(fixedtt, 0, null, null);
				// The only choice is keyed to 0, and the initial value set below is also 0, so the
				// field always matches that choice; changing either value alone would leave the
				// display blank.
				return d;
			}), Fmt.SetInitialValue(0)));
		}
		/// <summary>
		/// This method constructs a TblInitSourceNode that gives the same data as the (older) New() but displays the string
		///   {0} Record Type
		/// and adjusts the textual value when the context is changed.
		/// </summary>
		/// <returns></returns>
		public static TblLeafNode Newer() {
			// See CalculatedInitValueBase for a way to calculate values based on things like the browse context.
			return TblInitSourceNode.New(KB.K("Record Type"),
				new BrowserCalculatedInitValue(TypeOfValue,
				delegate(object[] args) {
					// args[0] is the value from BrowseRecordTblIdentificationValue, the only input
					// source passed, so it must stay first for this cast to hold.
					return ((Tbl.TblIdentification)args[0]).Compose("{0} Record Type");
				}, new BrowseRecordTblIdentificationValue()),
				new NonDefaultCol(),
				DCol.Normal);
		}

		/// <summary>
		/// Newer produces a translation key rather than an integer, so its node type differs from
		/// the integral type used by New.
		/// </summary>
		static readonly TypeInfo.TypeInfo TypeOfValue = new TranslationKeyTypeInfo(false);

		/// <summary>
		/// This override is to construct a new instance of the same type. This is used by CloneWithChanges to create the new instance.
		/// </summary>
		/// <returns></returns>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// No attributes are passed here; CloneWithChanges supplies the copied and changed
			// attributes, so the creator and initial value set in New are not repeated.
			return new TblFixedRecordTypeNode(Label);
		}
		/// <summary>
		/// {@summary start}
		/// This method clones the current node, making some modifications.
		/// {@summary end}
		/// </summary>
		/// <param name="changes"></param>
		/// <returns></returns>
		public new TblFixedRecordTypeNode CloneWithChanges(params TblLayoutNode.ICtorArg[] changes) {
			// The cast holds because MakeNewCloneTarget builds a TblFixedRecordTypeNode.
			return (TblFixedRecordTypeNode)base.CloneWithChanges(changes);
		}
	}
}
