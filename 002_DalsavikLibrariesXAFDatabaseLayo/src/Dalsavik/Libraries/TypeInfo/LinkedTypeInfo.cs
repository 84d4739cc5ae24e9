using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Style;
using KB = Dalsavik.Libraries.XAF.Database.Layout.KB;

// Makes "link(...)" type specifications build a LinkedTypeInfo.
[assembly: TypeInfoBuilder.Register("Dalsavik.Libraries.TypeInfo.LinkedTypeInfo")]

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// A type whose values refer to a row through a target field; every value operation delegates
	/// to the base type derived from that field. A null LinkTo means a link to any target.
	/// </summary>
	public class LinkedTypeInfo : TypeInfo, TypeTextConversionProvider, IEqualityComparer<object> {
		private readonly bool BuildNullable;
		public readonly Dalsavik.Libraries.XAF.Database.Layout.Field LinkTo;
		[ThreadStatic]
		private static Dalsavik.Libraries.Collections.Set<LinkedTypeInfo> InEffectiveTypeCalculation;
		private TypeInfo pBaseType;
		private TypeInfo PreviousLinkedType;
		#region New Type definition construction
		public LinkedTypeInfo(bool allowNull, Dalsavik.Libraries.XAF.Database.Layout.Field linkTo) {
			LinkTo = linkTo;
			BuildNullable = allowNull;
		}


		/// <summary>
		/// Return a new type that designates the same properties as the current type but linked to linkTo instead of the current Link.
		/// </summary>
		/// <param name="linkTo"></param>
		/// <returns></returns>
		public LinkedTypeInfo WithLinkSet(Dalsavik.Libraries.XAF.Database.Layout.Field linkTo) {
			return new LinkedTypeInfo(BuildNullable, linkTo);
		}

		public LinkedTypeInfo InNewDatabase(Dalsavik.Libraries.XAF.Database.Layout.Database newTargetDB) {
			return new LinkedTypeInfo(BuildNullable, LinkTo==null ? null : newTargetDB.ReferenceInThisDatabase(LinkTo));
		}
		#endregion

		#region Type Computation Methods

		public bool GenericAcceptedNativeType(Type to_test) {
			return BaseType.GenericAcceptedNativeType(to_test);
		}

		public Type GenericMinimalNativeType() {
			return BaseType.GenericMinimalNativeType();
		}

		public object GenericAsNativeType(object to_convert, Type convert_to) {
			return BaseType.GenericAsNativeType(to_convert, convert_to);
		}

		public bool GenericEquals(object first, object second) {
			return BaseType.GenericEquals(first, second);
		}

		public bool GenericGreaterThan(object first, object second) {
			return BaseType.GenericGreaterThan(first, second);
		}

		public TypeInfo GenericUniverse { get { return BaseType.GenericUniverse; } }

		public string GenericFormatValue(object val) {
			return BaseType.GenericFormatValue(val);
		}

		public string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return BaseType.GenericFormatValue(val, cultureInfo);
		}

		public int GenericGetHashCode(object obj) {
			return BaseType.GenericGetHashCode(obj);
		}

		public bool AnyGreaterThan(object to_compare) {
			return BaseType.AnyGreaterThan(to_compare);
		}

		public bool AnyLessThan(object to_compare) {
			return BaseType.AnyLessThan(to_compare);
		}

		public object ClosestValueTo(object between_adjacent_values) {
			return BaseType.ClosestValueTo(between_adjacent_values);
		}

		public System.Exception CheckMembership(object to_test) {
			return BaseType.CheckMembership(to_test);
		}

		public bool AllowNull { get { return BaseType.AllowNull; } }

		public System.Exception CheckClosestMembership(object to_test) {
			return BaseType.CheckClosestMembership(to_test);
		}

		/// <summary>
		/// Two links with different targets are unrelated, unless the supertype's target is null,
		/// which accepts any target. After that check the base types decide.
		/// </summary>
		public bool SubtypeOf(TypeInfo possible_supertype) {
			LinkedTypeInfo p = possible_supertype as LinkedTypeInfo;
			if (p != null) {
				if (LinkTo != p.LinkTo && p.LinkTo != null)
					return false;
				possible_supertype = p.BaseType;
			}
			return BaseType.SubtypeOf(possible_supertype);
		}

		/// <summary>
		/// Targets combine so a null target yields to a specific one, and two different targets
		/// intersect to an empty NullTypeInfo. Existing instances are returned when they already
		/// describe the result, so callers may see this or with unchanged.
		/// </summary>
		public TypeInfo IntersectCompatible(TypeInfo with) {
			bool new_allowNUll = AllowNull && with.AllowNull;
			var new_field = LinkTo;
			LinkedTypeInfo w = with as LinkedTypeInfo;
			if (w != null) {
				if (w.LinkTo != null) {
					if (new_field == null)
						new_field= w.LinkTo;
					else if (w.LinkTo != new_field)
						// 2 different fields mean there is no union between the 2 types
						return new NullTypeInfo(new_allowNUll);
				}
				// Returns with itself when the merged nullability and target match it, avoiding a
				// new instance.
				if (new_allowNUll==with.AllowNull && new_field == w.LinkTo)
					return w;
			}
			else if (!BaseType.SubtypeOf(with.UnionCompatible(NullTypeInfo.Universe)))
				throw new GeneralException(KB.K("Invalid operands for TypeInfo.IntersectCompatible"));
			if (new_allowNUll==AllowNull && new_field == LinkTo)
				return this;
			return new LinkedTypeInfo(new_allowNUll, new_field);
		}

		public TypeInfo IntersectCompatibleWithClosestLimits(TypeInfo with) {
			return IntersectCompatible(with);
		}
		/// <summary>
		/// Same as IntersectCompatible, but targets are matched by FullName because they may live
		/// in different Database objects. The result refers to a field in targetDatabase when only
		/// with supplies the target.
		/// </summary>
		public TypeInfo IntersectCompatibleAcrossSchemata(Dalsavik.Libraries.XAF.Database.Layout.Database targetDatabase, TypeInfo with) {
			bool new_allowNUll = AllowNull && with.AllowNull;
			var new_field = LinkTo;
			LinkedTypeInfo w = with as LinkedTypeInfo;
			if (w != null) {
				if (w.LinkTo != null) {
					if (new_field == null) {
						// At least one of them must be in targetDatabase
						new_field= w.LinkTo;
						if (new_field.Container.Database != targetDatabase)
							new_field= targetDatabase.ReferenceInThisDatabase(w.LinkTo);
					} else if (w.LinkTo.FullName != new_field.FullName)
						// 2 different fields mean there is no union between the 2 types
						return new NullTypeInfo(new_allowNUll);
				}
				if (new_allowNUll==with.AllowNull && new_field == w.LinkTo)
					return w;
			}
			else if (!BaseType.SubtypeOf(with.UnionCompatible(NullTypeInfo.Universe)))
				throw new GeneralException(KB.K("Invalid operands for TypeInfo.IntersectCompatible"));
			if (new_allowNUll==AllowNull && new_field == LinkTo)
				return this;
			return new LinkedTypeInfo(new_allowNUll, new_field);
		}

		/// <summary>
		/// Union of two links with different targets falls back to the union of their base types
		/// and is no longer a link. A null target on either side widens the result to a link with
		/// no target.
		/// </summary>
		public TypeInfo UnionCompatible(TypeInfo with) {
			bool new_allowNUll = AllowNull || with.AllowNull;
			var new_field = LinkTo;
			LinkedTypeInfo w = with as LinkedTypeInfo;
			if (w != null) {
				if (w.LinkTo == null)
					new_field = null;
				else if (new_field != null && w.LinkTo != new_field)
					// 2 different fields mean there is no union between the 2 types
					return BaseType.UnionCompatible(w.BaseType);
				if (new_allowNUll==with.AllowNull && new_field == w.LinkTo)
					return w;
			}
			else if (with.GetType()!=typeof(NullTypeInfo)) {
				return BaseType.UnionCompatible(with);
			}
			if (new_allowNUll==AllowNull && new_field == LinkTo)
				return this;
			return new LinkedTypeInfo(new_allowNUll, new_field);
		}
		[Invariant]
		public TypeInfo UnionCompatibleAcrossSchemata(TypeInfo with) {
			bool new_allowNUll = AllowNull || with.AllowNull;
			var new_field = LinkTo;
			LinkedTypeInfo w = with as LinkedTypeInfo;
			if (w != null) {
				if (w.LinkTo == null)
					new_field = null;
				else if (new_field != null && w.LinkTo.FullName != new_field.FullName)
					// 2 different fields mean there is no union between the 2 types
					return BaseType.UnionCompatible(w.BaseType);
				if (new_allowNUll==with.AllowNull && new_field == w.LinkTo)
					return w;
			}
			else if (with.GetType()!=typeof(NullTypeInfo)) {
				return BaseType.UnionCompatible(with);
			}
			if (new_allowNUll==AllowNull && new_field == LinkTo)
				return this;
			return new LinkedTypeInfo(new_allowNUll, new_field);
		}
		#endregion

		#region TypeSpecification Conversion Methods
		private const string TypeSpecName = "link";

		/// <summary>
		/// Return the name to be used in type specifications for our type.
		/// </summary>
		protected virtual string GenericTypeSpecName {
			get {
				return GeneralKeyBuilder.I(TypeSpecName);
			}
		}
		/// <summary>
		/// Return the full type specification for our .NetType. Parameters supported
		/// by complex types are all optional and more than one may be part of one specification.
		/// </summary>
		/// <returns>Our string specification as accepted by Database.Table.TypeInfoFromTypeSpecification().</returns>
		public string ToTypeSpecification() {
			StringBuilder sb = new StringBuilder();
			ToTypeSpecification(sb);
			return sb.ToString();
		}
		/// <summary>
		/// Output looks like "link" or "link(nonnull, field T.F)"; the closing parenthesis is added
		/// only when at least one parameter opened one.
		/// </summary>
		public void ToTypeSpecification(StringBuilder sb) {
			sb.Append(GenericTypeSpecName);
			int specCount = 0;
			AddTypeSpecParameters(sb, ref specCount);
			if (specCount > 0)
				sb.Append(')');
		}

		/// <summary>
		/// Add the type specification of any declared parameters that belongs to this type to the given string builder.
		/// </summary>
		/// <param name="sb">output buffer where we append our parameters</param>
		/// <param name="specCount">increment this on the first call in a chain of calls to AddTypeSpecParameters by 1 before appending,
		/// on subsequent calls to AddSpecParameters down the call chain, increment by 1 and append ", " if it's not zero.</param>
		protected virtual void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			// Nullability is read from the resolved base type, not from BuildNullable, so a
			// non-null linked field also writes "nonnull".
			if (!BaseType.AllowNull)
				AddTypeSpecParameter(sb, ref specCount, GeneralKeyBuilder.I("nonnull"));
			if (LinkTo != null) {
				// An unnamed target is written as its table, which Builder.FinishedObject turns
				// back into that table's Id.
				if (!LinkTo.Named)
					AddTypeSpecParameter(sb, ref specCount, GeneralKeyBuilder.I("table ") + LinkTo.Container.OwnerTable.Name);
				else {
					Dalsavik.Libraries.XAF.Database.Layout.Field f = LinkTo;
					AddTypeSpecParameter(sb, ref specCount, GeneralKeyBuilder.I("field ") + f.FullName);
				}
			}
		}

		/// <summary>
		/// Append the starting syntax to a new parameter to the string builder, amending previously appended parameters
		/// as necessary.
		/// </summary>
		/// <param name="sb"></param>
		/// <param name="specCount"></param>
		protected void StartTypeSpecParameter(StringBuilder sb, ref int specCount) {
			if (specCount++ == 0)
				sb.Append('(');
			else
				sb.Append(GeneralKeyBuilder.I(", "));
		}
		/// <summary>
		/// Add the given parameter to the string builder, amending previously appended parameters
		/// as necessary. Surround the parameter with extra ( ) as necessary.
		/// </summary>
		/// <param name="sb"></param>
		/// <param name="specCount"></param>
		/// <param name="spec"></param>
		private void AddTypeSpecParameter(StringBuilder sb, ref int specCount, string spec) {
			StartTypeSpecParameter(sb, ref specCount);
			// Parameters that contain a comma are wrapped in parentheses so the separator between
			// parameters stays unambiguous.
			if (spec.IndexOf(',')>=0) {
				sb.Append('(');
				sb.Append(spec);
				sb.Append(')');
			}
			else
				sb.Append(spec);
		}
		#endregion

		/// <summary>
		/// Equality and hashing use the declared target and nullability, not the resolved base
		/// type, so they never trigger resolution.
		/// </summary>
		public bool TypeEquals(TypeInfo other) {
			LinkedTypeInfo o = other as LinkedTypeInfo;
			return o != null && LinkTo == o.LinkTo && BuildNullable == o.BuildNullable;
		}
		public int GetTypeHashCode() {
			return (LinkTo == null ? 0 : LinkTo.GetHashCode()) ^ BuildNullable.GetHashCode();
		}

		public virtual TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}

		#region Builder
		protected class Builder : TypeInfoBuilder.Builder {
			private TypeInfoBuilder Context;
			private object Nullable;
			private object LinkTo;

			public Builder(TypeInfoBuilder context) {
				Context = context;
			}
			private Dalsavik.Libraries.XAF.Database.Layout.Database ContextDB {
				get {
					var dbbuilder = Context as Dalsavik.Libraries.XAF.Database.Layout.Database.DBTypeInfoBuilder;
					if (dbbuilder == null)
						return null;
					return dbbuilder.Database;
				}
			}
			private bool NetNullable {
				get {
					return Nullable == null || (bool)Nullable;
				}
			}
			public virtual void Reset() {
				Nullable = null;
				LinkTo = null;
			}

			/// <summary>
			/// Accepts "null", "nonnull", "table X", "field T.F", or a bare name: a name with a dot
			/// is taken as a field, otherwise as a table. Setting the same kind of parameter twice
			/// goes through SetParameter under one label.
			/// </summary>
			public virtual bool ParseParameter(string param, int position) {
				string plower = param.ToLower();
				if (plower == GeneralKeyBuilder.I("null")) {
					TypeInfoBuilder.SetParameter(ref Nullable, true, GeneralKeyBuilder.I("nullability"));
				}
				else if (plower == GeneralKeyBuilder.I("nonnull")) {
					TypeInfoBuilder.SetParameter(ref Nullable, false, GeneralKeyBuilder.I("nullability"));
				}
				else {
					string link;
					if ((link = TypeInfoBuilder.KeywordParam(param, GeneralKeyBuilder.I("table"))) != null) {
						TypeInfoBuilder.SetParameter(ref LinkTo, GetTable(link), GeneralKeyBuilder.I("link target"));
					}
					else if ((link = TypeInfoBuilder.KeywordParam(param, GeneralKeyBuilder.I("field"))) != null) {
						TypeInfoBuilder.SetParameter(ref LinkTo, GetField(link), GeneralKeyBuilder.I("link target"));
					}
					else if (plower.IndexOf('.') >= 0) {
						TypeInfoBuilder.SetParameter(ref LinkTo, GetField(param), GeneralKeyBuilder.I("link target"));
					}
					else {
						TypeInfoBuilder.SetParameter(ref LinkTo, GetTable(param), GeneralKeyBuilder.I("link target"));
					}
				}
				return true;
			}
			Dalsavik.Libraries.XAF.Database.Layout.Table GetTable(string tname) {
				Dalsavik.Libraries.XAF.Database.Layout.Database cdb = ContextDB;
				if (cdb == null)
					throw new GeneralException(KB.K("No database is available for table '{0}'"), tname);
				return cdb.Tables.Reference(tname);
			}
			Dalsavik.Libraries.XAF.Database.Layout.Field GetField(string fname) {
				// Splits only at the first dot, so "T.F.G" gives table "T" and field "F.G". A name
				// with no dot leaves a single element, and the index-1 check then throws.
				var t_and_f = fname.Split(new char[] { '.' }, 2);
				if (t_and_f[0].Length == 0)
					throw new GeneralException(KB.K("Missing table name in table.field syntax"));
				if (t_and_f[1].Length == 0)
					throw new GeneralException(KB.K("Missing field name in table.field syntax"));
				Dalsavik.Libraries.XAF.Database.Layout.Database cdb = ContextDB;
				if (cdb == null)
					throw new GeneralException(KB.K("No database is available for field '{0}'"), fname);
				return cdb.Tables.Reference(t_and_f[0]).Fields.Reference(t_and_f[1]);
			}

			/// <summary>
			/// A table target becomes a link to its Id field; no target gives a link with a null
			/// LinkTo. Nullability defaults to true when neither "null" nor "nonnull" was given.
			/// </summary>
			public virtual TypeInfo FinishedObject() {
				if (LinkTo is Dalsavik.Libraries.XAF.Database.Layout.Table)
					return new LinkedTypeInfo(NetNullable, ((Dalsavik.Libraries.XAF.Database.Layout.Table)LinkTo).Id);
				else
					return new LinkedTypeInfo(NetNullable, (Dalsavik.Libraries.XAF.Database.Layout.Field)LinkTo);
			}
		}
		#endregion

		#region BuilderFromValues
		protected class BuilderFromValues : TypeInfoBuilderFromValues {
			private readonly TypeInfoBuilderFromValues BaseBuilder;
			private readonly Dalsavik.Libraries.XAF.Database.Layout.Field LinkedField;

			public BuilderFromValues(LinkedTypeInfo originalType) {
				LinkedField = originalType.LinkTo;
				BaseBuilder = originalType.BaseType.GetBuilderFromValues();
			}

			public void IncludeValue(object value) {
				BaseBuilder.IncludeValue(value);
			}

			/// <summary>
			/// Returns a link only if the collected values, with null removed, fit the linked
			/// field's type. Otherwise the plain base result is returned.
			/// </summary>
			public TypeInfo FinishedObject() {
				TypeInfo finishedBase = BaseBuilder.FinishedObject();
				// If we have a base builder that must contain the linked type (e.g., object.NonNull.IntersectCompatible)
				// intersect them, both for efficiency and so that our result won't be a LinkedTypeInfo (which are propagated
				// elsewhere as parameterized types to support meaningful type specifications).
				if (!(finishedBase is NullTypeInfo) && (LinkedField == null || finishedBase.IntersectCompatible(ObjectTypeInfo.NonNullUniverse).SubtypeOf(LinkedField.EffectiveType)))
					return new LinkedTypeInfo(finishedBase.AllowNull, LinkedField);
				else
					return finishedBase;
			}
		}
		#endregion
		#region Type Formatting
		/// <summary>
		/// Resolves the linked field's type on demand and caches it, re-deriving it only when the
		/// field's unconstrained type object changes. A thread-local set holds every LinkedTypeInfo
		/// whose resolution is in progress on this thread, so a link that leads back to itself
		/// throws instead of recursing without end.
		/// </summary>
		public TypeInfo BaseType {
			get {
				// With no target the link accepts any object, with or without null according to
				// BuildNullable.
				if (LinkTo == null)
					if (BuildNullable)
						return ObjectTypeInfo.Universe;
					else
						return ObjectTypeInfo.NonNullUniverse;
				try {
					// See notes above Field.Freeze() regarding this self-dependency detection mechanism.
					if (InEffectiveTypeCalculation == null)
						InEffectiveTypeCalculation = new Dalsavik.Libraries.Collections.Set<LinkedTypeInfo>(ObjectByReferenceEqualityComparer<LinkedTypeInfo>.Instance);
					if (InEffectiveTypeCalculation.Contains(this))
						throw new GeneralException(KB.K("Self-dependent type found during linked type resolution"));
					InEffectiveTypeCalculation.Add(this);
					// When retrieving the type of a link, we ask for the Unconstrained type of the linked
					// field in order to avoid becoming dependent on that field's own use of its own type as
					// its own type is the result of calculating our type to get its type.
					var preLinkedType = LinkTo.UnconstrainedEffectiveType;
					// The cache is compared by reference: a new type object from the linked field
					// forces recomputation even if it describes the same values.
					if (pBaseType == null || preLinkedType != PreviousLinkedType) {
						PreviousLinkedType = preLinkedType;
						// A nullable link over a non-null field widens the field's type with null,
						// so the base type can hold an absent reference; a non-null link over a
						// nullable field removes null from it.
						if (BuildNullable && !preLinkedType.AllowNull)
							pBaseType = preLinkedType.UnionCompatible(NullTypeInfo.Universe);
						else if (!BuildNullable && preLinkedType.AllowNull)
							pBaseType = preLinkedType.IntersectCompatible(ObjectTypeInfo.NonNullUniverse);
						else
							pBaseType = preLinkedType;
					}
				}
				finally {
					// Always runs, even when resolution throws, so a failed lookup leaves no stale
					// entry that would later be mistaken for a self-dependency.
					InEffectiveTypeCalculation.Remove(this);
				}
				return pBaseType;
			}
		}

		#region ITypeFormatters
		public TypeFormatter GetTypeFormatter(CultureInfo ci) {
			return BaseType.GetTypeFormatter(ci);
		}

		public TypeFormatter GetTypeFormatter(IStyle options) {
			return BaseType.GetTypeFormatter(options);
		}

		public TypeEditTextHandler GetTypeEditTextHandler(CultureInfo ci) {
			return BaseType.GetTypeEditTextHandler(ci);
		}

		public TypeEditTextHandler GetTypeEditTextHandler(IStyle options) {
			return BaseType.GetTypeEditTextHandler(options);
		}
		#endregion
		#endregion

		#region IEqualityComparer Members

		bool IEqualityComparer<object>.Equals(object obj1, object obj2) {
			return GenericEquals(obj1, obj2);
		}

		int IEqualityComparer<object>.GetHashCode(object obj) {
			return GenericGetHashCode(obj);
		}

		#endregion
	}
}
