/*
 * Builds translation keys for this assembly through one shared instance, after registering the
 * assembly's resources as a translation source.
 */
using System.Reflection;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBAccess {
	internal class KB : Dalsavik.Libraries.Translation.KB {
		private static KB Instance = new KB();
		static KB() {
			// Calling K here works because Instance is set by its initializer before this body
			// runs.
			DeclareAssemblyProvidesTranslationsUsingResource(K(), Assembly.GetExecutingAssembly());
		}
		new public static Dalsavik.Libraries.Translation.SimpleKey K(
			[Context(Level=1)]string s = null
		) {
			return Instance.BuildKey(s);
		}
	}
}
