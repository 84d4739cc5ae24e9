using System;
using System.Globalization;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.Translation {
	/// <summary>
	/// A key made of a text in a context, with optional tags; translated by the application's translator,
	/// and shown as written when no translation exists.
	/// </summary>
	public class SimpleKey : Key {
		private readonly ContextReference ContextRef;
		private readonly string LocalKey;
		private readonly string[] Tags;
		public SimpleKey(ContextReference context, [Invariant] string localKey, params string[] tags) {
			ContextRef = context;
			LocalKey = localKey;
			Tags = tags;
		}
		/// <summary>
		/// The name of the context in which the key is translated.
		/// </summary>
		public string StringContext { get { return ContextRef == null ? null : ContextRef.TextualContextName; } }
		public bool HasTag([Invariant] string tag) {
			return Tags != null && Array.IndexOf(Tags, tag) >= 0;
		}
		public override string IdentifyingName { get { return LocalKey; } }
		/// <summary>
		/// Keys without a context, in a non-translatable context, or asked for no culture, show as written.
		/// </summary>
		private bool Translatable(CultureInfo ci) {
			return ContextRef != null && ContextRef.Translatable && LocalKey != null && ci != null && ci != CultureInfo.InvariantCulture;
		}

		protected override string DoTranslate(CultureInfo ci, ref int penalty, Set<string> qualifiers) {
			if (Translatable(ci)) {
				int p = penalty;
				string result = Application.InstanceTranslator.Translate(StringContext, LocalKey, ci, Tags, ref p, qualifiers);
				if (result != null && p < penalty) {
					penalty = p;
					return result;
				}
			}
			penalty = qualifiers.Count;
			return LocalKey;
		}
		public override ITranslationEnumerator AllTranslations(CultureInfo ci, Set<string> qualifiers) {
			if (Translatable(ci)) {
				ITranslationEnumerator all = Application.InstanceTranslator.AllTranslations(StringContext, LocalKey, ci, qualifiers);
				if (all.HasAtLeastOneTranslation)
					return all;
			}
			return new SingleTranslationEnumerable(new Translation(LocalKey, qualifiers.Count));
		}
		public override bool Equals(object obj) {
			SimpleKey o = obj as SimpleKey;
			return o != null && o.LocalKey == LocalKey && o.StringContext == StringContext;
		}
		public override int GetHashCode() {
			return (LocalKey ?? "").GetHashCode() ^ (StringContext ?? "").GetHashCode();
		}
		/// <summary>
		/// The stored form of a key: its context and its text separated by '§'.
		/// </summary>
		[return: Invariant]
		public static string UnParse(SimpleKey k) {
			return k == null ? null : k.StringContext == null ? k.LocalKey : k.StringContext + GeneralKeyBuilder.I("§") + k.LocalKey;
		}
		/// <summary>
		/// The key stored by <see cref="UnParse"/>.
		/// </summary>
		public static SimpleKey Parse([Invariant] string s) {
			if (s == null)
				return null;
			int i = s.IndexOf('§');
			return i < 0 ? new SimpleKey(null, s) : new SimpleKey(ContextReference.New(s.Substring(0, i)), s.Substring(i + 1));
		}
	}
}
