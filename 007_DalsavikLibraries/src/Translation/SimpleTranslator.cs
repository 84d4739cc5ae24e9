using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.Translation {
	/// <summary>
	/// A base class for translation classes interested in using a common storage format for simple translations.
	/// </summary>
	public class SimpleTranslator:ITranslator {
		/// <summary>
		/// The value represents a translation table
		/// </summary>
		private class TranslationDictionary : Dictionary<int, string[][]> { }
		private class KeyDictionary : Dictionary<string, TranslationDictionary> { }
		private class ContextDictionary : Dictionary<string, KeyDictionary> { }
		/// <summary>
		/// This data structure has :
		/// one entry for a context (current application), containing
		///		one entry per key/message (e.g. "customer #") containing
		///			one entry per culture (e.g. English, Spanish) containing
		///				one or more entries, each starting with the canonical translation and followed by 0 or more translation tags.
		/// </summary>
		private readonly ContextDictionary MasterDictionary = new ContextDictionary();
		/// <summary>
		/// Default contructor
		/// </summary>
		public SimpleTranslator() { }
		/// <summary>
		/// Register a value for either testing or normal dynamic registration.
		/// </summary>
		/// <param name="translationAndTags">The first arguemnt is the canonical translated string, the remaining arguments are optional tags used for disambiguation and/or pin-pointing.</param>
		public void Add(SimpleKey k,System.Globalization.CultureInfo culture,params string[] translationAndTags) {
			KeyDictionary messagesPerKey;
			TranslationDictionary translationsPerMessagePerContext;
			if (!MasterDictionary.TryGetValue(k.StringContext,out messagesPerKey)) {
				messagesPerKey=new KeyDictionary();
				MasterDictionary.Add(k.StringContext,messagesPerKey);
			}
			// Entries are filed under the key's text for the null culture.
			string localKey=k.Translate(null);
			if (!messagesPerKey.TryGetValue(localKey,out translationsPerMessagePerContext)) {
				translationsPerMessagePerContext=new TranslationDictionary();
				messagesPerKey.Add(localKey,translationsPerMessagePerContext);
			}
			string[][] tryTranslationAndTags;
			// Arrays are replaced rather than grown in place, so an enumerator already holding the
			// old array keeps its view. Entries keep registration order, which is the order they
			// are tried, and duplicates are kept.
			if (translationsPerMessagePerContext.TryGetValue(culture.LCID, out tryTranslationAndTags)) {
				string[][] newTranslations=new string[tryTranslationAndTags.Length+1][];
				Array.Copy(tryTranslationAndTags, newTranslations, tryTranslationAndTags.Length);
				newTranslations[tryTranslationAndTags.Length]=translationAndTags;
				translationsPerMessagePerContext[culture.LCID]=newTranslations;
			} else {
				// The tags array is stored as passed, without a copy.
				translationsPerMessagePerContext.Add(culture.LCID, new string[][] { translationAndTags });
			}
		}

		/// <summary>
		/// An implementation of <see cref="Key.ITranslationEnumerator"/> for the <see cref="SimpleTranslator"/> class.
		/// </summary>
		private class Enumerable : Key.ITranslationEnumerator {
			/// <summary>
			/// Inherited
			/// </summary>
			public Dalsavik.Libraries.Translation.Key.Translation Current { get { return pCurrent; } }
			private Key.Translation pCurrent;
			/// <summary>
			/// Inherited
			/// </summary>
			public bool MoveNext(int maxPenalty) {
				if (TranslatedStringsAndTags!=null) {
					// NextIndex advances even past rejected entries, so an entry that failed one
					// bound is not offered again with a higher bound.
					while (NextIndex<TranslatedStringsAndTags.Length) {
						string[] translationAndTags=TranslatedStringsAndTags[NextIndex++];
						// Our penalty computation is based on more and more squelching of the 'base penalty' rather than increasing the penalty
						// because it's easier to remember tests of "0 penalty" than tests of a growing positive number. In the end we just
						// normalize to "0 is best, then maximize the base penalty".
						int baseValue=translationAndTags.Length-1;
						if (QualifierTesters!=null) {
							foreach (Regex tester in QualifierTesters) {
								// Further processing is pointless if it can't possibly affect our result.
								if (baseValue-QualifierTesters.Length>=maxPenalty)  // Account for the absolute penalty for a non-matching qualifier needed to matter (at least the # of qualifiers, the actual 'loss' will be larger).
									break;
								// Index 0 is the canonical text. It is masked out so only tags can
								// match a qualifier. Each qualifier matching no tag adds 1000, and
								// each qualifier matching one subtracts 1. Example: an entry with
								// two tags and a qualifier "x" matching one of them scores 1; with
								// no match it scores 1002.
								if (!translationAndTags.Select((s,ix)=> ix==0 ? null : s).Any(s => s!=null && tester.Match(s).Success))
									baseValue+=1000;
								else
									baseValue--;				// We like qualifiers if we have matches.
							}
						}
						if (baseValue<maxPenalty) {
							// We will return this value, update the maximum penalty
							pCurrent=new Key.Translation(translationAndTags[0], baseValue);
							return true;
						}
					}
				}
				return false;
			}
			public Enumerable(SimpleTranslator toEnumerate,string context, string localKey,CultureInfo ci, Set<string>qualifiers) {
				TranslatedStringsAndTags=toEnumerate.GetAllTranslationsWithTags(context,localKey,ci);
				// Each qualifier is a regular expression matched anywhere in a tag. An invalid
				// pattern throws when the enumerator is built.
				QualifierTesters=qualifiers.Select(s => new Regex(s)).ToArray();
			}
			/// <summary>
			/// Inherited
			/// </summary>
			public bool HasAtLeastOneTranslation { get { return TranslatedStringsAndTags!=null && TranslatedStringsAndTags.Length>0; } }
			private readonly string[][] TranslatedStringsAndTags;
			private readonly Regex[] QualifierTesters;
			private int NextIndex;
		}
		/// <summary>
		/// Inherited
		/// </summary>
		public override string Translate(string context, string localKey, CultureInfo culture,string[] implicitTags,ref int penalty, Set<string>qualifiers) {
			string[][] transWithTags=GetAllTranslationsWithTags(context, localKey, culture);
			// With no entry for this context, key or culture chain, the penalty is set to
			// int.MaxValue and no text is returned.
			if (transWithTags==null) {
				penalty=int.MaxValue;
				return null;
			}
			string worstYetResult=null;

			for (int scan=0;scan<transWithTags.Length;++scan) {					// For all the translations we might be able to find in this context for this message...
				// Our penalty computation is based on more and more squelching of the 'base penalty' rather than increasing the penalty
				// because it's easier to remember tests of "0 penalty" than tests of a growing positive number. In the end we just
				// normalize to "0 is best, then maximize the base penalty".
				// Each distinct tag of this translation, along with the implicit tags, adds to the base penalty.
				Set<string> tags=new Set<string>(transWithTags[scan].Skip(1));
				// Implicit tags count toward the tag total and can satisfy qualifiers. Because
				// tags are held in a set, a tag that repeats an existing one adds nothing.
				if (implicitTags!=null) {
					foreach (string implicitTag in implicitTags)
						tags.Add(implicitTag);
				}
				int baseValue=tags.Count;
				foreach (string test in qualifiers) {
					Regex tester=new Regex(test);
					if (!tags.Any(s => tester.Match(s).Success))
						baseValue+=1000;
					else
						baseValue--;			// We prefer matching a test than not
				}
				// Matched qualifiers can push the score below zero, so it is clamped to keep 0 as
				// the best possible value. Example: one tag matched by two qualifiers gives 1-2 =
				// -1, stored as 0.
				if (baseValue<=0) {
					// We found one as good as we could possibly get, stop now.
					baseValue=0;
				}
				// The test is strictly below, so among equal scores the earliest registered entry
				// wins.
				if (baseValue<penalty) {
					// We will return this value, update the maximum penalty
					worstYetResult=transWithTags[scan][0];
					penalty=baseValue;
					if (baseValue==0)
						break;
				}
			}
			return worstYetResult;
		}
		/// <summary>
		/// Inherited
		/// </summary>
		/// <remarks>The tags are exactly as provided to the 'Add' method.</remarks>
		protected virtual string[][] GetAllTranslationsWithTags(string context, string localKey, CultureInfo culture) {
			KeyDictionary messagesPerKey;
			TranslationDictionary translationsPerMessagePerContext;
			if (!MasterDictionary.TryGetValue(context, out messagesPerKey)
				|| !messagesPerKey.TryGetValue(localKey, out translationsPerMessagePerContext)
				)
				return null;
			// Try the exact LCID first, then each fallback culture in turn, until
			// GetFallbackCultureInfo returns null.
			for (;;) {
				string[][] translations;
				if (translationsPerMessagePerContext.TryGetValue(culture.LCID, out translations)) {
					return translations;
				}
				CultureInfo fallBackCulture =GetFallbackCultureInfo(culture);
				if (fallBackCulture==null)
					break;
				else {
					culture=fallBackCulture;
				}
			}
			return null;
		}
		/// <summary>
		/// Inherited
		/// </summary>
		public override Key.ITranslationEnumerator AllTranslations(string context, string localKey, CultureInfo ci, Set<string>qualifiers) {
			return new Enumerable(this,context,localKey,ci,qualifiers);
		}
	}
}
