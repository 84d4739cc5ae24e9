using System.Reflection;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// The translation key builder for this assembly.
	/// </summary>
	internal class KB : Translation.KB {
		private static KB Instance;
		/// <summary>
		/// The translation keys are registered once per assembly in the static constructor, before
		/// any K call builds a key.
		/// </summary>
		static KB() {
			Instance = new KB();
			DeclareAssemblyProvidesTranslationsUsingResource(K(null), Assembly.GetExecutingAssembly());
		}
		public static SimpleKey K([Context(Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
	}
}
