namespace Dalsavik.Libraries.TypeInfo {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Globalization;
	using System.Text;
	using System.Text.RegularExpressions;

	using Dalsavik.Libraries.Translation;

	/// <summary>
	/// This Enum type is generic, not restricted to underlying Enum types.
	/// 
	/// The underlying enumerated type may be either a builtin enumerated type or a values
	/// are contiguous or non-contiguous and the underlying storage type can be anything
	/// convertible to/from string by an existing StringTypeInfo. 
	/// </summary>
	[Serializable]
	public class EnumTypeInfo : ObjectTypeInfo {
		#region Fields
		private readonly TypeInfo ElementType;
		private readonly Type EnumType;
		private readonly HybridDictionary ElementsToNames;
		private readonly HybridDictionary NamesToElements;
		#endregion

		#region Constructors
		/// <summary>
		/// This constructor returns a TypeInfo object describing an acceptable subset of the given Enum type.
		/// </summary>
		/// <param name="enumType">The .NET enumeration type to be subsetted.</param>
		public EnumTypeInfo(bool allow_null, Type enumType)
			: base(allow_null) {
			// ElementType stays null here and the dictionaries are never created, so every member
			// must test EnumType before it touches ElementType or the dictionaries.
			EnumType = enumType;
			ElementType = null;
		}
		/// <summary>
		/// This constructor returns a TypeInfo object describing an acceptable subset of the given Enum type.
		/// The subset will be the full set of values defined in the Enum.
		/// </summary>
		/// <param name="enumType">The .NET enumeration type to be subsetted.</param>
		public EnumTypeInfo(Type enumType):this(true, enumType) {
		}
		/// <summary>
		/// This constructor returns a TypeInfo object describing an enumerated type other than
		/// the set of string values supported by the first constructor.
		/// 
		/// The user-provided list of element identifiers and values can be used to control how the
		/// enumerated type is formatted for display. It is expected that this would be an ordered
		/// list to specify the order in which elements are displayed to the user;
		/// when no list is provided the order of display is in order of the numeric value of the element.
		/// The same set of names is used both to display values and to named those values for
		/// type specifications. If identical values are listed multiple times with different
		/// names, FormatValue will select the first name. Whether a bidirectional mapping
		/// is actually possible depends on the use of the the EnumTypeInfo and how
		/// it handles the type specifications.
		/// 
		/// If a name is a valid type specification literal IE a valid identifier or a valid
		/// integer literal without sign, any type specification that has such a name is taken
		/// as a type specification rather than an element specification. <b>This restriction cannot
		/// be circumvented by using delimiters</b>. Such names are additionally restricted
		/// to the value "type" and to identifiers beginning with "builtin" when processing
		/// base types.
		/// </summary>
		/// <param name="allow_null"></param>
		/// <param name="valueType">TypeInfo describing the value type, which must be a fully constrained TypeInfo</param>
		/// <param name="IdAndValuePairs">List of name1, value1 [name2, value2 [...]] pairs. The values are a list of
		/// constants acceptable to <paramref name="valueType"/>.CheckMembership. The same value may occur multiple times
		/// with not all pairings having the same name.</param>
		public EnumTypeInfo(bool allow_null, TypeInfo valueType, params Object[] IdAndValuePairs)
			: base(allow_null) {
			ElementType = valueType;
			EnumType = null;
			ElementsToNames = new HybridDictionary();
			NamesToElements = new HybridDictionary();
			// Pairs are walked from last to first, so when one value is listed under several names
			// the first listed name is stored last and wins in ElementsToNames, which is what
			// FormatValue relies on. A trailing unpaired entry is ignored because Length / 2
			// rounds down.
			for (int i = IdAndValuePairs.Length / 2; --i >= 0; ) {
				string key = (string)IdAndValuePairs[2 * i];
				object val = IdAndValuePairs[1 + 2 * i];
				// Each value must already belong to the element type, so CheckMembership can later
				// rely on ElementsToNames alone and need not consult ElementType again.
				Exception ex = ElementType.CheckMembership(val);
				if (ex != null)
					throw ex;
				ElementsToNames[val] = key;
				// A name listed twice keeps the value from its first listing, because the earlier
				// pair is written last.
				NamesToElements[key] = val;
			}
		}
		/// <summary>
		/// This constructor returns a TypeInfo object describing an enumerated type other than
		/// the set of string values supported by the first constructor.
		/// 
		/// The user-provided list of element identifiers and values can be used to control how the
		/// enumerated type is formatted for display. It is expected that this would be an ordered
		/// list to specify the order in which elements are displayed to the user;
		/// when no list is provided the order of display is in order of the stored value of the element.
		/// The same set of names is used both to display values and to named those values for
		/// type specifications. If identical values are listed multiple times with different
		/// names, FormatValue will select the first name. Whether a bidirectional mapping
		/// is actually possible depends on the use of the the EnumTypeInfo and how
		/// it handles the type specifications.
		/// 
		/// If a name is a valid type specification literal IE a valid identifier or a valid
		/// integer literal without sign, any type specification that has such a name is taken
		/// as a type specification rather than an element specification. <b>This restriction cannot
		/// be circumvented by using delimiters</b>. Such names are additionally restricted
		/// to the value "type" and to identifiers beginning with "builtin" when processing
		/// base types.
		/// </summary>
		/// <param name="valueType">TypeInfo describing the value type, which must be a fully constrained TypeInfo</param>
		/// <param name="IdAndValuePairs">List of name1, value1 [name2, value2 [...]] pairs. The values are a list of
		/// constants acceptable to <paramref name="valueType"/>.CheckMembership. The same value may occur multiple times
		/// with not all pairings having the same name.</param>
		public EnumTypeInfo(TypeInfo valueType, params Object[] IdAndValuePairs)
			: this(true, valueType, IdAndValuePairs) {
		}
		/// <summary>
		/// This private constructor exists solely to create copies of other non-builtin-typed EnumTypeInfo.
		/// As the collections contained here are not modifiable once created, we can just copy the references
		/// to them.
		/// </summary>
		/// <param name="allow_null"></param>
		/// <param name="valueType"></param>
		/// <param name="n2e"></param>
		/// <param name="e2n"></param>
		private EnumTypeInfo(bool allow_null, TypeInfo valueType, HybridDictionary n2e, HybridDictionary e2n)
			: base(allow_null) {
			// The dictionaries are shared by reference and never modified after construction, and
			// GenerateCompatibleIntersection and GenerateCompatibleUnion depend on that sharing,
			// because they compare the dictionaries by reference.
			ElementType = valueType;
			EnumType = null;
			ElementsToNames = e2n;
			NamesToElements = n2e;
		}
		#endregion

