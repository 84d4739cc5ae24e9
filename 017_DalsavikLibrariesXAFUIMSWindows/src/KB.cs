/*
 * Gives this assembly its translation keys: the static constructor makes the single instance and
 * registers the assembly's resource translations before K builds any key.
 */
using System.Reflection;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	internal class KB : Dalsavik.Libraries.Translation.KB
	{
		static KB()
		{
			Instance = new KB();
			DeclareAssemblyProvidesTranslationsUsingResource (K(null), Assembly.GetExecutingAssembly());
		}

		static public Translation.SimpleKey K([Context(Level = 1)] string s)
		{
			return Instance.BuildKey (s);
		}
		private static KB Instance;
	}
}
