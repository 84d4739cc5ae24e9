using Dalsavik.Libraries.Translation;

// We keep this in RowLibSvc although it might be more logical to put it in a separate assembly for XAF.
// It's just a question where this shared Assembly ID is defined; you can't have two different method to assign IDs to assemblies.

namespace Dalsavik.Libraries.XAF.Database.Service {
	/// <summary>
	/// This class provides the actual "static" methods to be called from outside this assembly (or
	/// at least outside this class).
	/// </summary>
	class KB : Dalsavik.Libraries.Translation.KB {
		static KB Instance;
		static KB() {
			Instance = new KB();
			// Registration runs once, when the class is first used, before any key is built.
			DeclareAssemblyProvidesTranslationsUsingResource(K(null), System.Reflection.Assembly.GetExecutingAssembly());
		}
		public static SimpleKey K([Context(Level=1)] string s) {
			return ((GeneralKeyBuilder)Instance).BuildKey(s);
		}
	}
}
