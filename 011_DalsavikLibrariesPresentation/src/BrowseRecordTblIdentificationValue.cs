using System;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DataFlow;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// The InitValue that represents the Identification of the browsed record. This is actually a leftover more than anything, but it
	/// handles the case where there is no single-table identification ID (eg a multiple table browse maybe). This will be a subclass of
	/// IDValue only. This is only useful as an Init.Source in PresetValue, CheckInit, CheckDefaults - ie as a source for comparison against
	/// other things because you can't possibly Init an identification type of a browser in an update before saving the change (well you could
	/// attempt, but not with this InitValue kind).
	/// This is an InitValue (Source) for use in the Presentation.Logic. It yields the overall Identification of the record in the Browse logic.
	/// <para/>
	/// Note that in Browse you cannot yield this, only in Edit...  In the edit type of init the "initvalue" not to be confused with the mapping
	/// "InitValue" of the edit (load) is actually an IDValue and instanced on demand per edit (edit means load, new, Clone, Undelete)
	/// and contains the Tbl and effective ID of the Root Display Object of the layout which is currently loaded).
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{DebugName}")]
	public class BrowseRecordTblIdentificationValue: BrowserInitValue {
		/// <summary>
		/// Returns a <see cref="Dalsavik.Libraries.DataFlow.StoredValue"/> with constant content, since the browse logic won't fire other messages.
		/// </summary>
		/// <param name="bl"/>
		/// <param name="viewIndex"/>
		/// <param name="needsContext"/>
		/// <returns></returns>
		public Source GetSourceForInit(BrowseLogic bl,int viewIndex,out bool needsContext) {
			// The identification of the view is read once when the source is created, so the
			// caller must supply context whenever the row changes.
			needsContext=true;
			// The StoredValue is a snapshot and is not refreshed when the browsed row changes.
			return new StoredValue(TypeInfo, bl.CompositeViews[viewIndex].Identification);
		}
		/// <summary>
		/// Return ObjectTypeInfo.Universe
		/// </summary>
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return ObjectTypeInfo.Universe;
			}
		}
		/// <summary>
		/// Returns a NotifyingSource for the record's IDValue.
		/// </summary>
		/// <param name="bl"></param>
		/// <param name="viewIndex"></param>
		/// <returns></returns>
		public NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl,int viewIndex) {
			// Raised on RowContentChanged, which is passed by ref so the wrapper can subscribe to
			// the browse logic's own event field; the wrapped StoredValue is still the
			// identification captured at this call.
			return new BrowseLogic.BrowserNotifyingSource(ref bl.RowContentChanged, new StoredValue(TypeInfo, bl.CompositeViews[viewIndex].Identification));
		}
	}
}
