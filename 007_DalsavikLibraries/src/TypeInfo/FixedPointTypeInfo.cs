/*
 * Describes a decimal fixed-point type: a TypeInfo whose values are System.Decimal, with an
 * epsilon (the step between values), optional lower and upper limits, and a flag for whether null
 * is allowed. Shared static objects (Universe, NonNullUniverse, the epsilon-type list and the
 * accepted-types table) are each built on first read and reused after that. Conversion widens the
 * input with the inherited Widen, then accepts only decimal or decimal? as the target. The nested
 * Formatter takes its fraction-digit counts from the type's epsilon. Its formatting, edit-text and
 * picture members share the base formatter's helpers for building digits, marks and signs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	[Serializable]
	public class FixedPointTypeInfo : FixedPointBaseTypeInfo {
		/// <summary>
		/// Stays null until the AcceptedTypes getter first runs, and then holds 29 entries.
		/// </summary>
		private static ObjectTypeInfo.AcceptedNativeTypeInformation[] pAcceptedTypes;
		/// <summary>
		/// returns an array of info about each valid epsilon of our native type.
		/// </summary>
		protected override ObjectTypeInfo.AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				if (pAcceptedTypes == null) {
					// There are 29 entries for the epsilons 1, 0.1, 0.01 … 1E-28. Decimal cannot
					// hold a scale greater than 28, so 1E-28 is the finest step.
					pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[29];
					decimal eps = decimal.One;
					decimal min = decimal.MinValue;
					decimal max = decimal.MaxValue;
					for (int i = 0; i <= 28; ++i) {
						pAcceptedTypes[i] = new ObjectTypeInfo.AcceptedNativeTypeInformation(new FixedPointTypeInfo(eps, min, max, true), typeof(decimal), typeof(decimal?));
						// The limits shrink by the same factor as epsilon. For example, at i = 2
						// the epsilon is 0.01 and the limits are decimal.MinValue and
						// decimal.MaxValue times 0.01.
						eps *= 0.1m;
						min *= 0.1m;
						max *= 0.1m;
					}
				}
				return pAcceptedTypes;
			}
		}
		private static FixedPointTypeInfo pUniverse;
		public override TypeInfo GenericUniverse { get { return Universe; } }
		public static FixedPointTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new FixedPointTypeInfo(null, null, true);
				return pUniverse;
			}
		}
		private static FixedPointTypeInfo pNonNullUniverse;
		public static FixedPointTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new FixedPointTypeInfo(null, null, false);
				return pNonNullUniverse;
			}
		}
		public static bool AcceptedNativeType(Type to_test) {
			// Reads the table through Universe, so the first call also builds that table.
			return ObjectTypeInfo.AcceptedNativeType(to_test, Universe.AcceptedTypes);
		}
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		public static object AsNativeType(object to_convert, Type convert_to) {
			to_convert = Widen(to_convert);
			// A null input returns null before the target type is checked, so null succeeds even
			// when convert_to is unsupported.
			if (to_convert == null)
				return null;
			else if (convert_to == typeof(decimal) || convert_to == typeof(decimal?))
				return to_convert;
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by FixedPointTypeInfo.AsNativeType"), convert_to));
		}
		#region Basic TypeInfo methods
		// This is used by routines that automatically generate TypeInfo objects based on Epsilon and enum names.
		// It has to remain stable across releases so don't change this name.
		private const string TypeSpecName = "fixedpoint";
		protected override TypeInfo GenerateCopy(bool allowNull, object min, object max, TypeInfo epsType, object eps) {
			return new FixedPointTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new FixedPointTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new FixedPointTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// This differs from the plain intersection in one way: min and max are first passed
			// through DoEpsilonAdjustment against eps before the new type is built.
			return new FixedPointTypeInfo(epsType, eps, DoEpsilonAdjustment(min, eps, 0), DoEpsilonAdjustment(max, eps, 0), allowNull);
		}
		public FixedPointTypeInfo(object min, object max, bool allow_null)
			: base(min, max, allow_null) {
		}
		public FixedPointTypeInfo(decimal eps, object min, object max, bool allow_null)
			: base(StaticEpsilonTypes[0], eps, min, max, allow_null) {
		}
		private FixedPointTypeInfo(TypeInfo epsType, object eps, object min, object max, bool allow_null)
			: base(epsType, eps, min, max, allow_null) {
		}
		protected override string GenericTypeSpecName { [return: Invariant]get { return TypeSpecName; } }
		protected override TypeInfo UniversalType { get { return Universe; } }
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		protected class BuilderFromValues : OrderedContinuousTypeInfo.BuilderFromValues {
			public BuilderFromValues(FixedPointTypeInfo baseType)
				: base(baseType) {
			}
			// Useful for an application to generate a TypeInfo object that is a mixture
			// of computed limits, NonNull and/or NonNull. This method gathers up the values provided by
			// the Build member functions.
			public override TypeInfo FinishedObject() {
				if (NonNullIncluded) {
					// Runs only when non-null values were seen. It keeps the gathered epsilon and
					// limits and allows null only if a null was also seen. Every other case goes
					// to the base builder.
					return new FixedPointTypeInfo(EpsilonType, Epsilon, Minimum, Maximum, NullIncluded);
				} else
					return base.FinishedObject();
			}
		}
		protected class Builder : OrderedContinuousTypeInfo.Builder {
			public Builder(TypeInfoBuilder context)
				: base(Universe, context, null, StaticEpsilonTypes) {
			}
		}
		protected override IntegralTypeInfo DivisionsType { get { return null; } }
		private static TypeInfo[] pStaticEpsilonTypes;
		protected override TypeInfo[] EpsilonTypes { get { return StaticEpsilonTypes; } }
		private static TypeInfo[] StaticEpsilonTypes {
			get {
				if (pStaticEpsilonTypes == null)
					pStaticEpsilonTypes = new TypeInfo[] { new FixedPointTypeInfo(1E-28m, null, false) };
				return pStaticEpsilonTypes;
			}
		}
		public override TypeFormatter GetTypeFormatter(CultureInfo ci) {
			return new Formatter(this, ci);
		}
		public override TypeFormatter GetTypeFormatter(Style.IStyle options) {
			return new Formatter(this, options);
		}
		public override TypeEditTextHandler GetTypeEditTextHandler(CultureInfo ci) {
			return new Formatter(this, ci);
		}
		public override TypeEditTextHandler GetTypeEditTextHandler(Style.IStyle options) {
			return new Formatter(this, options);
		}
		#endregion // Basic TypeInfo methods

		#region Formatter class
		/// <summary>
		/// One class serves as the formatter, the edit-text handler and the picture provider, so
		/// every GetTypeFormatter and GetTypeEditTextHandler overload returns a Formatter.
		/// </summary>
		private class Formatter : FixedPointFormatter, TypeEditTextHandler, TypePictureProvider {
			public Formatter(FixedPointTypeInfo type, CultureInfo ci)
				: base(ci.NumberFormat, MinDecimalDigitsForEpsilon(type), MaxDecimalDigitsForEpsilon(type)) {
				this.Type = type;
				SetupInfo();
			}
			public Formatter(FixedPointTypeInfo type, Style.IStyle style)
				: base(style.Facets["FixedPoint"]) {
				this.Type = type;
				SetupInfo();
			}
			readonly private FixedPointTypeInfo Type;
			private SizingInformation? pSizingInformation;
			public SizingInformation SizingInformation {
				get {
					// The width is computed once per formatter and cached.
					if (!pSizingInformation.HasValue) {
						uint width;
						// Without both limits there is no bound on the text length, so a fixed
						// width of 100 is used.
						if (Type.MinLimit == null || Type.MaxLimit == null)
							width = 100;
						else {
							// Otherwise the width is the longer formatted limit. For limits -5.00
							// and 12.00 both strings are 5 characters, so the width is 5.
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
			/// Raises the maximum number of fraction digits if needed so the epsilon value can be represented.
			/// </summary>
			protected override void SanitizeInfo() {
				// Coerce MaximumFractionDigits based on Epsilon
				decimal num;
				decimal den;
				// A missing epsilon is treated as zero, which calls for the full 28 fraction
				// digits.
				if (Type.Epsilon == null) {
					num = 0;
					den = decimal.One;
				} else
					Type.EpsilonToReducedFractionalForm(Type.Epsilon, out num, out den);
				// The digit count is ceil(log10(den) - log10(num)). For epsilon 0.05, reduced to
				// 1/20, that is ceil(1.301 - 0) = 2 digits.
				uint suggestedMaxDigits = num == 0 ? 28u : (uint)Math.Ceiling(Math.Log10((double)den) - Math.Log10((double)num));
				// This step only raises the limit and never lowers a larger configured value.
				if (SaneMaximumFractionDigits < suggestedMaxDigits)
					SaneMaximumFractionDigits = suggestedMaxDigits;
				base.SanitizeInfo();
			}
			/// <summary>
			/// Format the value for editing.
			/// </summary>
			/// <param name="val"></param>
			/// <returns></returns>
			public string FormatForEdit(object val) {
				DoSanitizeInfo();
				bool negative;
				int radixpos;
				System.Text.StringBuilder b = GenerateDigits(val, true, out negative, out radixpos);
				// The radix step updates radixpos by reference, and the group-mark length on the
				// next line depends on that updated value. The sign goes on last so it is never
				// grouped.
				InsertRadixMarkAndForceDigits(b, ref radixpos, WhichMarks.Sanitized);
				InsertGroupMarks(b, true, b.Length - radixpos);
				InsertSign(b, negative, WhichMarks.Sanitized);
				return b.ToString();
			}
			/// <summary>
			/// Parse the string assuming it was generated via a call to FormatForEdit, possibly edited to add an optional sign and/or delete exactly zero or one each of preceeding zero, space, or trailing nonzero.
			/// </summary>
			/// <param name="str"></param>
			/// <returns></returns>
			public object ParseEditText(string str) {
				DoStripInfo();
				int start = 0;
				int end = str.Length;
				bool negative = false;
				int sign_chars_removed = 0;
				// Spaces and the sign are removed first, while they are still at the string's
				// ends. After that only group marks and the radix mark remain to strip.
				NumberFormatter.StripSpaces(str, ref start, ref end);
				StripSign(str, ref start, ref end, ref negative, ref sign_chars_removed);
				System.Text.StringBuilder b = NumberFormatter.LoadStringBuilder(str, start, end);
				StripGroupMarks(b);
				int radixpos;
				StripRadixMark(b, out radixpos);
				// The sign is put back as a plain "-" because the parse below uses the invariant
				// culture, not the display culture.
				if (negative)
					b.Insert(0, Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("-"));
				// decimal.Parse throws FormatException when nothing parseable is left (for example
				// an empty string) and OverflowException when the digits exceed decimal's range.
				decimal ret = decimal.Parse(b.ToString(), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
				// Scales the parsed digits down once for each position reported by StripRadixMark.
				// If it reports 2 for "123456", the result is 1234.56. A zero or negative count
				// leaves the value unchanged.
				while (--radixpos >= 0)
					ret *= 0.1m;
				return ret;
			}

			/// <summary>
			/// Default format of the value.
			/// </summary>
			/// <param name="val"></param>
			public string Format(object val) {
				if (val == null) {
					return "";
				}
				DoSetupInfo();
				bool negative;
				int radixpos;
				System.Text.StringBuilder b = GenerateDigits(val, false, out negative, out radixpos);
				// Format uses the Actual marks and FormatForEdit uses the Sanitized ones, so
				// display text and edit text can differ in their marks and digit counts.
				InsertRadixMarkAndForceDigits(b, ref radixpos, WhichMarks.Actual);
				InsertGroupMarks(b, false, b.Length - radixpos);
				InsertSign(b, negative, WhichMarks.Actual);
				return b.ToString();
			}

			#region TypeEditTextHandler members
			#region TypeFormatter members
			/// <summary>
			/// By default, right-justify numeric types in controls and reports.
			/// </summary>
			public StringAlignment PreferredAlignment { get { return StringAlignment.Far; } }
			public TypeInfo GetTypeInfo() {
				return Type;
			}
			#endregion // TypeFormatter

			#region TypePictureProvider members
			public string Picture {
				get {
					int radixpos;
					System.Text.StringBuilder positive = new System.Text.StringBuilder();
					// A first group size of zero means no grouping, so "#," is omitted.
					if (GroupSizes.Length != 0 && GroupSizes[0] != 0)
						positive.Append("#,");
					positive.Append('0');
					radixpos = 0;
					// radixpos starts at 0 because the pattern has only the single placeholder
					// digit before the radix step runs.
					InsertRadixMarkAndForceDigits(positive, ref radixpos, WhichMarks.Picture);
					InsertSign(positive, false, WhichMarks.Picture);
					System.Text.StringBuilder negativePart = new System.Text.StringBuilder();
					if (GroupSizes.Length != 0 && GroupSizes[0] != 0)
						negativePart.Append("#,");
					negativePart.Append('0');
					radixpos = 0;
					InsertRadixMarkAndForceDigits(negativePart, ref radixpos, WhichMarks.Picture);
					InsertSign(negativePart, true, WhichMarks.Picture);
					// The result has the form "positive;negative", with each section built the
					// same way apart from its sign.
					positive.Append(';');
					positive.Append(negativePart);
					return positive.ToString();
				}
			}
			#endregion
			#endregion // TypeEditTextHandler
		}
		#endregion // Formatter class
	}

	/// <summary>
	/// Implementation helper for formatting of rational numbers in arbitrary number bases
	/// </summary>
	class FixedPointFormatter : FractionFormatter {
		/// <summary>
		/// The culture's NumberDecimalDigits becomes both the minimum and the maximum digit count.
		/// </summary>
		public FixedPointFormatter(NumberFormatInfo nfi) : this(nfi, (uint)nfi.NumberDecimalDigits) {
		}
		public FixedPointFormatter(NumberFormatInfo nfi, uint decimalDigits) : this(nfi, decimalDigits, decimalDigits) {
		}
		public FixedPointFormatter(NumberFormatInfo nfi, uint minDecimalDigits, uint maxDecimalDigits) : base(nfi) {
			// The separators and group sizes are all copied from the supplied NumberFormatInfo.
			RadixMark = nfi.NumberDecimalSeparator;
			MinimumFractionDigits = minDecimalDigits;
			MaximumFractionDigits = maxDecimalDigits;
			GroupMark = nfi.NumberGroupSeparator;
			SetGroupSizesFromIntArray(nfi.NumberGroupSizes);
		}
		/// <summary>
		/// This constructor reads the "Fraction" facet of the given facet, not a fixed-point facet.
		/// </summary>
		public FixedPointFormatter(Style.IFacet style) : base(style.Facets["Fraction"]) {
		}
	}
}
