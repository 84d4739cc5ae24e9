/*
 * Combines several translators into one. Translate asks each registered translator in registration
 * order and returns the first non-null result. AllTranslations walks each translator's own
 * enumerator in turn, creating each only when reached. Translators come from the constructor and
 * later Register calls, and duplicates are ignored.
 */
using System.Collections.Generic;
using Dalsavik.Libraries.Collections;
using Key = Dalsavik.Libraries.Translation.Key;

namespace Dalsavik.Libraries.Translation
{
	public class TranslatorConcentrator : ITranslator
	{
		public TranslatorConcentrator(params ITranslator[] translators)
		{
			foreach (var trans in translators)
				Register(trans);
		}

		/// <summary>
		/// All the translators specified on the constructor will be registered by default.
		/// However, you may call the Register function to add new ones and the concentrator will use them too.
		/// There are no protections against simultaneously concentrating translators while registering new ones other than 
		/// a lock detection here.
		/// </summary>
		/// <param name="translator"></param>
		public void Register(ITranslator translator)
		{
			// Locking the list keeps concurrent Register calls from both passing the Contains
			// check and adding one translator twice; readers of the list do not take this lock.
			lock (AllRegisteredTranslators)
			{
				if (AllRegisteredTranslators.Contains(translator))
					return;
				AllRegisteredTranslators.Add(translator);
			}
		}
		List<ITranslator> AllRegisteredTranslators = new List<ITranslator>();

		public override string Translate(string context, string localKey, System.Globalization.CultureInfo ci, string[] implicitTags, ref int penalty, Set<string> qualifiers)
		{
			for (int i = 0; i < AllRegisteredTranslators.Count; i++)
			{
				// The earliest-registered translator that answers wins, whatever penalty a later
				// one might give.
				string ret = AllRegisteredTranslators[i].Translate(context, localKey, ci, implicitTags, ref penalty, qualifiers);
				if (ret != null)
					return ret;
			}
			// Reached when no translator answers, including when none are registered.
			penalty = int.MaxValue;
			return null;
		}
		public override Key.ITranslationEnumerator AllTranslations(string context, string localKey, System.Globalization.CultureInfo ci, Set<string> qualifiers)
		{
			return new Enumerable(this, context, localKey, ci, qualifiers);
		}
		private class Enumerable : Key.ITranslationEnumerator
		{
			private readonly TranslatorConcentrator ToEnumerate;
			private readonly Key.ITranslationEnumerator[] SubEnumerators;
			private readonly string Context;
			private readonly string LocalKey;
			private readonly System.Globalization.CultureInfo Ci;
			private readonly Set<string> Qualifiers;
			private int CurrentIndex = -1;

			public Enumerable(TranslatorConcentrator toEnumerate, string context, string localKey, System.Globalization.CultureInfo ci, Set<string> qualifiers)
			{
				ToEnumerate = toEnumerate;
				Context = context;
				LocalKey = localKey;
				Ci = ci;
				Qualifiers = qualifiers;
				// Sized to the translator count at creation, so translators registered afterwards
				// are not enumerated by this instance.
				SubEnumerators = new Key.ITranslationEnumerator[ToEnumerate.AllRegisteredTranslators.Count];
			}
			public Key.Translation Current { get { return SubEnumerators[CurrentIndex].Current; } }

			public bool MoveNext(int maxPenalty)
			{
				// CurrentIndex starts at -1, so the first call moves to index 0 before any
				// MoveNext. An exhausted sub-enumerator makes the loop advance and create the next
				// one. For example, with translators A (empty) and B, one call drains A and then
				// returns B's first item.
				while (CurrentIndex < 0 || !SubEnumerators[CurrentIndex].MoveNext(maxPenalty))
				{
					if (++CurrentIndex >= SubEnumerators.Length)
						return false;
					if (SubEnumerators[CurrentIndex] == null)
						SubEnumerators[CurrentIndex] = ToEnumerate.AllRegisteredTranslators[CurrentIndex].AllTranslations(Context, LocalKey, Ci, Qualifiers);
				}
				return true;
			}

			public bool HasAtLeastOneTranslation
			{
				get
				{
					// Creates sub-enumerators in order only until one reports a translation, so
					// later ones may stay uncreated.
					for (int i = 0; i < SubEnumerators.Length; i++)
					{
						if (SubEnumerators[i] == null)
							SubEnumerators[i] = ToEnumerate.AllRegisteredTranslators[i].AllTranslations(Context, LocalKey, Ci, Qualifiers);
						if (SubEnumerators[i].HasAtLeastOneTranslation)
							return true;
					}
					return false;
				}
			}
		}
	}
}
