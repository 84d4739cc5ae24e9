/*
 * Represents translation keys (Key objects) as a value type, limited by a maximum line count and
 * an optional maximum key length that only SimpleKeys can satisfy. The static methods do the work,
 * and the Generic* overrides forward to them; each converts its arguments with Widen, which throws
 * for anything that is not a Key. AddTypeSpecParameters writes the two limits into a textual spec.
 * The nested Builder reads them back, and TypeInfoBuilder finds it by reflection through
 * TypeSpecName. BuilderFromValues instead infers the limits from sample values.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	[Serializable]
	public class TranslationKeyTypeInfo : ObjectTypeInfo, TypeFormatter, Dalsavik.Libraries.TypeInfo.FormatterProperties {
		/// <summary>
		/// Key length used by Builder.FinishedObject when a spec gives no maxkeylength parameter.
		/// </summary>
		private const uint MaxLength = 512;

		#region Singleton universes

		/// <summary>
		/// Created on first access by Universe; it allows null, unlike pNonNullUniverse, which
		/// passes false to the constructor.
		/// </summary>
		private	static TranslationKeyTypeInfo pUniverse;
		/// <summary>
		/// This is a singleton universe.
		/// </summary>
		public static TranslationKeyTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new TranslationKeyTypeInfo();
				return pUniverse;
			}
		}

		private	static TranslationKeyTypeInfo pNonNullUniverse;
		/// <summary>
		/// This is a singleton universe.
		/// </summary>
		public static TranslationKeyTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new TranslationKeyTypeInfo(false);
				return pNonNullUniverse;
			}
		}

		#endregion

		/// <summary>
		/// Constructor with value parameter.
		/// </summary>
		public TranslationKeyTypeInfo(	bool allownull = true
										, uint maxlines = uint.MaxValue
										, uint? maxKeyLength = null)
			: base(allownull) {
			MaxLines = maxlines;
			// A null maxKeyLength means the key length is unbounded, and CheckMembership then
			// accepts any Key.
			MaxKeyLength = maxKeyLength;
		}

		/// <summary>
		/// Exception-raising generic widener for argument types to methods below.
		/// </summary>
		/// <param name="to_convert"></param>
		/// <returns></returns>
		private static Key Widen(object to_convert) {
			System.Exception x;
			// TryWiden reports failure through its out parameter, so a null result with a null
			// exception just means the input was null.
			Key res = TryWiden(to_convert, out x);
			if (x != null)
				throw x;
			return res;
		}

		/// <summary>
		/// Exception-neutral widener (i.e. you must test for null in the out exception return parameter)
		/// </summary>
		/// <param name="to_convert"></param>
		/// <param name="ex"></param>
		/// <returns></returns>
		private static Key TryWiden(object to_convert, out System.Exception ex) {
			ex = null;
			if (to_convert == null)
				return null;
			if (to_convert is Key result)
				return result;
			// The exception is returned rather than thrown, so CheckMembership can hand it back as
			// a membership failure.
			ex = new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to TranslationKeyTypeInfo methods"), to_convert.GetType()));
			return null;
		}

		/// <summary>
		/// Key gets an unbounded key length, while SimpleKey gets uint.MaxValue, which makes
		/// CheckMembership require a SimpleKey.
		/// </summary>
		private static readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new AcceptedNativeTypeInformation[] {
			new AcceptedNativeTypeInformation(new TranslationKeyTypeInfo(true, uint.MaxValue, null), typeof(Key)),
			new AcceptedNativeTypeInformation(new TranslationKeyTypeInfo(true, uint.MaxValue, uint.MaxValue), typeof(SimpleKey))
		};
		protected override AcceptedNativeTypeInformation[] AcceptedTypes { get { return pAcceptedTypes; } }

		/// <summary>
		///  One wouldn't think that AcceptedNativeType would need a static singleton
		///		instance, but there it is.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public static bool AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}

		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}

		public static object AsNativeType(object to_convert, Type convert_to) {
			if (to_convert == null)
				return null;
			to_convert = Widen(to_convert);
			// Passes only when convert_to is the value's runtime type or a class it derives from;
			// the key itself is returned, never converted.
			if (convert_to != to_convert.GetType() && !to_convert.GetType().IsSubclassOf(convert_to))
				throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by TranslationKeyTypeInfo.AsNativeType"), convert_to));
			return to_convert;
		}

		public override bool GenericEquals(object first, object second) {
			return Equals(first, second);
		}

		public static bool Equals(object first, object second) {
			Key f = Widen(first);
			Key s = Widen(second);
			// Two nulls compare equal, while a null and a key compare unequal.
			if (f == null || s == null)
				return f == s;
			return f.Equals(s);
		}

		public override bool GenericGreaterThan(object first, object second) {
			return GreaterThan(first, second);
		}

		public static bool GreaterThan(object first, object second) {
			Key f = Widen(first);
			Key s = Widen(second);
			if (f == null || s == null)
				return false;
			// Keys are ordered by string.CompareTo on IdentifyingName alone; if either side is
			// null the result is false.
			return f.IdentifyingName.CompareTo(s.IdentifyingName) > 0;
		}

		public override TypeInfo GenericUniverse { get { return Universe; } }

		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}

		public static string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}

		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}

		public static string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue((object)null, cultureInfo);
			// Null goes through NullTypeInfo's formatting, while a key is shown as its translated
			// text.
			return Widen(val).Translate();
		}

		public override bool AnyGreaterThan(object to_compare) {
			return false;
		}

		public override bool AnyLessThan(object to_compare) {
			return false;
		}
		public override object ClosestValueTo(object between_adjacent_values) {
			return Widen(between_adjacent_values);
		}

		/// <summary>
		/// If there is a specified string length limitation verify it has been met.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns>An appropriate exception if some test failed, else null.</returns>
		public override System.Exception CheckMembership(object to_test) {
			if (to_test == null)
				return base.CheckMembership(null);
			Key k = TryWiden(to_test, out System.Exception ex);
			if (ex != null)
				return ex;
			if (MaxKeyLength != null) {
				if (k is not SimpleKey sk)
					return new GeneralException(KB.K("Key must be a SimpleKey if a Maximum Key Length is specified"));
				// The length counts StringContext, IdentifyingName and one more; for example,
				// context "Solid" and name "Keys" give 5 + 4 + 1 = 10, which is rejected if
				// MaxKeyLength is below 10.
				long len = (sk.StringContext ?? string.Empty).Length + sk.IdentifyingName.Length + 1;
				if (len > MaxKeyLength) {
					return new GeneralException(KB.K("Key is too long, maximum length is {0}"), MaxKeyLength);
				}
			}
			return null;
		}

		#region "Virtual" methods implemented

		protected override bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			if (!base.CheckLocalSubtypeParameters(possibleSupertype))
				return false;
			// This type is a subtype when its limits are no looser than the candidate supertype's.
			// For example, this type with MaxKeyLength 100 fits inside one with no limit, but not
			// the reverse.
			TranslationKeyTypeInfo that = (TranslationKeyTypeInfo)possibleSupertype;
			// No unbounded use are allowed if our string types are bounded, and all our unique parameters must be "less" than theirs
			return that.MaxLines >= this.MaxLines
				&& (!that.MaxKeyLength.HasValue || (MaxKeyLength.HasValue && that.MaxKeyLength.Value >= this.MaxKeyLength))
			;
		}
		protected override TypeInfo GenerateCopy(bool allowNull) {
			return new TranslationKeyTypeInfo(allowNull, MaxLines, MaxKeyLength);
		}

		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			// We know we're dealing with another TranslationKeyTypeInfo
			TranslationKeyTypeInfo that = (TranslationKeyTypeInfo)with;
			// Nulls is easy, otherwise take the most trivial limits:
			bool final_allownull = allowNull;
			uint final_maxLines = Math.Min(this.MaxLines, that.MaxLines);
			// Null is unbounded here: both null stays null, otherwise the smaller limit wins, so
			// 100 and null give 100.
			uint? final_maxKeyLength = that.MaxKeyLength == null && this.MaxKeyLength == null ? null : (uint?)Math.Min(this.MaxKeyLength ?? uint.MaxValue, that.MaxKeyLength ?? uint.MaxValue);
			return new TranslationKeyTypeInfo(final_allownull, final_maxLines, final_maxKeyLength);
		}
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			// We know we're dealing with another TranslationKeyTypeInfo
			TranslationKeyTypeInfo that = (TranslationKeyTypeInfo)with;
			// Nulls is easy, otherwise take the most liberal limits:
			bool final_allownull = allowNull;
			uint final_maxLines = Math.Max(this.MaxLines, that.MaxLines);
			// Any unbounded side makes the union unbounded; otherwise the larger limit is kept, so
			// 100 and 200 give 200.
			uint? final_maxKeyLength = this.MaxKeyLength == null || that.MaxKeyLength == null ? (uint?)null : Math.Max(this.MaxKeyLength.Value, that.MaxKeyLength.Value);
			return new TranslationKeyTypeInfo(final_allownull, final_maxLines, final_maxKeyLength);
		}

		protected override bool CheckLocalEqualityParameters(TypeInfo otherType) {
			TranslationKeyTypeInfo realO = (TranslationKeyTypeInfo)otherType;
			return realO != null
				&& base.CheckLocalEqualityParameters(otherType)
				&& MaxLines == realO.MaxLines
				&& MaxKeyLength == realO.MaxKeyLength;
		}

		public override int GetTypeHashCode() {
			// Combines the same two fields that CheckLocalEqualityParameters compares, so types
			// that compare equal hash alike.
			return base.GetTypeHashCode() ^ MaxLines.GetHashCode() ^ MaxKeyLength.GetHashCode();
		}

		/// <summary>
		/// TypeInfoBuilder.Register reads a static field of this exact name by reflection and
		/// lowercases it, so renaming it breaks lookup of the "translationkey" spec.
		/// </summary>
		private const string TypeSpecName = "translationkey";
		protected override string GenericTypeSpecName { [return: Invariant] get { return TypeSpecName; } }
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}

		#endregion

		#region TypeFormatter Members
		public TypeInfo GetTypeInfo() {
			return this;
		}
		public string Format(object val) {
			if (val == null)
				return "";
			// Unlike FormatValue, which defers to NullTypeInfo, null formats here as an empty
			// string.
			return Widen(val).Translate();
		}
		#endregion

		#region FormatterProperties Members

		public StringAlignment PreferredAlignment { get { return StringAlignment.Near; } }

		#endregion

		#region Native Value Size calculation

		/// <summary>
		/// Cached result of last SizingInformation computation, if any.
		/// </summary>
		private SizingInformation? pSizingInformation = null;
		public SizingInformation SizingInformation {
			get {
				if (pSizingInformation == null)
					pSizingInformation = new SizingInformation(
						Key.I("01234 56789 -ABCD EFGHI JKLMN OPQRS TUVWX YZaaa aaaaa aaaaa bbbcc cccdd ddddd eeeee eeeee eeeee eeeee ffffg gghhh hhhhh iiiii iiiii iijkl lllll lmmmm mnnnn nnnnn nnooo ooooo ooopp pqrrr rrrrr rrsss sssss ssstt ttttt ttttt ttuuu uuuvv wwwwx yyyyz ")
						, MaxKeyLength.HasValue ? (MaxKeyLength.Value > 30 ? MaxKeyLength.Value - 30 : MaxKeyLength.Value) : 50 // 30 characters arbitrarily supposed (by experimentation) to guess what prefix length might be automatically included.
						, MaxLines == 0 ? 1 : MaxLines); // zero lines means no upper bound, but (S)SSD is stuck with 1 line.
				return pSizingInformation!.Value;
			}
		}
		#endregion
		#region The MaxLines,MaxKeyLength parameters

		private readonly uint MaxLines;
		public readonly uint? MaxKeyLength;
		/// <summary>
		/// Add the type-specific parameters of the spec to the given StringBuilder capable of producing a spec from which
		/// this object can be regenerated (including defaults)
		/// </summary>
		/// <param name="sb"></param>
		protected override void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			base.AddTypeSpecParameters(sb, ref specCount);
			AddTypeSpecParameter(sb, ref specCount, Strings.IFormat(CultureInfo.InvariantCulture, "maxlines {0}", MaxLines));
			// An unbounded length is written as "*", which Builder.ParseParameter turns back into
			// an explicit null.
			if (MaxKeyLength != null)
				AddTypeSpecParameter(sb, ref specCount, Strings.IFormat(CultureInfo.InvariantCulture, "maxkeylength {0}", MaxKeyLength));
			else
				AddTypeSpecParameter(sb, ref specCount, Key.I("maxkeylength *"));
		}
		#endregion
		#region The Builder

		/// <summary>
		/// TypeInfoBuilder finds this nested class by the name Builder and needs a constructor
		/// taking a TypeInfoBuilder.
		/// </summary>
		protected class Builder : ObjectTypeInfo.Builder {
			protected object MaxLines = null;
			protected object MaxKeyLength = null;
			/// <summary>
			/// Integral parser with invariant culture, so numbers in specs read the same
			/// everywhere.
			/// </summary>
			protected TypeEditTextHandler Parser;

			public Builder(TypeInfoBuilder context)
				: base(Universe, context) {
				Parser = IntegralTypeInfo.Universe.GetTypeEditTextHandler(CultureInfo.InvariantCulture);
			}

			public override void Reset() {
				base.Reset();
				// TypeInfoBuilder.FromText reuses cached builders and calls Reset first. Without
				// clearing these, SetParameter would report a parameter from the previous spec as
				// already set.
				MaxLines = null;
				MaxKeyLength = null;
			}
			public override bool ParseParameter(string param, int position) {
				string p;
				if ((p = TypeInfoBuilder.KeywordParam(param, "maxkeylength")) != null) {
					// "*" stores a placeholder rather than null, so FinishedObject can tell an
					// explicit "no limit" from an absent parameter that defaults to MaxLength.
					if (p == "*")
						TypeInfoBuilder.SetParameter(ref MaxKeyLength, ExplicitNullValuePlaceholder, "maximum key length");
					else
						TypeInfoBuilder.SetParameter(ref MaxKeyLength, Parser.ParseEditText(p), "maximum key length");
				} else if ((p = TypeInfoBuilder.KeywordParam(param, "maxlines")) != null) {
					if (p == "*")
						TypeInfoBuilder.SetParameter(ref MaxLines, uint.MaxValue, "maximum line count");
					else
						TypeInfoBuilder.SetParameter(ref MaxLines, Parser.ParseEditText(p), "maximum line count");
				} else
					return base.ParseParameter(param, position);
				// Returning false for other keywords lets the base builder parse them, and
				// FromText treats a parameter that nobody recognizes as an error.
				return true;
			}
			protected override TypeInfo FinishedObject(bool nullable) {
				if (IsExplicitNullValue(MaxKeyLength)) {
					MaxKeyLength = null;
				} else if (MaxKeyLength == null) {
					MaxKeyLength = MaxLength;
				} else if (IntegralTypeInfo.GreaterThan(3, MaxKeyLength))
					throw new GeneralException(KB.K("Maximum Key Length must be greater than three"));
				if (MaxLines != null && IntegralTypeInfo.GreaterThan(0, MaxLines))
					throw new GeneralException(KB.K("Maximum line count must be greater than or equal to zero"));
				return new TranslationKeyTypeInfo(
					nullable
					, MaxLines == null ? 0 : (uint)IntegralTypeInfo.AsNativeType(MaxLines, typeof(uint))
					, (uint?)IntegralTypeInfo.AsNativeType(MaxKeyLength, typeof(uint)));
			}
		}
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			private readonly uint MaxLines;
			/// <summary>
			/// Starts at 0 and only grows with each SimpleKey seen. Once any other kind of key sets
			/// it to null, the else branch keeps it null.
			/// </summary>
			private uint? MaxKeyLength = 0;

			public BuilderFromValues(TranslationKeyTypeInfo baseType) {
				MaxLines = baseType.MaxLines;
			}
			public override void IncludeValue(object value) {
				base.IncludeValue(value);
				if (value != null) {
					if (MaxKeyLength != null && value is SimpleKey sk) {
						// Same length rule as CheckMembership, so the inferred limit admits every
						// included key; for example, keys of lengths 10 and 25 leave 25.
						uint len = (uint)((sk.StringContext ?? string.Empty).Length + sk.IdentifyingName.Length + 1);
						if (len > MaxKeyLength) {
							MaxKeyLength = len;
						}
					} else {
						MaxKeyLength = null;
					}
				}
			}
			public override TypeInfo FinishedObject() {
				// With no non-null values there is nothing to base limits on, so the base builder
				// decides the type.
				return NonNullIncluded ? new TranslationKeyTypeInfo(NullIncluded, MaxLines, MaxKeyLength) : base.FinishedObject();
			}
		}
		#endregion

	}
}
