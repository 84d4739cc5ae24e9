/*
 * Registers this assembly's translation resource once and builds SimpleKey values from strings
 * through a single shared KB instance.
 */
namespace Dalsavik.Libraries.RDLReports {
	internal class KB : Dalsavik.Libraries.Translation.KB {
		static private KB Instance = new KB();
		static KB() {
			// Static field initializers run before this body, so Instance already exists when
			// K(null) is called here.
			Translation.KB.DeclareAssemblyProvidesTranslationsUsingResource(K(null), System.Reflection.Assembly.GetExecutingAssembly());
		}
		static public Dalsavik.Libraries.Translation.SimpleKey K([Translation.Context(Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
	}
}
