using System.Reflection;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries {
	/// <summary>
	/// A derived class from <cref ref="Dalsavik.Libraries.Translation.KB">KB</cref> that ensures we can load the translations stored in this assembly.
	/// </summary>
	/// <remarks>
	/// All we do is provide an override to the type's static initializer to ensure the registration of the MessageCatalog Id we have
	/// assigned to our text resources.
	///</remarks>

	internal class KB : Dalsavik.Libraries.Translation.KB {
		/// <summary>
		/// An instance of KB.
		/// </summary>
		/// <remarks>
		/// This instance cannot be used to produce <cref ref="Dalsavik.Libraries.Translation.Key"/> objects, but it can be used
		/// to produce (hopefully virtually)  identical instances of a class derived from KB.
		///</remarks>

		private static KB Instance = new KB ();
		/// <summary>
		/// The static initializer for the KB class.
		/// </summary>
		/// <remarks>
		/// This static initializer is triggered by any static function being called or any static variable being referenced in the KB class.
		/// <para>
		/// The purpose of the static initializer is to ensure the required registration of our strings resources has taken place
		/// exactly once; that is, this static initializer causes the C# compiler to generate code to call our static initializer
		/// under the circumstances described.
		/// </para>
		/// </remarks>

		static KB () {
			// Passing K (null) runs the static constructor of Translation.KB before registration,
			// so the base type is ready first. Instance is assigned before this body runs because
			// static field initializers come first in textual order.
			DeclareAssemblyProvidesTranslationsUsingResource (K (null), Assembly.GetExecutingAssembly ());
		}
		/// <summary>
		/// Build a Key object from the string literal.
		/// </summary>
		/// <remarks>
		/// When a enforceable Invariant is not possible, or not required (only defaults are disabled), this method
		/// is used to produce a message key without attempting translation and without triggering a warning.
		/// <para>
		/// In general, recompiling a program with messages in a different language will not cause the non-enforced
		/// Invariants to be spoken in a different language if they appear with a given Invariant context.
		/// </para>
		/// <para>
		/// The message string passed will be displayed unchanged as the message string is not recognized as a key.
		/// </para>
		/// </remarks>
		/// <param name="s">
		/// The string to attempt to identify as a message key for translation.
		/// </param>
		/// <returns>
		/// The <cref ref="SimpleKey"/> instance that results from the reference to the translation.
		/// </returns>
        public static new SimpleKey K([Context (Level = 1)] string s) { return Instance.BuildKey (s); }
	}
	/// <summary>
	/// A derived class from <cref ref="Dalsavik.Libraries.Translation.KB">KB</cref> that ensures we can load the translations stored in this Context.
	/// </summary>

	public class AggregateFunctionContext : Dalsavik.Libraries.Translation.KB {
		/// <summary>
		/// An instance of KB.
		/// </summary>
		/// <remarks>
		/// This instance cannot be used to produce <cref ref="Dalsavik.Libraries.Translation.Key"/> objects, but it can be used
		/// to produce (hopefully virtually)  identical instances of a class derived from KB.
		///</remarks>

		private static readonly AggregateFunctionContext Instance = new AggregateFunctionContext ();
		/// <summary>
		/// Build a Key object from the string literal.
		/// </summary>
		/// <remarks>
		/// When a enforceable Invariant is not possible, or not required (only defaults are disabled), this method
		/// is used to produce a message key without attempting translation and without triggering a warning.
		/// <para>
		/// In general, recompiling a program with messages in a different language will not cause the non-enforced
		/// Invariants to be spoken in a different language if they appear with a given Invariant context.
		/// </para>
		/// <para>
		/// The message string passed will be displayed unchanged as the message string is not recognized as a key.
		/// </para>
		/// </remarks>
		/// <param name="s">
		/// The string to attempt to identify as a message key for translation.
		/// </param>
		/// <returns>
		/// The <cref ref="SimpleKey"/> instance that results from the reference to the translation.
		/// </returns>
        public static new SimpleKey K([Context ("RDLAggregateLabel", Level = 1)] string s) { return Instance.BuildKey (s); }
	}
}
