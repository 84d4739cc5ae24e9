using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// This class encapsulates the behavior of the 'array of characters' type, or string.
	/// Its restrictions are:
	///		minimum and maximum fixed length for values
	///		the maximum number of lines in values (lines are separated by newlines - think ASCII terms where CR is not allowed to be printed and LF is the same as our Newline character)
	///		Whitespace supression at the beginning and end of the string
	/// </summary>
	[Serializable]
	public class StringTypeInfo : ArrayTypeInfo, TypeEditTextHandler, TypeFormatter, FormatterProperties {
		/// <summary>
		/// The prototype instance is built during static initialization, so the default constructor
		/// must not depend on the lazily created universes below.
		/// </summary>
		private static readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new[] {new AcceptedNativeTypeInformation(new StringTypeInfo(), typeof(string))};
		private static StringTypeInfo/*?*/ pUniverse;
		private static StringTypeInfo/*?*/ pNonNullUniverse;
		private const string TypeSpecName = "string";
		private static readonly bool pCaseless = true;
		/// <summary>
		/// Create an extension of 'char' with the given constraints. The values are validated to be valid types and within a native type's range.
		/// </summary>
		public StringTypeInfo()
			: this(0, null, uint.MaxValue, true, false, false) {
		}

		/// <summary>
		/// A maxlines of 0 narrows the element type to start at space, so single-line strings
		/// cannot hold characters below it; any positive count allows the full 0 to 0xFFFF range.
		/// </summary>
		public StringTypeInfo(Object/*?*/ minlen, Object/*?*/ maxlen, uint maxlines, bool allow_null, bool trim_leading, bool trim_trailing)
			: base(allow_null, maxlines > 0 ? new IntegralTypeInfo(false, '\x0', '\xffff') : new IntegralTypeInfo(false, ' ', '\xffff'), minlen, maxlen) {
			pMaxLines = maxlines;
			pTrimLeading = trim_leading;
			pTrimTrailing = trim_trailing;
		}

		private StringTypeInfo(TypeInfo etype, IntegralTypeInfo sztype, uint maxlines, bool allow_null, bool trim_leading, bool trim_trailing)
			: base(allow_null, etype, sztype) {
			pMaxLines = maxlines;
			pTrimLeading = trim_leading;
			pTrimTrailing = trim_trailing;
		}

		/// <summary>
		/// Null passes through as a null string; any non-string value throws instead of being
		/// converted with ToString.
		/// </summary>
		private static String/*?*/ Widen(Object/*?*/ to_convert) {
			// Assume null is just a null instance of the universe, and is not a non-conforming null value
			if (to_convert == null)
				return null;
			String/*?*/ v = to_convert as String;
			if (v != null)
				return v;
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to StringTypeInfo methods"), to_convert.GetType()));
		}

		/// <summary>
		/// Clamps an unbounded or oversized size type to uint.MaxValue so callers can compare
		/// lengths without overflow.
		/// </summary>
		private uint MaxLength() {
			if (SizeType.AnyGreaterThan(uint.MaxValue))
				return uint.MaxValue;
			return (uint)SizeType.NativeMaxLimit(typeof(uint));
		}

		private uint MinLength() {
			return (uint)SizeType.NativeMinLimit(typeof(uint));
		}

		/// <inheritdoc/>
		protected override AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}

		/// <summary>
		/// Returns whether the given type is one that is acceptable directly by StringTypeInfo methods. If false, one usually must use the AsNativeType() method.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public static bool AcceptedNativeType(Type to_test) {
			return ObjectTypeInfo.AcceptedNativeType(to_test, pAcceptedTypes);
		}

		/// <inheritdoc/>
		public override object/*?*/ GenericAsNativeType(Object/*?*/ to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}

		/// <summary>
		/// Convert from the given .Net type to a native type capable of representing it
		/// </summary>
		/// <param name="to_convert">The .Net value to be converted</param>
		/// <param name="convert_to">The type to convert to</param>
		/// <returns></returns>
		public static Object AsNativeType(Object/*?*/ to_convert, Type convert_to) {
			if (convert_to != typeof(Object) && convert_to != typeof(String))
				throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by StringTypeInfo.AsNativeType"), convert_to));
			return to_convert;
		}

		/// <inheritdoc/>
		public override bool GenericEquals(Object/*?*/ first, Object/*?*/ second) {
			return Equals(first, second);
		}

		/// <summary>
		/// Encapsulation of Equals for this class. The arguments need not be valid members of this TypeInfo
		/// </summary>
		/// <param name="first">The first value in the test</param>
		/// <param name="second">The second value in the test</param>
		/// <returns></returns>
		public static bool Equals(Object/*?*/ first, Object/*?*/ second) {
			// With Caseless true, "abc" and "ABC" are equal under ordinal case-insensitive
			// comparison, and two nulls are equal.
			return String.Equals(Widen(first), Widen(second), Caseless ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
		}

		/// <inheritdoc/>
		public override bool GenericGreaterThan(Object/*?*/ first, Object/*?*/ second) {
			return GreaterThan(first, second);
		}

		/// <summary>
		/// Encapsulation of GreaterThan for this class. The arguments need not be valid members of this TypeInfo
		/// </summary>
		/// <param name="first">The first value in the test</param>
		/// <param name="second">The second value in the test</param>
		/// <returns></returns>
		public static bool GreaterThan(Object/*?*/ first, Object/*?*/ second) {
			// This comparison is culture-sensitive rather than ordinal, so its ordering can differ
			// from the ordinal rule used by Equals.
			return String.Compare(Widen(first), Widen(second), Caseless) > 0;
		}

		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}

		public static new StringTypeInfo Universe {
			get {
				// Created on first use; the check is not synchronized, so concurrent first calls
				// may each build an instance.
				if (pUniverse == null)
					pUniverse = new StringTypeInfo();
				return pUniverse;
			}
		}

		public static StringTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new StringTypeInfo(0, null, uint.MaxValue, false, false, false);
				return pNonNullUniverse;
			}
		}

		/// <inheritdoc/>
		public override String/*?*/ GenericFormatValue(Object/*?*/ val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}

		/// <summary>
		/// Convert from a native representation of a value of this type to a .Net display string.
		/// </summary>
		/// <param name="val">The native value to be converted</param>
		/// <returns></returns>
		public static String/*?*/ FormatValue(Object/*?*/ val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}

		/// <inheritdoc/>
		public override string/*?*/ GenericFormatValue(object/*?*/ val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}

		/// <summary>
		/// Convert from a native representation of a value of this type to a .Net display string.
		/// </summary>
		/// <param name="val">The native value to be converted</param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		public static String/*?*/ FormatValue(Object/*?*/ val, CultureInfo cultureInfo) {
			// Null is formatted through the null type so its display text matches other null
			// values; non-strings throw from Widen.
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			return Widen(val);
		}

		/// <inheritdoc/>
		public override int GenericGetHashCode(Object obj) {
			var v = GenericAsNativeType(obj, GenericMinimalNativeType());
			// Lowercasing before hashing keeps the hash consistent with the case-insensitive
			// Equals, so "ABC" and "abc" hash alike.
			return Caseless ? ((String)v).ToLower().GetHashCode() : v.GetHashCode();
		}
		/// <inheritdoc/>
		public override bool AnyGreaterThan(Object/*?*/ o) {
			String s = Widen(o);
			uint maxLength = MaxLength();
			// The scan covers at most min(MaxLength, s.Length) characters, so it never indexes
			// past the string.
			if (maxLength > s.Length)
				maxLength = (uint)s.Length;
			for (int i = 0; i < maxLength; ++i) {
				if (ElementType.AnyGreaterThan(s[i]))
					return true;
				// A character that is not a member of the element type stops the scan, and no
				// larger value is reported.
				if (ElementType.CheckMembership(s[i]) != null)
					return false;
			}
			// If every scanned character is at its maximum, a larger value exists only when the
			// string can still grow, for example length 3 with a maximum of 10.
			return s.Length < MaxLength();
		}

		/// <inheritdoc/>
		public override bool AnyLessThan(Object/*?*/ o) {
			String s = StringTypeInfo.Widen(o);
			uint maxLength = MaxLength();
			if (maxLength > s.Length)
				maxLength = (uint)s.Length;
			for (int i = 0; i < maxLength; ++i) {
				if (ElementType.AnyLessThan(s[i]))
					return true;
				if (ElementType.CheckMembership(s[i]) != null)
					return false;
			}
			// A smaller value exists only when the string is longer than the minimum length,
			// because shortening it gives a smaller value.
			return s.Length > MinLength();
		}
		/// <inheritdoc/>
		public override Object/*?*/ ClosestValueTo(Object/*?*/ between_adjacent_values) {
			// A hack. The current implementation of the native string repository is 'always trim off whitespace'
			// (which we'll allow to be a member of this type if it results in
			// an acceptable string) and (independently) 
			// 'grab the largest prefix of maximum length'.
			String/*?*/ bav = Widen(between_adjacent_values);
			uint minLength = MinLength();
			if (bav == null) {
				/*
				 * null may be outside the range or it may not, but our handling of null converts None to a null StringTypeInfo. Anywhere null is 'outside' the range should return null.
				 * This comes from special case handling where the surrounding code is trying to convert null to a member of the type in an attempt to determine whether the actual null was
				 * an error when the constraints required a valid type (i.e. if the ClosestValueTo(null) is not null, then the null was meant to not be allowed).
				 *
				 * We then need to handle the attempts for internal consistency checks (e.g. ClosestValueTo(a) is a member of the class). That's the next two if statements.
				 */
				if (AllowNull)
					return bav;
				// When null is not allowed, the empty string is the closest member only if the
				// length minimum is zero; otherwise the null is handed back, marking it as outside
				// the type.
				if (minLength == 0)
					return "";
				else
					return between_adjacent_values;
			}

			// The trimming and truncating below are designed to keep val a conforming value of this type. This is unlike the passed value which might not conform but which
			// we convert into something that should be close enough.
			if (TrimLeading && TrimTrailing)
				bav = bav.Trim();
			else if (TrimLeading)
				bav = bav.TrimStart();
			else if (TrimTrailing)
				bav = bav.TrimEnd();
			uint maxLength = MaxLength();
			if (bav.Length > maxLength) {
				// Truncation can expose trailing whitespace, so the result is trimmed again when
				// trailing trim applies.
				bav = bav.Substring(0, (int)maxLength);
				if (TrimTrailing)
					bav = bav.TrimEnd();
			}

			/*
			 * Length still might be a problem so we must pad it. Unlike TrimEnd, this will 
			 * break the requirement for val to be a valid type value.
			 */
			if (bav.Length < minLength) {
				// An empty string is never padded, because spaces alone would break the trim rules
				// or stand in for an absent value.
				if (bav.Length == 0) {
					// Don't pad it
					return between_adjacent_values;
				} else
					if (!TrimTrailing) {
					// Pads on whichever side trimming leaves free; for example "ab" with a minimum
					// of 4 and no trailing trim becomes "ab  ".
					bav = bav.PadRight((int)minLength, ' ');
				} else if (!TrimLeading) {
					bav = bav.PadLeft((int)minLength, ' ');
				} else {
					// we can't pad nor shorten it, so return something outside our range
					return between_adjacent_values;
				}
			}

			//paranoia never hurts.
			if (bav.Length > maxLength)
				return between_adjacent_values;
			return bav;
		}

		/// <inheritdoc/>
		public override System.Exception/*?*/ CheckMembership(object/*?*/ to_test) {
			if (to_test == null)
				return base.CheckMembership(to_test);
			var s = to_test as String;
			if (s == null)
				return new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to StringTypeInfo methods"), to_test.GetType()));
			// Checks run in this order: type, maximum length, minimum length, whitespace, line
			// count, then control characters, and only the first failure is returned.
			uint firstLength = MaxLength();
			if (s.Length > firstLength)
				return new GeneralException(KB.K("Value is too long, maximum length is {0}"), firstLength);
			uint secondLength = MinLength();
			if (s.Length < secondLength) {
				// A nonempty short value reports both lengths, while an empty one is reported as a
				// missing value.
				if (s.Length > 0)
					return new GeneralException(KB.K("Length of value is {0} which is less than the minimum length {1}"), s.Length, secondLength);
				else if (secondLength == 1)
					return new GeneralException(KB.K("A Value is required"));
				else
					return new GeneralException(KB.K("A Value is required with at least {0} characters"), secondLength);
			}
			// Check for leading or trailing whitespace which is not allowed or excess number of lines in the array
			if (TrimLeading && s.Length > 0 && Char.IsWhiteSpace(s, 0))
				return new GeneralException(KB.K("Value cannot begin with white space"));
			if (TrimTrailing && s.Length > 0 && Char.IsWhiteSpace(s, s.Length - 1))
				return new GeneralException(KB.K("Value cannot end with white space"));
			// The split-based calculation is slow but this test will only get invoked during our test suites,
			// or during explicit CheckMembership calls in the UI code.
			if (s.Split('\n').Length - 1 > MaxLines)
				return new GeneralException(KB.K("Value cannot have more than {0} lines"), MaxLines);
			// A zero line limit also rejects every control character, including tab and CR,
			// matching the narrowed element range set in the constructor.
			if (MaxLines == 0) {
				// We have to manually bounds check this thing
				for (int i = s.Length - 1; i >= 0; i--)
					if (Char.IsControl(s[i])) {
						return new GeneralException(KB.K("Control characters are not allowed in value"));
					}
			}
			return null;
		}

		/// <inheritdoc/>
		protected override TypeInfo GenerateCopy(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull) {
			return new StringTypeInfo(etype, sztype, MaxLines, allowNull, TrimLeading, TrimTrailing);
		}

		/// <inheritdoc/>
		protected override TypeInfo GenerateCompatibleIntersection(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull, TypeInfo with) {
			StringTypeInfo w = (StringTypeInfo)with;
			uint maxLines = MaxLines;
			if (w.MaxLines < maxLines)
				maxLines = w.MaxLines;
			// The intersection keeps the stricter setting on each side: the lower line limit and a
			// trim whenever either type trims.
			return new StringTypeInfo(etype, sztype, maxLines, allowNull, TrimLeading || w.TrimLeading, TrimTrailing || w.TrimTrailing);
		}

		/// <inheritdoc/>
		protected override TypeInfo GenerateCompatibleUnion(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull, TypeInfo with) {
			StringTypeInfo w = (StringTypeInfo)with;
			uint maxLines = MaxLines;
			if (w.MaxLines > maxLines)
				maxLines = w.MaxLines;
			// The union keeps the looser setting: the higher line limit and a trim only when both
			// types trim.
			return new StringTypeInfo(etype, sztype, maxLines, allowNull, TrimLeading && w.TrimLeading, TrimTrailing && w.TrimTrailing);
		}

		/// <inheritdoc/>
		protected override void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			base.AddTypeSpecParameters(sb, ref specCount);
			// uint.MaxValue means no line limit and is left out of the spec; the number is written
			// in the invariant culture so the spec parses back the same everywhere.
			if (MaxLines != uint.MaxValue) {
				AddTypeSpecParameter(sb, ref specCount, Strings.IFormat("maxlines {0}", IntegralTypeInfo.Universe.GetTypeEditTextHandler(CultureInfo.InvariantCulture).FormatForEdit(MaxLines)));
			}
			if (TrimLeading || TrimTrailing) {
				// Writes a single keyword that the Builder's trim parsing reads back as the same
				// pair of flags.
				if (!TrimLeading)
					AddTypeSpecParameter(sb, ref specCount, "trim trailing");
				else if (!TrimTrailing)
					AddTypeSpecParameter(sb, ref specCount, "trim leading");
				else
					AddTypeSpecParameter(sb, ref specCount, "trim");
			}
		}

		/// <inheritdoc/>
		protected override String GenericTypeSpecName { [return: Translation.Invariant] get { return TypeSpecName; } }

		/// <inheritdoc/>
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}

		#region TypeFormatter Members

		/// <inheritdoc/>
		public TypeInfo GetTypeInfo() {
			return this;
		}

		/// <inheritdoc/>
		public string/*?*/ Format(object/*?*/ val) {
			if (val == null)
				return "";
			return (String)val;
		}

		/// <inheritdoc/>
		public StringAlignment PreferredAlignment {
			get { return StringAlignment.Near; }
		}

		/// <inheritdoc/>
		public SizingInformation SizingInformation {
			get {
				if (!pSizingInformation.HasValue) {
					// The sample is used only to measure typical character widths for layout.
					string sampleText = KB.I("01234 56789 -ABCD EFGHI JKLMN OPQRS TUVWX YZaaa aaaaa aaaaa bbbcc cccdd ddddd eeeee eeeee eeeee eeeee ffffg gghhh hhhhh iiiii iiiii iijkl lllll lmmmm mnnnn nnnnn nnooo ooooo ooopp pqrrr rrrrr rrsss sssss ssstt ttttt ttttt ttuuu uuuvv wwwwx yyyyz ");	// contains all printable characters, with a space every few and lots of repetition
					Distance maxHorizLimit;
					// A size type that can exceed uint is treated as having an infinite width.
					if (pSizeType.AnyGreaterThan(uint.MaxValue))
						maxHorizLimit = Distance.Infinity;
					else
						maxHorizLimit = (Distance)(uint)pSizeType.NativeMaxLimit(typeof(uint));
					Distance minHorizLimit = (Distance)Math.Max((uint)pSizeType.NativeMinLimit(typeof(uint)), 1u);
					// A maximum line count of 0 still shows one line, since a single-line string
					// takes one row.
					pSizingInformation = new SizingInformation(sampleText, minHorizLimit, maxHorizLimit, maxHorizLimit, (Distance)1u, (Distance)(MaxLines == 0 ? 1u : MaxLines), (Distance)(MaxLines == 0 ? 1u : MaxLines));
				}
				return pSizingInformation.Value;
			}
		}

		#endregion
		#region TypeEditTextHandler

		/// <inheritdoc/>
		public string FormatForEdit(object/*?*/ val) {
			return Format(val);
		}

		/// <inheritdoc/>
		public object ParseEditText(string str) {
			return str;
		}
		#endregion
		#region StringTypeInfo-specific properties
		/// <summary>
		/// Return the restiction on how many LF-separated lines of text the string may contain.
		/// </summary>
		public uint MaxLines {
			get { return pMaxLines; }
		}

		/// <summary>
		/// Return whether leading whitespace must be suppressed.
		/// </summary>
		public bool TrimLeading {
			get { return pTrimLeading; }
		}

		/// <summary>
		/// Return whether trailing whitespace must be suppressed.
		/// </summary>
		public bool TrimTrailing {
			get { return pTrimTrailing; }
		}

		/// <summary>
		/// Return whether string comparisons are case-insensitive (actual typespec syntax to be defined.)
		/// </summary>
		public static bool Caseless {
			get { return pCaseless; }
		}
		private readonly uint pMaxLines;
		private readonly bool pTrimLeading;
		private readonly bool pTrimTrailing;
		private SizingInformation? pSizingInformation;
		#endregion

		#region Builders
		/// <summary>
		/// This is the default builder for members of the StringTypeInfo type.
		/// </summary>
		protected class Builder : ArrayTypeInfo.Builder {
			/// <inheritdoc/>
			public Builder(TypeInfoBuilder context)
				: base(Universe, context) {
			}
			/// <inheritdoc/>
			public override void Reset() {
				base.Reset();
				this.MaxLines = null;
				this.LTrim = null;
				this.TTrim = null;
			}
			/// <inheritdoc/>
			public override bool ParseParameter(string param, int position) {
				string y;
				if ((y = TypeInfoBuilder.KeywordParam(param, "maxlines")) != null)
					// This had better fit into uint
					TypeInfoBuilder.SetParameter(ref this.MaxLines, Parser.ParseEditText(y), "maximum line count");
				else if ((y = TypeInfoBuilder.KeywordParam(param, "lines")) != null) {
					// "*" records an explicit request for no limit, which FinishedObject turns
					// back into null, meaning uint.MaxValue.
					if (y == "*")
						TypeInfoBuilder.SetParameter(ref this.MaxLines, StarPlaceholder, "maximum line count");
					else
						// This had better fit into uint
						TypeInfoBuilder.SetParameter(ref this.MaxLines, Parser.ParseEditText(y), "maximum line count");
				} else if ((y = TypeInfoBuilder.KeywordParam(param, "trim")) != null) {
					// A bare "trim" with no words sets both leading and trailing trim.
					if (y.Length == 0) {
						TypeInfoBuilder.SetParameter(ref this.LTrim, true, "leading trim");
						TypeInfoBuilder.SetParameter(ref this.TTrim, true, "trailing trim");
					} else {
						// The words are applied left to right, so a later word overrides an
						// earlier one for the same side.
						string[] bits = y.Split();
						for (int i = 0; i < bits.Length; ++i)
							if (bits[i].Length != 0)
								if (bits[i] == KB.I("none")) {
									TypeInfoBuilder.SetParameter(ref this.LTrim, false, "leading trim");
									TypeInfoBuilder.SetParameter(ref this.TTrim, false, "trailing trim");
								} else if (bits[i] == KB.I("both")) {
									TypeInfoBuilder.SetParameter(ref this.LTrim, true, "leading trim");
									TypeInfoBuilder.SetParameter(ref this.TTrim, true, "trailing trim");
								} else if (bits[i] == KB.I("leadingonly")) {
									TypeInfoBuilder.SetParameter(ref this.LTrim, true, "leading trim");
									TypeInfoBuilder.SetParameter(ref this.TTrim, false, "trailing trim");
								} else if (bits[i] == KB.I("trailingonly")) {
									TypeInfoBuilder.SetParameter(ref this.LTrim, false, "leading trim");
									TypeInfoBuilder.SetParameter(ref this.TTrim, true, "trailing trim");
								} else if (bits[i] == KB.I("leading"))
									TypeInfoBuilder.SetParameter(ref this.LTrim, true, "leading trim");
								else if (bits[i] == KB.I("trailing"))
									TypeInfoBuilder.SetParameter(ref this.TTrim, true, "trailing trim");
								else if (bits[i] == KB.I("noleading"))
									TypeInfoBuilder.SetParameter(ref this.LTrim, false, "leading trim");
								else if (bits[i] == KB.I("notrailing"))
									TypeInfoBuilder.SetParameter(ref this.TTrim, false, "trailing trim");
								else
									throw new GeneralException(KB.K("Invalid 'trim' keyword: '{0}'"), bits[i]);
					}
				} else
					return base.ParseParameter(param, position);
				return true;
			}

			/// <inheritdoc/>
			protected override TypeInfo FinishedObject(bool nullable, object min, object max) {
				// The placeholder is compared by reference, so a parsed value of 42 is a separate
				// boxed object and is not mistaken for "*".
				if (this.MaxLines == StarPlaceholder)
					this.MaxLines = null;
				// A negative line count is rejected here; a value too large for uint fails in the
				// conversion below.
				if (this.MaxLines != null && IntegralTypeInfo.GreaterThan(0, this.MaxLines))
					throw new GeneralException(KB.K("Maximum line count must be greater than or equal to zero"));
				// An unset trim flag means no trimming.
				return new StringTypeInfo(min, max, this.MaxLines == null ? uint.MaxValue : (uint)IntegralTypeInfo.AsNativeType(this.MaxLines, typeof(uint)), nullable, this.LTrim != null && (bool)LTrim, this.TTrim != null && (bool)TTrim);
			}
			protected object/*?*/ MaxLines;
			protected object/*?*/ LTrim;
			protected object/*?*/ TTrim;
			private readonly static object StarPlaceholder = 42;
		}

		/// <summary>
		/// The BuilderFromValues for this TypeInfo.
		/// </summary>
		protected class BuilderFromValues : ArrayTypeInfo.BuilderFromValues {
			/// <inheritdoc/>
			public BuilderFromValues(StringTypeInfo baseType) : base(baseType) { }

			private uint MaxLines;
			/// <summary>
			/// Trims start true and are cleared by any sample with leading or trailing whitespace,
			/// so the result holds for every sample seen.
			/// </summary>
			private bool TrimLeading = true, TrimTrailing = true;
			/// <inheritdoc/>
			public override void IncludeValue(object/*?*/ value) {
				base.IncludeValue(value);
				if (value != null) {
					var s = (string)value;
					SizeBuilder.IncludeValue(s.Length);
					uint count = 0;
					if (!string.IsNullOrEmpty(s)) {
						// The line count is the number of LF characters, matching how
						// CheckMembership counts lines.
						count = (uint)s.Split('\n').Length - 1;
					}
					foreach (var c in s) {
						// A control character in a one-line sample raises the count to 1, so the
						// built type does not use the zero-line form that rejects control
						// characters.
						if (count == 0 && Char.IsControl(c))	// ignoring 13,10 in this case as the string with one maxline should always be convertible to MaxLines of 0
							count = 1;
						ElementBuilder.IncludeValue(c);
					}
					if (s.Length > 0 && Char.IsWhiteSpace(s, 0))
						TrimLeading = false;
					if (s.Length > 0 && Char.IsWhiteSpace(s, s.Length - 1))
						TrimTrailing = false;
					if (count > MaxLines)
						MaxLines = count;
				}
			}
			/// <inheritdoc/>
			public override TypeInfo FinishedObject() {
				// A type is built from the samples only when a non-null value was seen; otherwise
				// the base builder decides the result.
				return NonNullIncluded ? new StringTypeInfo(ElementBuilder.FinishedObject(), (IntegralTypeInfo)SizeBuilder.FinishedObject(), MaxLines, NullIncluded, TrimLeading, TrimTrailing) : base.FinishedObject();
			}
		}
		#endregion Builders
	}
}
