/*
 * Builds translation keys through one shared instance, and registers this assembly's resource
 * translations when the class is first used.
 */
namespace Dalsavik.Libraries.DBILibrary.MSSql {
	class KB : Dalsavik.Libraries.Translation.KB {
		static KB Instance;
		static KB() {
			Instance = new KB();
			// Instance must be assigned before this line, because K(null) calls BuildKey on it.
			DeclareAssemblyProvidesTranslationsUsingResource(K(null), System.Reflection.Assembly.GetExecutingAssembly());
		}
		public static Translation.SimpleKey K([Translation.Context(Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
	} // KB
} // Dalsavik.Libraries.DBILibrary.MSSql