		#region Comparison functions

		/// <summary>
		/// This core primitive normalizes enumerated values which, in builtin Enum types, may alias or may be in a different .NET
		/// type (due to boxing) thatn the underlying type, and performs several sanity checks to make sure that the
		/// only enumerated values being worked with are the ones we selected from the allowed values
		/// </summary>
		/// <param name="to_convert">Object to be converted</param>
		/// <returns>The object converted to the underlying type it represents (for builtin enumerated types). The value is checked for
		/// correct underlying type per the TypeInfo.</returns>
		private object Widen(object to_convert) {
			Exception ex;
			to_convert = TryWiden(to_convert, out ex);
			if (ex != null)
				throw ex;
			return to_convert;
		}

		/// <summary>
		/// Normalize the type and return an error instead of generating an exception.
		/// </summary>
		/// <param name="to_convert"></param>
		/// <returns></returns>
		private object TryWiden(object to_convert, out Exception ex) {
			ex = null;
			if (to_convert == null)
				return null;
			// Null is handled before this point, so GetType is always called on an actual object.
			Type to_convert_type = to_convert.GetType();
			if (EnumType != null) {
				// For a builtin enum, a boxed integer of any accepted integral type is converted
				// to the enum; for example a boxed 2 becomes the enum member whose value is 2.
				// Enum.ToObject does not check that the value is defined, and only CheckMembership
				// does that.
				if (to_convert_type == EnumType)
					return to_convert;
				else if (IntegralTypeInfo.AcceptedNativeType(to_convert_type))
					return Enum.ToObject(EnumType, to_convert);
			}
			else {
				// For element-based types the value is passed through unchanged; membership in the
				// named list is checked separately by CheckMembership.
				if (ElementType.GenericAcceptedNativeType(to_convert_type))
					return to_convert;
			}
			ex = new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to EnumTypeInfo methods"), to_convert.GetType()));
			return null;
		}
		#endregion

