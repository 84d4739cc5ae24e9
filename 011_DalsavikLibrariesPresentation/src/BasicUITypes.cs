/*
 * Declares the enums for report group sections and editor modes, plus the interfaces through which
 * browse and edit logic get initial-value sources and target sinks.
 */
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation {
	public enum GroupSections {
		GroupIdentification,
		GroupInvariants,
		GroupContentHeader,
		GroupIdentificationForSummaries,
		GroupSummaries
	}
	public enum EdtMode {
		New,
		Edit,
		Clone,
		EditDefault,
		UnDelete,
		/// <summary>
		/// MaxWriteableMode is an alias with UnDelete's value 4, not a new member, so View
		/// continues at 5 and Max is 9.
		/// </summary>
		MaxWriteableMode = UnDelete,

		View,
		ViewDefault,
		ViewDeleted,
		Delete,
		Max
	}

	public interface InitValue {
		TypeInfo.TypeInfo TypeInfo { get; }
	}
	public interface BrowserInitValue : InitValue {
		Source GetSourceForInit(BrowseLogic bl, int viewIndex, out bool needsContext);
		NotifyingSource GetNotifyingSourceForInit(BrowseLogic bl, int viewIndex);
	}
	public interface EditInitTarget {
		Sink GetSink(EditLogic context);
	}
	public interface EditorInitValue : InitValue {
		NotifyingSource GetNotifyingSource(EditLogic ec);
	}
}
