using System.Collections.Generic;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	public class TblBrowsetteNode : TblColumnNode {
		// Used for the case that we do not have a browse class e.g. form browse
		public TblBrowsetteNode(DelayedCreateTbl/*!*/ browseTblCreator, DBI_Path parentGuidPath, DBI_Path linkToParent, params TblLayoutNode.ICtorArg[] attrs)
			: this(parentGuidPath, linkToParent, attrs) {
			// The chained constructor leaves TblCreator null, so it is set here afterwards.
			TblCreator = browseTblCreator;
		}
		// Used for the normal browse case where we have the delayed creator and wish to supplement the path, label etc.
		public TblBrowsetteNode(DelayedCreateTbl/*!*/ browseTblCreator, DBI_Path linkToParent, params TblLayoutNode.ICtorArg[] attrs)
			: this(browseTblCreator, null, linkToParent, attrs) {
		}
		/// <summary>
		/// Both paths are null, so the creator is required: BasisTbl has no link to fall back on.
		/// </summary>
		public TblBrowsetteNode(DelayedCreateTbl/*!*/ browseTblCreator, params TblLayoutNode.ICtorArg[] attrs)
			: this(browseTblCreator, null, null, attrs) {
		}
		public TblBrowsetteNode(DBI_Path parentGuidPath, DBI_Path linkToParent, params TblLayoutNode.ICtorArg[] attrs)
			: base(null, parentGuidPath, 0, attrs) {
			this.linkToParent = linkToParent;
		}
		public TblBrowsetteNode(DBI_Path linkToParent, params TblLayoutNode.ICtorArg[] attrs)
			: this((DBI_Path)null, linkToParent, attrs) {
		}

		public DBI_Path LinkToParent {
			get { return linkToParent; }
		}
		public Tbl/*!*/ BasisTbl {
			// Resolved lazily and cached in TblCreator. With no creator, linkToParent must be
			// non-null, because its Table is the registry lookup key.
			get { if (TblCreator == null)
					TblCreator = TblRegistry.FindDelayedBrowseTbl(linkToParent.Table);
				return TblCreator.Tbl;
			}
		}
		protected override CtorArgCollection/*!*/ MakeNewCloneTarget() {
			// The clone keeps the same creator, path and link. No attributes are passed in this
			// call.
			return new TblBrowsetteNode(TblCreator, this.Path, this.linkToParent);
		}
		public new TblBrowsetteNode/*!*/ CloneWithChanges(params ICtorArg[] changes) {
			return (TblBrowsetteNode)base.CloneWithChanges(changes);
		}

		private DBI_Path/*!*/ linkToParent;
		private DelayedCreateTbl TblCreator;
	}

	public class TblDataFlowNode : TblLeafNode {
		public delegate Source SourceCreator(BrowseLogic owner, int viewIndex);
		// This node allows one to place simple data controls (e.g. edit boxes, check boxes, drop down lists, etc.) which operate
		// atop arbitrary data sources (produced by the delegate argument 'creatorDelegate'). These sources may be derived
		// from a BrowseLogic, but they could also come from a custom source. This is different from TblDateTimeNode and TblRecordEdit
		// which both serve to edit DBI record data.
		private TblDataFlowNode(Dalsavik.Libraries.Translation.Key label, TypeInfo sourceType, SourceCreator sourceCreator, params TblLayoutNode.ICtorArg[] attrs)
			: base(label, attrs) {
			pSourceCreator = sourceCreator;
			pReferencedType = sourceType;
		}
		public static TblDataFlowNode New(Dalsavik.Libraries.Translation.Key label, TypeInfo sourceType, SourceCreator sourceCreator, params TblLayoutNode.ICtorArg[] attrs) {
			return new TblDataFlowNode(label, sourceType, sourceCreator, attrs);
		}
		/// <summary>
		/// Overload for a node without a label; null is passed for it.
		/// </summary>
		public static TblDataFlowNode New(TypeInfo sourceType, SourceCreator sourceCreator, params TblLayoutNode.ICtorArg[] attrs) {
			return new TblDataFlowNode(null, sourceType, sourceCreator, attrs);
		}
		public override TypeInfo ReferencedType {
			get {
				return pReferencedType;
			}
		}
		public Source/*!*/ CreateSource(BrowseLogic/*!*/ bc, int viewIndex) {
			// The delegate runs on every call; nothing is cached, so each call may yield a new
			// Source.
			return pSourceCreator(bc, viewIndex);
		}
		protected override CtorArgCollection MakeNewCloneTarget() {
			// The clone shares the same creator delegate and type; only the label is copied as a
			// value.
			return new TblDataFlowNode(Label, ReferencedType, pSourceCreator);
		}
		public new TblDataFlowNode CloneWithChanges(params ICtorArg[] changes) {
			return (TblDataFlowNode)base.CloneWithChanges(changes);
		}
		private readonly TypeInfo pReferencedType;
		private readonly SourceCreator/*!*/ pSourceCreator;
	}

	/// <summary>
	/// Values are distinct powers of two so they combine, e.g. Landscape | Summary = 9.
	/// </summary>
	[System.Flags]
	public enum ReportOption {
		Landscape = 1,
		InColumns = 2,
		Form = 4,
		Summary = 8,
	}
	public interface FormCallerParent {
		bool CallEditorsModally { get; }
	}
	/// <summary>
	/// Interface provided to allow Search features like Get as you type or Key Read to "ask" a search box for the expression
	/// element to perform a match expression.
	/// </summary>
	public interface ISearchValue {
		SqlExpression RecordValueExpression { get; }
		Fmt ParameterFmt { get; }
	};
	public interface ISearchValueProvider {
		/// WARNING: with current implementations of dictionaries, the reference returned should not be held on to more than a scoped activity because the
		/// size and hash of the dictionary may change with succinctness and such a change will break the internal structures if you attempt to setup java-script-like behaviors to affect
		/// the contents of the dictionary - create a list that can be enumerated and use that (or dictionary) in that case.
		System.Collections.Generic.Dictionary<Dalsavik.Libraries.Translation.Key, ISearchValue> SearcheableValues { get; }
	}
	public interface IShowHiddenCapable {
		// In a context which tolerates TblShowHiddenCellEdit, BrowseLogicBase can respond to being called to show or hide the
		// hidden columns.
		bool ShowHidden { set; }
	}
	public interface ITagDataReceiptHandler {
		void HandleTagData([Invariant]string/*!*/ tagData);
	}
}
