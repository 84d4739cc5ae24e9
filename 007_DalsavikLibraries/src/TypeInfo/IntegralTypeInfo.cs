using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Implementation of a ColumnTypeInfo for integral (fixed point) values, used for ulong, long, uint, int, ushort, short, byte and sbyte
	/// (note that char is presently not allowed anywhere, and bool/boolean is treated as a separate type using a LookupRowset)
	/// There is no scaling (decimal with 0 digits or double with variant formatting are used instead). The number of bits is translated to an actual minimum/maximum value.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	[Serializable]
	public class IntegralTypeInfo : OrderedTypeInfo {
		#region Common

		/// <summary>
		/// This is the acceptable inputs to the Widen function that follows
		/// </summary>
		private static readonly ObjectTypeInfo.AcceptedNativeTypeInformation[] pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[] {
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new NullTypeInfo (false), typeof (char)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, (ulong)0, ulong.MaxValue), typeof (ulong), typeof (ulong?)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, long.MinValue, long.MaxValue), typeof (long), typeof (long?)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, (uint)0, uint.MaxValue), typeof (uint), typeof (uint?)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, int.MinValue, int.MaxValue), typeof (int), typeof (int?)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, (ushort)0, ushort.MaxValue), typeof (ushort), typeof (ushort?)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, short.MinValue, short.MaxValue), typeof (short), typeof (short?)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, (byte)0, byte.MaxValue), typeof (byte), typeof (byte?)),
			new ObjectTypeInfo.AcceptedNativeTypeInformation (new IntegralTypeInfo (true, sbyte.MinValue, sbyte.MaxValue), typeof (sbyte), typeof (sbyte?)),
		};
		/// <summary>
		/// The name of this type in a type spec
		/// </summary>
		private const string TypeSpecName = "integer";
		/// <summary>
		/// Create an IntegralTypeInfo (description of an integer)
		/// </summary>
		public IntegralTypeInfo()
			: this (true, null, null) {
		}

		/// <summary>
		/// Create an IntegralTypeInfo (description of an integer) with a certain lower and upper bound and (possibly or not) the ability for null
		/// </summary>
		/// <param name="allow_null"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		public IntegralTypeInfo (bool allow_null, object min, object max)
			: base (allow_null, min, max) {
		}
		/// <summary>
		/// Only used by the primary Equals/GreaterThan/AsNativeType functions
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::WidenChar]
		/// </summary>
		/// <param name="to_convert"></param>
		/// <returns></returns>
		private static object Widen (object to_convert) {
			// A null input stays null so callers can treat a missing value separately from zero;
			// every later branch assumes a non-null box.
			if (to_convert == null) {
				return null;
			}
			if (to_convert is char) {
				// Char is widened to a long here even though AsNativeType only returns char, never
				// accepts it as a separate width; its code point is compared like any other
				// integer.
				return (long)(char)to_convert;
			}
			// An enum is replaced by its underlying integer before the type tests below, so an
			// enum whose underlying type is ulong still reaches the ulong branch.
			if (to_convert is Enum) {
				// We don't keep the enum type... just make it a number...
				to_convert = Convert.ChangeType (to_convert, Enum.GetUnderlyingType (to_convert.GetType ()));
			}
			if (to_convert is sbyte) {
				return (long)(sbyte)to_convert;
			}
			if (to_convert is short) {
				return (long)(short)to_convert;
			}
			if (to_convert is int) {
				return (long)(int)to_convert;
			}
			if (to_convert is long) {
				return to_convert;
			}
			if (to_convert is byte) {
				return (long)(byte)to_convert;
			}
			if (to_convert is ushort) {
				return (long)(ushort)to_convert;
			}
			if (to_convert is uint) {
				return (long)(uint)to_convert;
			}
			// A ulong is the only input that can stay unsigned: values up to long.MaxValue become
			// long so mixed comparisons work, and only larger ones keep the ulong box.
			if (to_convert is ulong) {
				ulong v = (ulong)to_convert;
				if (v <= long.MaxValue) {
					return (long)v;
				}
				// From here on a ulong box always means a value above long.MaxValue; Equals and
				// GreaterThan rely on that to decide without comparing across types.
				return v;
			}
			// We treat bool as a special value somewhere else (not as an IntegralTypeInfo) so include anything else
			throw new InvalidCastException (Strings.Format (KB.K ("Type '{0}' is not acceptable to IntegralTypeInfo methods"), to_convert.GetType ()));
		}

		protected override ObjectTypeInfo.AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}

		/// <summary>
		/// Test if the given type can be returned by 'AsNativeType'
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public static bool AcceptedNativeType (Type to_test) {
			return ObjectTypeInfo.AcceptedNativeType (to_test, pAcceptedTypes);
		}

		// -------------------------------------------------------------------

		/// <summary>
		/// Convert the given parameter to a boxed instance of a native datatype that will fit the given parameter.
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::AsNativeType]
		/// This method must throw a InvalidCastException for any type that is not acceptable to it via a call to AcceptedNativeType
		/// </summary>
		/// <param name="to_convert"></param>
		/// <param name="convert_to"></param>
		/// <returns></returns>
		public override object GenericAsNativeType (object to_convert, Type convert_to) {
			return AsNativeType (to_convert, convert_to);
		}
		/// <summary>
		/// Does not actually use 'this' object. 'to_convert' must already be within range when it is called
		/// </summary>
		/// <param name="to_convert"></param>
		/// <param name="convert_to"></param>
		/// <returns></returns>
		public static object AsNativeType (object to_convert, Type convert_to) {
			// First we handle any derivatives of one of our acceptable inputs to Widen
			// Then we handle every one of the results of Widen and from that we convert to 'convert_to' only if it is felt to be appropriate
			// My IDE really hates the structure of this method, complains that it's much too complicated, we need to return only one value and blah.
			// But this all has to be done because we need exact type matching: we can't specify an int as being acceptable as an sbyte, for example.
			object widened = Widen (to_convert);
			if (widened == null) {
				return null;
			}
			// A value above long.MaxValue can only be returned as ulong; for any other target the
			// checked cast below throws OverflowException.
			if (widened is ulong) {
				if ((convert_to == typeof (ulong)) || (convert_to == typeof (ulong?))) {
					return widened;
				}
				// A ulong can only be converted to another native type if it also fits in a long.
				widened = checked ((long)(ulong)widened);
			}
			// Each target needs an exact type match; a checked cast throws OverflowException when
			// the value does not fit, for example 300 requested as byte.
			if (widened is long) {
				long w = (long)widened;
				if ((convert_to == typeof (char)) || (convert_to == typeof (char?))) {
					return checked ((char)w);
				}
				if ((convert_to == typeof (sbyte)) || (convert_to == typeof (sbyte?))) {
					return checked ((sbyte)w);
				}
				if ((convert_to == typeof (short)) || (convert_to == typeof (short?))) {
					return checked ((short)w);
				}
				if ((convert_to == typeof (int)) || (convert_to == typeof (int?))) {
					return checked ((int)w);
				}
				if ((convert_to == typeof (long)) || (convert_to == typeof (long?))) {
					return widened;
				}
				if ((convert_to == typeof (byte)) || (convert_to == typeof (byte?))) {
					return checked ((byte)w);
				}
				if ((convert_to == typeof (ushort)) || (convert_to == typeof (ushort?))) {
					return checked ((ushort)w);
				}
				if ((convert_to == typeof (uint)) || (convert_to == typeof (uint?))) {
					return checked ((uint)w);
				}
				if ((convert_to == typeof (ulong)) || (convert_to == typeof (ulong?))) {
					return checked ((ulong)w);
				}
			}
			// Reached for any target that is not one of the native integer types or char,
			// including when the widened value is not a long.
			throw new InvalidCastException (Strings.Format (KB.K ("Type '{0}' cannot be returned by IntegralTypeInfo.AsNativeType"), convert_to));
		}

		// -------------------------------------------------------------------
		/// <summary>
		/// Does not actually use 'this' object
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::Equals]
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericEquals (object first, object second) {
			return Equals (first, second);
		}
		/// <summary>
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::Equals]
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public static bool Equals (object first, object second) {
			first = Widen (first);
			second = Widen (second);
			if (first == null) {
				return second == null;
			}
			if (second == null) {
				return false;
			}
			// A ulong box holds a value above long.MaxValue, so it can only equal another such
			// ulong, never a long.
			if (first is ulong) {
				return (second is ulong) && (ulong)first == (ulong)second;
			}
			if (second is ulong) {
				return false;
			}
			return (long)first == (long)second;
		}
		/// <summary>
		/// Does not actually use 'this' object
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::GreaterThan]
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericGreaterThan (object first, object second) {
			return GreaterThan (first, second);
		}
		/// <summary>
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::GreaterThan]
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public static bool GreaterThan (object first, object second) {
			first = Widen (first);
			second = Widen (second);
			// Null is neither greater nor smaller than anything here, so GreaterThan(null, x) and
			// GreaterThan(x, null) are both false.
			if ((first == null) || (second == null)) {
				return false;
			}
			// A ulong box exceeds every long, so it is greater unless the other side is also a
			// ulong.
			if (first is ulong) {
				return (!(second is ulong)) || ((ulong)first > (ulong)second);
			}
			// The second value is above long.MaxValue while the first is a long, so the first can
			// never be greater.
			if (second is ulong) {
				return false;
			}
			return (long)first > (long)second;
		}
		// -------------------------------------------------------------------
		/// <summary>
		/// Does not actually use 'this' object
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::Universe]
		/// </summary>
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}
		/// <summary>
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::Universe]
		/// </summary>
		public static IntegralTypeInfo Universe {
			get {
				// Lazily created without locking; two threads may each build an instance, which is
				// harmless because both describe the same unbounded type.
				if (pUniverse == null) {
					pUniverse = new IntegralTypeInfo ();
				}
				return pUniverse;
			}
		}
		/// <summary>
		/// Returns an IntegralTypeInfo for a NonNull IntegralTypeInfo
		/// </summary>
		public static IntegralTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null) {
					pNonNullUniverse = new IntegralTypeInfo (false, null, null);
				}
				return pNonNullUniverse;
			}
		}

		// -------------------------------------------------------------------
		/// <summary>
		/// Does not actually use 'this' object
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::FormatValue]
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string GenericFormatValue (object val) {
			return GenericFormatValue (val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::FormatValue]
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static string FormatValue (object val) {
			return FormatValue (val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// Does not actually use 'this' object
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::FormatValue]
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string GenericFormatValue (object val, CultureInfo cultureInfo) {
			return FormatValue (val, cultureInfo);
		}
		/// <summary>
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::FormatValue]
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static string FormatValue (object val, CultureInfo cultureInfo) {
			if (val == null) {
				return NullTypeInfo.FormatValue (null, cultureInfo);
			}
			val = Widen (val);
			// Widening first means every signed input is printed through long and only very large
			// unsigned values through ulong.
			if (val is ulong) {
				return ((ulong)val).ToString (cultureInfo);
			} else {
				return ((long)val).ToString (cultureInfo);
			}
		}
		// -------------------------------------------------------------------
		public override object ClosestValueTo (object between_adjacent_values) {
			// Integers have no values between adjacent ones, so the widened input itself is the
			// closest value.
			return Widen (between_adjacent_values);
		}
		// -------------------------------------------------------------------
		protected override TypeInfo GenerateCopy (bool allowNull, object min, object max) {
			return new IntegralTypeInfo (allowNull, min, max);
		}
		protected override TypeInfo GenerateCompatibleIntersection (bool allowNull, object min, object max, OrderedTypeInfo with) {
			return new IntegralTypeInfo (allowNull, min, max);
		}
		protected override TypeInfo GenerateCompatibleUnion (bool allowNull, object min, object max, OrderedTypeInfo with) {
			return new IntegralTypeInfo (allowNull, min, max);
		}
		/// <summary>
		/// The name used for this type in a type spec
		/// </summary>
		/// <value></value>
		protected override string GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}
		/// <summary>
		/// We produce a specialized TypeSpec string in the case when our restricted range has a mixed bit-pattern.
		/// Otherwise we use the default behaviour which produces <c>&lt;<see cref="TypeSpecName"/>>(value)(value)</c>
		/// </summary>
		/// <param name="sb"></param>
		/// <param name="specCount"></param>
		protected override void AddTypeSpecMinMax (StringBuilder sb, ref int specCount) {
			// Here we play some games to support an additional type spec syntax to support signed and unsigned integers with a specific number of bits.
			// Consequently, types as diverse as the ULONG, USHORT with a limit check added for an arbitrarily chosen maximum, or a spinbox range,
			// can all be represented as an integral value of a certain bit length.
			// For example:
			//		if Min = 10, and Max = 1000, TypeSpec = "<integer>(10)(1000)"
			//		if Min = 0, and Max = 0xFF, TypeSpec = "<integer>(unsigned 8)", equivalent to byte
			//		if Min = -128 and Max = 0x7f, TypeSpec = "<integer>(8)", equivalent to sbyte
			if (MinLimit != null && MaxLimit != null && GreaterThan (MaxLimit, (object)0)) {
				// MaxLimit is known to be positive here, so the conversion to ulong cannot
				// overflow.
				ulong usmaxval = (ulong)AsNativeType (MaxLimit, typeof (ulong));
				int bits = -1;
				if (usmaxval == ulong.MaxValue) {
					// usmaxval + 1 would wrap to 0, so 64 bits is set directly rather than through
					// Log2.
					bits = 64;	// EXCEPTION to the Log2 algorithm that we know works
				} else if (((usmaxval + 1) & usmaxval) == 0) {
					// We need Log base 2 = number of bits in the range.
					bits = Log2 (usmaxval + 1);
				}
				// (usmaxval + 1) & usmaxval is 0 only when usmaxval is all ones, e.g. 255 gives
				// 256 & 255 = 0 and Log2(256) = 8.
				if (bits >= 0) {
					// From this point on we can produce "unsigned BB" or "signed BB" if we can generate equivalent Min/Max.
					if (Equals (MinLimit, 0)) {
						ObjectTypeInfo.AddTypeSpecParameter (sb, ref specCount, Strings.IFormat ("unsigned {0}", bits));
						return;
					} else if (bits < 64 && ((long)AsNativeType (MinLimit, typeof (long)) + (long)usmaxval) == -1) {
						//	this is the decription of a signed integer type of (bits+1) bits that exactly fits in a signed integer
						ObjectTypeInfo.AddTypeSpecParameter (sb, ref specCount, (bits + 1).ToString ());
						return;
					}
				}
				// ELSE we have to do it the long way (we can't optimize) and produce a normal description
			} // else we have to do it the long way (we can't optimize) and produce a normal description
			base.AddTypeSpecMinMax (sb, ref specCount);
		}
		/// <summary>
		/// Find the number of times 2 divides into a number (underestimates if there is a remainder (rounds down))
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		private static int Log2 (ulong val) {
			int ret = 0;
			// Binary search over shift widths 32, 16, 8, 4, 2, 1; e.g. 256 shifts by 8 to 1,
			// returning 8.
			for (int bits = 32; bits > 0; bits /= 2) {
				ulong shifted = val >> bits;
				if (shifted != 0) {
					val = shifted;
					ret += bits;
				}
			}
			return ret;
		}
		/// <summary>
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::UniversalType]
		/// </summary>
		/// <value></value>
		protected override TypeInfo UniversalType {
			get {
				return Universe;
			}
		}
		public override TypeInfoBuilderFromValues GetBuilderFromValues () {
			return new BuilderFromValues (this);
		}
		/// <summary>
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::Zero]
		/// </summary>
		/// <value></value>
		protected override object Zero {
			get {
				return 0;
			}
		}

		public override TypeFormatter GetTypeFormatter (System.Globalization.CultureInfo ci) {
			return new Formatter (this, ci);
		}
		public override TypeFormatter GetTypeFormatter (Style.IStyle options) {
			return new Formatter (this, options);
		}
		public override TypeEditTextHandler GetTypeEditTextHandler (System.Globalization.CultureInfo ci) {
			return new Formatter (this, ci);
		}
		public override TypeEditTextHandler GetTypeEditTextHandler (Style.IStyle options) {
			return new Formatter (this, options);
		}
		/// <summary>
		/// The universe of IntegralTypeInfo instances
		/// [PORT NOTE: Must have identical behaviour to C++IntegralTypeInfo::pUniverse]
		/// </summary>
		private static IntegralTypeInfo pUniverse = null;
		private static IntegralTypeInfo pNonNullUniverse = null;
		#endregion

		#region TypeSpec data and methods
		protected class Builder : OrderedTypeInfo.Builder {
			public Builder (TypeInfoBuilder context)
				: base (IntegralTypeInfo.Universe, context) {
			}
			/// <summary>
			/// A separate method to remind us this only gets called from one place (and any special keywords have already been handled)
			/// </summary>
			/// <param name="signed"></param>
			/// <param name="bitcount"></param>
			private void SetBits (bool signed, String bitcount) {
				object bitcountobj = Parser.ParseEditText (bitcount);
				// Only widths 1 to 64 are accepted; anything else, including a non-numeric parse
				// result, is rejected before the shifts below.
				if (Prototype.GenericGreaterThan (bitcountobj, 64) || Prototype.GenericGreaterThan (1, bitcountobj)) {
					throw new GeneralException (KB.K ("Invalid bit count"));
				}
				int bits = (int)Prototype.GenericAsNativeType (bitcountobj, typeof (int));
				// A signed width of 8 gives minimum -1L << 7 = -128; unsigned widths start at 0.
				TypeInfoBuilder.SetParameter (ref Min, signed ? -1L << (bits - 1) : 0L, "minimum value");
				// The maximum is the complement of -1 shifted by bits-1, plus one more bit when
				// unsigned: 8 bits gives 127 signed and 255 unsigned, and 64 unsigned gives
				// ulong.MaxValue.
				TypeInfoBuilder.SetParameter (ref Max, (ulong)~(-1L << (bits - 1) << (signed ? 0 : 1)), "maximum value");
			}
			public override bool ParseParameter (string param, int position) {
				string value;
				if ((value = TypeInfoBuilder.KeywordParam (param, "signed")) != null) {
					SetBits (true, value);
				} else if ((value = TypeInfoBuilder.KeywordParam (param, "unsigned")) != null) {
					SetBits (false, value);
				} else if (!base.ParseParameter (param, position)) {
					// A bare parameter that the base builder does not recognise is taken as a
					// signed bit count, so "(8)" means sbyte range.
					SetBits (true, param);
				}
				return true;
			}
		}
		#endregion

		protected class BuilderFromValues : OrderedTypeInfo.BuilderFromValues {
			public BuilderFromValues (IntegralTypeInfo baseType)
				: base (baseType) {
			}
			public override TypeInfo FinishedObject () {
				// When no non-null value was seen there is no range to describe, so the base
				// builder decides the result.
				return NonNullIncluded ? new IntegralTypeInfo (NullIncluded, Minimum, Maximum) : base.FinishedObject ();
			}
		}
		private sealed class Formatter : NumberFormatter, TypeEditTextHandler, TypeFormatter, FormatterProperties {
			public Formatter (IntegralTypeInfo type, CultureInfo ci)
				: base (ci.NumberFormat) {
				Type = type;
			}
			public Formatter (IntegralTypeInfo type, Style.IStyle style)
				: base (style.Facets["Integer.Number"]) {
				Type = type;
			}
			public string FormatForEdit (object val) {
				DoSanitizeInfo ();
				bool neg;
				StringBuilder sb = GenerateDigits (val, out neg);
				// Group marks go in before the sign so the sign is never counted as a digit.
				InsertGroupMarks (sb, true, sb.Length);
				InsertSign (sb, neg, WhichMarks.Sanitized);
				return sb.ToString ();
			}
			public object ParseEditText (string str) {
				DoStripInfo ();
				int start = 0, end = str.Length;
				bool neg = false;
				int signcount = 0;	// How many signs we encountered
				StripSpaces (str, ref start, ref end);
				StripSign (str, ref start, ref end, ref neg, ref signcount);
				StringBuilder sb = LoadStringBuilder (str, start, end);
				StripGroupMarks (sb);
				// Only negative text goes through long.Parse; positive text uses ulong.Parse so
				// values above long.MaxValue still parse, and a negative below long.MinValue
				// throws.
				if (neg) {
					// Reassemble the negative sign
					sb.Insert (0, '-');
					return long.Parse (sb.ToString ());
				} else {
					return ulong.Parse (sb.ToString ());
				}
			}
			public SizingInformation SizingInformation {
				get {
					// Computed once per formatter; later limit changes on the type are not seen.
					if (pSizingInformation == null) {
						string subset = GeneralKeyBuilder.I ("0123456789");
						uint maxlength;
						if (Type.MinLimit == null || Type.MaxLimit == null) {
							// 100 is a rough approximation of what will show up on the screen
							// given a situation where we don't know min/max values.
							maxlength = 100;
						} else {
							// This is not going to be perfect if the string displayed
							// for the min value is shorter but the string displayed for the
							// max value is longer.
							maxlength = (uint)Format (Type.MinLimit).Length;
							uint maxmaxlength = (uint)Format (Type.MaxLimit).Length;
							if (maxmaxlength > maxlength) {
								maxlength = maxmaxlength;
							}
						}
						pSizingInformation = new SizingInformation (subset, maxlength, 1);
					}
					return (SizingInformation)pSizingInformation;
				}
			}
			public string Format (object val) {
				if (val == null) {
					// Null shows as an empty string here, unlike FormatValue, which defers to
					// NullTypeInfo.
					return "";
				}
				DoSetupInfo ();
				bool neg;
				StringBuilder sb = GenerateDigits (val, out neg);
				InsertGroupMarks (sb, false, sb.Length);
				InsertSign (sb, neg, WhichMarks.Actual);
				return sb.ToString ();
			}
			public System.Drawing.StringAlignment PreferredAlignment {
				get {
					return System.Drawing.StringAlignment.Far;
				}
			}
			public TypeInfo GetTypeInfo () {
				return Type;
			}

			private readonly IntegralTypeInfo Type;
			private SizingInformation? pSizingInformation;
		}
	}
}
