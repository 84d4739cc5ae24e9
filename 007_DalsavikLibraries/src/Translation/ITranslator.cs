namespace Dalsavik.Libraries.Translation {
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.Reflection;
	using System.Resources;
	using Dalsavik.Libraries.Collections;

	/// <summary>
	/// Provide facilities for translating strings according to context.
	/// This interface is only used by custom translations.
	/// </summary>
	/// <remarks>Exceptions are not allowed to be thrown from Lookup.</remarks>
	public abstract class ITranslator {
		/// <summary>
		/// Provide the mechanism for the Translator class to ask the translator for a translated string.
		/// </summary>
		/// <param name="context">Calling context</param>
		/// <param name="localKey">Local context</param>
		/// <param name="culture">Culture to search (e.g. ja-JP)</param>
		/// <param name="translatedString">Output from translating</param>
		/// <returns>false if no translation is found</returns>
		public virtual bool Lookup(string context, string localKey, CultureInfo culture, out string translatedString) {
			int penalty = int.MaxValue;
			translatedString = Translate(context, localKey, culture, null, ref penalty, new Set<string>());
			return translatedString != null;
		}

		/// <summary>
		/// Provide a list of translated contexts that may be available from this translator. Contexts
		/// not returned by GetContexts may also be translatable, so a query to this class for translations
		/// in a context that has not been advertised may still be successful.
		/// </summary>
		public virtual StringCollection GetContexts(CultureInfo cultureInfo) {
			return new StringCollection();
		}

		/// <summary>
		/// The best translation (lowest penalty, below the one passed) of the key in the context, or null (and penalty int.MaxValue) if there is none.
		/// </summary>
		public abstract string Translate(string context, string localKey, CultureInfo culture, string[] implicitTags, ref int penalty, Set<string> qualifiers);

		/// <summary>
		/// All the translations of the key in the context, for <see cref="Key.AllTranslations"/>.
		/// </summary>
		public abstract Key.ITranslationEnumerator AllTranslations(string context, string localKey, CultureInfo culture, Set<string> qualifiers);

		/// <summary>
		/// The culture whose translations are used when the given one has none, or null after the invariant culture.
		/// </summary>
		protected static CultureInfo GetFallbackCultureInfo(CultureInfo culture) {
			return culture.Equals(CultureInfo.InvariantCulture) ? null : culture.Parent;
		}
	}

	/// <summary>
	/// A wrapper class around Resource Managers for use by the Translator class.
	/// </summary>
	public class ResourceManagerTranslationSet : ITranslator {
		#region Constructors

		/// <summary>
		/// Create a Translator set from the translation resources of an assembly
		/// </summary>
		/// <param name="defaultNamespaceName">Default namespace of the assembly's resources</param>
		/// <param name="a">Assembly holding the resources</param>
		public ResourceManagerTranslationSet(string defaultNamespaceName, Assembly a) {
			// The resource base name is the given namespace followed by the suffix that
			// GeneralKeyBuilder.I returns.
			rm = new ResourceManager(defaultNamespaceName + GeneralKeyBuilder.I(".TranslationResources.messages"), a);
		}

		#endregion Constructors

		#region ITranslator Members

		public override bool Lookup(string context, string localKey, CultureInfo culture, out string translatedString) {
			// Resource keys have the form context + "§" + localKey. For example, context "Menu"
			// and key "Open" give "Menu§Open".
			string resourceKey = StringContextWithKey(context, localKey);
			try {
				translatedString = rm.GetString(resourceKey, culture);
			}
			catch (MissingManifestResourceException) {
				// An assembly without translation resources translates nothing.
				translatedString = null;
			}
			// A missing key makes GetString return null, so Lookup reports false.
			return translatedString != null;
		}

		public override StringCollection GetContexts(CultureInfo cultureInfo) {
			StringCollection ContextList = new StringCollection();
			ResourceSet rs = null;
			// createIfNotExists and tryParents are both true, so a resource set from a parent
			// culture may be used.
			rs = rm.GetResourceSet(cultureInfo, true, true);

			if (rs == null) {
				return ContextList;
			}

			// Read all of the records
			IDictionaryEnumerator iEnumerator = rs.GetEnumerator();
			while (iEnumerator.MoveNext()) {
				string Context = ContextPart((string) iEnumerator.Key);
				// A context is listed once however many keys it has.
				if (!ContextList.Contains(Context)) {
					ContextList.Add(Context);
				}
			}

			return ContextList;
		}

		public override string Translate(string context, string localKey, CultureInfo culture, string[] implicitTags, ref int penalty, Set<string> qualifiers) {
			string result;
			if (Lookup(context, localKey, culture, out result) && 0 < penalty) {
				penalty = 0;
				return result;
			}
			penalty = int.MaxValue;
			return null;
		}

		public override Key.ITranslationEnumerator AllTranslations(string context, string localKey, CultureInfo culture, Set<string> qualifiers) {
			string result;
			if (Lookup(context, localKey, culture, out result))
				return new Key.SingleTranslationEnumerable(new Key.Translation(result, 0));
			return new Key.EmptyTranslationEnumerable();
		}
		#endregion ITranslator Members

		#region Class data

		private const string ContextDelimiter = "§";

		private ResourceManager rm;

		private string ContextPart(string key) {
			int hasContext = key.IndexOf(ContextDelimiter);
			// A key with no "§", or with "§" at index 0, gives the empty context "".
			if (hasContext <= 0) {
				return "";
			}
			return key.Substring(0, hasContext);
		}
		/// <summary>
		/// The DefinedString class holds a Context and a string, so context needs to be combined with the
		/// tag in order to look up a value in a resource file.
		/// </summary>
		/// <param name="context">The context</param>
		/// <param name="localKey">The context string</param>
		/// <returns>The string to look up in the resource file</returns>
		private string StringContextWithKey(string context, string localKey) {
			return context + ContextDelimiter + localKey;
		}
		#endregion Class data
	}

	/// <summary>
	/// The Translator class determines if there are registered translators that can translate a
	/// string in its context. If found it will return the translation. If not found it will return
	/// the key.
	/// </summary>
	public class Translator {
		/// <summary>
		/// Instances of the ITranslator interface implementation classes in this list will be asked (in order decreasing
		/// preference) for translations when a context matches the context of the string being translated. Register at
		/// program initialization time and do not remove.
		/// </summary>
		public static void RegisterTranslationSet(ITranslator lookup) {
			// We can't change the set of translators while translate operations may be going on in
			// other threads.
			lock (AllRegisteredTranslators) {
				// Ignore attempted re-registrations.
				if (AllRegisteredTranslators.Contains(lookup)) {
					return;
				}
				AllRegisteredTranslators.Add(lookup);

				// Update all the index lists for all possible cultures
				foreach (KeyValuePair<CultureInfo, Dictionary<string, List<ITranslator>>> v in IndexedTranslators) {
					RegisterContexts(v.Value, lookup.GetContexts(v.Key), lookup);
				}
			}
		}

		private static void RegisterContexts(Dictionary<string, List<ITranslator>> contextIndex, StringCollection contexts, ITranslator lookup) {
			foreach (string context in contexts) {
				List<ITranslator> tList;
				if (!contextIndex.TryGetValue(context, out tList)) {
					// The list is created the first time a context is seen. Translators are
					// appended, which keeps registration order.
					contextIndex.Add(context, tList = new List<ITranslator>());
				}
				tList.Add(lookup);
			}
		}

		#region Class data

		static List<ITranslator> AllRegisteredTranslators = new List<ITranslator>();

		// This is a dictionary, indexed by culture to a dictionary, indexed by context to a list of translators in preference order.
		// It is replaced, never changed, when a culture is added (see Translate).
		static volatile Dictionary<CultureInfo, Dictionary<string, List<ITranslator>>> IndexedTranslators = new Dictionary<CultureInfo, Dictionary<string, List<ITranslator>>>();
		#endregion Class data
		#region Translate

		///<summary>
		///Translate the key in the given context for the user's culture; returns the key if no translation is found.
		///</summary>
		///<remarks>Cannot throw exceptions</remarks>
		public static string Translate(string context, string localKey) {
			// Lock the translators set from being changed out from under us by other threads.
			CultureInfo culture = Application.InstanceMessageCultureInfo;
			Dictionary<string, List<ITranslator>> contextTranslators;
			// Double-checked: the first TryGetValue runs without the lock, and the second runs
			// under it, so a culture is indexed only once. The culture's index is filled first and
			// then published in a new copy of IndexedTranslators, so a reader without the lock
			// never sees a half-built index or a dictionary being changed.
			if (!IndexedTranslators.TryGetValue(culture, out contextTranslators)) {
				lock (AllRegisteredTranslators) {
					if (!IndexedTranslators.TryGetValue(culture, out contextTranslators)) {
						contextTranslators = new Dictionary<string, List<ITranslator>>();
						foreach (ITranslator v in AllRegisteredTranslators) {
							RegisterContexts(contextTranslators, v.GetContexts(culture), v);
						}
						Dictionary<CultureInfo, Dictionary<string, List<ITranslator>>> indexed = new Dictionary<CultureInfo, Dictionary<string, List<ITranslator>>>(IndexedTranslators);
						indexed.Add(culture, contextTranslators);
						IndexedTranslators = indexed;
					}
				}
			}
			List<ITranslator> tList;
			// An unknown context, or no translator that succeeds, falls through to returning
			// localKey unchanged.
			if (contextTranslators.TryGetValue(context, out tList)) {
				foreach (ITranslator t in tList) {
					string result;
					if (t.Lookup(context, localKey, culture, out result)) {
						return result;
					}
				}
			}
			return localKey;
		}
		#endregion Translate
	}
}
