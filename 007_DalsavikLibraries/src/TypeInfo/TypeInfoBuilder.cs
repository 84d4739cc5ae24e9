using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Translation;
using System.Linq;

namespace Dalsavik.Libraries.TypeInfo {
	public class TypeInfoBuilder {
		#region Builder interface

		public interface Builder {
			void Reset();
			bool ParseParameter(string param, int position);
			TypeInfo FinishedObject();
		}
		#endregion

		/// <summary>
		/// Maps lower-cased spec names to Builder constructors taking a TypeInfoBuilder; filled
		/// once by the static constructor.
		/// </summary>
		private static readonly Dictionary<string, ConstructorInfo> Info = new();

		/// <summary>
		/// Registers a <see cref="TypeInfo"/> object from the given file using
		/// the given name that is associated with the object.
		/// </summary>
		[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
		public sealed class Register : Attribute {
			private readonly string TypeName;
			public Register(string TypeInfoTypeName) {
				TypeName = TypeInfoTypeName;
			}
			public void RegisterBuilder(Assembly asmy) {
				Type objectInfoType = asmy.GetType(TypeName);
				// The spec-name field and nested Builder type are found by name, so each
				// registered TypeInfo must keep a static TypeSpecName field and a nested class
				// named Builder.
				string typeSpecName = (string)objectInfoType.GetField(Key.I("TypeSpecName"), BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
				string lowerName = typeSpecName.ToLower();
				Type builder = objectInfoType.GetNestedType(Key.I("Builder"), BindingFlags.Public | BindingFlags.NonPublic);
				ConstructorInfo builderInfo = builder.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { typeof(TypeInfoBuilder) }, null)!;
				Info[lowerName] = builderInfo;
			}
		}
		private class Registrar : AutomaticAttributeRegistrar {
			public Registrar()
				: base(typeof(Register)) {
			}
			protected override void RegisterAttribute(Assembly asmy, Attribute attrObject) {
				((Register)attrObject).RegisterBuilder(asmy);
			}
		}
		private readonly HybridDictionary/*<string, object?>*/ Builders = new HybridDictionary();

		static TypeInfoBuilder() {
			new Registrar();
		}

		public static void SetParameter(ref object? storage, object val, [Invariant]string paramname) {
			// Each parameter may appear once per spec; a repeat throws instead of overwriting.
			if (storage != null)
				throw new GeneralException(KB.K("Property {0} already set"), paramname);
			storage = val;
		}
		public static string? KeywordParam([Invariant]string param, [Invariant]string keyword) {
			int len = keyword.Length;
			// The keyword must be followed by a non-alphanumeric character or the end, so
			// "maxlinesx" does not match "maxlines". Only the param is lower-cased; keyword must
			// already be lower case.
			if (!param.ToLower().StartsWith(keyword) || (param.Length > len && char.IsLetterOrDigit(param, len)))
				return null;
			return param.Substring(len).TrimStart();
		}

		public TypeInfo FromText(string text) {
			// Splits at the first parenthesis only; nested parentheses stay inside the parameter
			// text. String.Split never returns an empty array, so the length check cannot fire.
			string[] parts = text.Split(new char[] { '(' }, 2);
			if (parts.Length == 0)
				throw new GeneralException(KB.K("Empty type specification"));
			string? specText;
			if (parts.Length == 2) {
				if (parts[1].EndsWith(")"))
					specText = parts[1].Substring(0, parts[1].Length - 1);
				else
					throw new GeneralException(KB.K("Invalid type specification '{0}'"), text);
			} else
				specText = null;
			parts[0] = parts[0].ToLower();
			// A cached builder is removed while in use so a nested FromText for the same type name
			// builds a fresh one instead of sharing state.
			Builder? builder = (Builder?)Builders[parts[0]];
			if (builder == null) {
				if (!Info.TryGetValue(parts[0], out ConstructorInfo? creator))
					throw new GeneralException(KB.K("Unknown basic type '{0}' in type specification '{1}'"), parts[0], text);
				builder = (Builder)creator.Invoke(new object[] { this })!;
			} else
				Builders.Remove(parts[0]);
			// Reset clears parameters left from the builder's previous use.
			builder.Reset();
			try {
				int index = 0;
				for (string? unparsed = specText; unparsed != null; ) {
					Match m = regexp.Match(unparsed);
					if (!m.Success)
						throw new GeneralException(KB.K("Unable to distinguish next type parameter in '{0}'"), unparsed);
					unparsed = m.Groups[Key.I("remainder")].Value;
					// An empty remainder ends the loop, so a trailing comma yields no extra empty
					// parameter.
					if (unparsed != null && unparsed.Length == 0)
						unparsed = null;

					string p = m.Groups[Key.I("param")].Value.TrimEnd();
					// One fully parenthesised parameter has its outer parentheses removed.
					if (p.StartsWith("(") && p.EndsWith(")"))
						p = p.Substring(1, p.Length - 2).Trim();
					try {
						if (!builder.ParseParameter(p.TrimEnd(), index++))
							throw new GeneralException(KB.K("Unrecognized parameter '{0}'"), p);
					} catch (Exception x) {
						throw new GeneralException(x, KB.K("Invalid parameter '{0}'"), p);
					}
				}
				return builder.FinishedObject();
			} catch (Exception x) {
				throw new GeneralException(x, KB.K("Invalid type specification '{0}'"), text);
			} finally {
				// This code allows us to re-use temporary Builder objects that are not captured into
				// ultimately long-lived TypeInfo objects...
				Builders[parts[0]] = builder;
			}
		}

		// 
		// NOTE:
		// this regular expression needs to know about the cases that are dependent on the data being entirely capable of distinguishing parameters
		// if the data can be enhanced to lose the requirement that an open paren or a comma within an open paren pair not be ignored, things would be clearer.
		//
		private static readonly Regex regexp = new Regex(Key.I("^\\s*(?<param>([^(),]|\\((?>([^()]|\\((?<paren>)|(?<-paren>)\\))*)\\))*)(,(?<remainder>.*)|)$"), RegexOptions.Singleline | RegexOptions.Compiled | RegexOptions.ExplicitCapture);
	}
}