		#region TypeInfo implementation
		#region AcceptedTypes
		/// <summary>
		/// AcceptedTypes override. Handle EnumTypes by generating general type spec for EnumType.
		/// </summary>
		protected override AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				// A builtin enum accepts only its own .NET type, so only that type is reported
				// instead of the types the base class would list.
				if (EnumType != null)
					return new AcceptedNativeTypeInformation[] {new AcceptedNativeTypeInformation(this, EnumType)};
				return base.AcceptedTypes;
			}
		}
		#endregion

		#region GenericAcceptedNativeType
		/// <summary>
		/// AcceptedNativeType override. Handle EnumTypes by checking the EnumType or determining
		/// the answer from the ElementsType.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public override bool GenericAcceptedNativeType(Type to_test) {
			if (EnumType != null)
				return to_test == EnumType;
			return ElementType.GenericAcceptedNativeType(to_test);
		}
		/// <summary>
		/// Obsolete static definition required to block inheritance of this function.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		[Obsolete("Only GenericAcceptedNativeType should be used on EnumTypeInfo", true)]
		public new static bool AcceptedNativeType(Type to_test) {
			return false;
		}
		#endregion

		#region GenericAsNativeType
		/// <summary>
		/// Override base function. Handles EnumTypes and acts as its own AnyTextTypeInfo. Thus it
		/// allows conversion to Strings or BinaryStrings as well as as to Enum or ElementType.
		/// </summary>
		/// <param name="to_convert">Value to convert (either an Enum or an ElementType).</param>
		/// <param name="convert_to">Type to convert to (either String or ElementType)
		/// or an Enum if we are an EnumType or one of our Enum types.</param>
		/// <returns></returns>
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			// Widen throws on a value of the wrong .NET type before any conversion is attempted,
			// and a null value returns null whatever convert_to is.
			object conv = Widen(to_convert);
			if (conv == null)
				return null;

			// We only need be concerned here with converting the given enum back to the same enum value or
			// one of an acceptable set of other types.
			if (EnumType != null) {
				// For a builtin enum, convert_to is not examined and the widened enum value is
				// returned as it is.
				return conv;
			}
			else {
				// The original to_convert is passed on here rather than conv; for element-based
				// types the two are the same object, because TryWiden returns the input unchanged.
				if (ElementType.GenericAcceptedNativeType(convert_to))
					return ElementType.GenericAsNativeType(to_convert, convert_to);
				else
					throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by EnumTypeInfo.AsNativeType"), convert_to));
			}
		}
		#endregion

		#region GenericEquals
		/// <summary>
		/// Return equivalence of two values of this type.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericEquals(object first, object second) {
			// Widen brings both sides to the same enum type, so a boxed integer compares equal to
			// the enum member with that value. Two nulls compare equal.
			return object.Equals(Widen(first), Widen(second));
		}
		/// <summary>
		/// Obsolete static definition required to block inheritance of this function.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		[Obsolete("Only GenericEquals should be used on EnumTypeInfo", true)]
		public new static bool Equals(object first, object second) {
			return false;
		}
		#endregion

		#region GenericGreaterThan
		/// <summary>
		/// Evaluate <i>first</i> &gt; <i>second</i> using value rather than lexical ordering.
		/// The actual ordering used may be a cast to the underling enum (or one of its preferred
		/// representations).
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericGreaterThan(object first, object second) {
			// No ordering is defined, so the result is always false; widening is done only so that
			// a value of an unacceptable type still throws.
			Widen(first);
			Widen(second);
			return false;
		}
		/// <summary>
		/// Obsolete static definition required to block inheritance of this function.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		[Obsolete("Only GenericGreaterThan should be used on EnumTypeInfo", true)]
		public new static bool GreaterThan(object first, object second) {
			return false;
		}
		#endregion

		#region GenericUniverse
		/// <summary>
		/// Return a full universe of this type. This always returns our own type since the type already
		/// refers to the universe.
		/// </summary>
		public override TypeInfo GenericUniverse {
			get { return this; }
		}
		/// <summary>
		/// Obsolete static definition required to block inheritance of this function.
		/// </summary>
		[Obsolete("Only GenericEquals should be used on EnumTypeInfo", true)]
		public new static TypeInfo Universe {
			get {
				return null;
			}
		}
		#endregion

		#region GenericFormatValue
		/// <summary>
		/// Return a string representation of the value. This simply does the base formatting which
		/// for Enum types is ToString. ElementsTypes must be formattable and the
		/// return from that formatting is what we use. An EnumType can be a specific enumerated
		/// type or a general type that can contain values from this family.
		/// 
		/// On ElementTypes, if translation is possible then we match potential values against
		/// the identifier and return a translated name if we find a match. If we find no match, or if
		/// the type is an EnumType, we return FormatValue without translation.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// Obsolete static definition required to block inheritance of this function.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		[Obsolete("Only GenericEquals should be used on EnumTypeInfo", true)]
		public new static string FormatValue(object val) {
			return null;
		}
		/// <summary>
		/// Return a string representation of the value. This simply does the base formatting which
		/// for Enum types is ToString. ElementsTypes must be formattable and the
		/// return from that formatting is what we use. An EnumType can be a specific enumerated
		/// type or a general type that can contain values from this family.
		/// 
		/// On ElementTypes, if translation is possible then we match potential values against
		/// the identifier and return a translated name if we find a match. If we find no match, or if
		/// the type is an EnumType, we return FormatValue without translation.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			// Widening happens after the null check, so a value of a foreign type throws here
			// instead of being formatted.
			val = Widen(val);
			if (EnumType == null) {
				// The lookup uses the widened value, so a value that is equal but boxed as a
				// different .NET type can miss the lookup and fall through to the element type's
				// own formatting.
				string name = (string)ElementsToNames[val];
				if (name != null)
					return name;
				else
					return ElementType.GenericFormatValue(val, cultureInfo);
			}
			// For builtin enums this is the .NET enum text: a flags combination gives
			// comma-separated names, and an undefined value gives its number.
			return val.ToString();
		}
		/// <summary>
		/// Obsolete static definition required to block inheritance of this function.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		[Obsolete("Only GenericEquals should be used on EnumTypeInfo", true)]
		public new static string FormatValue(object val, CultureInfo cultureInfo) {
			return null;
		}
		#endregion
		#region AnyGreaterThan AnyLessThan
		/// <summary>
		/// Not meaningful as we define no full ordering. Widen and do an equals test
		/// in case the enumerated type supplied is valid.
		/// </summary>
		/// <param name="to_compare"></param>
		/// <returns></returns>
		public override bool AnyGreaterThan(object to_compare) {
			// Widening is done only so that a value of an unacceptable type still throws; the
			// result is always false.
			Widen(to_compare);
			return false;
		}
		/// <summary>
		/// Not meaningful as we define no full ordering. Widen and do an equals test
		/// in case the enumerated type supplied is valid.
		/// </summary>
		/// <param name="to_compare"></param>
		/// <returns></returns>
		public override bool AnyLessThan(object to_compare) {
			Widen(to_compare);
			return false;
		}
		#endregion

		#region ClosestValueTo
		/// <summary>
		/// Since it is not meaningful to compute "closest to an enumerated type", the return value
		/// is the same as <paramref name="between_adjacent_values"/> so long as that object is
		/// a compatible enumerated type.
		/// </summary>
		/// <param name="between_adjacent_values"></param>
		/// <returns></returns>
		public override object ClosestValueTo(object between_adjacent_values) {
			return Widen(between_adjacent_values);
		}
		#endregion

		#region CheckMembership
		/// <summary>
		/// Membership check. For ElementTypeds, we look through the dictionary of values in order to determine membership.
		/// For EnumTypeds, we determine membership by Enum.IsDefined, or Enum.GetCustomAttributes(elm).FlagsAttribute
		/// so if there the EnumType has FlagsAttribute, we allow all bit combinations.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public override Exception CheckMembership(object to_test) {
			if (to_test == null)
				return base.CheckMembership(to_test);
			Exception ex;
			// A value of an unacceptable type is reported through the returned exception, not
			// thrown.
			to_test = TryWiden(to_test, out ex);
			if (ex != null)
				return ex;
			if (EnumType != null) {
				if (Enum.IsDefined(EnumType, to_test))
					return null;
				else if (EnumType.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0)
					return null;
			}
			else {
				if (ElementsToNames.Contains(to_test))
					return null;
			}
			// The message formats the widened value, so for element-based types it shows either a
			// known name or the element type's own text.
			return new GeneralException(KB.K("The value {0} is not a member of the enumerated type"), GenericFormatValue(to_test));
		}
		#endregion

		#region GenerateCopy
		/// <summary>
		/// Return a copy of ourselves. If we are based on a builtin enumerated type we create a new instance of
		/// that type. If not, we create a new instance that shares our storage. Since there is no
		/// modification after construction, this is safe.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			// Builtin types need no shared state, so a fresh instance is built; element-based
			// copies share the dictionaries so that the reference-equality checks below treat the
			// copy as identical.
			if (EnumType != null)
				return new EnumTypeInfo(allowNull, EnumType);
			else
				return new EnumTypeInfo(allowNull, ElementType, NamesToElements, ElementsToNames);
		}
		#endregion

		#region GenerateCompatibleIntersection
		/// <summary>
		/// Return a copy of ourselves if the other type is identical to us, otherwise an empty type.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			EnumTypeInfo with2 = (EnumTypeInfo)with;
			// Identity is decided by reference equality of the dictionaries, not by their
			// contents, so two separately built types with identical lists are treated as
			// different and give the empty NullTypeInfo.
			if (with2.EnumType == EnumType
				&& with2.ElementType == ElementType
				&& with2.ElementsToNames == ElementsToNames
				&& with2.NamesToElements == NamesToElements)
				return GenerateCopy(allowNull);
			else
				return new NullTypeInfo(allowNull);
		}
		#endregion

		#region GenerateCompatibleUnion
		/// <summary>
		/// Return a copy of ourselves if the other type is identical to us, otherwise an empty type.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			EnumTypeInfo with2 = (EnumTypeInfo)with;
			if (with2.EnumType == EnumType
				&& with2.ElementType == ElementType
				&& with2.ElementsToNames == ElementsToNames
				&& with2.NamesToElements == NamesToElements)
				return GenerateCopy(allowNull);
			else
				return new NullTypeInfo(allowNull);
		}
		#endregion
		#endregion

		#region Implementation
		protected class Builder : ObjectTypeInfo.Builder {
			public Builder(TypeInfoBuilder context)
				: base(null, context) {
			}
			public override void Reset() {
				base.Reset();
				NativeType = null;
				ValueType = null;
				Values = null;
				// Seed starts at -1 so that the first element given without a value receives 0.
				Seed = -1L;
			}
			public override bool ParseParameter(string param, int position) {
				String p;
				// The keyword forms are tested before base.ParseParameter, so "type" and "builtin"
				// can never become element names unless they are written with the element keyword.
				if ((p = TypeInfoBuilder.KeywordParam(param, "type")) != null) {
					if (NativeType != null)
						throw new GeneralException(KB.K("Cannot specify both a builtin enumerated type and a value type"));
					if (Values != null)
						throw new GeneralException(KB.K("Cannot specify a value type once elements are defined"));
					TypeInfoBuilder.SetParameter(ref ValueType, Context.FromText(p), "value type");
				}
				else if ((p = TypeInfoBuilder.KeywordParam(param, "builtin")) != null) {
					if (ValueType != null)
						throw new GeneralException(KB.K("Cannot specify both a builtin enumerated type and a value type"));
					if (Values != null)
						throw new GeneralException(KB.K("Cannot specify a builtin enumerated type with element names"));
					// Type.GetType resolves only names it can find from here, so an
					// assembly-qualified name may be needed for enums defined in other assemblies.
					TypeInfoBuilder.SetParameter(ref NativeType, Type.GetType(p), "builtin enumerated type");
					if (NativeType == null)
						throw new GeneralException(KB.K("Cannot locate builtin type"));
					if (!((Type)NativeType).IsSubclassOf(typeof(Enum)))
						throw new GeneralException(KB.K("Builtin type must be a specific enumerated type, not {0}"), NativeType);
				}
				else if ((p = TypeInfoBuilder.KeywordParam(param, "element")) != null)
					// Redundant with next clause - only do if the element has punctuation or something else
					ProcessElement(p);
				else if (!base.ParseParameter(param, position))
					ProcessElement(param);
				return true;
			}
			/// <summary>
			/// An identifier starts with a letter and continues with word characters. An optional
			/// value follows after whitespace and must itself contain no whitespace.
			/// </summary>
			private static readonly Regex GetIdentifier = new Regex(GeneralKeyBuilder.I(@"^(?<kwd>[\p{Ll}\p{Lu}\p{Lt}\p{Lo}]\w*)(|\s+(?<valstr>\S*))$"), RegexOptions.Compiled | RegexOptions.ExplicitCapture | RegexOptions.Singleline);
			private void ProcessElement(string el) {
				if (Values == null) {
					if (NativeType != null)
						throw new GeneralException(KB.K("Cannot specify a builtin enumerated type with element names"));
					Values = new ArrayList();
					// The first element fixes the value type; when none was given, an integral
					// type is used that does not allow null and has no bounds.
					if (ValueType == null)
						ValueType = new IntegralTypeInfo(false, null, null);
					Parser = ((TypeInfo)ValueType).GetTypeEditTextHandler(CultureInfo.InvariantCulture);
					if (Parser == null)
						throw new GeneralException(KB.K("Value type constants cannot be read from textual input"));
				}
				Match m = GetIdentifier.Match(el);
				if (!m.Success)
					throw new GeneralException(KB.K("Cannot determine enumerated element identifier in '{0}'"), el);
				string identifier = m.Groups[GeneralKeyBuilder.I("kwd")].Value;
				string newval = m.Groups[GeneralKeyBuilder.I("valstr")].Value;
				// An element with no value yields an empty group, which is treated here as no
				// value.
				if (newval != null && newval.Length == 0)
					newval = null;
				Values.Add(identifier);
				Exception ex;
				if (newval != null) {
					try {
						// An explicit value also becomes the new seed, so the next element without
						// a value continues from it. For example "a 5", then "b", gives b the
						// value 6.
						Seed = Parser.ParseEditText(newval);
					}
					catch (Exception e) {
						throw new GeneralException(e, KB.K("Unable to parse enumerated element value '{0}'"), newval);	// Note rethrow
					}
				}
				else if (ValueType is IntegralTypeInfo) {
					// Add one to the last seed value (the first time it is -1 so we get 0)
					if (((TypeInfo)ValueType).GenericGreaterThan(Seed, 0))
						{
						Object seedval = ((TypeInfo)ValueType).GenericAsNativeType(Seed, typeof(ulong));
						if ((ulong)seedval == ulong.MaxValue)
							throw new GeneralException(KB.K("Cannot represent integral enumerated values greater than 2^64-1"));
						else
							Seed = (ulong)seedval + 1;
						}
					else
						{
						Object seedval = ((TypeInfo)ValueType).GenericAsNativeType(Seed, typeof(long));
						Seed = (long)seedval + 1;
						}
				}
				else
					throw new GeneralException(KB.K("Value required for custom enumerated element '{0}'"), el);
				// Seed is checked even when it was computed automatically, so automatic numbering
				// can still run past the bounds of the value type.
				ex = ((TypeInfo)ValueType).CheckMembership(Seed);
				if (ex != null)
					throw new GeneralException(KB.K("Value '{0}' for enumerated element is not a member of the specified value type"), newval);
				// Values alternates identifier, value, identifier, value, in the order the
				// constructor's name and value pairs expect.
				Values.Add(Seed);
			}

			protected override TypeInfo FinishedObject(bool nullable) {
				if (NativeType != null)
					return new EnumTypeInfo(nullable, (Type)NativeType);
				else {
					if (Values == null)
						throw new GeneralException(KB.K("No element values have been defined"));
					return new EnumTypeInfo(nullable, (TypeInfo)ValueType, Values.ToArray());
				}
			}
			private Object NativeType;
			private Object ValueType;
			private ArrayList Values;
			private Object Seed;
			private TypeEditTextHandler Parser;
		}

		/// <summary>
		/// This buildup class is used to create richer buildup results.
		/// </summary>
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			readonly EnumTypeInfo BaseType;
			public BuilderFromValues(EnumTypeInfo baseType) {
				this.BaseType = baseType;
			}
			public override TypeInfo FinishedObject() {
				// A builder that saw only non-null values gives this type without null, one that
				// saw both nulls and non-null values gives this type with null added, and any
				// other case goes to the base class.
				if (NonNullIncluded) {
					if (!NullIncluded)
						return BaseType.IntersectCompatible(NonNullUniverse);
					else
						return BaseType.UnionCompatible(NullTypeInfo.Universe);
				}
				return base.FinishedObject();
			}
		}
		#endregion

		#region Implementation helpers
		/// <summary>
		/// Generate a list of enumerated elements along with the values they are representing
		/// </summary>
		public List<KeyValuePair<string, object>> NamesAndValues {
			get {
				List<KeyValuePair<string, object>> ret = new List<KeyValuePair<string, object>>();
				if (EnumType != null) {
					// Enum.GetValues and Enum.GetNames return their arrays in the same order,
					// sorted by value, so index i pairs each name with its value.
					Array values = Enum.GetValues(EnumType);
					string[] names = Enum.GetNames(EnumType);
					for (int i = 0; i < values.Length; i++)
						ret.Add(new KeyValuePair<string, object>(names[i], values.GetValue(i)));
				}
				else
					foreach (string name in NamesToElements.Keys)
						ret.Add(new KeyValuePair<string, object>(name, NamesToElements[name]));
				return ret;
			}
		}
		#endregion

		#region Serialization

		/// <summary>
		/// Return a TypeSpecification for this object. This consists of the element type specifier: for a
		/// builtin type, this simply the full type name of the type, for an enumerated value type
		/// this is either "type <i>valuetype</i>" where <i>valuetype</i> must not be empty when no
		/// defined elements are provided, or a parenthesized list of <i>id[ value]</i> strings
		/// which we write as "<tt>identifier original-value</tt>" with values separated by single spaces.
		/// 
		/// Any identifier which would be determined to be a type keyword instead of an element specification
		/// is prefixed with "<tt>element </tt>".
		/// </summary>
		private const string TypeSpecName = "enum";
		/// <summary>
		/// The name used for this type in type specifications.
		/// </summary>
		protected override string GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}
		/// <summary>
		/// See <see cref="TypeInfo.ToTypeSpecification"/> on general strategy. For values we reserved the words
		/// "element", "type", "builtin", "null", and "nonnull". Any values which match these words,
		/// ignoring case, are prefixed with "element&#160;" before adding them to the type spec.
		/// </summary>
		/// <param name="sb"></param>
		protected override void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			base.AddTypeSpecParameters(sb, ref specCount);
			if (EnumType != null)
				AddTypeSpecParameter(sb, ref specCount, Strings.IFormat("builtin ({0})", EnumType.FullName));
			else {
				// The value type is written only when it does not already contain every integral
				// value, because the builder uses an integral type when none is given.
				if (!IntegralTypeInfo.Universe.SubtypeOf(ElementType))
					AddTypeSpecParameter(sb, ref specCount, Strings.IFormat("type {0}", ElementType.ToTypeSpecification()));
				bool integral = ElementType.SubtypeOf(IntegralTypeInfo.Universe);
				// The strategy for writing out the element values is pretty simple. First we deal only with
				// non-negative values as once we get to them we can't get back.
				//	If not provided by the user, we nominally supply the value as the former value+1, where the
				//	initial value is 0.
				//	If we have seen the value before, we stop. But we try to figure out a new value, which
				//	should be the next feasible one (providing the lexical results are acceptable to the parsing function).
				// The values are always formatted so they are not localized
				object previous_computed_value = (UInt64)0;
				bool previous_is_in_nextrange = false;
				TypeEditTextHandler textFormatter = null;
				if (!integral) {
					textFormatter = ElementType.GetTypeEditTextHandler(CultureInfo.InvariantCulture);
					if (textFormatter == null)
						throw new GeneralException(KB.K("Unable to format values of enumerated type"));
				}
				// The entries are keyed by value, so each value appears once, under its first
				// listed name.
				foreach (System.Collections.DictionaryEntry d in ElementsToNames) {
					StartTypeSpecParameter(sb, ref specCount);
					// Reserved words are compared without regard to case; the name written out
					// afterwards keeps its original case.
					string textual_element = ((string)d.Value).ToLower();
					if (textual_element == GeneralKeyBuilder.I("null")
							|| textual_element == GeneralKeyBuilder.I("nonnull")
							|| textual_element == GeneralKeyBuilder.I("type")
							|| textual_element == GeneralKeyBuilder.I("builtin")
					)
						sb.Append(GeneralKeyBuilder.I("element "));
					sb.Append((string)d.Value);
					object val = d.Key;
					if (integral) {
						// A value is omitted when it equals the one the parser would assign
						// automatically. For example, when 3 follows 2, the 3 is left out.
						if (previous_is_in_nextrange
								|| !IntegralTypeInfo.Equals(val, previous_computed_value)) {
							sb.Append(' ');
							sb.Append(val.ToString());
						}
						// Compute the next value in the sequence - very hard to just say "next" because we
						// don't know how many bits in our integer, so do it in 2 steps and catch overflow.
						if (IntegralTypeInfo.GreaterThan(UInt64.MaxValue, val)) {
							// Values above Int64.MaxValue continue as ulong, and all others as
							// long. This mirrors the parser's split at zero, so both sides compute
							// the same next value.
							if (IntegralTypeInfo.GreaterThan(val, Int64.MaxValue)) {
								previous_computed_value = (UInt64)IntegralTypeInfo.AsNativeType(val, typeof(UInt64)) + (UInt64)1;
							}
							else {
								previous_computed_value = (Int64)IntegralTypeInfo.AsNativeType(val, typeof(Int64)) + (Int64)1;
							}
							previous_is_in_nextrange = false;
						}
						else
							previous_is_in_nextrange = true;
					}
					else {
						sb.Append(' ');
						// Values that are not integral are formatted with the invariant culture,
						// so the specification reads the same whatever the current culture.
						sb.Append(textFormatter.FormatForEdit(val));
					}
				}
			}
		}
		/// <summary>
		/// Create a builder that collects values of this enumerated type.
		/// </summary>
		/// <returns></returns>
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		#endregion
	}
}
