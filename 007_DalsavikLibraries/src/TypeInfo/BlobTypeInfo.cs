using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;

using Dalsavik.Libraries.Translation;

// This module is used by both Firebird Server and Client, which are at different severity levels.Make sure the translation severities assigned here are applicable to both projects.

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Implements conversions for array-of-byte structures (<c>BLOB</c>s). <c>BlobTypeInfo</c> may be created as a fundamental type using the <see cref="BlobTypeInfo()"/> constructor, or specified potentially partially within a <see cref="TypeInfoBuilder"/> via the <see cref="TypeInfo.TypeSpec"/> method.
	/// </summary>
	/// <remarks>
	/// <para>Null values are supported for element checks, and as indicated as an optional value.</para>
	/// <para><c>BlobTypeInfo</c> treats all byte values as uninterpreted, total unsigned ordering is enforced by internal conversions.</para>
	/// </remarks>
	[Serializable]
	public class BlobTypeInfo : ArrayTypeInfo {
		/// <summary>
		/// Construct a new <see cref="BlobTypeInfo"/> that is not size-restricted, and is nullable.
		/// </summary>
		public BlobTypeInfo()
			: this(0, null, true) {
		}

		/// <summary>
		/// Construct a new <see cref="BlobTypeInfo"/> with the given parameters.
		/// </summary>
		/// <param name="minlen">The minimum size of the array</param>
		/// <param name="maxlen">The maximum size of the array</param>
		/// <param name="allow_null">Permits <c>null</c> values</param>
		public BlobTypeInfo(Object minlen, Object maxlen, bool allow_null)
			: base(allow_null, new IntegralTypeInfo(false, (byte)0, byte.MaxValue), minlen, maxlen) {
		}

		/// <summary>
		/// Construct a new <see cref="BlobTypeInfo"/> with the given parameters.
		/// This contstructor is required by ArrayTypeInfo.Builder and GenerateCopy()
		/// </summary>
		/// <param name="etype">The element <see cref="TypeInfo"/> datatype</param>
		/// <param name="stype">The size <see cref="IntegralTypeInfo"/> datatype</param>
		/// <param name="allow_null">Permits <c>null</c> values</param>
		private BlobTypeInfo(TypeInfo etype, IntegralTypeInfo stype, bool allow_null)
			: base(allow_null, etype, stype) {
		}

        /// <summary>
        /// Attempts to widen the given <paramref name="to_convert"/> natural type to a <c>byte[]</c> <c>BLOB</c> type as appropriate.
        /// </summary>
        /// <param name="to_convert">The natural type to convert to <c>byte[]</c>.</param>
        /// <returns>The <c>byte[]</c> type created from the <paramref name="to_convert"/>.</returns>
        /// <exception cref="InvalidCastException">The <paramref name="to_convert"/> type is not compatible with <see cref="BlobTypeInfo"/>.</exception>
        private static byte[]	Widen(Object to_convert) {
			// This throws the exception that TryWiden prepared. A null input returns null without
			// an exception.
			System.Exception ex;
			var	b = TryWiden(to_convert, out ex);
			if (ex != null)
				throw ex;
			return b;
		}

        /// <summary>
        /// Attempts to widen the given <paramref name="to_convert"/> natural type to a <c>byte[]</c> <c>BLOB</c> type as appropriate.
        /// </summary>
        /// <param name="to_convert">The natural type to convert to <c>byte[]</c>.</param>
        /// <param name="ex">On return contains <c>null</c> if the conversion is successful, otherwise an exception object representing the inability to convert <paramref name="to_convert"/>. If an exception is returned <c>null</c> is returned as well. This value is always initialized on entry.</param>
        /// <returns><c>null</c> if <paramref name="to_convert"/> is <c>null</c> or the result of converting <paramref name="to_convert"/> otherwise. If <paramref name="to_convert"/> is not <c>null</c> and the result is <c>null</c> there was an exception during the attempted conversion. In this case <paramref name="ex"/> will be set to a non-<c>null</c> value.</returns>
        private static byte[] TryWiden(Object to_convert, out System.Exception ex) {
			ex = null;
			if (to_convert == null)
				return null;
			// Only an actual byte[] is accepted. Other byte collections and other array types are
			// rejected and are not converted.
			if (to_convert is byte[])
				return (byte[])to_convert;
			ex = new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to BlobTypeInfo methods"), to_convert.GetType()));
			return null;
		}

        /// <summary>
        /// Get the MaxLength property mapped from the datatype's maxlength parameter to a <c>uint?</c> value.
        /// </summary>
        /// <returns><c>null</c> if there is no maxlength specified for this <see cref="BlobTypeInfo"/>, otherwise a non-<c>null</c> value indicating the (possibly 0) MaxLength limit to enforce.</returns>
        [return:SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", Justification = "We want to return null for an unspecified limit")]
		private uint?	MaxLength() {
			// A null maximum is returned as null, meaning unlimited. Otherwise the limit is
			// converted to uint by NativeMaxLimit.
			return (uint?)SizeType.NativeMaxLimit(typeof(uint));
		}

		/// <summary>
		/// Get the MinLength property mapped from the datatype's minlength parameter to a <c>uint</c> value.
		/// </summary>
		/// <returns>A <c>uint</c>, indicating the minimum length to enforce.</returns>
		private uint	MinLength() {
			// The minimum is never null, because ArrayTypeInfo replaces a missing minimum with 0,
			// so the cast to uint is valid.
			return (uint)SizeType.NativeMinLimit(typeof(uint));
		}

        /// <summary>
        /// Based on the structure of <see cref="BlobTypeInfo"/>, <see cref="AcceptedNativeTypeInformation"/> may only ever specify <c>byte[]</c> as an argument.
        /// </summary>
        protected override ObjectTypeInfo.AcceptedNativeTypeInformation[]	AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}

		/// <summary>
		/// This is the accepted-type entry used for native type checks. It pairs the unrestricted
		/// blob type with byte[].
		/// </summary>
		private static readonly ObjectTypeInfo.AcceptedNativeTypeInformation[]	pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[] {
			// Allow blobs of any length
			new ObjectTypeInfo.AcceptedNativeTypeInformation(new BlobTypeInfo(), typeof(byte[]))
		};

        /// <summary>
        /// Identify whether or not the given <c>native type</c> is accepted by <see cref="BlobTypeInfo"/>.
        /// </summary>
        /// <param name="to_test">The <c>native type</c> to attempt to identify as acceptable "This type info is reversibly convertible to C#-native type x, as is any nullable variant thereof."</param>
        /// <returns><c>null</c> if <paramref name="to_test"/> is accepted by the given <see cref="ObjectTypeInfo"/> or type information indicating how it is not.</returns>
        /// <seealso cref="AcceptedNativeTypeInformation"/>
        public static bool	AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}

        /// <summary>
        /// Backend of call to statically attempt to widen <paramref name="to_convert"/> to <paramref name="convert_to"/>.
        /// </summary>
        /// <param name="to_convert">The natural type to convert to <paramref name="convert_to"/></param>
        /// <param name="convert_to">The native type to convert <paramref name="to_convert"/> to.</param>
        /// <returns>The native type created from <paramref name="to_convert"/> appropriate for <see cref="BlobTypeInfo"/>.</returns>
        /// <exception cref="InvalidCastException"><paramref name="to_convert"/> is not accepted by <see cref="BlobTypeInfo"/> or if <paramref name="convert_to"/> is a type that <see cref="BlobTypeInfo"/> does not understand and cannot do conversions to.</exception>
        /// <seealso cref="AcceptedType(Type)"/>
        public override Object  GenericAsNativeType(Object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}

		/// <summary>
		/// Backend of call to statically attempt to widen <paramref name="to_convert"/> to <paramref name="convert_to"/>.
		/// </summary>
		/// <param name="to_convert">The natural type to convert to <paramref name="convert_to"/></param>
		/// <param name="convert_to">The native type to convert <paramref name="to_convert"/> to.</param>
		/// <returns>The natural type widened from <paramref name="to_convert"/> appropriate for <see cref="BlobTypeInfo"/>.</returns>
		/// <exception cref="InvalidCastException"><paramref name="to_convert"/> is not accepted by <see cref="BlobTypeInfo"/> or if <paramref name="convert_to"/> is a type that <see cref="BlobTypeInfo"/> does not understand and cannot do conversions to.</exception>
		/// <seealso cref="AcceptedType(Type)"/>
		public static Object AsNativeType(Object to_convert, Type convert_to) {
			// byte[] is the only target type. The cast throws InvalidCastException when to_convert
			// is not a byte[], and passes a null through as null.
			if (convert_to != typeof(byte[]))
				throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by BlobTypeInfo.AsNativeType"), convert_to));
			else
				return (byte[])to_convert;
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
		/// Calculates the hash code for the given object.
		/// </summary>
		/// <param name="obj">The object</param>
		/// <returns>a hash code for the given object's fundamental value stored in <see cref="BlobTypeInfo"/>.</returns>
		public override int	GenericGetHashCode(object obj) {
			// The hash depends on the array's contents, not its reference, which matches the
			// content-based Equals below. A null obj throws NullReferenceException.
			return ((IStructuralEquatable)obj).GetHashCode(EqualityComparer<byte>.Default);
		}

		/// <summary>
		/// Statically test if the given natural type <paramref name="first"/> equals the other natural type <paramref name="second"/>.
		/// </summary>
		/// <param name="first">First natural type to test</param>
		/// <param name="second">Second natural type to test</param>
		/// <returns>true if <paramref name="first"/> equals <paramref name="second"/>, false otherwise.</returns>
		public static bool	Equals(Object first, Object second) {
			// Two nulls are equal. A null first value with a non-null second is unequal. A
			// non-byte[] first value throws InvalidCastException on the cast.
			if (first == null)
				return second == null;
			else
				return ((IStructuralEquatable)first).Equals(second, EqualityComparer<byte>.Default);
		}

        /// <summary>
        /// See if <paramref name="first"/> is greater than <paramref name="second"/>, dynamic support to <see cref="GreaterThan(object, object)"/>.
        /// </summary>
        /// <param name="first">Natural type to compare with.</param>
        /// <param name="second">Natural type to compare to.</param>
        /// <returns>true if <paramref name="first"/> is greater than <paramref name="second"/>.</returns>
        public override bool GenericGreaterThan(Object first, Object second)
        {
            return GreaterThan(first, second);
        }

        /// <summary>
        /// Overrides ancestor's <see cref="ObjectTypeInfo.GreaterThan(object, object)"/>. In this implementation the array is compared lexicographically.
        /// </summary>
        /// <param name="first">The array you are interested in comparing.</param>
        /// <param name="second">The array you are comparing to.</param>
        /// <returns>Whether <paramref name="first"/> is considered greater than <paramref name="second"/>.</returns>
        public static bool GreaterThan(Object first, Object second)
        {
            // Both values are widened before the null checks, so a non-byte[] argument throws even
            // when the other side is null.
            byte[] afirst = Widen(first);
            byte[] asecond = Widen(second);
            // Nulls are the lowest values
            if (afirst == null)
                return false;
            // A null first value never counts as greater, so null is the lowest value, and two
            // nulls are not greater than each other.
            if (asecond == null)
                return true;
            // Only the shared prefix is compared byte by byte. The bytes are unsigned, so 0x80 is
            // greater than 0x7F.
            int cmplength = afirst.Length;
            if (asecond.Length < cmplength)
                cmplength = asecond.Length;
            int ix;
            for (ix = 0; ix < cmplength; ++ix)
                if (afirst[ix] != asecond[ix])
                    break;
            // If we got differing bytes, the most significant one counts
            if (ix < cmplength)
                return afirst[ix] > asecond[ix];
            // Otherwise we might have had a shorter buffer, which also means less.
            return afirst.Length > cmplength;
        }

		/// <summary>
		/// Access a type independent <see cref="TypeInfo"/> providing no restrictions, viz. there are no minimum or maximum sizes specified for the array.
		/// </summary>
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}

		/// <summary>
		/// Access a <see cref="BlobTypeInfo"/> providing no restrictions, viz. there are no minimum or maximum sizes specified for the array.
		/// </summary>
		public static BlobTypeInfo Universe {
			get {
				// The lazy creation is not locked. Concurrent first calls may each create an
				// instance, which is harmless because TypeInfos are immutable.
				if (pUniverse == null)
					pUniverse = new BlobTypeInfo();
				return pUniverse;
			}
		}
		private static BlobTypeInfo pUniverse;	// TypeInfos are immutable so the universe can be reused.

		/// <summary>
		/// Access a <see cref="BlobTypeInfo"/> providing no restrictions, viz. there are no minimum or maximum sizes specified for the array, that is not <c>nullable</c>.
		/// </summary>
		public static BlobTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new BlobTypeInfo(0, System.UInt32.MaxValue, false);
				return pNonNullUniverse;
			}
		}
		private static BlobTypeInfo pNonNullUniverse;	// TypeInfos are immutable so the universe can be reused.

		/// <summary>
		/// Convert and format the given natural type <paramref name="val"/> casting to <c>byte[]</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>byte[]</c> then converted to a string.</param>
		/// <returns>a string representation of <paramref name="val"/>.</returns>
		/// <seealso cref="Widen(object)"/>
		/// <seealso cref="GenericFormatValue(object)"/>
		public override string  GenericFormatValue(Object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}

		/// <summary>
		/// Convert and format the given natural type <paramref name="val"/> casting to <c>byte[]</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>byte[]</c> then converted to a string.</param>
		/// <returns>a string representation of <paramref name="val"/>.</returns>
		/// <seealso cref="Widen(object)"/>
		/// <seealso cref="GenericFormatValue(object)"/>
		public static string	FormatValue(Object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// Overrides default implementation to convert and format the given natural type <paramref name="val"/> casting to <c>byte[]</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>byte[]</c> then converted to a string.</param>
		/// <param name="cultureInfo">culture information used tro format the elements of the raw value.</param>
		/// <returns>a string representation of <paramref name="val"/>.</returns>
		/// <seealso cref="Widen(object)"/>
		public override string	GenericFormatValue(Object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}

		/// <summary>
		/// Overrides default implementation to convert and format the given natural type <paramref name="val"/> casting to <c>byte[]</c> for string formatting.
		/// </summary>
		/// <param name="val">value to be cast to <c>byte[]</c> then converted to a string.</param>
		/// <param name="cultureInfo">culture information used tro format the elements of the raw value.</param>
		/// <returns>a string representation of <paramref name="val"/>.</returns>
		/// <seealso cref="Widen(object)"/>
		public static string	FormatValue(Object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			// The contents are formatted as hexadecimal byte pairs separated by hyphens.
			return BitConverter.ToString(Widen(val));
		}

		/// <summary>
		/// Overrides default implementation providing information whether greater unequal values are present in <see cref="BlobTypeInfo"/> as a whole.
		/// </summary>
		/// <param name="o">Value to compare to (and cast to BlobTypeInfo as necessary)</param>
		/// <returns>true if any values in this <see cref="BlobTypeInfo"/> are greater than unequal values in <paramref name="o"/></returns>
		public override bool    AnyGreaterThan(object o) {
			// A null value is not handled here. Reading maybes.Length throws
			// NullReferenceException.
			var maybes = Widen(o);
			var maxlen = MaxLength();
			// Only bytes inside both the value and the type's maximum length are examined. With
			// maximum 2 and value {0xFF,0xFF,0x01}, only the first two bytes are checked.
			var cmplen = maxlen == null || maxlen.Value > maybes.Length ? (uint)maybes.Length : maxlen.Value;
			// Any byte below 0xFF leaves room for a greater value of the same length.
			for (int i = 0; i < cmplen; ++i)
				if (maybes[i] < byte.MaxValue)
					return true;
			// If Size is 2 and value is 0xCCCC any value with more than 2 bytes, or one less than maxsize and 0xFF bytes in the place value position 2 less than the arrays length.
			return maxlen == null || maybes.Length < maxlen.Value;
		}

		/// <summary>
		/// Overrides default implementation providing information whether lesser unequal values are present in <see cref="BlobTypeInfo"/> as a whole.
		/// </summary>
		/// <param name="o">Value to compare to (and cast to BlobTypeInfo as necessary)</param>
		/// <returns>true if any values in this <see cref="BlobTypeInfo"/> are lesser than unequal values in <paramref name="o"/></returns>
		public override bool    AnyLessThan(object o) {
			var maybes = Widen(o);
			var maxlen = MaxLength();
			// This bounds the comparison in the same way as AnyGreaterThan.
			var cmplen = maxlen == null || maxlen.Value > maybes.Length ? (uint)maybes.Length : maxlen.Value;
			// Any byte above 0 leaves room for a smaller value.
			for (int i = 0; i < cmplen; ++i)
				if (maybes[i] > 0)
					return true;
			// Lengths we also wish to compare, for instance on min length 2, any value of length 3 can represent the value 2
			return maybes.Length > MinLength();
		}

		/// <summary>
		/// Overrides default implementation providing the value in this <see cref="BlobTypeInfo"/> closest to <paramref name="between_adjacent_values"/>.
		/// </summary>
		/// <param name="between_adjacent_values">Value to provide closest value to.</param>
		/// <returns>a <c>byte[]</c> closest to <paramref name="between_adjacent_values"/> in this <see cref="BlobTypeInfo"/>.</returns>
		public override object  ClosestValueTo(object between_adjacent_values) {
			var t = Widen(between_adjacent_values);
			// Null passes through unchanged, because null is already the lowest value.
			if (t == null)
				return t;
			var maxlen = MaxLength();
			// Values that are too long are cut to the maximum length, keeping their leading bytes.
			// Shorter values are returned as they are, with no padding up to the minimum length.
			if (maxlen != null && t.Length > maxlen.Value) {
				var newbytes = new byte[(int)maxlen.Value];
				Array.Copy(t, newbytes, maxlen.Value);
				return newbytes;
			}
			return t;
		}

		/// <summary>
		/// Overrides ancestor's <see cref="ObjectTypeInfo.CheckMembership"/>, determining if <paramref name="to_test"/> is a valid/member/element type contained within this <see cref="BlobTypeInfo"/> including testing embedded size.
		/// </summary>
		/// <param name="to_test">Supposed member element of this <see cref="ObjectTypeInfo"/>.</param>
		/// <returns><c>null</c> if the element is valid/member, an exception describing the error otherwise.</returns>
		public override System.Exception   CheckMembership(object to_test) {
			// Null is checked by the base class, so its acceptance depends only on this type's
			// allow-null setting.
			if (to_test == null)
				return base.CheckMembership(to_test);
			System.Exception   m;
			var maybe = TryWiden(to_test, out m);
			if (m != null)
				return m;
			var maxlen = MaxLength();
			// A maximum of null means unlimited. A maximum of 0 allows only empty arrays.
			if (maxlen != null && maybe.Length > maxlen.Value)
				return new GeneralException(KB.K("Value is too long, maximum length is {0}"), maxlen.Value);
			var minlen = MinLength();
			if (maybe.Length < minlen) {
				// There are three messages: a minimum of 1 is reported as "cannot have zero
				// length", an empty value against a larger minimum names the minimum, and other
				// short values get "too short".
				if (minlen == 1)
					return new GeneralException(KB.K("Value cannot have zero length"));
				else if (maybe.Length == 0)
					return new GeneralException(KB.K("Value cannot have zero length, minimum length is {0}"), minlen);
				else
					return new GeneralException(KB.K("Value is too short, minimum length is {0}"), minlen);
			}
			return null;
		}

#pragma warning disable GR0036	// Regression against pre-existing code
		/// <summary>
		/// Overrides ancestor's <see cref="ArrayTypeInfo"/>, creating a copy <see cref="BlobTypeInfo"/> with the new <paramref name="allowNull"/> field specified.
		/// </summary>
		/// <param name="allowNull">A new setting of the <c>allow NULL</c> attribute.</param>
		/// <returns></returns>
		protected override TypeInfo GenerateCopy(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull) {
			// The element and size types are reused as given. Only the nullability changes when
			// called through GenerateCopy(bool).
			return new BlobTypeInfo(etype, sztype, allowNull);
		}
#pragma warning restore GR0036
		/// <summary>
		/// Overrides ancestor's <see cref="ArrayTypeInfo"/>, creating a new <see cref="BlobTypeInfo"/> with the intersection <paramref name="etype"/>, index <paramref name="sztype"/>, and <paramref name="allowNull"/> fields specified.
		/// </summary>
		/// <param name="etype">New element type</param>
		/// <param name="sztype">New array size type</param>
		/// <param name="allowNull">Permits <c>null</c> values</param>
		/// <returns>A copy of this array-like type</returns>
		protected override TypeInfo GenerateCompatibleIntersection(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull, TypeInfo with) {
			// The intersected element type is stored, but byte checks do not use it, so only the
			// size range and nullability affect membership.
			return new BlobTypeInfo(etype /* no current effect unless we add checking to BlobTypeInfo*/, sztype, allowNull);
		}
#pragma warning disable GR0036	// Regression against pre-existing code
		/// <summary>
		/// Overrides ancestor's <see cref="ArrayTypeInfo"/>, creating a new <see cref="BlobTypeInfo"/> with the union <paramref name="etype"/>, index <paramref name="sztype"/>, and <paramref name="allowNull"/> fields specified.
		/// </summary>
		/// <param name="etype">New element type</param>
		/// <param name="sztype">New array size type</param>
		/// <param name="allowNull">Permits <c>null</c> values</param>
		/// <returns>A copy of this array-like type</returns>
		protected override TypeInfo GenerateCompatibleUnion(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull, TypeInfo with) {
			return new BlobTypeInfo(etype /* no current effect unless we add checking to BlobTypeInfo*/, sztype, allowNull);
		}
#pragma warning restore GR0036
		/// <summary>
		/// Overrides <c>abstract</c> TypeInfo  value defining the type name of the <see cref="BlobTypeInfo"/>
		/// </summary>
		protected override string	GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}
		/// <summary>
		/// "blob" is the name this type has in typespec strings, and it must match the name the
		/// TypeInfoBuilder uses to find this builder.
		/// </summary>
		[Invariant]
		private const string	TypeSpecName = "blob";

		/// <summary>
		/// Overrides default implementation providing instance <see cref="BuilderFromValues"/>.
		/// </summary>
		/// <returns>A new instance of the builder for this type.</returns>
		public override TypeInfoBuilderFromValues	GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}

		/// <summary>
		/// Complementary Builder to the <see cref="BlobTypeInfo"/> enabling construction of blob types using TypeSpecification strings.
		/// </summary>
		protected class Builder : ArrayTypeInfo.Builder {
			/// <summary>
			/// Construct an instance of the standard builder, with the given context
			/// </summary>
			/// <param name="context">TypeInfoBuilder context</param>
			public Builder(TypeInfoBuilder context)
				: base(Universe, context) {
			}

			/// <summary>
			/// Calls constructor for <see cref="BlobTypeInfo"/> based on parameters specified.
			/// </summary>
			/// <param name="nullable">Used only for determining in constructed type is nullable</param>
			/// <param name="min">The array minimum size constraint (or <c>null</c> if no constraint)</param>
			/// <param name="max">The array maximum size constraint (or <c>null</c> if no constraint)</param>
			/// <returns>A new <see cref="BlobTypeInfo"/> with the given constraints and properties specified.</returns>
			protected override TypeInfo FinishedObject(bool nullable, Object min, object max) {
				// The limits come straight from the builder. A null minimum becomes 0, and a null
				// maximum (including "*") means unlimited.
				return new BlobTypeInfo(min, max, nullable);
			}
		}

		/// <summary>
		/// Complementary Builder to the <see cref="BlobTypeInfo"/> enabling construction of blob types from native values rather than Type Specifications.
		/// </summary>
		protected class BuilderFromValues : ArrayTypeInfo.BuilderFromValues {
			/// <summary>
			/// Construct an instance of the standard builder, with the given context from values.
			/// </summary>
			/// <param name="baseType">TypeInfoBuilderFromValues context</param>
			public BuilderFromValues(BlobTypeInfo baseType)
				: base(baseType) {
			}

			/// <summary>
			/// Overrides <see cref="IncludeValue(object)"/> defining parameters required to build and represent.
			/// </summary>
			/// <param name="value">The value you are specifying that must be representable by the ultimately constructed <see cref="BlobTypeInfo"/></param>
			public override void IncludeValue(object value) {
				base.IncludeValue(value);
				// Only lengths of non-null values take part in the size range. The cast to Array
				// throws for a non-array value.
				if (value != null)
					SizeBuilder.IncludeValue(((Array)value).Length);
			}

			/// <summary>
			/// Based on the information provided to the <see cref="BlobTypeInfo.BuilderFromValues"/> build a <see cref="BlobTypeInfo"/> representing what was specified.
			/// </summary>
			/// <returns>The constructed type info, considered final/immutable at this point.</returns>
			public override TypeInfo FinishedObject() {
				// The resulting length range is exactly the span of the included lengths. For
				// example, lengths 3 and 7 give minimum 3 and maximum 7, and nullability follows
				// from whether null was seen.
				if (NonNullIncluded) {
					var sizetype = (IntegralTypeInfo)SizeBuilder.FinishedObject();
					return new BlobTypeInfo(sizetype.NativeMinLimit(null), sizetype.NativeMaxLimit(null), NullIncluded);
				}
				// When no non-null value was included, the base class decides the result, since no
				// length range can be derived.
				return base.FinishedObject();
			}
		}
	}
}
