using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries.Translation {
	//<summary>ContextReference is an attribute that you can apply to methods/classes to describe the context of the KeyTranslators and Keys inside the annotated entity.</summary>
	public class ContextReference : Attribute {
		private Type? pOriginType = null;
		private string? Suffix;
		private string? pResult = null;
		private bool translatable = true;
		private int pLevel = -1;

		/// <summary>
		/// Shared cache behind New, guarded by locking on the dictionary itself, so each context
		/// string maps to one instance.
		/// </summary>
		private static readonly Dictionary<string,ContextReference> ContextsGeneratedByName = new Dictionary<string, ContextReference>();

		///<summary>This Constructor should only be used by the Context and UnionContext classes. Creating ContextReferences in any other way
		///			will create duplicates and defeat the purpose of a ContextReference</summary>
		public ContextReference() {
			Suffix = null;
		}
		///<summary>This Constructor should only be used by the Context and UnionContext classes. Creating ContextReferences in any other way
		///			will create duplicates and defeat the purpose of a ContextReference</summary>
		public ContextReference(string? suffix) {
			Suffix= suffix;
		}


		/// <summary>
		/// Retrieves or Creates a static reference to a ContextReference object based on the provided context string.
		/// </summary>
		/// <param name="contextString">The name of the context just like you would assign to the text variable of a ContextReference object</param>
		/// <returns>A ContextReference object for the provided string.</returns>
		public static ContextReference New([Invariant]string contextString) {
			ContextReference result;
			lock(ContextsGeneratedByName) {
				if (!ContextsGeneratedByName.TryGetValue(contextString, out result!)){
					result = new ContextReference(contextString);
					ContextsGeneratedByName.Add(contextString, result);
				}
			}
			return result;
		}

		public int Level {
			get {
				// Level can be set but never read; the getter always throws.
				throw new NotSupportedException();
			}
			set {
				pLevel = value;
				// Changing Level or OriginType clears the cached name so TextualContextName
				// recomputes it.
				pResult = null;
			}
		}
		public System.Type OriginType {	set { pOriginType = value; pResult = null; } }

		public bool Translatable { get { return translatable; } set { translatable = value; } }

		/// <summary>
		/// Returns an string context for use in simple translation of KeyTranslators' for interface simple keys
		/// For use only with simple keys! anything other than a simple key will get hosed dude.
		/// </summary>
		/// <returns>The appropriate simple key name</returns>
		public string? TextualContextName {
			get {
				if (pResult == null) {
                    string? className = null;
					// OriginType is applicable on if we have a LevelDotted or LevelPlus with possible null part, or a Suffix alone.
					if (pLevel >= 0  || Suffix == null) {
						if (pOriginType != null) {
							className = pOriginType.FullName;
							// Go Up LEVEL times if possible
							for (int levels = pLevel; --levels >= 0;) {
								int index = className.LastIndexOf('.');
								int nestedIndex = className.LastIndexOf('+');
								if (nestedIndex > index)
									index = nestedIndex;
								if (index == -1) {
                                    className = null;
									break;
								}
								className = className.Substring(0, index);
							}
						}
					}
					// Now construct
					if (className == null) {
						// With neither class name nor suffix the result stays null and is
						// recomputed on every read.
						pResult = Suffix;
					} else if (Suffix == null) {
						pResult = className;
					} else {
						pResult = className + Key.I(".");
						pResult += Suffix;
					}
				}
				return pResult;
			}
		}
	}
	/// <summary>Context is an attribute that you can apply to method fields and local variables to create context key translators.</summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple=true)]
	public class ContextAttribute : ContextReference {
		///<summary>The default Constructor for the Context attribute is for use when class methods need keytranslators with the same context as their
		///			enclosing class.</summary>
		public ContextAttribute() : base() {}
		///<summary>This Constructor should be used for creating useful context attributes with only a suffix.
		/// Ex. "Solid.Keys" is the suffix "Keys"</summary>
		public ContextAttribute(string? suffix) : base(suffix){}
	}
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class InvariantAttribute : Attribute {
		public InvariantAttribute() : base() {}
		///<summary>The reason the marked strings are invariant.</summary>
		public InvariantAttribute(string reason) : base() {}
	}
	///<summary>What a marked string is used for (a name given to the database).</summary>
	public enum StringOperation { Database }
	///<summary>What kind of text a marked string holds (text for debugging only).</summary>
	public enum StringClass { Debugging }
	///<summary>Marks strings for the compile-time string analysis: they are not translated.</summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class CompileTimeAnalysisAttribute : Attribute {
		public CompileTimeAnalysisAttribute(StringOperation operation) : base() {}
		public CompileTimeAnalysisAttribute(StringClass stringClass) : base() {}
	}
	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public class Translated : Attribute {
		///<summary>Use this attrubute to mark string parameters to methods/functions that
		///		should be translated with a Key.I() or Key.I2()</summary>
		public Translated() : base() {}
	}
	/// <summary>UnionContext is an attribute that you can apply to classes to describe the union of
	/// the class's name and static KeyTranslators for building the Context within.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class UnionContext : ContextReference {
		///<summary>The default Constructor for the Context attribute is for use when class methods need keytranslators with the same context as their
		///			enclosing class.</summary>
		public UnionContext() : base() {}
		///<summary>This Constructor should be used for creating useful context attributes with only a suffix.
		/// Ex. "Solid" is the suffix for union context "Solid"</summary>
		public UnionContext(string? suffix) : base(suffix){}
	}
	/// <summary>Marks text that is to be translated.</summary>
	public class XlatAttribute : Attribute {
	}
	/// <summary>Marks generated code that uses translation; GenerateInvariantAttribute asks for its invariant strings to be marked.</summary>
	public class UsesTranslationAttribute : Attribute {
		public bool GenerateInvariantAttribute { get; set; }
	}
	/// <summary>A context, applied to a <see cref="KeyComposer"/> class, whose key texts are composed from several parts.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public abstract class ComposedContext : ContextReference {
		protected ComposedContext(string? suffix) : base(suffix) {}
		/// <summary>The text of the key composed of the given parts.</summary>
		public abstract string ComposeKeyText(params string[] keyParts);
	}
	/// <summary>Named values of <see cref="ContextReference.Level"/>.</summary>
	public static class ContextLevelType {
		/// <summary>The level of a key built by a KB's K method: its context is the namespace of the KB class.</summary>
		public const int Key = 1;
	}
}
