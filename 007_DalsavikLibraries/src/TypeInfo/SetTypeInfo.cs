using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// An implementation of <see cref="TypeInfo"/> whose native type is <see cref="Set{T}"/>.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1708:IdentifiersShouldDifferByMoreThanCase", MessageId = "Set")]
	[Serializable]
	public class SetTypeInfo : ObjectTypeInfo {
		/// <summary>
		/// The accepted native type is Set&lt;object&gt;, described by a nullable set whose element
		/// type is the universal object type.
		/// </summary>
		private static readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new AcceptedNativeTypeInformation[] {
			new AcceptedNativeTypeInformation(new SetTypeInfo(true, ObjectTypeInfo.Universe), typeof(Dalsavik.Libraries.Collections.Set<object>))
		};

		/// <summary>
		/// Creates a set type whose elements are of the given type, with optional limits on the element count.
		/// </summary>
		/// <param name="allowNull">True if null values are allowed with this type.</param>
		/// <param name="elementType">The type of the elements of the set.</param>
		/// <param name="minimumCardinality">The minimum number of elements.</param>
		/// <param name="maximumCardinality">The maximum number of elements, or null for no limit.</param>
		public SetTypeInfo(bool allowNull, TypeInfo elementType, ulong minimumCardinality = 0, ulong? maximumCardinality = null)
			: base(allowNull) {
			pElementType = elementType;
			pMinimumCardinality = minimumCardinality;
			pMaximumCardinality = maximumCardinality;
		}

		/// <summary>
		/// Used only to build the universe: a nullable set of non-null objects with no cardinality
		/// limits.
		/// </summary>
		private SetTypeInfo()
			: this(true, new ObjectTypeInfo(false)) {
		}

		#region TypeInfoBuilding

		private const string TypeSpecName = "set";

		/// <summary>
		/// Builds a set type from its type specification parameters.
		/// </summary>
		protected new class Builder : ObjectTypeInfo.Builder {
			/// <summary>
			/// Matches digits only, so signs, spaces and decimal points never count as a bare
			/// maximum.
			/// </summary>
			private static readonly Regex MaxSizePattern = new Regex(GeneralKeyBuilder.I("^[0-9]+$"), RegexOptions.Compiled | RegexOptions.Singleline);

			/// <summary>
			/// This boxed object is compared by reference in FinishedObject, so only this exact
			/// instance means "no maximum". A parsed number with the same value is a different box
			/// and is still treated as a numeric limit.
			/// </summary>
			private static readonly object StarPlaceholder = 42;
			protected object MinCardinality;
			protected object MaxCardinality;
			/// <summary>
			/// Parses the cardinality parameters using the invariant culture.
			/// </summary>
			protected TypeEditTextHandler Parser = IntegralTypeInfo.Universe.GetTypeEditTextHandler(CultureInfo.InvariantCulture);
			private object ElementType;

			/// <summary>
			/// Trivial constructor does nothing since the TypeInfoBuilder and BuildAndSetParameters mechanism do everything needed for this class of object.
			/// </summary>
			public Builder(TypeInfoBuilder context)
				: base(null, context) {
			}

			/// <summary>
			/// Also reset our own instance data.
			/// </summary>
			public override void Reset() {
				// The base state is cleared first, then this builder's fields, so a reused builder
				// does not carry over a previous element type or limits.
				base.Reset();
				ElementType = null;
				MinCardinality = null;
				MaxCardinality = null;
			}

			/// <summary>
			/// Parses the element type and cardinality parameters; a parameter not recognized otherwise is taken as the element type.
			/// </summary>
			/// <param name="param">The next parameter of the type being built.</param>
			/// <param name="position">The ordinal position of this parameter (not counting keyword/value pairs, not counting empty strings, and 0-based).</param>
			/// <returns>Always true.</returns>
			public override bool ParseParameter(string param, int position) {
				var param1 = TypeInfoBuilder.KeywordParam(param, "type");
				if (param1 != null) {
					// The "type" keyword names the element type explicitly, as
					// AddTypeSpecParameters writes it.
					TypeInfoBuilder.SetParameter(ref ElementType, Context.FromText(param1), "element type");
				} else if ((param1 = TypeInfoBuilder.KeywordParam(param, "mincount")) != null) {
					TypeInfoBuilder.SetParameter(ref MinCardinality, Parser.ParseEditText(param1), "minimum cardinality");
				} else if ((param1 = TypeInfoBuilder.KeywordParam(param, "maxcount")) != null) {
					TypeInfoBuilder.SetParameter(ref MaxCardinality, Parser.ParseEditText(param1), "maximum cardinality");
				} else if (param == "*") {
					// A bare "*" means the set has no upper limit. It is stored as the placeholder
					// so a repeated maximum parameter is still caught as a duplicate.
					TypeInfoBuilder.SetParameter(ref MaxCardinality, StarPlaceholder, "maximum cardinality");
				} else if (MaxSizePattern.IsMatch(param)) {
					TypeInfoBuilder.SetParameter(ref MaxCardinality, Parser.ParseEditText(param), "maximum cardinality");
				} else if (base.ParseParameter(param, position) == false) {
					TypeInfoBuilder.SetParameter(ref ElementType, Context.FromText(param), "element type");
				}
				return true;
			}

			/// <summary>
			/// Create the type as specified by the ValueBuilder backend's variables.
			/// </summary>
			/// <param name="nullable">True if null values are allowed with this type.</param>
			/// <returns>A new type instance.</returns>
			protected override TypeInfo FinishedObject(bool nullable) {
				// The element type is the only required parameter. Both cardinality limits have
				// defaults.
				if (ElementType == null)
					throw new GeneralException(KB.K("No element type has been supplied"));
				return new SetTypeInfo(nullable, (TypeInfo)ElementType,
					MinCardinality == null ? 0 : (ulong)IntegralTypeInfo.AsNativeType(MinCardinality, typeof(ulong)),
					MaxCardinality == StarPlaceholder ? null : (ulong?)IntegralTypeInfo.AsNativeType(MaxCardinality, typeof(ulong))
				);
			}
		}

		/// <summary>
		/// Class that helps to accumulate constraints on values (independent of their use)
		/// and to create a type with those constraints
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1708:IdentifiersShouldDifferByMoreThanCase", MessageId = "Value")]
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			/// <summary>
			/// Values only matter if you get past the test of non-null because we generate
			/// non-null types from all possible values.
			/// </summary>
			/// <remarks>Derived classes can use this method directly to update their own constraint-holding
			/// member variables and then should down-call the method of the same name.</remarks>
			/// <param name="value"></param>
			public override void IncludeValue(object value) {
				base.IncludeValue(value);
				if (value != null) {
					// Elements feed the element builder, so the inferred element type covers every
					// element of every sample.
					foreach (var c in (IEnumerable)value) {
						ElementBuilder.IncludeValue(c);
					}

					// A sample that is not a Set type throws here. The elements of such a sample
					// have already been passed to the element builder.
					var n = CheckTypeAndReturnCount(value);
					if (n < MinimumCardinality)
						MinimumCardinality = n;
					if (n > MaximumCardinality)
						MaximumCardinality = n;
				}
			}

			/// <summary>
			/// Returns a new type based on the whether we saw a non-null value or not, we saw, the values built into
			/// our ElementTypeBuilder and our object-type-level size constraints. This does not require or depend upon
			/// any translators to be set on *this*.
			/// </summary>
			/// <returns></returns>
			public override TypeInfo FinishedObject() {
				// A set type is only produced once a non-null sample has been seen. Null-only
				// input yields the base builder's result.
				if (NonNullIncluded) {
					return new SetTypeInfo(NullIncluded,
						ElementBuilder.FinishedObject(),
						MinimumCardinality, MaximumCardinality);
				}
				return base.FinishedObject();
			}

			/// <summary>
			/// Creates a new builder with a reference to an existing (presumably minimal) value.
			/// </summary>
			/// <param name="baseType">The result of a previous FinishedObject or a the universal type.</param>
			public BuilderFromValues(SetTypeInfo baseType) {
				// The element builder starts from the given type's element type.
				ElementBuilder = baseType.ElementType.GetBuilderFromValues();
			}

			private readonly TypeInfoBuilderFromValues ElementBuilder;

			/// <summary>
			/// Starts at the largest ulong so the first non-null sample always lowers it. It never
			/// reaches a finished type, because FinishedObject only uses it after a non-null value
			/// has been included.
			/// </summary>
			private ulong MinimumCardinality = 0xffffffffffffffffUL;
			/// <summary>
			/// Starts at zero so the first non-null sample always raises it. Once values are seen,
			/// the cardinality range spans the smallest and largest sample counts, e.g. samples of
			/// 2 and 5 elements give 2..5.
			/// </summary>
			private ulong MaximumCardinality;
		}
		#endregion

		#region Common Parts

		private static ulong CheckTypeAndReturnCount(object to_convert) {
			CheckType(to_convert);
			// Count is read through dynamic because the element type argument varies. The result
			// is widened to ulong to match the cardinality fields.
			return (ulong)((dynamic)to_convert).Count;
		}

		private static bool IsSet(Type to_test) {
			// The type and each of its base types are checked, so classes derived from a closed
			// Set<T> are accepted. Interfaces are not considered.
			for (; to_test != null; to_test = to_test.BaseType) {
				if (to_test.IsGenericType && to_test.GetGenericTypeDefinition() == typeof(Set<>))
					return true;
			}
			return false;
		}

		private static void CheckType(object to_convert) {
			if (!IsSet(to_convert.GetType()))
				throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to SetTypeInfo methods"), to_convert.GetType()));
		}
		#endregion    // Common Parts
		#region ObjectTypeInfo overrides

		/// <summary>
		/// Defines the List of native classes and static methods used in AcceptedNativeType
		/// </summary>
		protected override AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}
		#endregion
		#region TypeInfo overrides

		/// <summary>
		/// Returns true if to_test is a Set whose type argument is acceptable to the element type.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public override bool GenericAcceptedNativeType(Type to_test) {
			return IsSet(to_test) && ElementType.GenericAcceptedNativeType(to_test.GetGenericArguments()[0]);
		}

		/// <summary>
		/// Returns true if 'to_test' is Set&lt;T&gt; or is derived from it.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public static bool AcceptedNativeType(Type to_test) {
			return IsSet(to_test);
		}

		/// <summary>
		/// Converts the provided value into a equivalent value of the type implied by convert_to.
		/// </summary>
		/// <param name="to_convert">The value to convert or null.</param>
		/// <param name="convert_to">The native type required to be returned</param>
		/// <returns>A non-null value of the type specified.</returns>
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			if (to_convert == null)
				return null;
			CheckType(to_convert);
			if (!IsSet(convert_to))
				throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by SetTypeInfo.AsNativeType"), convert_to));
			// When the value already has the requested type, it is returned as is, not copied.
			// Otherwise a new set of the target type is filled element by element.
			if (to_convert.GetType() == convert_to)
				return to_convert;
			else {
				// The target type must have a public parameterless constructor.
				var new_value = Activator.CreateInstance(convert_to);
				dynamic set = new_value;
				foreach (dynamic e in (IEnumerable)to_convert) {
					set.Add(e);
				}
				return new_value;
			}
		}

		/// <summary>
		/// Returns the Set type built on the minimal native type of the element type.
		/// </summary>
		/// <returns></returns>
		public override Type GenericMinimalNativeType() {
			// An element type with no single native type (e.g. an unlimited IntegralTypeInfo) is kept as object.
			return typeof(Set<>).MakeGenericType(new Type[] { ElementType.GenericMinimalNativeType() ?? typeof(object) });
		}

		/// <summary>
		/// This is used in preference to the <see cref="System.Object.Equals(Object,Object)"/> so that we can fully validate native objects against the type system.
		/// </summary>
		/// <param name="first">A non-null first object (which must be of the native type of this TypeInfo or of a compatible derived class as checked by AsNativeType).</param>
		/// <param name="second">A second object (which must be non-null and of the same type as <paramref name="first"/>.</param>
		/// <returns>True if the two arguments contain the same values and hence are considered equal.</returns>
		public override bool GenericEquals(object first, object second) {
			if (first == null)
				return second == null;
			if (second == null)
				return false;
			// Different counts settle inequality cheaply. This also checks that both arguments are
			// Set types before they are enumerated.
			if (CheckTypeAndReturnCount(first) != CheckTypeAndReturnCount(second))
				return false;

			// Each element of the second set is tested for membership in the first. Because sets
			// hold no duplicates and the counts already match, finding every element is enough for
			// equality. The element type is not known statically, so Contains is reached through
			// dynamic.
			dynamic others = first;      // Since we can have secondary native types, think of these as ICollection
			foreach (dynamic e in (IEnumerable)second) {
				if (!others.Contains(e))
					return false;
			}
			return true;
		}

		/// <summary>
		/// This is used in preference to the <see cref="System.Object.Equals(Object,Object)"/> so that we can
		/// fully validate native objects against the type system.
		/// Sets are unordered, so no set is considered greater than another.
		/// </summary>
		/// <param name="first">A non-null first object (which must be of the native type of this TypeInfo or of a compatible derived class as checked by AsNativeType).</param>
		/// <param name="second">A second object (which must be of the same type as <paramref name="first"/>.</param>
		/// <returns>Always false.</returns>
		public override bool GenericGreaterThan(object first, object second) {
			// Sets have no order, so this only validates the native types of non-null arguments
			// and always reports false.
			if (first != null)
				CheckType(first);
			if (second != null)
				CheckType(second);
			return false;
		}

		/// <summary>
		/// Returns a TypeInfo that is compatible with the native type defined by this instance and for which
		/// every possible native object of the required native type is a member of the type.
		/// </summary>
		public override TypeInfo GenericUniverse {
			get { return Universe; }
		}

		/// <summary>
		/// The universal set type, created on first use.
		/// </summary>
		public static TypeInfo Universe {
			get {
				// Created lazily on first read; the parameterless constructor gives a nullable set
				// of non-null objects.
				if (pUniverse == null)
					pUniverse = new SetTypeInfo();
				return pUniverse;
			}
		}

		/// <summary>
		/// Returns a text representation of the value. This is called rather than object.ToString() for two reasons; first,
		/// some datatypes may be presented with formatting (such as dashes and parentheses inside a telephone number value),
		/// and second we need to pass along the format-provider which is best specified at the method-level.
		/// </summary>
		/// <param name="val">The value to convert to text.</param>
		/// <returns>The text representing the value.</returns>
		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}

		/// <summary>
		/// Returns a text representation of the value. This is called rather than object.ToString() for two reasons; first,
		/// some datatypes may be presented with formatting (such as dashes and parentheses inside a telephone number value),
		/// and second we need to pass along the format-provider which is best specified at the method-level.
		/// </summary>
		/// <param name="val">The value to convert to text.</param>
		/// <returns>The text representing the value.</returns>
		public static string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}

		/// <summary>
		/// Returns a text representation of the value. This is called rather than object.ToString() for two reasons; first,
		/// some datatypes may be presented with formatting (such as dashes and parentheses inside a telephone number value),
		/// and second we need to pass along the format-provider which is best specified at the method-level.
		/// </summary>
		/// <param name="val">The value to convert to text.</param>
		/// <returns>The text representing the value.</returns>
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo, pElementType);
		}

		/// <summary>
		/// Returns a text representation of the value. This is called rather than object.ToString() for two reasons; first,
		/// some datatypes may be presented with formatting (such as dashes and parentheses inside a telephone number value),
		/// and second we need to pass along the format-provider which is best specified at the method-level.
		/// </summary>
		/// <param name="val">The value to convert to text.</param>
		/// <returns>The text representing the value.</returns>
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			// Without a set type at hand, elements are formatted by the universal object type.
			return FormatValue(val, cultureInfo, ObjectTypeInfo.Universe);
		}

		/// <summary>
		/// Returns a text representation of the value. This is so that we can decorate some datatypes with formatting.
		/// e.g. phone number in (123) 456-7890
		/// Verify it is a set type and output it's contents to the string separated by commas.
		/// </summary>
		/// <param name="val">The value to format as text.</param>
		/// <param name="cultureInfo"></param>
		/// <param name="elementType"></param>
		/// <returns>The formatted value.</returns>
		private static string FormatValue(object val, CultureInfo cultureInfo, TypeInfo elementType) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			CheckType(val);
			var set = (IEnumerable)val;
			var result = new StringBuilder();
			foreach (var item in set) {
				// Every item is prefixed with a comma, and the leading comma is stripped
				// afterwards. For example, elements 1 and 2 give "{1,2}", and an empty set gives
				// "{}".
				result.Append(',');
				result.Append(elementType.GenericFormatValue(item, cultureInfo));
			}
			return "{" + (result.Length > 0 ? result.ToString().Substring(1) : "") + "}";
		}

		/// <summary>
		/// Overrides GenericGreaterThan(null,?) to check for valid type values; there is always another more-null value
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public override bool AnyGreaterThan(object o) {
			// Only validates the native type of a non-null argument; no set is ordered relative to
			// another.
			if (o != null)
				CheckType(o);
			return false;
		}

		/// <summary>
		/// Overrides GenericLessThan(?,null) to check for valid type values
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public override bool AnyLessThan(object o) {
			if (o != null)
				CheckType(o);
			return false;
		}

		/// <summary>
		/// Returns the value itself if all of its elements are members of the element type; otherwise returns
		/// a new set holding only those elements that are members of the element type.
		/// </summary>
		/// <param name="between_adjacent_values"></param>
		/// <returns></returns>
		public override object ClosestValueTo(object between_adjacent_values) {
			if (between_adjacent_values == null)
				return null;
			var necessary = false;
			// First pass: the value is returned unchanged if every element already belongs to the
			// element type, which avoids building a copy.
			foreach (var element in (IEnumerable)between_adjacent_values) {
				if (pElementType.CheckMembership(element) != null) {
					necessary = true;
					break;
				}
			}
			if (!necessary)
				return between_adjacent_values;
			// Second pass: only elements that pass the element-type membership check are copied
			// into a new set of the minimal native type. Cardinality limits are not applied here.
			var minimal = Activator.CreateInstance(GenericMinimalNativeType());
			dynamic inputSet = minimal;
			foreach (dynamic element in (IEnumerable)between_adjacent_values) {
				if (pElementType.CheckMembership(element) != null) {
					continue;
				}
				inputSet.Add(element);
			}
			return minimal;
		}

		/// <summary>
		/// Overloads the more specific CheckMembership to allow NULL and to do fancy checks for subclass-specific information,
		/// then calls the base type implementation.
		/// </summary>
		/// <param name="to_test">The value to test for membership in this type.</param>
		/// <returns>Exception or null as returned by base.</returns>
		public override System.Exception CheckMembership(object to_test) {
			if (to_test == null)
				return base.CheckMembership(to_test);
			try {
				// Cardinality is checked before the elements. A wrong native type also surfaces
				// here, as the InvalidCastException thrown by CheckType, and is returned instead
				// of thrown.
				var count = CheckTypeAndReturnCount(to_test);
				if (count < pMinimumCardinality) {
					return new GeneralException(KB.K("Set contains {0} elements which is less than the minimum element count of {1}"), count, pMinimumCardinality);
				}
				// A null maximum means there is no upper limit.
				if (pMaximumCardinality != null && count > pMaximumCardinality) {
					return new GeneralException(KB.K("Set contains {0} elements which is more than the maximum element count of {1}"), count, pMaximumCardinality.Value);
				}
			} catch (Exception e) {
				return e;
			}

			System.Exception exception;
			var set = (IEnumerable)to_test;    // Since we can have secondary native types, think of these as ICollection
			foreach (var e in set) {
				if ((exception = pElementType.CheckMembership(e)) != null) {
					// The element's own membership failure is kept as the inner exception.
					return new GeneralException(exception, KB.K("Set element '{0}' is not of an appropriate type"), e);
				}
			}
			return null;
		}

		/// <summary>
		/// Only checks that a non-null value is of an acceptable set native type.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public override System.Exception CheckClosestMembership(object to_test) {
			if (to_test == null)
				return base.CheckMembership(to_test);
			try {
				CheckType(to_test);
			} catch (Exception e) {
				return e;
			}
			return null;
		}
		#endregion

		#region ObjectTypeInfo Helpers

		/// <summary>
		/// Adds a local check for Element types and minimum/maximum cardinality to the standard array checks.
		/// </summary>
		/// <param name="possibleSupertype">The type that we are checking for supertype relationships against.</param>
		/// <returns>True if the type is a supertype; false otherwise.</returns>
		protected override bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			if (base.CheckLocalSubtypeParameters(possibleSupertype) == false)
				return false;

			var supertype = possibleSupertype as SetTypeInfo;
			// A subtype must have a minimum at least as large as the supertype's. If the supertype
			// has a maximum, the subtype needs one no larger than it; an unbounded subtype only
			// fits under an unbounded supertype.
			return pMinimumCardinality >= supertype.pMinimumCardinality
				&& (!supertype.pMaximumCardinality.HasValue || (pMaximumCardinality.HasValue && pMaximumCardinality.Value <= supertype.pMaximumCardinality.Value))
				// NOTE that this requires that our implicit assumption that the element types are always covariant
				&& pElementType.SubtypeOf(supertype.pElementType);
		}

		/// <summary>
		/// Creates a copy of this type with the given nullability.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			return new SetTypeInfo(allowNull, pElementType, pMinimumCardinality, pMaximumCardinality);
		}

		/// <summary>
		/// Creates another associative type that is the compatible intersection of 'this' and 'with'.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			var mincount = pMinimumCardinality;
			// The intersection takes the larger minimum. For example, minimums 2 and 5 give 5.
			if (((SetTypeInfo)with).pMinimumCardinality > mincount)
				mincount = ((SetTypeInfo)with).pMinimumCardinality;
			var maxcount = pMaximumCardinality;
			// The intersection takes the smaller of the two maximums. A missing maximum counts as
			// unbounded, so the other side's maximum is kept.
			if (((SetTypeInfo)with).pMaximumCardinality.HasValue && (!maxcount.HasValue || ((SetTypeInfo)with).pMaximumCardinality < maxcount.Value))
				maxcount = ((SetTypeInfo)with).pMaximumCardinality;
			return new SetTypeInfo(allowNull, pElementType.IntersectCompatible(((SetTypeInfo)with).pElementType), mincount, maxcount);
		}

		/// <summary>
		/// Creates another associative type that is the compatible union of 'this' and 'with'.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			var mincount = pMinimumCardinality;
			// The union takes the smaller minimum.
			if (((SetTypeInfo)with).pMinimumCardinality < mincount)
				mincount = ((SetTypeInfo)with).pMinimumCardinality;
			var maxcount = pMaximumCardinality;
			if (maxcount.HasValue && (!((SetTypeInfo)with).pMaximumCardinality.HasValue || ((SetTypeInfo)with).pMaximumCardinality > maxcount.Value))
				maxcount = ((SetTypeInfo)with).pMaximumCardinality;
			return new SetTypeInfo(allowNull, pElementType.UnionCompatible(((SetTypeInfo)with).pElementType), mincount, maxcount);
		}

		/// <summary>
		/// Implements the GetTypeSpecification function, which is used as an identifier of the type family in the language for built-in types
		/// </summary>
		protected override string GenericTypeSpecName { [return: Invariant]get { return TypeSpecName; } }

		/// <summary>
		/// Virtual method to add parameters from objects that have them.
		/// </summary>
		/// <param name="sb">The string builder to receive the parameter list for the type.</param>
		/// <param name="specCount">Then number of parameters specified so far.</param>
		protected override void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			base.AddTypeSpecParameters(sb, ref specCount);
			// The element type is always written with the "type" keyword, which the builder reads
			// back through its first branch.
			AddTypeSpecParameter(sb, ref specCount, Strings.IFormat("type {0}", pElementType.ToTypeSpecification()));
			// Zero is the default minimum, so it is left out of the specification. Numbers use the
			// invariant culture so the text parses back the same way on any machine.
			if (pMinimumCardinality != 0)
				AddTypeSpecParameter(sb, ref specCount, Strings.IFormat(CultureInfo.InvariantCulture, "mincount {0}", pMinimumCardinality));
			if (pMaximumCardinality != null)
				AddTypeSpecParameter(sb, ref specCount, Strings.IFormat(CultureInfo.InvariantCulture, "maxcount {0}", pMaximumCardinality));
		}

		/// <summary>
		/// Provides a local check for members unique to this type for the 'equals' method.
		/// </summary>
		/// <param name="otherType">The type with which we are being compared.</param>
		/// <returns>True if the type is the same otherwise false.</returns>
		protected override bool CheckLocalEqualityParameters(TypeInfo otherType) {
			var otherSetTypeInfo = otherType as SetTypeInfo;
			return otherSetTypeInfo != null
				&& base.CheckLocalEqualityParameters(otherType)
				&& ElementType.TypeEquals(otherSetTypeInfo.ElementType)
				&& pMinimumCardinality == otherSetTypeInfo.pMinimumCardinality
				&& pMaximumCardinality == otherSetTypeInfo.pMaximumCardinality;
		}

		/// <summary>
		/// GetTypeHashCode is the way to get a hash code for a SetTypeInfo.
		/// This is the order of the factors; ElementType, [MinimumCardinality], [MaximumCardinality], ObjectTypeInfo
		/// </summary>
		/// <returns></returns>
		public override int GetTypeHashCode() {
			// The same fields as the equality check are combined by XOR. A null maximum
			// contributes the hash code of an empty Nullable.
			return ElementType.GetTypeHashCode() ^ pMinimumCardinality.GetHashCode() ^ pMaximumCardinality.GetHashCode() ^ base.GetTypeHashCode();
		}

		/// <summary>
		/// Returns a builder that derives a set type from sample values.
		/// </summary>
		/// <returns></returns>
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		#endregion
		#region Explicit Data Members

		/// <summary>
		/// What is the required element type of our set definition.
		/// </summary>
		public TypeInfo ElementType {
			get { return pElementType; }
		}

		/// <summary>
		/// If we have a minimum number of elements in the set we specify it here, if not
		/// we specify 0 which has the same result test.
		/// </summary>
		public ulong MinimumCardinality {
			get { return pMinimumCardinality; }
		}

		/// <summary>
		/// Specifies a maximum count of elements in the set.
		/// </summary>
		public ulong? MaximumCardinality {
			get { return pMaximumCardinality; }
		}
		#endregion
		#region Implementation Data Members

		/// <summary>
		/// Create a singleton value from a singleton set or return null.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		public static object GetSingletonValue(object singletonSet) {
			// Null, a non-set value that CheckTypeAndReturnCount rejects, or a count other than
			// one: null is returned for the first and third; a non-set throws.
			if (singletonSet == null || CheckTypeAndReturnCount(singletonSet) != 1)
				return null;
			// Enumeration starts only to fetch the single element; the method returns on the first
			// item.
			foreach (var obj in singletonSet as IEnumerable) {
				return obj;
			}
			return null;
		}

		private readonly TypeInfo pElementType;
		private readonly ulong pMinimumCardinality;
		private readonly ulong? pMaximumCardinality;
		private static SetTypeInfo pUniverse;
		#endregion
	}
}
