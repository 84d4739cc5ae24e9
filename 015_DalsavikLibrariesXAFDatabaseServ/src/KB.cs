namespace Dalsavik.Libraries.XAF.Database.Service.MSSql {
	/// <summary>
	/// Knowledge base for the module.
	/// </summary>
	/// <remarks>
	/// This declares the translation sources for the module.
	/// <para>
	/// The Translatable type abstracts the operations available (and
	/// the underlying keys used) to get localizable strings from
	/// the translation database(s) of the application.
	/// </para>
	/// </remarks>
	internal class KB : Translation.KB {
		private static KB Instance;
		static KB() {
			// Instance must be assigned before the next line, because K dereferences it; swapping
			// the two statements would make K(null) fail inside the static constructor.
			Instance = new KB();
			// K(null) yields the module's root key, under which the embedded resources of this
			// assembly are registered once, when KB is first used.
			DeclareAssemblyProvidesTranslationsUsingResource(K(null), System.Reflection.Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Compose a Translatable object key from the passed string and the TranslationKeyLevel0 name (as
		/// determined declarratively by using Context attributes).
		/// </summary>
		/// <remarks>
		/// Obtain a anonymous key builder with the unit value TranslationKeyLevel0 set.
		/// </remarks>
		public static Dalsavik.Libraries.Translation.SimpleKey K([Translation.Context(Level = 1)]string s) {
			// Keys are built through the single shared instance.
			return Instance.BuildKey(s);
		}

	}
}
