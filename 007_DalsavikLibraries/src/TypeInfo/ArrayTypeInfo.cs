using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

using Dalsavik.Libraries.Translation;

// This module is used by both Firebird Server and Client, which are at different severity levels.Make sure the translation severities assigned here are applicable to both projects.

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Implements conversions for array-like native structures. <c>ArrayTypeInfo</c> may only be created as part of a <see cref="TypeInfoBuilder"/>, it may not be created on its own.
	/// </summary>
	/// <remarks>
	/// <para>Null values are supported for member and all element checks, and as indicated as an optional value.</para>
	/// <para>Array-like native types must be in one-dimension only and <c>double</c> dimensions must have <c>zero</c> length first-dimension implied.</para>
	/// </remarks>
	[SerializableAttribute()]
	public abstract class ArrayTypeInfo : ObjectTypeInfo {
		/// <summary>
		/// TypeInfo for the underlying member values.
		/// </summary>
		protected readonly TypeInfo		pElementType;

		/// <summary>
		/// Integral type for the size of the native array types.
		/// </summary>
		protected readonly IntegralTypeInfo		pSizeType;

		/// <summary>
		/// Create a copy of the given array-like type, in which the element, array size, and nullable attribute has been substituted. Required for proper 'this-derived' typing of the arguments and result type.
		/// </summary>
		/// <param name="etype">New element type</param>
		/// <param name="sztype">New array size type</param>
		/// <param name="allowNull">Permits <c>null</c> values</param>
		/// <returns>A copy of this array-like type</returns>
		protected abstract TypeInfo GenerateCopy(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull);

		/// <summary>
		/// Create a type info with the derived 'with' type, which already has had part of the intersection computations applied, so we just have the part of the computations that relies on the 'this-derived' typing to compute.
		/// </summary>
		/// <param name="etype">New element type</param>
		/// <param name="sztype">New array size type</param>
		/// <param name="allowNull">Permits <c>null</c> values</param>
		/// <param name="with">Existing type information to merge with.</param>
		/// <returns>A new type info representing the intersection of this and <paramref name="with"/></returns>
		protected abstract TypeInfo GenerateCompatibleIntersection(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull, TypeInfo with);

		/// <summary>
		/// Create a type info with the derived 'with' type, which already has had part of the union computations applied, so we just have the part of the computations that relies on the 'this-derived' typing to compute.
		/// </summary>
		/// <param name="etype">New element type</param>
		/// <param name="sztype">New array size type</param>
		/// <param name="allowNull">Permits <c>null</c> values</param>
		/// <param name="with">Existing type information to merge with.</param>
		/// <returns>A new type info representing the intersection of this and <paramref name="with"/></returns>
		protected abstract TypeInfo GenerateCompatibleUnion(TypeInfo etype, IntegralTypeInfo sztype, bool allowNull, TypeInfo with);

		/// <summary>
		/// Construct a new <see cref="ArrayTypeInfo"/> from a set of native member values. Cannot be called by applications directly, what you are constructing must inherit from this type.
		/// </summary>
		/// <param name="etype">The <see cref="TypeInfo"/> type representing the underlying member type.</param>
		/// <param name="minLen">The minimum size of the array (in terms of the number of values stored within it), a value of <c>null</c> indicates no member minimum length exists.</param>
		/// <param name="maxLen">The maximum size of the array (in terms of the number of values stored within it), a value of <c>null</c> indicates no member maximum length exists.</param>
		protected ArrayTypeInfo(bool allow_null, TypeInfo etype, Object minLen, Object maxLen)
			: base(allow_null) {
			// The element type is stored as given; no null check is made on etype.
			pElementType = etype;
			// A missing minimum becomes 0, so the size type always has a lower bound. A missing
			// maximum stays null, which means no upper limit.
			if (minLen == null) {
				// The size type itself never accepts null (its first argument is false), so array
				// lengths are always definite.
				pSizeType = new IntegralTypeInfo(false, 0, maxLen);
			} else {
				pSizeType = new IntegralTypeInfo(false, minLen, maxLen);
			}
		}

		/// <summary>
		/// Construct a new <see cref="ArrayTypeInfo"/> from a set of native member values. Cannot be called by applications directly, what you are constructing must inherit from this type.
		/// </summary>
		/// <param name="etype">The <see cref="TypeInfo"/> type representing the underlying member type.</param>
		/// <param name="stype">The <see cref="IntegralTypeInfo"/> type representing the size limits of the array.</param>
		protected ArrayTypeInfo(bool allow_null, TypeInfo etype, IntegralTypeInfo stype)
			: base(allow_null) {
			pElementType = etype;
			pSizeType = stype;
		}
		/// <summary>
		/// Check the remaining parameters besides the index-0 Nullable checked by the core.
		/// </summary>
		/// <param name="possibleSupertype">The supposed Supertype.</param>
		/// <returns>true if (this) is a subtype of possibleSupertype; otherwise false.</returns>
		protected override bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			// The base check must pass first. Only then is the cast below assumed to give an
			// ArrayTypeInfo, since the as-cast is dereferenced without a null check.
			if (!base.CheckLocalSubtypeParameters(possibleSupertype))
				return false;
			var apossibleSupertype = possibleSupertype as ArrayTypeInfo;
			// The type is a subtype only if both the element type and the allowed length range are
			// subtypes of the other's.
			return ElementType.SubtypeOf(apossibleSupertype.ElementType) && SizeType.SubtypeOf(apossibleSupertype.SizeType);
		}

		/// <summary>
		/// Create a copy of the given type, in which the nullable attribute has been substituted.
		/// </summary>
		/// <param name="allowNull">Permits <c>null</c> values</param>
		/// <returns>A copy of this type</returns>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			return GenerateCopy(ElementType, SizeType, allowNull);
		}

		/// <summary>
		/// Create a type info with the derived 'with' type, which already has had part of the intersection computations applied, so we just have the part of the computations that relies on the 'this-derived' typing to compute.
		/// </summary>
		/// <param name="with">Existing type information to merge with.</param>
		/// <returns>A new type info representing the intersection of this and <paramref name="with"/></returns>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			var ts = (ArrayTypeInfo)with;
			// Element and size types are intersected here. The concrete subclass then builds an
			// instance of its own type from the results.
			return GenerateCompatibleIntersection(ElementType.IntersectCompatible(ts.ElementType), (IntegralTypeInfo)SizeType.IntersectCompatible(ts.SizeType), allowNull, with);
		}

		/// <summary>
		/// Create a type info with the derived 'with' type, which already has had part of the union computations applied, so we just have the part of the computations that relies on the 'this-derived' typing to compute.
		/// </summary>
		/// <param name="with">Existing type information to merge with.</param>
		/// <returns>A new type info representing the union of this and <paramref name="with"/></returns>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			var ts = (ArrayTypeInfo)with;
			// This is the same as the intersection above, but uses a union for both the element
			// and size parts.
			return GenerateCompatibleUnion(ElementType.UnionCompatible(ts.ElementType), (IntegralTypeInfo)SizeType.UnionCompatible(ts.SizeType), allowNull, with);
		}

		/// <summary>
		/// Override of ancestor <see cref="TypeInfo.AddTypeSpecParameters"/> to add typespecs representing member minlength and maxlength, inherited from the <see cref="IntegralTypeInfo"/> representing the limits of this class.
		/// </summary>
		/// <param name="sb">TypeSpec StringBuilder</param>
		protected override void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			base.AddTypeSpecParameters(sb, ref specCount);
			// minlength is written only when it is above 0, because the constructor turns a
			// missing minimum into 0 and the two must produce the same typespec.
			if (IntegralTypeInfo.GreaterThan(SizeType.NativeMinLimit(null), 0))
				ObjectTypeInfo.AddTypeSpecParameter(sb, ref specCount, Strings.IFormat("minlength {0}", SizeType.GetTypeEditTextHandler(CultureInfo.InvariantCulture).FormatForEdit(SizeType.NativeMinLimit(null))));
			// A null maximum means unlimited, and no maxlength parameter is written for it.
			if (SizeType.NativeMaxLimit(null) != null)
				ObjectTypeInfo.AddTypeSpecParameter(sb, ref specCount, Strings.IFormat("maxlength {0}", SizeType.GetTypeEditTextHandler(CultureInfo.InvariantCulture).FormatForEdit(SizeType.NativeMaxLimit(null))));
		}

		/// <summary>
		/// Compare (apply the sublevel of) the remaining parameters besides those required for typing and subtyping. Only called with <paramref name="otherType"/>s of the same type as this.
		/// </summary>
		/// <param name="otherType">The type we are comparing to, guaranteed to be the same type as this one.</param>
		/// <returns>true if equal.</returns>
		protected override bool CheckLocalEqualityParameters(TypeInfo otherType) {
			var ote = otherType as ArrayTypeInfo;	// This never fails, but precomputed interfaces may not let the compiler know that.
			// The as-cast and null test guard the casting for the case described beside it.
			// Equality then also requires matching element and size types.
			return ote != null && base.CheckLocalEqualityParameters(otherType) && ElementType.TypeEquals(ote.ElementType) && SizeType.TypeEquals(ote.SizeType);
		}

		/// <summary>
		/// TypeInfo does not need to provide a meaningful overload here, however we need one to avoid compiler warnings.
		/// </summary>
		/// <returns>The hash code of this TypeInfo.</returns>
		public override int GetTypeHashCode() {
			// XOR keeps the hash consistent with the equality check above, which compares these
			// same three parts.
			return ElementType.GetTypeHashCode() ^ SizeType.GetTypeHashCode() ^ base.GetTypeHashCode();
		}

		/// <summary>
		/// Get the <see cref="TypeInfo"/> representing the member type of this <see cref="ArrayTypeInfo"/> class.
		/// </summary>
		/// <value>The ElementType</value>
		public TypeInfo ElementType {
			get {
				return pElementType;
			}
		}

		/// <summary>
		/// Get the <see cref="TypeInfo"/> representing the size limits of this <see cref="ArrayTypeInfo"/> class.
		/// </summary>
		/// <value>The SizeType</value>
		public IntegralTypeInfo SizeType {
			get {
				return pSizeType;
			}
		}

		/// <summary>
		/// Implements mechanisms for construction and parsing to assist <see cref="ObjectTypeInfo.TypeInfoBuilder"/>.
		/// </summary>
		protected abstract class Builder : ObjectTypeInfo.Builder {
			/// <summary>
			/// <see cref="TypeEditTextHandler"/> for the raw datatype of the <see cref="ArrayTypeInfo"/>.
			/// </summary>
			protected TypeEditTextHandler		Parser;

			/// <summary>
			/// The minimum size of the array (in terms of the number of values stored in the array), or <c>null</c> if no minimum size is specified.
			/// </summary>
			protected Object			MinSize;

			/// <summary>
			/// The maximum size of the array (in terms of the number of values stored in the array), or <c>null</c> if no maximum size is specified.
			/// </summary>
			protected Object			MaxSize;

#pragma warning disable GR0036	// All array type derivations will need to accept IntergralWidth parameter
			/// <summary>
			/// Construct a new <see cref="FinishedObject"/> derived from the current state of the <see cref="Builder"/> derived <see cref="Builder"/>.
			/// </summary>
			/// <param name="nullable">Allow <c>null</c> values</param>
			/// <param name="min">The minimum array length of the underlying structure</param>
			/// <param name="max">The maximum array length of the underlying structure</param>
			/// <returns>A new <see cref="TypeInfo"/> fitting the specified parameters.</returns>
			protected abstract TypeInfo FinishedObject(bool nullable, Object min, Object max);
#pragma warning restore GR0036
			/// <summary>
			/// Precomputed static regularexpression for matching the maxlength option. Simple "^[0-9]+$".
			/// </summary>
			private static readonly Regex MaxSizePattern = new Regex(GeneralKeyBuilder.I("^[0-9]+$"), RegexOptions.Compiled | RegexOptions.Singleline);

			/// <summary>
			/// Placeholder object to represent the character '*' in MaxSize as a placeholder, indicating that the 'maximum' of <see cref="MaxSize"/> is unlimited.
			/// </summary>
			private static readonly Object StarPlaceholder = 42;



			/// <summary>
			/// <see cref="Builder"/> constructor, must be everdiden, and may not be applied in this form. Sets up <see cref="TypeEditTextHandler"/> for future parsing.
			/// </summary>
			/// <param name="prototype"><see cref="ArrayTypeInfo"/> which we are constructing with <paramref name="context"/></param>
			/// <param name="context"><see cref="TypeInfoBuilder"/> we are constructing on</param>
			protected Builder(ArrayTypeInfo prototype, TypeInfoBuilder context)
				: base(prototype, context) {
				// Length parameters are always parsed with the unrestricted integral parser in
				// invariant culture, whatever locale the typespec comes from.
				Parser = IntegralTypeInfo.Universe.GetTypeEditTextHandler(CultureInfo.InvariantCulture);
			}

			protected ArrayTypeInfo Prototype {
				get {
					// ep is cast without a check. It holds the prototype passed to the
					// constructor, which is always an ArrayTypeInfo.
					return (ArrayTypeInfo)ep;
				}
			}

			/// <summary>
			/// Resets the current <see cref="Builder"/> to inital state, as pertains to <see cref="Builder"/> and chained derivations.
			/// </summary>
			public override void Reset() {
				base.Reset();
				// Both limits return to null, meaning unspecified, so a reused builder does not
				// carry limits over from a previous typespec.
				MinSize = null;
				MaxSize = null;
			}

			/// <summary>
			/// Parse the given string as a TypeSpec <paramref name="param"/> for this builder.
			/// </summary>
			/// <param name="param">The parameter as provided in the typespec.</param>
			/// <param name="position">The positions where the parameter was supplied</param>
			/// <returns>true if the parameter is valid.</returns>
			public override bool ParseParameter(string param, int position) {
				string sparam;
				// "minlength N" and "maxlength N" are keyword forms. A bare "*" means an
				// explicitly unlimited maximum, and a bare run of digits is short for maxlength.
				if ((sparam = TypeInfoBuilder.KeywordParam(param, "minlength")) != null)
					TypeInfoBuilder.SetParameter(ref MinSize, Parser.ParseEditText(sparam), "minimum length");
				else if ((sparam = TypeInfoBuilder.KeywordParam(param, "maxlength")) != null)
					TypeInfoBuilder.SetParameter(ref MaxSize, Parser.ParseEditText(sparam), "maximum length");
				else if (param == "*")
					TypeInfoBuilder.SetParameter(ref MaxSize, StarPlaceholder, "maximum length");
				else if (MaxSizePattern.IsMatch(param))
					TypeInfoBuilder.SetParameter(ref MaxSize, Parser.ParseEditText(param), "maximum length");
				else
					return base.ParseParameter(param, position);
				// SetParameter is given a label for each limit, so setting the same limit twice,
				// for example "maxlength 5" and then "*", goes through SetParameter's duplicate
				// handling.
				return true;
			}

			/// <summary>
			/// Calls <see cref="FinishedObject(bool, object, object)"/> derived call to this <see cref="Builder"/>, filling in parameters from local state variables.
			/// </summary>
			/// <param name="nullable">To be constructed <see cref="TypeInfo"/> allows <c>null</c> values</param>
			/// <returns>A new <see cref="TypeInfo"/> fitting the given parameters.</returns>
			protected override TypeInfo FinishedObject(bool nullable) {
				// The star marker is compared by reference to the boxed instance, so a parsed
				// number 42 is never mistaken for it. The marker is turned into null (unlimited)
				// here.
				return FinishedObject(nullable, MinSize, MaxSize == StarPlaceholder ? null : MaxSize);
			}
		}

		/// <summary>
		/// Complementary Builder to the <see cref="ArrayTypeInfo.Builder"/> enabling construction of array types from native values rather than Type Specifications.
		/// </summary>
		protected abstract class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			/// <summary>
			/// The underlying members' <see cref="TypeInfoBuilderFromValues"/> for propogating Element subtype builders.
			/// </summary>
			protected readonly TypeInfoBuilderFromValues ElementBuilder;
			/// <summary>
			/// The underlying members' <see cref="TypeInfoBuilderFromValues"/> for propogating Size subtype builders.
			/// </summary>
			protected readonly TypeInfoBuilderFromValues SizeBuilder;

			/// <summary>
			/// Construct a new builder from the given <paramref name="baseType"/> <see cref="TypeInfo"/>, allocating Element and Size <see cref="TypeInfoBuilderFromValues"/> enabling enumeration of Size and Element based data and their natural subtypes.
			/// </summary>
			/// <param name="baseType">The <see cref="TypeInfo"/> we are being constructed by and for</param>
			protected BuilderFromValues(ArrayTypeInfo baseType) {
				// Each array builder gets its own element and size builders from the base type, so
				// values included later widen only this builder's ranges.
				ElementBuilder = baseType.ElementType.GetBuilderFromValues();
				SizeBuilder = baseType.SizeType.GetBuilderFromValues();
			}
		}
	}
}
