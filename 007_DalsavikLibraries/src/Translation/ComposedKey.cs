using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.Translation {
	/// <summary>
	/// This type represents a composition of keys, typically composed of one with a format string and one or more attributes to insert into the format string.
	/// </summary>
	public sealed class ComposedKey : Key {
		private const bool Tracing = false;
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mainKey">The key providing the format string for the translation result</param>
		/// <param name="insertions">Key values whose translations are to be inserted into the above result.</param>
		public ComposedKey(Key mainKey, params Key[] insertions) {
			MainKey=mainKey;
			Insertions=insertions;
		}
		/// <summary>
		/// The key to use as the main format string
		/// </summary>
		public readonly Key MainKey;
		/// <summary>
		/// Keys whose translations are to be inserted into the format string for generation
		/// </summary>
		public readonly Key[] Insertions;

		/// <summary>
		/// Inherited
		/// </summary>
		/// <remarks>NOTE: Derived must NOT message box or otherwise produce any visual output to any user interface.</remarks>
		protected override string DoTranslate(CultureInfo ci, ref int penalty, Set<string> qualifiers) {
			// On the untranslated path, the main key's identifying name is the format and the
			// insertion keys are the arguments. The penalty becomes the number of qualifiers.
			if (ci==null || ci==CultureInfo.InvariantCulture) {
				penalty=qualifiers.Count;
				return Strings.IFormat(CultureInfo.InvariantCulture, MainKey.IdentifyingName, Insertions);
			}
			// Search as far as possible for something good enough and stop when (or if) penalty becomes 0.
			// The penalty of a candidate is the penalty of its format string plus the penalty of its insertions.

			StringBuilder worstFormatYet=null;
			// Tracing is suppressed for the whole search and restored below. The two calls must
			// stay paired because the tracing state is a counter.
			Key.Debug.SetTracing(false);
			ITranslationEnumerator mainKeyAllTranslations=MainKey.AllTranslations(ci,qualifiers);

			// The bound shrinks as better candidates are found, so each later format must beat the
			// best total so far.
			while (mainKeyAllTranslations.MoveNext(penalty)) {
				Translation currentKeyElement=mainKeyAllTranslations.Current;
				if (currentKeyElement.Penalty<penalty) {
					// We got a good candidate, fill in the insertions
					StringBuilder resolutionTry=new StringBuilder();
					// The insertions get only the budget left after the format's penalty, so the
					// total stays below the bound. Example: with penalty 10 and a format of
					// penalty 3, the insertions are given 7.
					int tryPenalty=currentKeyElement.Penalty+Strings.Append(resolutionTry,ci,penalty-currentKeyElement.Penalty,currentKeyElement.TranslatedText,Insertions);
					if (tryPenalty<penalty) {
						penalty=tryPenalty;
						worstFormatYet=resolutionTry;
						if (penalty==0)
						// Nothing can do better than a 0 penalty, so we're done.
							break;
					}
				}
			}
			Key.Debug.SetTracing(true);
			// When nothing beats the bound, penalty is left unchanged and an empty string is
			// returned.
			return worstFormatYet==null ? String.Empty : worstFormatYet.ToString();
		}

		/// <summary>
		/// Inherited
		/// </summary>
		public override bool Equals(object obj) {
			ComposedKey o=obj as ComposedKey;
			if (o==null)
				return false;
			// Insertions must match in the same order. MainKey is compared with the == operator,
			// which defers to Equals.
			return Insertions.SequenceEqual(o.Insertions) && this.MainKey==o.MainKey;
		}
		/// <summary>
		/// Inherited
		/// </summary>
		public override int GetHashCode() {
			// XOR does not depend on order, and keys that are equal under Equals give equal
			// hashes.
			return Insertions.Aggregate(MainKey.GetHashCode(),(int v,Key s)=>v^s.GetHashCode());
		}

		/// <summary>
		/// Inherited
		/// </summary>
		public override string IdentifyingName { get { return this.Translate((CultureInfo)null); } }

		/// <summary>
		/// Inherited
		/// </summary>
		public override ITranslationEnumerator AllTranslations(CultureInfo ci, Set<string> qualifiers) {
			return new Enumerable(this, ci, qualifiers);
		}
		/// <summary>
		/// An enumerator of <see cref="Translation"/> for <see cref="ComposedKey"/> instances.
		/// </summary>
		class Enumerable : ITranslationEnumerator {
			/// <summary>
			/// Inherited
			/// </summary>
			public Key.Translation Current { get { return pCurrent; } }
			private Key.Translation pCurrent;
			/// <summary>
			/// Inherited
			/// </summary>
			public bool MoveNext(int maxPenalty) {
				// A format whose total misses the bound is skipped; it does not end the
				// enumeration.
				while (MainKeyEnumerator.MoveNext(maxPenalty)) {
					StringBuilder resolutionTry=new StringBuilder();
					int tryPenalty=MainKeyEnumerator.Current.Penalty+Strings.Append(resolutionTry,Culture,maxPenalty-MainKeyEnumerator.Current.Penalty,MainKeyEnumerator.Current.TranslatedText,Insertions);
					if (tryPenalty<maxPenalty) {
						pCurrent=new Key.Translation(resolutionTry.ToString(),tryPenalty);
						return true;
					}
				}
				return false;
			}
			public Enumerable(ComposedKey toEnumerate,CultureInfo ci, Set<string>qualifiers) {
				MainKeyEnumerator=toEnumerate.MainKey.AllTranslations(ci,qualifiers);
				Insertions=toEnumerate.Insertions;
				Culture=ci;
			}
			/// <summary>
			/// Inherited
			/// </summary>
			public bool HasAtLeastOneTranslation { get { return MainKeyEnumerator.HasAtLeastOneTranslation; } }
			private readonly ITranslationEnumerator MainKeyEnumerator;
			private readonly Key[] Insertions;
			private readonly CultureInfo Culture;
		}
	}
}
