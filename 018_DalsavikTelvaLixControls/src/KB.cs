using System.Reflection;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Controls {
    /// <summary>
    /// Key source for this assembly; K builds keys against the single instance created below.
    /// </summary>
    internal class KB : Dalsavik.Libraries.Translation.KB {
        private static KB Instance;
        static KB() {
            // Instance must exist before the declaration below, because K(null) calls
            // Instance.BuildKey.
            Instance=new KB();
            // Registers this assembly's embedded resources as the translation source for keys
            // built here.
            DeclareAssemblyProvidesTranslationsUsingResource(K(null),Assembly.GetExecutingAssembly());
        }
        /// <summary>
        /// Performs a KB key construction in the static context of the surrounding static KB class.
        /// It helps avoid referring to the System.Reflection.Assembly data or to the string constructor
        /// of Key when declaring keys (it looks weird).
        /// </summary>
        /// <returns>The new Key.</returns>
        public static SimpleKey K([Context(Level = ContextLevelType.Key)] string s) {
            return Instance.BuildKey(s);
        }
        /// <summary>
        /// The key naming a table object (screen or report), as an identification (TOi) or as a caption (TOc).
        /// </summary>
        public static Key TOi(Dalsavik.Libraries.Presentation.Tbl.TblIdentification id) {
            return id.TranslationKey;
        }
        public static Key TOc(Dalsavik.Libraries.Presentation.Tbl.TblIdentification id) {
            return id.TranslationKey;
        }
    }
}
