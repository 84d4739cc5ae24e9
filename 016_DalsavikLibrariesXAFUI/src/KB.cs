using System.Reflection;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	///	KB is a root class for keys used in the containing assembly.
	/// </summary>
	class KB : Translation.KB {
		static private KB Instance;
		static KB() {
			// The instance is created before the resource registration, because K uses it to build
			// keys.
			Instance = new KB();
			DeclareAssemblyProvidesTranslationsUsingResource(K(null), Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Returns a DirectKey for the provided text.
		/// </summary>
		/// <param name="s">The value to return as an untranslated key.</param>
		/// <returns>The newly created DirectKey.</returns>
		static public SimpleKey K([Context(Level = 1)]string s) {
			return Instance.BuildKey(s);
		}
	}
}
