using System;
using System.Globalization;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// This TypeInfo class describes a type that consists solely of a null value. This is
	/// used, for example, in the definition of a FilteredDataObject type created by restricting
	/// a non-allow-nulls type to null ONLY.
	/// The NullTypeInfo.Universe instance contains the null value.
	/// </summary>
	/// <remarks>
	/// <para>NullTypeInfo implements ICloneable, usually using the ObjectTypeInfo.Clone() method.</para>
	/// </remarks>
	[Serializable]
	public class NullTypeInfo : ObjectTypeInfo {
		/// <summary>
		/// The private constructor always allows null and is used only for Universe, the type whose
		/// sole member is null.
		/// </summary>
		private NullTypeInfo()
			: base(true) {
		}
		/// <summary>
		/// Construct a NullTypeInfo that may or may not allow nulls.
		/// </summary>
		public NullTypeInfo(bool allowNull)
			: base(allowNull) {
		}
		/// <summary>
		/// Returns null if toWiden is null.
		/// Throws InvalidCastException for any other value.
		/// </summary>
		/// <param name="toWiden"> The value to check.</param>
		/// <returns>null</returns>
		static object Widen(object toWiden) {
			// Null is the only acceptable value; anything else throws, which gives every static
			// method here its argument check.
			if (toWiden == null) {
				return null;
			}
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to NullTypeInfo methods"), toWiden.GetType()));
		}

		#region ObjectTypeInfo implementation
		/// <summary>
		/// Returns true if to_test can be converted to NullType and false otherwise. Returns true if to_test is null.
		/// </summary>
		public override bool GenericAcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test);
		}
		/// <summary>
		/// Returns true if to_test can be converted to NullType and false otherwise. Returns true if to_test is null.
		/// </summary>
		public static new bool AcceptedNativeType(Type to_test) {
			// Any thing can be cast to NC, but null checking is a special case and done elsewhere
			return true;
		}
		/// <summary>
		/// Returns the value passed in converted into type <paramref name="convert_to"/> if value passed in is acceptable for that conversion, otherwise
		/// an exception is thrown. Acceptable conversions are: NullType to null, NullType.This to NullType.This.
		/// </summary>
		/// <param name="to_convert">The value to convert</param>
		/// <param name="convert_to">The type to convert to</param>
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		/// <summary>
		/// Returns the value passed in converted into type <paramref name="convert_to"/> if value passed in is acceptable for that conversion, otherwise
		/// an exception is thrown. Acceptable conversions are: NullType to null, NullType.This to NullType.This.
		/// </summary>
		public static object AsNativeType(object to_convert, Type convert_to) {
			return Widen(to_convert);
		}
		/// <summary>
		/// Returns true if the provided values are equal in this type, and false otherwise.
		/// </summary>
		public override bool GenericEquals(object first, object second) {
			return NullTypeInfo.Equals(first, second);
		}
		public static new bool Equals(object first, object second) {
			// After Widen succeeds both sides are null, so this returns true whenever it does not
			// throw.
			return Widen(first) == Widen(second);
		}
		/// <summary>
		/// Returns true if the first value is more than the second value, relative to this type's value limits.
		/// </summary>
		public override bool GenericGreaterThan(object first, object second) {
			return NullTypeInfo.GreaterThan(first, second);
		}
		public static new bool GreaterThan(object first, object second) {
#pragma warning disable 168
			// These calls only check the arguments; the results are discarded because a single
			// value cannot be greater than itself.
			var t = Widen(first);
			var t2 = Widen(second);
#pragma warning restore 168
			// A type holding only null has no ordering, so this is always false.
			return false;
		}
		# endregion
		/// <summary>
		/// Return the most general type possible for the NullTypeInfo, ie. an isntances that contains
		/// the null value and a type that identifies this as a null type.
		/// </summary>
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}
		/// <summary>
		/// Return the most general type possible for NullType, ie. an isntances that contains
		/// the null value and a type that identifies this as a null type.
		/// </summary>
		public static NullTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new NullTypeInfo();
				return pUniverse;
			}
		}
		/// <summary>
		/// Returns the most general type possible which does not accept null.
		/// </summary>
		public static TypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new NullTypeInfo(false);
				return pNonNullUniverse;
			}
		}
		/// <summary>
		/// Provide format for outputting acceptable values. 
		/// Uses text representation obtained from default type formatter.
		/// </summary>
		/// <param name="val"> a valid parameter to comparison methods associated with this type.</param>
		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public static new string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// Provide format for outputting acceptable values. 
		/// Uses text representation obtained from default type formatter.
		/// </summary>
		/// <param name="val"> a valid parameter to comparison methods associated with this type.</param>
		/// <param name="cultureInfo">The culture to use for the conversion</param>
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		public static new string FormatValue(object val, CultureInfo cultureInfo) {
			// Call widen for argument checking, but always return the same answer
#pragma warning disable 168
			var w = Widen(val);
#pragma warning restore 168
			// Every accepted value formats as the fixed type name "null", whatever the culture.
			return KB.I(NullTypeInfo.TypeSpecName);
		}

		/// <summary>
		/// Provides an acceptable valid value that is closest to the value passed in.
		/// </summary>
		public override object ClosestValueTo(object between_adjacent_values) {
			// No rounding adjustment needed.
			return Widen(between_adjacent_values);
		}
		/// <summary>
		/// Carries out the membership test described for CheckMember, but just for the NullType case.
		/// </summary>
		public override System.Exception CheckMembership(object to_test) {
			// Null's membership depends on the allow-null setting, which the base class checks;
			// any other value is never a member.
			if (to_test == null)
				return base.CheckMembership(to_test);
			return new GeneralException(KB.K("Null type has no values"));
		}
		public override bool AnyGreaterThan(object o) {
#pragma warning disable 168
			// These calls only check the argument; with no non-null values, nothing is greater or
			// less than it.
			var t = Widen(o);
#pragma warning restore 168
			return false;
		}
		public override bool AnyLessThan(object o) {
#pragma warning disable 168
			var t = Widen(o);
#pragma warning restore 168
			return false;
		}

		protected override string GenericTypeSpecName {
			[return: Invariant()]
			get {
				return NullTypeInfo.TypeSpecName;
			}
		}
		/// <summary>
		/// Generate a clean TypeInfo.Builder for this specific derived type of NullTypeInfo
		/// </summary>
		/// <returns>a TypeInfo.Builder for this type.</returns>
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues();
		}
		/// <summary>
		/// Factory arguments for DoRestrict to allow complex new types to be constructed without the
		/// framework knowing the details of construction.
		/// </summary>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			return new NullTypeInfo(allowNull);
		}
		/// <summary>
		/// Factory argument for DoIntersect to allow complex new types to be constructed without
		/// the framework knowing the details of construction.
		/// </summary>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			return new NullTypeInfo(allowNull);
		}
		/// <summary>
		/// Factory argument for DoUnion to allow complex new types to be constructed without the
		/// framework knowing the details of construction.
		/// </summary>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			return new NullTypeInfo(allowNull);
		}
		[NonSerialized()]
		static NullTypeInfo pUniverse;
		[NonSerialized()]
		static ObjectTypeInfo pNonNullUniverse;
		private const string TypeSpecName = "null";	// Never localized
		///<summary>
		/// Implement how objects of this type behave such that if the system builds several of them for
		/// unions and intersections of same base type, the intersection of unions is an viable optimal solution,
		/// while the union of intersections is seen as a possible area to find more than one locally optimal solution.
		/// </summary>
		protected class Builder : ObjectTypeInfo.Builder {
			public Builder(TypeInfoBuilder context)
				: base(NullTypeInfo.Universe, context) {
			}
		}
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			public override void IncludeValue(object value) {
				// Any non-null value throws the membership exception built for that value, so only null
				// can be added to the builder.
				if (value != null)
					throw NullTypeInfo.Universe.CheckMembership(value);
				base.IncludeValue(value);
			}
			public override TypeInfo FinishedObject() {
				return base.FinishedObject();
			}
		}
	}
}
