using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Resources;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.Translation {
	/// <summary>
	/// Base class for a text key that can be translated into a given culture, caching the best translation found for each set of qualifiers.
	/// </summary>
	/// <remarks>Because of the way the library translator works, not all translations returned by it are actually available to the end user.</remarks>
	public abstract class Key:IFormattableWithPenalty {
		/// <summary>
		/// Provides debugging aids for troubleshooting translation keys.
		/// </summary>
		public static class Debug {
			#region Debugging/Tracing
			/// <summary>
			/// Output the arguments to the output channels configured for diagnosing problems in this class, but do nothing if the debugging support is not compiled in.
			/// </summary>
			/// <param name="format">A composite format string (see <see cref="string.Format(IFormatProvider,string,object[])"/> documentation).</param>
			/// <param name="insertions">The objects to insert into 'format'</param>
			/// <remarks>This function avoids generating the actual string if the debugging/tracing support IS compiled in but all output is disabled currently.</remarks>
			[Conditional("DEBUG")]
			public static void WriteFormatted([Invariant]string format, params object[] insertions) {
				{
					if (Tracing) {
					}
				}
			}
			/// <summary>
			/// Like <see cref="WriteFormatted"/>,but the arguments are only evaluated if the specified condition is true.
			/// </summary>
			[Conditional("DEBUG")]
			public static void WriteFormattedIf(bool condition, [Invariant]string format, params object[] insertions) {
				{
					if (Tracing && condition) {
					}
				}
			}
			/// <summary>
			/// Output the arguments to the output channels configured for diagnosing problems in this class, but do nothing if the debugging support is not compiled in.
			/// </summary>
			/// <param name="format">A composite format string (see <see cref="string.Format(IFormatProvider,string,object[])"/> documentation).</param>
			/// <param name="insertions">The objects to insert into 'format'</param>
			/// <remarks>This function avoids generating the actual string if the debugging/tracing support IS compiled in but all output is disabled currently.</remarks>
			[Conditional("DEBUG")]
			public static void WriteFormattedLine([Invariant]string format, params object[] insertions) {
				{
					if (Tracing) {
					}
				}
			}
			/// <summary>
			/// Like <see cref="WriteFormattedLine"/>,but the arguments are only evaluated if the specified condition is true.
			/// </summary>
			[Conditional("DEBUG")]
			public static void WriteFormattedLineIf(bool condition, [Invariant]string format, params object[] insertions) {
				{
					if (Tracing && condition) {
					}
				}
			}			
			/// <summary>
			/// Send a debugging message to the output channels configured for diagnosing problems in this class, but do nothing if the debugging support is not compiled in.
			/// </summary>
			/// <remarks>This function evaluates its string argument if the debugging/tracing support IS compiled in.</remarks>
			[Conditional("DEBUG")]
			public static void Write([Invariant]string message) {
				{
					if (Tracing) {
					}
				}
			}
			/// <summary>
			/// Like <see cref="Write"/>,but the message is only evaluated if the specified condition is true.
			/// </summary>
			[Conditional("DEBUG")]
			public static void WriteIf(bool condition, [Invariant] string message) {
				{
					if (Tracing && condition) {
					}
				}
			}
			/// <summary>
			/// Send a debugging message to the output channels configured for diagnosing problems in this class, but do nothing if the debugging support is not compiled in.
			/// </summary>
			/// <remarks>This function evaluates its string argument if the debugging/tracing support IS compiled in.</remarks>
			[Conditional("DEBUG")]
			public static void WriteLine([Invariant]string message) {
				{
					if (Tracing) {
					}
				}
			}
			/// <summary>
			/// Like <see cref="WriteLine"/>,but the message is only evaluated if the specified condition is true.
			/// </summary>
			[Conditional("DEBUG")]
			public static void WriteLineIf(bool condition, [Invariant] string message) {
				{
					if (Tracing && condition) {
					}
				}
			}
			/// <summary>
			/// Increase the indenting for subsequent calls to <see cref="Write"/> and <see cref="WriteLine"/>.
			/// </summary>
			[Conditional("DEBUG")]
			public static void Indent() {
				{
					if (Tracing) {
					}
				}
			}
			/// <summary>
			/// Decrease the indenting for subsequent calls to <see cref="Write"/> and <see cref="WriteLine"/>.
			/// </summary>
			[Conditional("DEBUG")]
			public static void Unindent() {
				{
					if (Tracing) {
					}
				}
			}
			/// <summary>
			/// Returns true if traces of this Key value should be displayed
			/// </summary>
			public static bool AreWeTracingThisKey(string k) {
				return TranslationTraceKeys.Contains(k);
			}
			/// <summary>
			/// Add a key value to the set of keys whose translation is traced.
			/// </summary>
			public static void TraceThisKey(string k) {
				// This is a linear search over a list. Duplicates are not added, so one
				// TraceThisKey call per key is enough.
				if (!TranslationTraceKeys.Contains(k))
					TranslationTraceKeys.Add(k);
			}
			/// <summary>
			/// Disable or Re-enable tracing data going to the trace output channels
			/// </summary>
			/// <param name="flag">true to enable tracing (default), false to disable it</param>
			public static void SetTracing(bool flag) {
				// This is a counter, not a flag: tracing is on only while calls with true
				// outnumber calls with false. It starts at zero, so tracing is off until
				// SetTracing(true) is called. Each SetTracing(false) must be paired with a later
				// SetTracing(true) to restore the previous state.
				if (flag)
					++pTracing;
				else
					--pTracing;
			}
			private static int pTracing = 0;            // Adjust by calling SetTracing
			private static bool Tracing { get { return pTracing > 0; } }
			private static readonly List<string> TranslationTraceKeys = new List<string>();
			#endregion
		}
		/// <summary>
		/// An individual translation (the text is potentially shared between keys as well as potentially identical inside a key)
		/// </summary>
		public struct Translation {
			/// <summary>
			/// The translated text, or null if no text available but at least one translation would be returned if translated in the given culture and the given penalty makes it attractive to 'try harder'
			/// </summary>
			public readonly string TranslatedText;
			/// <summary>
			/// The 'badness' of this translation, according to the implementation of the 'translate' method.
			/// </summary>
			public readonly int Penalty;
			/// <param name="translation">The translated text, or null if a suitable text isn't available.</param>
			public Translation([Translated]string translation,int penalty) {
				// A null text is meaningful: Translate caches it to record a bound below which
				// nothing was found.
				TranslatedText=translation;
				Penalty=penalty;
			}
		}
		/// <summary>
		/// An enumerator for <see cref="Translation"/> instances
		/// </summary>
		public interface ITranslationEnumerator {
			/// <summary>
			/// <see cref="IEnumerator"/> returned value
			/// </summary>
			Translation Current { get;}
			/// <summary>
			/// Returns false if this enumerator has no more matches better than the specified maximum penalty.
			/// </summary>
			bool MoveNext(int maxPenalty);
			/// <summary>
			/// Returns true if this enumerator has at least one entry. When false, many MoveNext() implementations are more efficient.
			/// </summary>
			bool HasAtLeastOneTranslation { get;}
		}

		/// <summary>
		/// An implementation of <see cref="ITranslationEnumerator"/> which returns a single <see cref="Translation"/>
		/// value. 
		/// </summary>
		public class SingleTranslationEnumerable:ITranslationEnumerator {
			/// <param name="onlyValue">The translated element of value never null. <see cref="Translation"/></param>
			public SingleTranslationEnumerable(Translation onlyValue) {
				OnlyValue=onlyValue;
				IterationState=IterationStates.Reset;
			}
			#region IEnumerator<Translation>
			/// <summary>
			/// <see cref="IEnumerator"/> returned value
			/// </summary>
			public Translation Current {
				get {
					// Valid only after a MoveNext that returned true.
					if (IterationState==IterationStates.AtEntry)
						return OnlyValue;
					else
						throw new InvalidOperationException();
				}
			}
			/// <summary>
			/// <see cref="IEnumerator"/> returned value
			/// </summary>
			public bool MoveNext(int maxPenalty) {
				// The value is produced only on the first MoveNext, and only when its penalty is
				// strictly below the bound. Any other call ends the enumeration for good,
				// including a first call that fails the bound. A retry with a higher bound needs a
				// new enumerator.
				if (IterationState==IterationStates.Reset && OnlyValue.Penalty<maxPenalty)
					IterationState=IterationStates.AtEntry;
				else
					IterationState=IterationStates.AtEnd;
				return IterationState==IterationStates.AtEntry;
			}
			/// <summary>
			/// Inherited
			/// </summary>
			public bool HasAtLeastOneTranslation { get { return true; } }
			#endregion
			private enum IterationStates:int {
				Reset,
				AtEntry,
				AtEnd
			};
			private readonly Translation OnlyValue;
			private IterationStates IterationState;
		}
		/// <summary>
		/// An implementation of <see cref="ITranslationEnumerator"/> which returns no values.
		/// </summary>
		public class EmptyTranslationEnumerable:ITranslationEnumerator {
			/// <summary>
			/// The <see cref="Translation"/> Part
			/// </summary>
			public Translation Current {
				get {
					throw new InvalidOperationException();
				}
			}
			public bool MoveNext(int maxPenalty) {
				return false;
			}
			public bool HasAtLeastOneTranslation { get { return false; } }
		}
		/// <summary>
		/// Translate this key in the given culture using the given qualifiers, caching the result for each set of qualifiers.
		/// </summary>
		/// <param name="ci">Culture in which to translate; if null or <see cref="CultureInfo.InvariantCulture"/> the result is not cached</param>
		/// <param name="maxPenalty">On entry the penalty a translation must beat; on return the penalty of the translation found.</param>
		/// <param name="qualifiers">Set of optional (might not match any translation and cause the translation to fail) qualifiers. Qualifiers are the preferred approach because the caching strategy handles them completely correctly.</param>
		/// <returns>The currently translated 'string'.</returns>
		/// <remarks>Culture can be a specific or neutral culture (e.g. French or French (France) or French(Invariant Country) or even deeper nestings)</remarks>
		public string Translate(CultureInfo ci, ref int maxPenalty, Set<string>qualifiers) {
			// Results for a null or invariant culture are never cached and never replace the
			// cached culture.
			if (ci==null || ci==CultureInfo.InvariantCulture)
				return DoTranslate(ci, ref maxPenalty, qualifiers);
			// The culture is compared by reference, so an equal culture held in a different
			// CultureInfo instance still empties the cache. The cache only ever holds results for
			// one culture at a time.
			if (!object.ReferenceEquals(CacheCultureInfo,ci)) {
				CacheCultureInfo=ci;
				Cache.Clear();
			}
			// The dictionary key is a separate set instance rather than the caller's, so later
			// changes to the caller's set cannot alter a stored key.
			Set<string>qualifiersClone=new Set<string>(qualifiers);
			Translation wasCached;
			// Keys are compared with the set comparer, so the same qualifiers in any order hit the
			// same entry.
			if (Cache.TryGetValue(qualifiersClone, out wasCached)) {
				// A cached entry records the best penalty reachable for these qualifiers. If the
				// caller's bound is not above it, nothing can beat the bound, so an empty string
				// is returned and maxPenalty is left as passed.
				if (maxPenalty<=wasCached.Penalty)
					// No translation we are interested in was found by our caller, so we don't return one.
					return string.Empty;
				// A null text marks an earlier search that found nothing below its bound. Since
				// the bound is now higher, fall through and search again.
				if (wasCached.TranslatedText!=null) {
					maxPenalty=wasCached.Penalty;
					return wasCached.TranslatedText;
				}
			}
			int oldMaxPenalty=maxPenalty;
			string tryResultX=DoTranslate(ci, ref maxPenalty, qualifiers);
			// An unchanged penalty means DoTranslate found nothing below the bound. Storing the
			// bound with null text lets later calls with the same or a lower bound return at once.
			// Example: a search with bound 5 finds nothing, so (null, 5) is stored. A later call
			// with 3 returns empty, and one with 10 searches again.
			if (oldMaxPenalty==maxPenalty)
				Cache[qualifiersClone]=new Translation(null, maxPenalty);
			else
				Cache[qualifiersClone]=new Translation(tryResultX, maxPenalty);
			return tryResultX;
		}
		/// <summary>
		/// Cache of translation results for the most recently used culture, keyed by the set of qualifiers.
		/// </summary>
		private Dictionary<Set<string>, Key.Translation> Cache= new Dictionary<Set<string>,Translation>(HashSet<string>.CreateSetComparer());
		/// <summary>
		/// Holds the culture whose results are in Cache. It stays null until the first cached
		/// translation.
		/// </summary>
		private IFormatProvider CacheCultureInfo;
		/// <summary>
		/// A readonly empty <see cref="Set{String}"/> instance
		/// </summary>
		static readonly Set<string> NoQualifiers = new Set<string>();
		/// <summary>
		/// Inherited
		/// </summary>
		public override string ToString() {
			return Translate();
		}
		/// <summary>
		/// Return the translation in a format that can be inserted into other <see cref="Key"/> values, returning an empty string if a translation not acceptable to be returned due to insertion otherwise. Set maxPenalty to 0 to have this function act like <see cref="ToString()"/> (not usually recommended, although useful when testing that insertions won't fail on you when move to another language).
		/// </summary>
		/// <param name="format">May be #&lt;real format&gt; to indicate the "strings only" option, or a string naming qualifiers separated by '§'</param>
		/// <param name="formatProvider">A CultureInfo</param>
		/// <param name="maxPenalty">Inherited</param>
		/// <remarks>This interface derives from <see cref="IFormattable"/> and contains an extension for converting to strings which can be inserted into a larger string without resulting in a translation we appear more interested in than the insertion operation result.</remarks>
		public string ToString(string format, IFormatProvider formatProvider, ref int maxPenalty) {
			// A null format means no qualifiers. With a leading '#' the translation still runs, so
			// maxPenalty is updated, but the text is discarded and an empty string is returned.
			bool strings=format!=null && format.StartsWith("#");
			if (strings)
				format=format.Substring(1);
			// A provider that is not a CultureInfo becomes null and takes the uncached invariant
			// path. An empty format means no qualifiers. Otherwise the format is split on '§', so
			// "a§b" gives the qualifiers "a" and "b".
			string result=Translate(formatProvider as CultureInfo, ref maxPenalty, String.IsNullOrEmpty(format) ? NoQualifiers : new Set<string>(format.Split(new char[] { '§' })));
			if (strings)
				return String.Empty;
			else
				return result;
		}
		/// <summary>
		/// Inherited
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider) {
			// int.MaxValue as the bound accepts a translation of any penalty.
			int dummy=int.MaxValue;
			return ToString(format, formatProvider, ref dummy);
		}
		/// <summary>
		/// Returns the current translation.
		/// </summary>
		public string Translate() {
			// Uses the application's message culture, with no qualifiers and no penalty bound.
			return Translate(Application.InstanceMessageCultureInfo);
		}
		/// <summary>
		/// Like <see cref="Translate()"/>, but using the given culture.
		/// </summary>
		public string Translate(CultureInfo ci) {
			// int.MaxValue accepts any penalty, and no qualifiers are applied.
			int dummy=int.MaxValue;
			return Translate(ci, ref dummy, NoQualifiers);
		}
		#region Operators
		/// <summary>
		/// Explicit conversion to string is not defined, because it is almost never what is wanted.
		/// </summary>
		[Obsolete("Use the explicit Translate() function", true)]
		static public explicit operator string(Key k) {
			throw new NotSupportedException();
		}
		/// <summary>
		/// String concatenation is not defined, because it is almost never what is wanted.
		/// </summary>
		/// <remarks>String + Key is never possible, because the language doesn't know what to do.</remarks>
		[Obsolete("Are you sure you want to translate the key and concatenate a string to the result?", true)]
		static public string operator +(Key a, string b) {
			throw new NotSupportedException();
		}
		/// <summary>
		/// String concatenation is not defined, because it is almost never what is wanted.
		/// </summary>
		[Obsolete("Are you sure you want to translate the key and concatenate a string to the result?", true)]
		static public string operator +(string a, Key b) {
			throw new NotSupportedException();
		}
		///<summary>
		///Returns true if both <paramref name="k1"/> and <paramref name="k2"/> refer to the exact same inserted string
		/// </summary>
		static public bool operator ==(Key k1, Key k2) {
			// Split implementation between the operator and the inherited Equals method so derived classes
			// can override the implementation without redefining the operator
			return (object)k1==null ? (object)k2==null : k1.Equals(k2);
		}
		static public bool operator !=(Key k1, Key k2) {
			// Mirrors ==: two null keys are equal, and a null left operand is compared without
			// calling Equals.
			return (object)k1==null ? (object)k2!=null : !k1.Equals(k2);
		}
		#endregion
		#region Internal
		/// <summary>
		/// Constructor for derived classes.
		/// </summary>
		protected Key() { }
		/// <summary>
		/// Perform the actual translation into the given culture, updating the penalty if a better translation is found.
		/// </summary>
		/// <remarks>NOTE: Derived must NOT message box or otherwise produce any visual output to any user interface.</remarks>
		protected abstract string DoTranslate(CultureInfo ci, ref int penalty, Set<string>qualifiers);
		#endregion

		/// <summary>
		/// Mark a string as invariant (see <see cref="GeneralKeyBuilder.I"/>).
		/// </summary>
		public static string I([Invariant] string s) {
			return GeneralKeyBuilder.I(s);
		}
		/// <summary>
		/// Returns a string that identifies this instance (in a read-only manner).
		/// </summary>
		public abstract string IdentifyingName { get;}

		/// <summary>
		/// Provide an enumerator for this Key value that returns not only its text (but only for the requested culture) but also the penalty of the
		/// text value. Enumerator methods will return only the individual translations that are better than the maximum penalty
		/// passed to MoveNext.
		/// We return an enumerator object and not simply use the .Net <see cref="IEnumerable{T}"/> interface because MoveNext needs the maximum penalty.
		/// </summary>
		/// <param name="ci">The culture in which to translate.</param>
		/// <param name="qualifiers">The qualifiers to apply to the Translations.</param>
		public abstract ITranslationEnumerator AllTranslations(CultureInfo ci, Set<string> qualifiers);
	}
}
