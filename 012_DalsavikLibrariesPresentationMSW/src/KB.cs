using System.Reflection;

using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	///	Key builder for the MSWindows library's own messages, whose translations are provided by this assembly's resources.
	/// </summary>
	public class KB : Dalsavik.Libraries.Translation.KB {
		static KB Instance;
		static KB() {
			// Instance must be assigned before the next line, because K(null) calls
			// Instance.BuildKey and would otherwise dereference a null instance.
			Instance = new KB();
			// K(null) supplies the key this assembly's resources are registered under.
			DeclareAssemblyProvidesTranslationsUsingResource(K(null),Assembly.GetExecutingAssembly());
		}
		/// <summary>
		///	Build a simple key (no replacements).
		/// </summary>
		public new static SimpleKey K([Context(Level=1)]string s) {
			return Instance.BuildKey(s);
		}
	}
}
