using System;
using System.Text;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.DataFlow;
using System.Globalization;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Abstract the idea of a type.
	/// The subclasses of TypeInfo provide the means to convert between a desired TypeInfo instance and the native type
	/// (ie. something legal to assign to a field).
	/// </summary>
	[Serializable]
	public class ObjectTypeInfo : TypeInfo, TypeTextConversionProvider, IEqualityComparer<object> {
		private bool pAllowNull;

		/// <summary>
		/// Defines an object type conversion entry for AcceptedTypes.
		/// </summary>
		protected struct AcceptedNativeTypeInformation {
			public TypeInfo CanContain;
			public Type CanStoreIn;
			public Type CanStoreInNullable;
			public AcceptedNativeTypeInformation(TypeInfo canContain, Type canStoreIn) {
				CanContain = canContain;
				CanStoreIn = canStoreIn;
				CanStoreInNullable = null;
			}
			public AcceptedNativeTypeInformation(TypeInfo canContain, Type canStoreIn, Type canStoreInNullable) {
				CanContain = canContain;
				CanStoreIn = canStoreIn;
				CanStoreInNullable = canStoreInNullable;
			}
		}

		/// <summary>
		/// The table is scanned from the end, so subclasses that supply their own table should list
		/// the broadest entries first and the most specific entries last.
		/// </summary>
		private static readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new AcceptedNativeTypeInformation[] {
			new AcceptedNativeTypeInformation (new ObjectTypeInfo(), typeof(object))
		};
		public static readonly NonnullValueRequiredException NonNullValueRequiredExceptionObject = new NonnullValueRequiredException();
		/// <summary>
		/// Construct an ObjectTypeInfo with a nullability property.
		/// </summary>
		/// <param name="allowNull">true to allow null values.</param>
		public ObjectTypeInfo(bool allowNull) {
			pAllowNull=allowNull;
		}
		public ObjectTypeInfo()
			: this(true) {
		}

		/// <summary>
		/// Return the array of acceptable native types. This is used by the implementation of the generic (and static) AcceptedNativeType
		/// and by the implementation of GenericaMinimalNativeType.
		/// </summary>
		protected virtual AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}
		/// <summary>
		/// Implement the guts of AcceptedNativeType, passing in the info.
		/// </summary>
		protected static bool AcceptedNativeType(Type to_test, AcceptedNativeTypeInformation[] info) {
			if (to_test == null)
				return false;
			// Walks backwards so later entries take priority; a null CanStoreInNullable never
			// matches because to_test is already known to be non-null.
			for (int i = info.Length-1; i >= 0; --i) {
				if (to_test == info[i].CanStoreIn || to_test == info[i].CanStoreInNullable)
					return true;
			}
			return false;
		}
		/// <summary>
		///	Determine if an object whose native type is to_test will always result in a legal result for
		///	GenericAsNativeType. NOTE: A 'true' result means that the AsNativeType will never fail (according to this
		///	implementation); there may still be failures because ConvertNative may fail, which is different.
		/// </summary>
		public virtual bool GenericAcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, AcceptedTypes);
		}
		/// <summary>
		///	Determine if an object whose native type is to_test will always result in a legal result for
		///	AsNativeType. NOTE: A 'true' result means that the AsNativeType will never fail (according to this
		///	implementation); there may still be failures because ConvertNative may fail, which is different.
		/// </summary>
		public static bool AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}
		/// <summary>
		/// Return the Type that can hold all legal values once transformed via AsNativeType
		/// </summary>
		public virtual Type GenericMinimalNativeType() {
			AcceptedNativeTypeInformation[] info = AcceptedTypes;
			// Returns the storage type of the last entry whose CanContain is a supertype of this
			// type; with the base table this is typeof(object).
			for (int i = info.Length-1; i>=0; --i) {
				if (SubtypeOf(info[i].CanContain))
					return info[i].CanStoreIn;
			}
			// Null tells callers such as GenericGetHashCode to hash the value unconverted.
			return null;	// Unable to produce a native type that will always be valid.
		}
		/// <summary>
		///		Convert from native type to something which this TypeInfo and Fields based on it understand.
		///		(This is also the extension point for FieldFromFixedExpression and similar 'universe-sized' Field objects
		///		that do type adjustment to fit the converter's needs.)
		/// </summary>
		/// <param name="convert_to">This argument is always equal to "typeof(object)" and is ignored.</param>
		public virtual object GenericAsNativeType(object to_convert, Type convert_to) {
			return ObjectTypeInfo.AsNativeType(to_convert, convert_to);
		}
		public static object AsNativeType(object to_convert, Type convert_to) {
			return to_convert;
		}

		/// <summary>
		/// Objects are equal only if they are the same.
		/// </summary>
		public virtual bool GenericEquals(object first, object second) {
			// Reference comparison only: two distinct boxes holding the same number are not equal
			// here.
			return first == second;
		}
		/// <summary>
		/// Hides object.Equals, so an unqualified Equals(a, b) inside this class compares
		/// references rather than calling the virtual Equals.
		/// </summary>
		public static new bool Equals(object first, object second)
		{
			return first == second;
		}

		/// <summary>
		/// No objects are > no objects.
		/// </summary>
		public virtual bool GenericGreaterThan(object first, object second) {
			// Objects have no ordering here, so nothing is ever greater.
			return false;
		}
		public static bool GreaterThan(object first, object second)
		{
			return false;
		}

		/// <summary>
		/// Construct a TypeInfo equal to the universal set of the current type (NullTypeInfo or ObjectTypeInfo normally)
		/// If the specific TypeInfo has parameters, the universal set should be as broad as possible in such cases.
		/// </summary>
		public virtual TypeInfo GenericUniverse {
			get {
				return ObjectTypeInfo.Universe;
			}
		}
		private static ObjectTypeInfo pUniverse = null;
		/// <summary>
		/// Construct an ObjectTypeInfo for all legal object instances (or NonNullValueRequiredException...)
		/// </summary>
		public static ObjectTypeInfo Universe
		{
			get
			{
				// Lazy creation without locking; concurrent first calls may build separate
				// instances, so identity comparison against Universe must not be relied on.
				if (pUniverse == null)
					pUniverse = new ObjectTypeInfo();
				return pUniverse;
			}
		}

		public virtual string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public static string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public virtual string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			return val.ToString();
		}

		public virtual int GenericGetHashCode(object obj) {
			// The value is converted to the minimal native type first so that values GenericEquals
			// treats as equal also hash alike; null always hashes to 0.
			Type native = GenericMinimalNativeType();
			if (native != null)
				obj = GenericAsNativeType(obj, native);
			if (obj == null)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Return true if we contain an element greater than all the possible values in the argument (which must be a container)
		/// In essence, while AnyLessThan(o) is the same as greater than or equal to all members of o, if we "contain" 0-length
		/// values like strings, then "always greater than all of o" should return true.
		/// </summary>
		public virtual bool AnyGreaterThan(object o) {
			return false;
		}
		/// <summary>
		/// Return true if we contain an element less than all the possible values in the argument (which must be a container)
		/// </summary>
		public virtual bool AnyLessThan(object o) {
			return false;
		}
		/// <summary>
		/// Find a value in this given two consecutive values possible in the native type
		/// </summary>
		public virtual object ClosestValueTo(object between_adjacent_values) {
			// Every value is already a member of the object universe, so it is its own closest
			// value.
			return between_adjacent_values;
		}
		/// <summary>
		/// Return an exception if the specified value is not a possible value for the TypeInfo.
		/// </summary>
		/// <remarks>
		/// No information is available about whether a given instance is a member of a set due to
		/// the flexilibility of many of the TypeInfo methods (for example, an ObjectTypeInfo has the ability
		/// to hold any kind of object).
		/// </remarks>
		public virtual System.Exception CheckMembership(object to_test) {
			// The object universe holds every non-null value, so nullability is the only thing
			// that can fail; the returned exception is a shared instance, not a new one.
			if (to_test == null) {
				if (AllowNull)
					return null;
				else
					return NonNullValueRequiredExceptionObject;
			}
			return null;
		}
		/// <summary>
		/// Return an exception if the specified value is not a possible value for the TypeInfo. This interface is call to check
		/// for membership in the set, except where clsoest values are called for, such as doing a greater than or a less than opertion
		/// </summary>
		/// <remarks>
		/// No information is available about whether a given instance is a member of a set due to
		/// the flexilibility of many of the TypeInfo methods (for example, an ObjectTypeInfo has the ability
		/// to hold any kind of object).
		/// </remarks>
		public virtual System.Exception CheckClosestMembership(object to_test) {
			return CheckMembership(to_test);
		}
		/// <summary>
		/// This method checks to see if we are a subtype of a given type by checking their null-ness and their
		/// parameters. Derived classes can override this to check for their specific subtype parameters.
		/// </summary>
		protected virtual bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			// A nullable type fits inside a supertype only if the supertype is nullable too; a
			// non-null type fits either way.
			return possibleSupertype.AllowNull || !AllowNull;
		}
		/// <summary>
		/// If possibleSubtype is this TypeInfo or a TypeInfo whose value range is inside this TypeInfo, return true.
		/// If false is returned it does not mean that that this TypeInfo and possibleSubtype identify mutually exclusive ranges.
		/// (Some TypeInfo classes are union types, for example, and mixed union and 'normal' TypeInfo class instances
		/// may identify overlapping but not completely contained sets.)
		/// </summary>
		public bool SubtypeOf(TypeInfo possibleSupertype) {
			// NOTE: An ObjectTypeInfo or one of its subclasses is also one of the 'abstract' TypeInfo subclasses, so those cases
			// get included in the NullTypeInfo and full ObjectTypeInfo checks...
			if (GetType() == typeof(NullTypeInfo) || possibleSupertype.GetType() == typeof(ObjectTypeInfo)) {
				// NullTypeInfo sits below every type and every type sits below a plain
				// ObjectTypeInfo, so only nullability decides; a type that admits null cannot be a
				// subtype of one that forbids it.
				return possibleSupertype.AllowNull || !AllowNull;
			} else {
				// Only exact class matches count here: a derived TypeInfo is a subtype of another
				// only when both are the same class and its local parameters agree, so two
				// unrelated subclasses are never subtypes of each other.
				return GetType() == possibleSupertype.GetType() && CheckLocalSubtypeParameters(possibleSupertype);
			}
		}
		/// <summary>
		/// Create a virgin copy of the type.
		/// This is used by .IntersectCompatible...
		/// Note: We can't implement in terms of the parameterless constructors because GetType().GetConstructor()?.Invoke() isn't
		/// supported in Xamarin and WinRT (though it is in later versions of .Net)
		/// </summary>
		protected virtual TypeInfo GenerateCopy(bool allowNull) {
			// Subclasses must override this to return their own class, or intersections and unions
			// with ObjectTypeInfo would lose the subclass.
			return new ObjectTypeInfo(allowNull);
		}
		/// <summary>
		/// Both sides are plain ObjectTypeInfo here, so only the combined nullability matters;
		/// subclasses override to combine their own parameters.
		/// </summary>
		protected virtual TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			return new ObjectTypeInfo(allowNull);
		}
		/// <summary>
		/// Combine two types and return a subtype which will include all the values in both types, limited to compatible types.
		/// The return value is intersect(this,with); this is conceptually equal and clipped to the subtype ranges of each with
		/// the same properties under intersection, so x.IntersectCompatible(y) == y.IntersectCompatible(x) (although the representation
		/// might differ bewtween them according to rules documented at the definition of each specific TypeInfo subtype.
		/// Example: Intersect(ObjectTypeInfo,IntTypeInfo) == IntTypeInfo.
		/// </summary>
		public TypeInfo IntersectCompatible(TypeInfo with) {
			// An intersection admits null only when both sides do.
			bool b = AllowNull && with.AllowNull;
			// Types outside the ObjectTypeInfo hierarchy get the call swapped so that their own
			// rules decide the result, keeping the operation symmetric.
			if (!(with is ObjectTypeInfo)) {
				// might be real or universal TypeInfo for abstract TypeInfo classes
				return with.IntersectCompatible(this);
			} else if (GetType() == with.GetType()) {
				return GenerateCompatibleIntersection(b, with);
			} else if (GetType() == typeof(ObjectTypeInfo)) {
				return ((ObjectTypeInfo)with).GenerateCopy(b);
			} else if (with.GetType() == typeof(ObjectTypeInfo)) {
				return GenerateCopy(b);
			} else if (GetType() == typeof(NullTypeInfo)) {
				return GenerateCopy(b);
			} else if (with.GetType() == typeof(NullTypeInfo)) {
				return ((ObjectTypeInfo)with).GenerateCopy(b);
			} else {
				// Reached only for two different classes that are neither ObjectTypeInfo nor
				// NullTypeInfo, which have no common subtype here.
				throw new GeneralException(KB.K("Invalid operands for TypeInfo.IntersectCompatible"));
			}
		}

		protected virtual TypeInfo GenerateCompatibleInsersectionWithClosestLimits(bool allowNull, TypeInfo with) {
			return new ObjectTypeInfo(allowNull);
		}
		/// <summary>
		/// Combine two types and return a subtype which will include all the values in both types, limited to compatible types and
		/// if the types are ordered return the closest value to non-compatible types.
		/// The return value is intersect(this,with); this is conceptually equal and clipped to the subtype ranges of each with
		/// the same properties under intersection, so x.IntersectCompatible(y) == y.IntersectCompatible(x) (although the representation
		/// might differ bewtween them according to rules documented at the definition of each specific TypeInfo subtype.
		/// </summary>
		public TypeInfo IntersectCompatibleWithClosestLimits(TypeInfo with) {
			bool b = AllowNull && with.AllowNull;
			if (!(with is ObjectTypeInfo)) {
				// might be real or universal TypeInfo for abstract TypeInfo classes
				return with.IntersectCompatibleWithClosestLimits(this);
			} else if (GetType() == with.GetType()) {
				return GenerateCompatibleInsersectionWithClosestLimits(b, with);
			} else if (GetType() == typeof(NullTypeInfo)) {
				return ((ObjectTypeInfo)with).GenerateCopy(b);
			} else if (with.GetType() == typeof(NullTypeInfo)) {
				return GenerateCopy(b);
			} else if (GetType() == typeof(ObjectTypeInfo)) {
				return GenerateCopy(b);
			} else if (with.GetType() == typeof(ObjectTypeInfo)) {
				return ((ObjectTypeInfo)with).GenerateCopy(b);
			} else {
				throw new GeneralException(KB.K("Invalid operands for TypeInfo.IntersectCompatibleWithClosestLimits"));
			}
		}

		protected virtual TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			return new ObjectTypeInfo(allowNull);
		}
		/// <summary>
		/// Combine two types and return a subtype which will include all the values in both types, limited to compatible types.
		/// The return value is union(this,with); this is conceptually equal to the sum of value ranges with
		/// the same properties under union, so x.UnionCompatible(y) == y.UnionCompatible(x) (although the representation
		/// might differ bewtween them according to rules documented at the definition of each specific TypeInfo subtype.
		/// </summary>
		public TypeInfo UnionCompatible(TypeInfo with) {
			// A union admits null when either side does.
			bool b = AllowNull || with.AllowNull;
			if (!(with is ObjectTypeInfo)) {
				// might be real or universal TypeInfo for abstract TypeInfo classes
				return with.UnionCompatible(this);
			} else if (GetType() == with.GetType()) {
				return GenerateCompatibleUnion(b, with);
			} else if (GetType() == typeof(NullTypeInfo)) {
				return ((ObjectTypeInfo)with).GenerateCopy(b);
			} else if (with.GetType() == typeof(NullTypeInfo)) {
				return GenerateCopy(b);
			} else if (GetType() == typeof(ObjectTypeInfo)) {
				return GenerateCopy(b);
			} else if (with.GetType() == typeof(ObjectTypeInfo)) {
				return ((ObjectTypeInfo)with).GenerateCopy(b);
			} else {
				throw new GeneralException(KB.K("Invalid operands for TypeInfo.UnionCompatible"));
			}
		}

		/// <summary>
		/// Convert the externally-visible type name and qualifying attributes to the preferred spec. This is not
		/// intended to identify a type but merely describe it, so Boolean can and mostly will be just "{ boolean }" even though
		/// the external representation will have attributes describing the False and True constants. It is normally closely related to the
		/// GenericTypeSpecName value and some of the constructor arguments, but no constraint is imposed that a legal type spec
		/// can be constructed from it unless the subclass further specifies more rigorous policy.
		/// </summary>
		public string ToTypeSpecification() {
			StringBuilder ts = new StringBuilder ();
			ToTypeSpecification (ts);
			return ts.ToString ();
		}
		/// <summary>
		/// The closing parenthesis is written only when at least one parameter opened one, for
		/// example "object" or "object(nonnull)".
		/// </summary>
		public void ToTypeSpecification(StringBuilder sb) {
			sb.Append (GenericTypeSpecName);
			int specCount = 0;
			AddTypeSpecParameters(sb, ref specCount);
			if (specCount > 0)
				sb.Append (')');
		}

		/// <summary>
		/// Return the initial portion of the TypeInfo description string - should start with '{' and contain no '}'.
		/// </summary>
		protected virtual string GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}
		private const string TypeSpecName = "object";

		/// <summary>
		/// Override this to have ToTypeSpecification include nullability and other constructor-controlled parameters.
		/// For the base class, the null case is handled, otherwise language does not permit us to call constructor.
		/// </summary>
		protected virtual void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			// Nullable is the default, so only the non-null case adds a parameter.
			if (!pAllowNull) {
				StartTypeSpecParameter(sb, ref specCount);
				sb.Append (GeneralKeyBuilder.I("nonnull"));
			}
		}
		/// <summary>
		/// A convenience method for subclasses to add their kwargs to the spec being built up by AddTypeSpecParameters.
		/// </summary>
		protected static void StartTypeSpecParameter(StringBuilder sb, ref int specCount) {
			// The first parameter opens the list with '(' and later ones are preceded by ", ";
			// specCount must start at 0 for this to hold.
			if (specCount++ == 0)
				sb.Append ('(');
			else
				sb.Append(GeneralKeyBuilder.I(", "));
		}
		protected static void AddTypeSpecParameter(StringBuilder sb, ref int specCount, [Invariant]string spec) {
			StartTypeSpecParameter(sb, ref specCount);
			// A nested spec containing a comma is wrapped in parentheses so that its commas are
			// not read as separators of the outer list.
			if (spec.IndexOf(',') >=0) {
				// a sub-specification is being quoted
				sb.Append ('(');
				sb.Append (spec);
				sb.Append (')');
			} else {
				sb.Append (spec);
			}

		}

		/// <summary>
		/// This method checks to see if we are equal to a given type by checking their null-ness and their
		/// parameters. Derived classes can override this to check for their specific equality parameters.
		/// </summary>
		/// <param name="otherType">The TypeInfo object to compare this one to.</param>
		protected virtual bool CheckLocalEqualityParameters(TypeInfo otherType) {
			ObjectTypeInfo o = otherType as ObjectTypeInfo;
			return o != null && AllowNull == o.AllowNull;
		}
		/// <summary>
		/// Return true if the specified object is identical in all ways to this one (including all specific capabilities in use).
		/// </summary>
		public bool TypeEquals(TypeInfo other) {
			// Both sides must be exactly the same class before local parameters are compared, so a
			// subclass never equals its base even with equal nullability.
			return GetType() == other.GetType() && CheckLocalEqualityParameters(other);
		}
		/// <summary>
		/// A conustructed derived class that defines no additional state must get a hash code solely derived from its class type (which this implementation
		/// does). The only derived classes that add state wil smply override this and include hash code contributions of the added state.
		/// </summary>
		/// <returns>A suitable hash code value to represent the object state.</returns>
		public virtual int GetTypeHashCode() {
			// Only nullability feeds the hash, matching CheckLocalEqualityParameters; subclasses
			// that add state to equality should add it here too, or equal types may hash apart.
			return AllowNull.GetHashCode();
		}

		/// <summary>
		/// Return a TypeInfoBuilderFromValues which can be used to construct a proper TypeInfo for values of the given TypeInfo
		/// </summary>
		/// <returns>A TypeInfoBuilderFromValues object.</returns>
		public virtual TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues();
		}

		/// <summary>
		/// This class takes a collection of values and can see if null is included as well as
		/// any possible non-null values.
		/// </summary>
		protected class BuilderFromValues : TypeInfoBuilderFromValues {
			protected bool NullIncluded;
			protected bool NonNullIncluded;
			/// <summary>
			/// This method receives values and determines what kind of data might be stored 
			/// in a database table column.
			/// </summary>
			/// <param name="value">An object, which may be null, to analyze for missing values.</param>
			public virtual void IncludeValue(object value) {
				if (value == null)
					NullIncluded = true;
				else
					NonNullIncluded = true;
			}
			/// <summary>
			/// Build a TypeInfo object based on the values we have received.
			/// </summary>
			/// <returns>The requested object</returns>
			public virtual TypeInfo FinishedObject() {
				// Four outcomes: non-null and null seen gives Universe, only non-null gives
				// NonNullUniverse, only null gives the NullTypeInfo universe, and no values at all
				// give NullTypeInfo.NonNullUniverse.
				if (NonNullIncluded) {
					return NullIncluded ? ObjectTypeInfo.Universe : ObjectTypeInfo.NonNullUniverse;
				} else {
					return NullIncluded ? (TypeInfo)NullTypeInfo.Universe : NullTypeInfo.NonNullUniverse;
				}
			}
		}

		/// <summary>
		/// A base class for instantiating a TypeInfo object.
		/// </summary>
		protected class Builder : TypeInfoBuilder.Builder {
			/// <summary>
			/// The prototype the finished object is copied from.
			/// </summary>
			protected ObjectTypeInfo ep;
			protected ObjectTypeInfo Prototype {
				get {
					return ep;
				}
			}
			/// <summary>
			/// The TypeInfoBuilder that is creating context.
			/// </summary>
			protected TypeInfoBuilder Context;
			private object Nullable;
			/// <summary>
			/// A placeholder value to use to indicate an explicit null object is requested.
			/// </summary>
			protected static readonly object ExplicitNullValuePlaceholder = 42;
			/// <summary>
			/// Construct a builder with a prototype and context.
			/// </summary>
			/// <param name="prototype">A prototype of what we want.</param>
			public Builder(ObjectTypeInfo prototype, TypeInfoBuilder context) {
				ep = prototype;
				Context = context;
			}
			/// <summary>
			/// Constructor
			/// </summary>
			public Builder(TypeInfoBuilder context)
				: this(ObjectTypeInfo.Universe, context) {
			}
			/// <summary>
			/// Determine if a value represents an explicit null.
			/// </summary>
			/// <param name="val">The value to check.</param>
			/// <returns>true if the object has been explicity set to null (by using placeholder value)</returns>
			protected static bool IsExplicitNullValue(object val) {
				return val == ExplicitNullValuePlaceholder;
			}
			private bool NetNullable {
				get {
					// An unset nullability defaults to nullable; otherwise it holds the boxed bool
					// stored by ParseParameter.
					return Nullable == null || ((bool)Nullable);
				}
			}
			/// <summary>
			/// Reset all parameters to the default.
			/// </summary>
			public virtual void Reset() {
				Nullable = null;
			}
			/// <summary>
			/// Parse a parameter.
			/// </summary>
			/// <param name="param">The parameter to parse.</param>
			/// <param name="position">The position of param in the parameter list.</param>
			public virtual bool ParseParameter(string param, int position) {
				// Matching ignores case; an empty parameter is accepted and ignored, and an
				// unknown one returns false so a caller can try other interpretations.
				switch (param.ToLower()) {
					case "null":
						// SetParameter receives the "nullability" name, so giving both "null" and
						// "nonnull" is handled there rather than silently overwritten here.
						TypeInfoBuilder.SetParameter(ref Nullable, (object)true, "nullability");
						break;
					case "nonnull":
						TypeInfoBuilder.SetParameter(ref Nullable, (object)false, "nullability");
						break;
					case "":
						break;
					default:
						return false;
				}
				return true;
			}
			/// <summary>
			/// Return a final TypeInfo object.
			/// </summary>
			/// <param name="nullable">true if an explicitly nullable object is desired.</param>
			protected virtual TypeInfo FinishedObject(bool nullable) {
				// The prototype's class decides the resulting TypeInfo; only nullability comes
				// from the parsed parameters.
				return ep.GenerateCopy(NetNullable);
			}
			/// <summary>
			/// Return a final TypeInfo object.
			/// </summary>
			public virtual TypeInfo FinishedObject() {
				return FinishedObject(NetNullable);
			}
		}

		public class EqualityComparer : IEqualityComparer<TypeInfo>, System.Collections.IEqualityComparer {
			private EqualityComparer() {
			}
			public static readonly EqualityComparer Instance = new EqualityComparer();
			/// <summary>
			/// TypeInfo pairs use type equality; any other mix falls back to object.Equals.
			/// </summary>
			public new bool Equals(object x, object y) {
				TypeInfo xti = x as TypeInfo;
				if (xti != null) {
					TypeInfo yti = y as TypeInfo;
					if (yti != null)
						return Equals(xti, yti);
				}
				return object.Equals(x, y);
			}
			public bool Equals(TypeInfo x, TypeInfo y) {
				// Reference equality is checked first as a shortcut before the structural
				// TypeEquals.
				if (x == null)
					return y == null;
				else if (x == y)
					return true;
				else
					return x.TypeEquals(y);
			}
			public int GetHashCode(object obj) {
				TypeInfo ti = obj as TypeInfo;
				if (ti != null)
					return GetHashCode(ti);
				else
					return obj.GetHashCode();
			}
			public int GetHashCode(TypeInfo obj) {
				return obj.GetTypeHashCode();
			}
		}

		/// <summary>
		/// True if null is a permitted value of this TypeInfo.
		/// </summary>
		public bool AllowNull {
			get {
				return pAllowNull;
			}
		}
		private static ObjectTypeInfo pNonNullUniverse = null;
		/// <summary>
		/// Construct an ObjectTypeInfo for all legal object instances except null.
		/// </summary>
		public static TypeInfo NonNullUniverse {
			get {
				// Same lazy pattern as Universe; FinishedObject in BuilderFromValues returns these
				// shared instances, so callers must not treat them as private copies.
				if (pNonNullUniverse == null)
					pNonNullUniverse = new ObjectTypeInfo(false);
				return pNonNullUniverse;
			}
		}
		/// <summary>
		/// Method for throwing a standard value error.
		/// </summary>
		protected object ValueTypeError(object val) {
			return ValueTypeError(val, GetType());
		}
		protected static Exception ValueTypeError(object val, Type typeType) {
			throw new InvalidCastException(Strings.Format(KB.K("Values of type '{0}' are not acceptable to {1} methods."), val.GetType(), typeType));
		}

		public virtual TypeFormatter GetTypeFormatter(CultureInfo ci) {
			// Try just casting us
			return this as TypeFormatter;
		}
		public virtual TypeFormatter GetTypeFormatter(IStyle options) {
			// Style options are not consulted; the application culture is always used.
			return GetTypeFormatter(Application.InstanceFormatCultureInfo);
		}
		public virtual TypeEditTextHandler GetTypeEditTextHandler(CultureInfo ci) {
			// Try just casting us
			return this as TypeEditTextHandler;
		}
		public virtual TypeEditTextHandler GetTypeEditTextHandler(IStyle options) {
			return GetTypeEditTextHandler(Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// The base type never changes its formatting, so handlers are discarded and never raised.
		/// </summary>
		public virtual event Notification FormattingChanged {
			add {
			}
			remove {
			}
		}

		#region IEqualityComparer<object> implementation
		/// <summary>
		/// Lets a TypeInfo serve directly as a dictionary comparer for its values, routing through
		/// the virtual Generic methods so subclasses change both together.
		/// </summary>
		bool IEqualityComparer<object>.Equals(object obj1, object obj2) {
			return GenericEquals(obj1, obj2);
		}
		int IEqualityComparer<object>.GetHashCode(object obj) {
			return GenericGetHashCode(obj);
		}
		#endregion
	}
}
