using System;

using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.MSWindows;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// A node which hierarchical tables include to display the record type of the table's records.
	/// </summary>
	/// <remarks>
	/// The displayed choice is composed from the identification of the context Tbl, with the value 0.
	/// </remarks>
	public class TblFixedRecordTypeNode : TblUnboundControlNode {
		// This ctor is private; use New to obtain the standard instance.
		private TblFixedRecordTypeNode(params ICtorArg[] attrs)
			: base(KB.K("Record Type"),
					new IntegralTypeInfo(true, 0, 0),
					attrs
			) {
		}
		/// <summary>
		/// Create a TblFixedRecordTypeNode displaying the record type of the context Tbl.
		/// </summary>
		public static TblFixedRecordTypeNode New()
			=>
				new TblFixedRecordTypeNode(
					new NonDefaultCol(),
					new DCol(Fmt.SetCreator(new Fmt.CreateControlDelegate<CommonLogic>(
									(CommonLogic logic, TblLeafNode node, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enablingEnabler, IDisablerProperties changeEnabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => {
										// With no composed title no control is created, and the
										// cell stays empty.
										var recordTypeTitle = RecordTypeComposer.Compose(logic.ContextTblIdentification().TableNameKeyLocalPart);
										return recordTypeTitle == null ? null : new Dalsavik.Libraries.XAF.UI.MSWindows.ChoiceDisplay(
											node.ReferencedType, new Key[] { recordTypeTitle });
									}
						)),
						Fmt.SetCreated(new Fmt.ControlCreatedDelegateNoLogic(
							valueCtrl => valueCtrl.Value = 0
						))
					)
				);
		/// <summary>
		/// Return a new instance with no attributes, to be used as the clone target.
		/// </summary>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone target is created with no attributes, so clones take their attributes only
			// from the copy.
			return new TblFixedRecordTypeNode();
		}
		/// <summary>
		/// Return a copy of this node with the given attributes applied.
		/// </summary>
		/// <param name="changes">The attributes to apply to the clone.</param>
		public new TblFixedRecordTypeNode CloneWithChanges(params ICtorArg []changes) {
			return (TblFixedRecordTypeNode)base.CloneWithChanges(changes);
		}
	}
}
