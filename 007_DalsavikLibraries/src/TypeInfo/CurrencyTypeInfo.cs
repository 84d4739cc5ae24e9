using System;
using System.Drawing;
using System.Globalization;
using System.Text;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// A TypeInfo for currency-like values (scaled integer decimals).
	/// </summary>
	/// <remarks>
	/// <para>
	/// Use an epsilon value (see <see cref="TypeInfo.Epsilon"/>) of the form 10**-n to enforce that
	/// instances of this type are all scaled integers with exactly n digits after the decimal point.
	/// Set MinLimit and MaxLimit to appropriate multiples of the Epsilon value to disallow
	/// data outside that multiple range, 
	/// </para>
	/// </remarks>
	[Serializable]
	public class CurrencyTypeInfo : FixedPointBaseTypeInfo {
		#region INITIALIZATION CODE

		/// <summary>
		/// Construct a CurrencyTypeInfo with the specified minimum, maximum and null value acceptance. Use this constructor for no epsilon.
		/// </summary>
		/// <param name="min">The minimum value for this type info</param>
		/// <param name="max">The maximum value for this type info</param>
		/// <param name="allow_null">True if the object type info allows the null value</param>
		public CurrencyTypeInfo(object min, object max, bool allow_null)
			: base(min, max, allow_null) {
		}
		/// <summary>
		/// Construct a CurrencyTypeInfo with the specified epsilon, minimum, maximum and null value acceptance.
		/// </summary>
		/// <param name="eps">1.0/10**n for some n in 0..maximumpossiblescale.</param>
		/// <param name="min">The minimum value for this type info</param>
		/// <param name="max">The maximum value for this type info</param>
		/// <param name="allow_null">True if the object type info allows the null value</param>
		public CurrencyTypeInfo(decimal eps, object min, object max, bool allow_null)
			: base(StaticEpsilonTypes[0], eps, min, max, allow_null) {
		}
		/// <summary>
		/// Construct a derivative CurrencyTypeInfo with the specified epsilon, minimum, maximum and null value acceptance.
		/// </summary>
		/// <param name="epsType">The current's epsilon type.</param>
		/// <param name="eps">2**-n,5**-n or 10**-n for some n.</param>
		/// <param name="min">The minimum value for this type info</param>
		/// <param name="max">The maximum value for this type info</param>
		/// <param name="allow_null">True if the object type info allows the null value</param>
		private CurrencyTypeInfo(TypeInfo epsType, object eps, object min, object max, bool allow_null)
			: base(epsType, eps, min, max, allow_null) {
		}

		#endregion

		#region CLASS-BOUND ATTRIBUTES

		private static ObjectTypeInfo.AcceptedNativeTypeInformation[] pAcceptedTypes;
		/// <summary>
		/// Public function to obtain the information about what .NET types that AsNativeType will convert
		/// and what TypeInfo the data in that .NET type will be restricted to before perfoming the conversion.
		/// </summary>
		protected override ObjectTypeInfo.AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				if (pAcceptedTypes == null) {
					// This is created lazily on first access with no locking. Concurrent first
					// calls may each build an array, but every copy has the same contents.
					pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[29];
					decimal max_integral_val = decimal.MaxValue;
					decimal min_integral_val = decimal.MinValue;
					decimal epsilon = decimal.One;
					// Builds 29 entries, one for each decimal scale from 0 to 28. Entry i accepts
					// a decimal whose epsilon is 10**-i, and whose limits are decimal.MaxValue and
					// decimal.MinValue scaled down by i places. For example, entry 2 has epsilon
					// 0.01 and a maximum of about 7.9e26.
					for (int i = 0; i <= 28; ++i) {
						pAcceptedTypes[i] = new ObjectTypeInfo.AcceptedNativeTypeInformation(new CurrencyTypeInfo(epsilon, min_integral_val, max_integral_val, true), typeof(decimal), typeof(decimal?));
						// The limits and the epsilon shrink together, so the integral part plus
						// the fraction digits of each entry stays within the 28 to 29 digits a
						// decimal holds.
						max_integral_val *= (decimal)0.1;
						min_integral_val *= (decimal)0.1;
						epsilon *= (decimal)0.1;
					}
				}
				return pAcceptedTypes;
			}
		}

		#endregion

		#region CLASS-BOUND PROPERTIES

		/// <summary>
		/// Return the universal TypeInfo for CurrencyTypeInfo's.
		/// </summary>
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}

		static private CurrencyTypeInfo pUniverse;
		/// <summary>
		/// A currency type restricting numeric values to .NET's 28-digit integral and fractions.
		/// </summary>
		/// <remarks>
		/// The Universe type anticipates a need to be more conservative by accepting only values that can be
		/// stored portably in .Net and other DBMS systems.
		/// </remarks>
		public static CurrencyTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new CurrencyTypeInfo(null, null, true);
				return pUniverse;
			}
		}

		/// <summary>
		/// A clone of Universe which disallows null values.
		/// </summary>
		static private CurrencyTypeInfo pNonNullUniverse;
		/// <inheritdoc cref="Universe"/>
		public static CurrencyTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new CurrencyTypeInfo(null, null, false);
				return pNonNullUniverse;
			}
		}
		/// <summary>
		/// Indicates if AsNativeType will convert from the other class' native type.
		/// </summary>
		/// <param name="to_test">The .Net type to be tested</param>
		/// <returns>True if this type is known.</returns>
		static public bool AcceptedNativeType(Type to_test) {
			// This reads the backing field directly, not the AcceptedTypes property. It will be
			// null until AcceptedTypes has been read at least once.
			return ObjectTypeInfo.AcceptedNativeType(to_test, Universe.AcceptedTypes);
		}

		#endregion

		#region OBJECT INTERFACE FUNCTIONS

		/// <summary>
		/// Converts the given value to decimal after having applied the limits represented
		/// by this type. If the to_convert value is of a data type that is not accepted natively
		/// this type, the returned value is dependent upon the accepted data types see <see cref="AcceptedTypes"/>
		/// </summary>
		/// <param name="to_convert">The object that is to be converted.</param>
		/// <param name="convert_to">The desired type of the result.</param>
		/// <returns>The decimal or null representation of to_convert</returns>
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}

		/// <summary>
		/// Converts the given value to decimal after having applied the limits represented
		/// by type of convert_to. If the to_convert value is of a data type that is not accepted natively
		/// this type, the returned value is dependent upon the accepted data types see <see cref="AcceptedTypes"/>
		/// </summary>
		/// <param name="to_convert">The object that is to be converted.</param>
		/// <param name="convert_to">The desired type of the result.</param>
		/// <returns>The decimal or null representation of to_convert</returns>
		/// <exception cref="InvalidCastException">Thrown if a non-supported <paramref name="convert_to"/> is given.</exception>
		static public object AsNativeType(object to_convert, Type convert_to) {
			// Widen normalizes the input before the target type is checked, so a null input
			// returns null for any convert_to. A non-decimal target throws only when the value is
			// not null.
			object coerced_to_convert = Widen(to_convert);
			if (coerced_to_convert == null)
				return null; // input was null
			if (convert_to == typeof(decimal) || convert_to == typeof(decimal?)) {
				return coerced_to_convert;
			}
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by CurrencyTypeInfo.AsNativeType"), convert_to));
		}

		protected override TypeInfo GenerateCopy(bool allowNull, object min, object max, TypeInfo epsType, object eps) {
			return new CurrencyTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new CurrencyTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new CurrencyTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// Min and max are adjusted to multiples of eps, so the intersection keeps limits that
			// fall on its own grid.
			return new CurrencyTypeInfo(epsType, eps, FixedPointBaseTypeInfo.DoEpsilonAdjustment(min, eps, 0), FixedPointBaseTypeInfo.DoEpsilonAdjustment(max, eps, 0), allowNull);
		}

		private const string TypeSpecName = "currency";
		protected override string GenericTypeSpecName { [return: Invariant] get { return TypeSpecName; } }

		/// <summary>
		/// Return the TypeInfo for CurrencyTypeInfo's.
		/// </summary>
		protected override TypeInfo UniversalType {
			get {
				return CurrencyTypeInfo.Universe;
			}
		}

		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}

		#endregion

		#region EPSILON-BOUND ATTRIBUTES

		/// <summary>
		/// Return the divisions-info type that this object type needs.
		/// </summary>
		protected override IntegralTypeInfo DivisionsType { get { return null; } }

		static private TypeInfo[] pStaticEpsilonTypes = null;
		/// <summary>
		/// A CurrencyTypeInfo can serve as its own divisions-info type. It is easier to use this as the epsilon-type than to
		/// figure out what has to be in the actual eps-value.
		/// </summary>
		protected override TypeInfo[] EpsilonTypes { get { return StaticEpsilonTypes; } }
		/// <inheritdoc cref="EpsilonTypes"/>
		static private TypeInfo[] StaticEpsilonTypes {
			get {
				if (pStaticEpsilonTypes == null) {
					// The epsilon type is a non-null currency type whose step is 1e-28, the
					// smallest scale a decimal supports. Any epsilon that is a power-of-ten
					// fraction down to 28 places is therefore a member of it.
					pStaticEpsilonTypes = new TypeInfo[] { new CurrencyTypeInfo((object)1e-28m, null, false) };
				}
				return pStaticEpsilonTypes;
			}
		}

		#endregion

		#region TypeInfo.Builder and TypeInfo.Builder.BuilderFromValues classes

		/// <summary>
		/// A TypeInfo.Builder that will produce instances of this class.
		/// </summary>
		protected class Builder : OrderedContinuousTypeInfo.Builder {
			/// <summary>
			/// The constructor provides CurrencyTypeInfo-specific information to the base class implementation.
			/// </summary>
			/// <param name="context">The context of the builder</param>
			public Builder(TypeInfoBuilder context)
				: base(CurrencyTypeInfo.Universe, context, null, CurrencyTypeInfo.StaticEpsilonTypes) {
			}
		}
		/// <summary>
		/// A TypeInfo.Builder.BuilderFromValues that produces this kind of type info class.
		/// </summary>
		protected class BuilderFromValues : OrderedContinuousTypeInfo.BuilderFromValues {
			/// <summary>
			/// The constructor provides CurrencyTypeInfo-specific information to the base class implementation.
			/// </summary>
			/// <param name="baseType">The oject which provides the default values.</param>
			public BuilderFromValues(CurrencyTypeInfo baseType)
				: base(baseType) {
			}
			/// <see cref="OrderedTypeInfoBuilder.BuilderFromValues.FinishedObject"/>
			public override TypeInfo FinishedObject() {
				// A builder that saw at least one non-null value produces its own currency type
				// from the collected epsilon and limits. Otherwise the base handles the case with
				// no non-null values.
				if (NonNullIncluded)
					return new CurrencyTypeInfo(EpsilonType, Epsilon, Minimum, Maximum, NullIncluded);
				else
					return base.FinishedObject();
			}
		}
		#endregion

		#region INTERFACING TO TYPE-RENDERING-SERVICES

		/// <summary>
		/// Returns an instance of a TypeFormatter that is able to process this type. The TypeFormatter is given a culture.
		/// </summary>
		/// <param name="ci">The culture from where the currency symbols are taken from.</param>
		/// <returns>A TypeFormatter with a currency symbol from the culture information</returns>
		public override TypeFormatter GetTypeFormatter(CultureInfo ci) {
			return new Formatter(this, ci);
		}

		/// <summary>
		/// Returns an instance of a TypeFormatter that is able to process this type. The TypeFormatter is given a style containing a currency symbol.
		/// </summary>
		/// <param name="options">The style containing a currency symbol</param>
		/// <returns>A TypeFormatter with a currency symbol in the style</returns>
		public override TypeFormatter GetTypeFormatter(Style.IStyle options) {
			return new Formatter(this, options);
		}

		/// <summary>
		/// Returns an instance of a TypeEditTextHandler that is able to process this type. The TypeEditTextHandler is given a culture.
		/// </summary>
		/// <param name="ci">The culture from where the currency symbols are taken from.</param>
		/// <returns>A TypeEditTextHandler with a currency symbol from the culture information</returns>
		public override TypeEditTextHandler GetTypeEditTextHandler(CultureInfo ci) {
			return new Formatter(this, ci);
		}

		/// <summary>
		/// Returns an instance of a TypeEditTextHandler that is able to process this type. The TypeEditTextHandler is given a style containing a currency symbol.
		/// </summary>
		/// <param name="options">The style containing a currency symbol</param>
		/// <returns>A TypeEditTextHandler with a currency symbol in the style</returns>
		public override TypeEditTextHandler GetTypeEditTextHandler(Style.IStyle options) {
			return new Formatter(this, options);
		}
		private class Formatter : CurrencyFormatter, TypeEditTextHandler, TypeFormatter, FormatterProperties, TypePictureProvider {
			private readonly CurrencyTypeInfo Type;
			private SizingInformation? pSizingInformation;

			/// <summary>
			/// Construct a CurrencyFormatter for a given CultureInfo, i.e. uses the currency symbols from the CultureInfo
			/// </summary>
			/// <param name="type">The CurrencyTypeInfo that this CurrencyFormatter belongs to.</param>
			/// <param name="ci">The CultureInfo that contains currency symbols.</param>
			public Formatter(CurrencyTypeInfo type, CultureInfo ci)
				: base(ci.NumberFormat, FixedPointBaseTypeInfo.MinDecimalDigitsForEpsilon(type), FixedPointBaseTypeInfo.MaxDecimalDigitsForEpsilon(type)) {
				Type = type;
				SetupInfo();
			}

			/// <summary>
			/// Construct a CurrencyFormatter for a given IStyle, i.e. uses the currency symbols from the IStyle
			/// </summary>
			/// <param name="type">The CurrencyTypeInfo that this CurrencyFormatter belongs to.</param>
			/// <param name="style">The IStyle that contains "Currency" attributes with the currency symbol.</param>
			public Formatter(CurrencyTypeInfo type, Style.IStyle style)
				: base(style.Facets["Currency"]) {
				Type = type;
				SetupInfo();
			}

			protected override void SanitizeInfo() {
				decimal numerator;
				decimal denominator;
				// A null epsilon is treated as the fraction 0/1. That takes the numerator == 0
				// branch below and allows all 28 fraction digits.
				if (Type.Epsilon == null) {
					numerator = 0;
					denominator = 1;
				} else
					Type.EpsilonToReducedFractionalForm(Type.Epsilon, out numerator, out denominator);
				uint fracDigits;
				// Note that this is a zero-acceptance comparison, since we reduced.
				if (numerator == 0)
					fracDigits = 28;
				else
					fracDigits = (uint)Math.Ceiling(Math.Log10((double)denominator) - Math.Log10((double)numerator));
				// The sanitized maximum can only grow here, so the edit text is never shorter than
				// the digits the epsilon requires.
				if (SaneMaximumFractionDigits < fracDigits)
					SaneMaximumFractionDigits = fracDigits;
				base.SanitizeInfo();
			}

			/// <summary>
			/// Edit text uses the sanitized marks and sanitized digit counts rather than the
			/// display settings, so that ParseEditText can read it back.
			/// </summary>
			public string FormatForEdit(object val) {
				DoSanitizeInfo();
				bool isNeg;
				int intPlaces;
				StringBuilder result = GenerateDigits(val, true, out isNeg, out intPlaces);
				InsertRadixMarkAndForceDigits(result, ref intPlaces, WhichMarks.Sanitized);
				// The third argument is the count of fraction characters. It is measured after the
				// radix mark is inserted, because that insertion updates intPlaces.
				InsertGroupMarks(result, true, result.Length - intPlaces);
				InsertCurrencySymbolAndSign(result, isNeg, WhichMarks.Sanitized);
				return result.ToString();
			}

			public object ParseEditText(string str) {
				DoStripInfo();
				int start = 0;
				int end = str.Length;
				bool isNeg = false;
				int exponent = 0;
				int currencies = 0;
				// The order matters. Spaces come off first, then a currency symbol is accepted
				// either before or after the sign, so both "$-5" and "-$5" parse. The currencies
				// counter is shared across both calls.
				StripSpaces(str, ref start, ref end);
				StripCurrencySymbol(str, ref start, ref end, ref currencies);
				StripSign(str, ref start, ref end, ref isNeg, ref exponent);
				StripCurrencySymbol(str, ref start, ref end, ref currencies);
				StringBuilder result = LoadStringBuilder(str, start, end);
				StripGroupMarks(result);
				int implicitDecimals;
				StripRadixMark(result, out implicitDecimals);
				// The sign is added back only after the group and radix marks are removed, so the
				// invariant parse sees a plain signed number.
				if (isNeg)
					result.Insert(0, '-');
				// Parse with the invariant format because the culture-specific marks are already
				// gone from the buffer; only digits, an optional leading '-' and possibly a '.'
				// remain.
				decimal retval = decimal.Parse(result.ToString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				// Each implicit decimal scales the parsed value down by one place. For example,
				// "12345" with two implicit decimals becomes 123.45. Zero or a negative count
				// leaves the value unchanged.
				while (--implicitDecimals >= 0)
					retval *= (decimal)0.1;
				return retval;
			}

			public SizingInformation SizingInformation {
				get {
					if (!pSizingInformation.HasValue) {
						uint width;
						// Without both limits the width of the longest value is unknown, so a
						// fixed width of 100 is used. Otherwise the width is the longer of the two
						// formatted limits. The result is cached for the life of this formatter.
						if (Type.MinLimit == null || Type.MaxLimit == null)
							width = 100;
						else {
							width = (uint)Format(Type.MinLimit).Length;
							uint maxWidth = (uint)Format(Type.MaxLimit).Length;
							if (maxWidth > width)
								width = maxWidth;
						}
						pSizingInformation = new SizingInformation(GeneralKeyBuilder.I("0123456789"), width, 1);
					}
					return pSizingInformation.Value;
				}
			}

			/// <summary>
			/// Null is shown as an empty string. Display uses the actual culture or style marks,
			/// not the sanitized ones.
			/// </summary>
			public string Format(object val) {
				if (val == null)
					return "";
				DoSetupInfo();
				bool isNeg;
				int intPlaces;
				StringBuilder result = GenerateDigits(val, false, out isNeg, out intPlaces);
				InsertRadixMarkAndForceDigits(result, ref intPlaces, WhichMarks.Actual);
				InsertGroupMarks(result, false, result.Length - intPlaces);
				InsertCurrencySymbolAndSign(result, isNeg, WhichMarks.Actual);
				return result.ToString();
			}

			public StringAlignment PreferredAlignment {
				get {
					return StringAlignment.Far;
				}
			}

			public TypeInfo GetTypeInfo() {
				return Type;
			}

			public string Picture {
				get {
					int intPlaces;
					StringBuilder positive = new StringBuilder();
					// A group prefix "#," is written only when the first group size is nonzero.
					if (GroupSizes.Length != 0 && GroupSizes[0] != 0)
						positive.Append("#,");
					positive.Append('0');
					intPlaces = 0;
					InsertRadixMarkAndForceDigits(positive, ref intPlaces, WhichMarks.Picture);
					InsertCurrencySymbolAndSign(positive, false, WhichMarks.Picture);
					StringBuilder negative = new StringBuilder();
					if (GroupSizes.Length != 0 && GroupSizes[0] != 0)
						negative.Append("#,");
					negative.Append('0');
					intPlaces = 0;
					InsertRadixMarkAndForceDigits(negative, ref intPlaces, WhichMarks.Picture);
					InsertCurrencySymbolAndSign(negative, true, WhichMarks.Picture);
					// Builds the positive and the negative pattern, joined with ';' in the usual
					// two-section picture form.
					positive.Append(';');
					positive.Append(negative);
					return positive.ToString();
				}
			}
		}
		#endregion
	}
}
