/*
 * Declares translation contexts for table, report and phrase strings through attributes on method
 * and constructor parameters. Composer classes each pass a phrase root and an object name to their
 * own shared KeyComposer instance and return the resulting Key. Union classes combine existing
 * contexts under one name. S and EditPhrase return their argument unchanged.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// The private constructor blocks instances, so S is only called statically; its result is its
	/// input, and its only added effect is the TableObjects context on the parameter.
	/// </summary>
	public class TableObjectContext {
		private TableObjectContext() {}
		public static string S([Dalsavik.Libraries.Translation.Context("TableObjects", Level = 1, Translatable = false)] string tobject) { return tobject; }
	}

	[FormatComposedContext("BrowsePhrases", Level = 1, ResultAssemblyParameterIndex = 1)]
	public class BrowsePhraseComposer : KeyComposer
	{
		/// <summary>
		/// ComposeKey is called on an instance while Compose is static, so each composer class
		/// keeps one instance, created at type initialization and shared by every call.
		/// </summary>
		static BrowsePhraseComposer Instance = new BrowsePhraseComposer();
		public static Key Compose([Dalsavik.Libraries.Translation.Context("BrowsePhraseRoots", Level = 1, Translatable = false)] string tipPhrase, [Dalsavik.Libraries.Translation.Context("TableObjects", Level = 1, Translatable = false)] string tipObject) {
			return Instance.ComposeKey(tipPhrase, tipObject);
		}
	}
	[FormatComposedContext("EditCaptions", Level = 1, ResultAssemblyParameterIndex = 1)]
	class EditCaptionComposer : KeyComposer
	{
		static EditCaptionComposer Instance = new EditCaptionComposer();
		public static Key Compose([Dalsavik.Libraries.Translation.Context("EditPhraseRoots", Level = 1, Translatable = false)] string editPhrase, [Dalsavik.Libraries.Translation.Context("TableObjects", Level = 1, Translatable = false)] string editObject) {
			return Instance.ComposeKey(editPhrase, editObject);
		}
		/// <summary>
		/// Returns the phrase unchanged; it only tags a lone string with the EditPhraseRoots
		/// context without composing a Key.
		/// </summary>
		public static string EditPhrase([Dalsavik.Libraries.Translation.Context("EditPhraseRoots", Level = 1, Translatable = false)] string editPhrase) {
			return editPhrase;
		}
	}
	[FormatComposedContext("NewPhrases", Level = 1, ResultAssemblyParameterIndex = 1)]
	class NewPhraseComposer : KeyComposer
	{
		static NewPhraseComposer Instance = new NewPhraseComposer();
		/// <summary>
		/// The object parameter uses NewTableObjects rather than TableObjects; that name is the
		/// union declared on UnionTableObjectsWithAddOnly.
		/// </summary>
		public static Key Compose([Dalsavik.Libraries.Translation.Context("NewPhraseRoots", Level = 1, Translatable = false)] string newPhrase,[Dalsavik.Libraries.Translation.Context("NewTableObjects", Level = 1, Translatable = false)] string newObject) {
			return Instance.ComposeKey(newPhrase, newObject);
		}
	}
	/// <summary>
	/// Unlike the other composers, this attribute also sets Translatable = false on the composed
	/// HelpTopic context.
	/// </summary>
	[FormatComposedContext("HelpTopic", Level = 1, Translatable = false, ResultAssemblyParameterIndex = 1)]
	public class ReportHelpTopicComposer : KeyComposer {
		static ReportHelpTopicComposer Instance = new ReportHelpTopicComposer();
		public static Key Compose([Dalsavik.Libraries.Translation.Context("ReportHelpTopicPhrase", Level = 1, Translatable = false)] string helpTopicPhrase, [Dalsavik.Libraries.Translation.Context("ReportAndTableObjects", Level = 1, Translatable = false)] string helpTopic) {
			return Instance.ComposeKey(helpTopicPhrase, helpTopic);
		}
	}
	[UnionContext("HelpTopic", Level = 1, Translatable = false)]
	class UnionErrorMessagesWithHelpTopic {
		/// <summary>
		/// The constructor body is empty and s1 is never used; the class exists only to carry the
		/// union attribute and the parameter context.
		/// </summary>
		public UnionErrorMessagesWithHelpTopic([Dalsavik.Libraries.Translation.Context("ErrorMessage", Level = 1)] string s1) {
		}
	}
	[FormatComposedContext("ReportPhrases", Level = 1, ResultAssemblyParameterIndex = 1)]
	public class ReportPhraseComposer : KeyComposer {
		static ReportPhraseComposer Instance = new ReportPhraseComposer();
		public static Key Compose([Dalsavik.Libraries.Translation.Context("ReportPhraseRoots", Level = 1, Translatable = false)] string reportPhrase,[Dalsavik.Libraries.Translation.Context("ReportAndTableObjects", Level = 1, Translatable = false)] string reportObject) {
			return Instance.ComposeKey(reportPhrase, reportObject);
		}
	}
	/// <summary>
	/// Produces ReportAndTableObjects, which ReportHelpTopicComposer and ReportPhraseComposer use
	/// for their object parameter.
	/// </summary>
	[UnionContext("ReportAndTableObjects", Level = 1)]
	class UnionTableObjectsWithReports {
		public UnionTableObjectsWithReports([Dalsavik.Libraries.Translation.Context("TableObjects", Level = 1, Translatable = false)] string s1, [Dalsavik.Libraries.Translation.Context("ReportObjects", Level = 1, Translatable = false)] string s2) { }
	}
	/// <summary>
	/// ResultAssemblyParameterIndex is 0 here because Compose takes only one parameter, whereas the
	/// two-parameter composers use 1.
	/// </summary>
	[FormatComposedContext("RecordTypes", Level = 1, ResultAssemblyParameterIndex = 0)]
	public class RecordTypeComposer : KeyComposer {
		static RecordTypeComposer Instance = new RecordTypeComposer();
		public static Key Compose([Dalsavik.Libraries.Translation.Context("NewTableObjects", Level = 1, Translatable = false)] string newObject) {
			return Instance.ComposeKey(newObject);
		}
	}
	[UnionContext("NewTableObjects", Level = 1)]
	class UnionTableObjectsWithAddOnly {
		public UnionTableObjectsWithAddOnly([Dalsavik.Libraries.Translation.Context("TableObjects", Level = 1)] string s1, [Dalsavik.Libraries.Translation.Context("DummyContextForUnioningTableObjects", Level = 1)] string s2) { }
	}
}
