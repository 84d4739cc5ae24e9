using System;
using System.Reflection;

namespace Dalsavik.Libraries.Translation {
	/// <summary>
	/// Base class of the classes that build translation <see cref="Key"/>s in a given context.
	/// </summary>
	/// <remarks>A derived class supplies its context through <see cref="GetContext"/>; the static members
	/// mark strings as invariant (<see cref="I"/>) or as already translated (<see cref="T"/>).</remarks>
	public abstract class GeneralKeyBuilder {
		protected GeneralKeyBuilder() {
		}
		/// <summary>
		/// The context of the keys this builder makes.
		/// </summary>
		protected abstract ContextReference GetContext();
		private ContextReference pContext;
		/// <summary>
		/// The context of the keys this builder makes, obtained once from <see cref="GetContext"/>.
		/// </summary>
		public ContextReference Context {
			get {
				if (pContext == null)
					pContext = GetContext();
				return pContext;
			}
		}
		/// <summary>
		/// Build a key for the given text in this builder's context.
		/// </summary>
		public SimpleKey BuildKey([Invariant] string s) {
			return new SimpleKey(Context, s);
		}
		/// <summary>
		/// Mark a string as invariant: it is never translated.
		/// </summary>
		[return: Invariant]
		public static string I([Invariant] string s) {
			return s;
		}
		/// <summary>
		/// Make a key of text that is already translated (or never will be); it shows as written.
		/// </summary>
		public static Key T([Translated] string s) {
			return new SimpleKey(null, s);
		}
	}
	/// <summary>
	/// Base class of every assembly's KB class: builds keys in the context named by the Context attribute on the parameter
	/// of the derived class's K method, and registers the translations an assembly provides.
	/// </summary>
	public class KB : GeneralKeyBuilder {
		/// <summary>
		/// All the translators registered by the assemblies, asked in registration order.
		/// </summary>
		public static readonly TranslatorConcentrator RegisteredTranslators = new TranslatorConcentrator();
		private static readonly KB Instance = new KB();
		protected KB() {
		}
		/// <summary>
		/// The Context attribute on the parameter of this class's K method, taken relative to this class.
		/// </summary>
		protected override ContextReference GetContext() {
			for (Type t = GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
					if (m.Name != I("K"))
						continue;
					foreach (ParameterInfo p in m.GetParameters())
						foreach (ContextReference c in p.GetCustomAttributes(typeof(ContextReference), false)) {
							c.OriginType = t;
							return c;
						}
				}
			return null;
		}
		/// <summary>
		/// Build a key in this library's context.
		/// </summary>
		public static SimpleKey K([Context(Level = 1)] string s) {
			return Instance.BuildKey(s);
		}
		/// <summary>
		/// Help topics are named, not translated.
		/// </summary>
		public static string HelpTopicKey([Context("HelpTopic", Level = 1, Translatable = false)] string s) {
			return s;
		}
		/// <summary>
		/// Register the translation resources of an assembly; their namespace is the context of <paramref name="contextKey"/>.
		/// An assembly that holds no such resource provides no translations, and is not asked for any.
		/// </summary>
		protected static void DeclareAssemblyProvidesTranslationsUsingResource(Key contextKey, Assembly a) {
			string ns = ((SimpleKey)contextKey).StringContext;
			if (a.GetManifestResourceInfo(ns + I(".TranslationResources.messages.resources")) != null)
				RegisteredTranslators.Register(new ResourceManagerTranslationSet(ns, a));
		}
	}
}
