using System;
using System.Globalization;
using System.Reflection;

using Dalsavik.Libraries.Translation;

// This module is used by both Client and Server, which are at different severity levels. Make sure the translation severities assigned here are applicable to both projects.

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Implements conversions for <c>bool</c> types. <c>BoolTypeInfo</c> may be created as a fundamental type using the <see cref="BoolTypeInfo()"/> constructor, or specified potentially partially within a <see cref="TypeInfoBuilder"/> via the <see cref="TypeInfo.TypeSpec"/> method.
	/// </summary>
	/// <remarks>
	/// <para>Null values are supported for all checks, and as indicated as an optional value.</para>
	/// </remarks>
	[Serializable()]
	public class BoolTypeInfo : ObjectTypeInfo, TypeFormatter, FormatterProperties {
		/// <summary>
		/// Construct a new <see cref="BoolTypeInfo"/>.
		/// </summary>
		/// <param name="allow_null">Whether or not the resulting type should accept <c>null</c>s</param>
		public BoolTypeInfo(bool allow_null)
			: base(allow_null) {
		}

		/// <summary>
		/// Construct a new <see cref="BoolTypeInfo"/>. By default the resulting type is nullable.
		/// </summary>
		public BoolTypeInfo()
			: this(true) {
		}
        /// <summary>
        /// Attempts to widen the given <paramref name="to_convert"/> natural type to a <c>bool</c> type as appropriate.
        /// </summary>
        /// <param name="to_convert">The natural type to convert to <c>bool</c>.</param>
        /// <returns>The <c>bool</c> type created from the <paramref name="to_convert"/>.</returns>
        /// <exception cref="InvalidCastException">The <paramref name="to_convert"/> type is not compatible with <see cref="BoolTypeInfo"/>.</exception>
        private static Nullable<bool>   Widen(Object to_convert) {
			// This throws the prepared InvalidCastException for non-bool input. A null input
			// returns null without an exception.
			System.Exception ex;
			var result = TryWiden(to_convert, out ex);
			if (ex != null)
				throw ex;
			return result;
		}
        /// <summary>
        /// Attempts to widen the given <paramref name="to_convert"/> natural type to a <c>bool</c> type as appropriate.
        /// </summary>
        /// <param name="to_convert">The natural type to convert to <c>bool</c>.</param>
        /// <param name="ex">On return contains <c>null</c> if the conversion is successful, otherwise an exception object representing the inability to convert <paramref name="to_convert"/>. If an exception is returned <c>null</c> is returned as well. This value is always initialized on entry.</param>
        /// <returns><c>null</c> if <paramref name="to_convert"/> is <c>null</c> or the result of converting <paramref name="to_convert"/> otherwise. If <paramref name="to_convert"/> is not <c>null</c> and the result is <c>null</c> there was an exception during the attempted conversion. In this case <paramref name="ex"/> will be set to a non-<c>null</c> value.</returns>
        private static bool? TryWiden(Object to_convert, out System.Exception ex) {
			ex = null;
			if (to_convert == null)
				return null;
			// Only a boxed bool is accepted. Strings such as "true" and numbers such as 1 are
			// rejected and are not converted.
			if (to_convert is bool) {
				return (bool)to_convert;
			}
			ex = new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to BoolTypeInfo methods"), to_convert.GetType()));
			return null;
		}

        /// <summary>
        /// Based on the structure of <see cref="BoolTypeInfo"/>, <see cref="ObjectTypeInfo.AcceptedNativeTypeInformation"/> may only ever specify <c>bool</c> as an argument.
        /// </summary>
        protected override ObjectTypeInfo.AcceptedNativeTypeInformation[]	AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}
		/// <summary>
		/// One entry covers both bool and bool?, so either native type is accepted.
		/// </summary>
		private static readonly ObjectTypeInfo.AcceptedNativeTypeInformation[]	pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[] {
			new ObjectTypeInfo.AcceptedNativeTypeInformation(new BoolTypeInfo(true), typeof(bool), typeof(bool?))
		};

        /// <summary>
        /// Identify whether or not the given <c>native type</c> is accepted by <see cref="BoolTypeInfo"/>.
        /// </summary>
        /// <param name="to_test">The <c>native type</c> to attempt to identify as acceptable "This type info is reversibly convertible to C#-native type x, as is any nullable variant thereof."</param>
        /// <returns><c>null</c> if <paramref name="to_test"/> is accepted by the given <see cref="BoolTypeInfo"/> or type information indicating how it is not.</returns>
        /// <seealso cref="ObjectTypeInfo.AcceptedNativeTypeInformation"/>
        public static bool     AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}

        /// <summary>
        /// Backend of call to statically attempt to widen <paramref name="to_convert"/> to <paramref name="convert_to"/>.
        /// </summary>
        /// <param name="to_convert">The natural type to convert to <paramref name="convert_to"/></param>
        /// <param name="convert_to">The native type to convert <paramref name="to_convert"/> to.</param>
        /// <returns>The native type created from <paramref name="to_convert"/> appropriate for <see cref="BoolTypeInfo"/>.</returns>
        /// <exception cref="InvalidCastException"><paramref name="to_convert"/> is not accepted by <see cref="BoolTypeInfo"/> or if <paramref name="convert_to"/> is a type that <see cref="BoolTypeInfo"/> does not understand and cannot do conversions to.</exception>
        /// <seealso cref="AcceptedNativeType(Type)"/>
        public override Object  GenericAsNativeType(Object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}

		/// <summary>
		/// Backend of call to statically attempt to widen <paramref name="to_convert"/> to <paramref name="convert_to"/>.
		/// </summary>
		/// <param name="to_convert">The natural type to convert to <paramref name="convert_to"/></param>
		/// <param name="convert_to">The native type to convert <paramref name="to_convert"/> to.</param>
		/// <returns>The natural type widened from <paramref name="to_convert"/> appropriate for <see cref="BoolTypeInfo"/>.</returns>
		/// <seealso cref="AcceptedNativeType(Type)"/>
		/// <exception cref="InvalidCastException"><paramref name="to_convert"/> is not accepted by <see cref="BoolTypeInfo"/> or if <paramref name="convert_to"/> is a type that <see cref="BoolTypeInfo"/> does not understand and cannot do conversions to.</exception>
		public static Object AsNativeType(Object to_convert, Type convert_to) {
			var val = Widen(to_convert);
            // A null value is returned before the target type is checked, so a null converts to
            // any convert_to without error.
            if (val == null)
                return null;
            // The Nullable<bool> is boxed as a plain bool, so both target types receive the same
            // boxed value.
            if (convert_to == typeof(bool) || convert_to == typeof(Nullable<bool>))
				return val;
            else
                throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by BoolTypeInfo.AsNativeType"), convert_to));
		}

		/// <summary>
		/// Statically test if the given natural type <paramref name="first"/> equals the other natural type <paramref name="second"/>.
		/// </summary>
		/// <param name="first">First natural type to test</param>
		/// <param name="second">Second natural type to test</param>
		/// <returns>true if <paramref name="first"/> equals <paramref name="second"/>, false otherwise.</returns>
		public override bool	GenericEquals(Object first, Object second) {
			return Equals(first, second);
		}

		/// <summary>
		/// Statically test if the given natural type <paramref name="first"/> equals the other natural type <paramref name="second"/>.
		/// </summary>
		/// <param name="first">First natural type to test</param>
		/// <param name="second">Second natural type to test</param>
		/// <returns>true if <paramref name="first"/> equals <paramref name="second"/>, false otherwise.</returns>
		public static bool	Equals(Object first, Object second) {
			// Both values are widened first, so a non-bool argument throws InvalidCastException
			// even when compared with null.
			first = Widen(first);
			second = Widen(second);
			// Null equals only null. Otherwise the two bool values are compared.
			if (first == null || second == null)
				return first == second;
			else
				return ((bool)first) == ((bool)second);
		}

		/// <summary>
		/// See if <paramref name="first"/> is greater than <paramref name="second"/>, dynamic support to <see cref="GreaterThan(object, object)"/>.
		/// </summary>
		/// <param name="first">Natural type to compare with.</param>
		/// <param name="second">Natural type to compare to.</param>
		/// <returns>true if <paramref name="first"/> is greater than <paramref name="second"/>.</returns>
		public override bool GenericGreaterThan(Object first, Object second) {
			return GreaterThan(first, second);
		}

		/// <summary>
		/// Overrides ancestor's <see cref="ObjectTypeInfo.GreaterThan(object, object)"/>. In this implementation is always false, and <paramref name="first"/> and <paramref name="second"/> are always widened.
		/// </summary>
		/// <param name="first">The value you are interested in comparing.</param>
		/// <param name="second">The value you are comparing to.</param>
		/// <returns>Whether <paramref name="first"/> is considered greater than <paramref name="second"/>.</returns>
		public static bool GreaterThan(Object first, Object second) {
			// Both values are widened only to reject non-bool input. Bool values have no order
			// here, so true is never greater than false.
			Widen(first);
			Widen(second);
			return false;
		}

		/// <summary>
		/// Access a type independent <see cref="TypeInfo"/> for <see cref="bool"/>.
		/// </summary>
		public override TypeInfo	GenericUniverse {
			get {
				return Universe;
			}
		}

		/// <summary>
		/// Access a <see cref="BoolTypeInfo"/> for <see cref="bool"/>.
		/// </summary>
		public static BoolTypeInfo Universe {
			get {
				// The lazy creation is not locked. A duplicate instance from a race is harmless
				// because TypeInfos are immutable.
				if (pUniverse == null)
					pUniverse = new BoolTypeInfo();
				return pUniverse;
			}
		}
		private static BoolTypeInfo pUniverse;	// TypeInfos are immutable so the universe can be reused.

		/// <summary>
		/// Access a <see cref="BoolTypeInfo"/> for <see cref="bool"/>, that is not nullable.
		/// </summary>
		public static BoolTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new BoolTypeInfo(false);
				return pNonNullUniverse;
			}
		}
		private static BoolTypeInfo pNonNullUniverse;	// TypeInfos are immutable so the universe can be reused.

		/// <summary>
		/// Convert and format the given natural type <paramref name="val"/> casting to <c>bool</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>bool</c> then converted to a string.</param>
		/// <returns>string representation of <paramref name="val"/> as a <c>bool</c>.</returns>
		/// <seealso cref="Widen(object)"/>
		/// <seealso cref="GenericFormatValue(object)"/>
		public override string  GenericFormatValue(Object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}

		/// <summary>
		/// Convert and format the given natural type <paramref name="val"/> casting to <c>bool</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>bool</c> then converted to a string.</param>
		/// <returns>string representation of <paramref name="val"/> as a <c>bool</c>.</returns>
		/// <seealso cref="Widen(object)"/>
		/// <seealso cref="GenericFormatValue(object)"/>
		public static string	FormatValue(Object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}

		/// <summary>
		/// Overrides default implementation to convert and format the given natural type <paramref name="val"/> casting to <c>bool</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>bool</c> then converted to a string.</param>
		/// <param name="cultureInfo">culture information used tro format the elements of the raw value.</param>
		/// <returns>string representation of <paramref name="val"/> as a <c>bool</c>.</returns>
		/// <seealso cref="Widen(object)"/>
		public override string	GenericFormatValue(Object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}

		/// <summary>
		/// Overrides default implementation to convert and format the given natural type <paramref name="val"/> casting to <c>bool</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>bool</c> then converted to a string.</param>
		/// <param name="cultureInfo">culture information used tro format the elements of the raw value.</param>
		/// <returns>string representation of <paramref name="val"/> as a <c>bool</c>.</returns>
		/// <seealso cref="Widen(object)"/>
		public static string	FormatValue(Object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
            // This uses bool.ToString, which gives "True" or "False" in every culture, so
            // cultureInfo affects only how null is formatted.
            return Widen(val).Value.ToString();
		}

		/// <summary>
		/// Overrides default implementation providing information whether greater unequal values are present in <see cref="BoolTypeInfo"/> as a whole.
		/// </summary>
		/// <param name="to_compare">Value to compare to (and cast to BoolTypeInfo as necessary)</param>
		/// <returns>true if any values in this <see cref="BoolTypeInfo"/> are greater than unequal values in <paramref name="to_compare"/></returns>
		public override bool    AnyGreaterThan(object to_compare) {
			// The bool type has only two values and no order here, so no greater value can exist.
			Widen(to_compare);	// so we document a "runtime check" here. Included for type consistency as with GreaterThan()
			return false;	// as we cannot have a 'gap' in bool types.
		}

		/// <summary>
		/// Overrides default implementation providing information whether lesser unequal values are present in <see cref="BoolTypeInfo"/> as a whole.
		/// </summary>
		/// <param name="to_compare">Value to compare to (and cast to BoolTypeInfo as necessary)</param>
		/// <returns>true if any values in this <see cref="BoolTypeInfo"/> are lesser than unequal values in <paramref name="to_compare"/></returns>
		public override bool    AnyLessThan(object to_compare) {
			Widen(to_compare);	// so we document a "runtime check" here. Included for type consistency as with GreaterThan()
			return false;	// as we cannot have a 'gap' in bool types.
		}

		/// <summary>
		/// Overrides default implementation providing the value in this type closest to <paramref name="between_adjacent_values"/>.
		/// </summary>
		/// <param name="between_adjacent_values">Value to provide closest value to.</param>
		/// <returns>a <c>bool</c> closest to <paramref name="between_adjacent_values"/> in this <see cref="BoolTypeInfo"/>.</returns>
		public override object  ClosestValueTo(object between_adjacent_values) {
			// Every bool is a member, so the closest value is the input itself, after it has been
			// checked to be a bool.
			return Widen(between_adjacent_values);
		}

		/// <summary>
		/// Overrides ancestor's <see cref="ObjectTypeInfo.CheckMembership"/>, determining if <paramref name="to_test"/> is a valid/member/element type contained within this <see cref="BoolTypeInfo"/>.
		/// </summary>
		/// <param name="to_test">Supposed member element of this <see cref="ObjectTypeInfo"/>.</param>
		/// <returns><c>null</c> if the element is valid/member, an exception describing the error otherwise.</returns>
		public override System.Exception   CheckMembership(object to_test) {
			// Null goes to the base check, which applies the allow-null setting.
			if (to_test == null)
				return base.CheckMembership(to_test);
			System.Exception m;
			// Any non-null bool is a member, so the only possible failure is the wrong-type
			// exception from TryWiden.
			TryWiden(to_test, out m);
			return m;
		}

		/// <summary>
		/// Overrides ancestor's <see cref="ObjectTypeInfo"/>, creating a copy <see cref="BoolTypeInfo"/> with the new <paramref name="allowNull"/> field specified.
		/// </summary>
		/// <param name="allowNull">A new setting of the <c>allow NULL</c> attribute.</param>
		/// <returns>A copy of this type</returns>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			// The only parameter is nullability, so a copy, intersection or union is just a new
			// instance with the given allowNull.
			return new BoolTypeInfo(allowNull);
		}

		/// <summary>
		/// Overrides ancestor's <see cref="ObjectTypeInfo"/>, creating a new <see cref="BoolTypeInfo"/> with the intersection <paramref name="allowNull"/> field specified.
		/// </summary>
		/// <param name="allowNull">A new setting of the <c>allow NULL</c> attribute.</param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			return new BoolTypeInfo(allowNull);
		}

		/// <summary>
		/// Overrides ancestor's <see cref="ObjectTypeInfo"/>, creating a new <see cref="BoolTypeInfo"/> with the <c>allowNull</c> field specified.
		/// </summary>
		/// <param name="allowNull">A new setting of the <c>allow NULL</c> attribute.</param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			return new BoolTypeInfo(allowNull);
		}

		/// <summary>
		/// Overrides <c>abstract</c> TypeInfo  value defining the type name of the <see cref="BoolTypeInfo"/>.
		/// </summary>
		protected override string	GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}
		/// <summary>
		/// "bool" is the name this type has in typespec strings.
		/// </summary>
		[Invariant]
		private const string	TypeSpecName = "bool";

		/// <summary>
		/// Overrides default implementation providing instance <see cref="BuilderFromValues"/>.
		/// </summary>
		/// <returns>A new instance of the builder for this type.</returns>
		public override TypeInfoBuilderFromValues	GetBuilderFromValues() {
			return new BuilderFromValues();
		}

        /// <summary>
        /// Provide an implementation of the custominfo.
        /// </summary>
        /// <returns>The TypeInfo for the bool</returns>
        public TypeInfo     GetTypeInfo() {
            return this;
        }

        /// <summary>
        /// Convert the native type to a formatted string using the format for the default culture info.
        /// </summary>
        /// <param name="val">The value to test</param>
        /// <returns>A string inicating what the boolValue is.</returns>
        public string       Format(Object val) {
            // Null formats as an empty string here, unlike FormatValue, which uses the null type's
            // formatting.
            if (val == null)
                return "";
            // This uses plain ToString, so any non-bool object is formatted without a type check.
            return val.ToString();
        }

        /// <summary>
        /// Used to describe how text for bool values should be aligned in a cell. Reports the value Center.
        /// </summary>
        public System.Drawing.StringAlignment   PreferredAlignment {
            get {
                return System.Drawing.StringAlignment.Center;
            }
        }

		/// <summary>
		/// The sizing information is cached per instance on first use. The empty state means it has
		/// not been computed yet.
		/// </summary>
		private Nullable<SizingInformation> pSizingInformation;

		public SizingInformation SizingInformation
		{
			get
			{
				if (!pSizingInformation.HasValue)
				{
					// The sample text is "True" and "False" joined together. Max length is the
					// longer of the two, which is 5.
					string InternationalizedValues = bool.TrueString + bool.FalseString;
					uint MaxLength = (uint)bool.TrueString.Length;
					uint tmp = (uint)bool.FalseString.Length;
					if (tmp > MaxLength)
						MaxLength = tmp;

					pSizingInformation = new SizingInformation(InternationalizedValues, MaxLength, 1);
				}

				// This is not locked, so concurrent first reads may compute it twice. Both compute
				// the same value.
				return pSizingInformation.Value;
			}
		}

		/// <summary>
		/// Complementary Builder to the <see cref="BoolTypeInfo"/> enabling construction of bool types using TypeSpecification strings.
		/// </summary>
		protected class Builder : ObjectTypeInfo.Builder {
            /// <summary>
            /// Construct an instance of the standard builder, with the given context
            /// </summary>
            /// <param name="context">TypeInfoBuilder context</param>
            public Builder(TypeInfoBuilder context)
				: base(BoolTypeInfo.Universe, context) {
			}
		}

		/// <summary>
		/// Complementary Builder to the <see cref="BoolTypeInfo"/> enabling construction of bool types from native values rather than Type Specifications.
		/// </summary>
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
            /// <summary>
            /// Overrides base <c>abstract</c> method to simply create an instance of bool as appropriate based on the <see cref="NonNullIncluded"/> and <see cref="NullIncluded"/> constraints.
            /// </summary>
            /// <returns>A nullable const TypeInfo representing the effective type</returns>
            /// <seealso cref="NonNullIncluded"/>
            /// <seealso cref="NullIncluded"/>
            /// <seealso cref="BoolTypeInfo.NonNullUniverse"/>
            /// <seealso cref="BoolTypeInfo.Universe"/>
            public override TypeInfo FinishedObject() {
				// Seeing only non-null values gives the non-nullable type, and seeing both null
				// and non-null gives the nullable one. The shared instances are returned instead
				// of new ones.
				if (NonNullIncluded)
					if (!NullIncluded)
						return BoolTypeInfo.NonNullUniverse;
					else
						return BoolTypeInfo.Universe;
				// With no non-null value included, the base class decides the result.
				return base.FinishedObject();
			}
		}
	}
}
