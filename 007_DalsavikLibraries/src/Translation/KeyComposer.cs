using System;
using System.Reflection;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.Translation
{
	/// <summary>
	/// Base class from which to clone key composition interfaces.
	/// This is best used as a singleton inner class of a static context class;
	/// Instantiating a separate object for each use would be impractical since
	/// there is no practical way to call a static context class inner class constructor or
	/// even determine the need to call the constructor
	/// </summary>
	/// <remarks>Interfaces defines with upper case may be used by keys that are not in the static context
	/// but must be specified as if they were; interfaces ending in lower case are intended to
	/// be usable from within the static context and will not be visible to code not within
	/// that context. (This won't prevent code from passing keys whose declaration contains
	/// the lower case interface into methods that can only accept keys defined with the upper case
	/// methods however.)</remarks>
	public class KeyComposer
		: GeneralKeyBuilder
	{
		protected KeyComposer () {
		}
		/// <summary>
		/// The first ContextReference attribute found on the runtime type is used, including
		/// inherited ones because the search passes true; null means the derived class declares
		/// none.
		/// </summary>
		protected override ContextReference GetContext () {
			foreach (Attribute a in GetType().GetCustomAttributes(true))
				if (typeof(ContextReference).IsInstanceOfType(a))
					return (ContextReference)a;
			return null;
		}
		protected Key ComposeKey (params string[] keyParts) {
			// This cast assumes the context found by GetContext is a ComposedContext; any other
			// context type throws InvalidCastException here.
			return BuildKey(((ComposedContext)this.Context).ComposeKeyText(keyParts));
		}
	}
}
