using System;
using System.Globalization;
using System.Linq;
using System.Text;

using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.DBILibrary {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// This class represents the TypeInfo domain of SqlExpression values belonging to any SQL expression 
	/// that returns a simple scalar value (currently excluding the Dalsavik.DB100.VariantType type which is problematic with comparisons/sorting).
	/// </summary>
	[Serializable]
	public class SqlExpressionTypeInfo : ObjectTypeInfo {
		//Create an instance of this type with 'parameters' which are pretty well internal (i.e. not user-settable);
		//the result type should be supplied as a normal non-nullable type since our AllowNull describes the SqlExpression objects directly (we
		//interpret a null object as the null value for the ResultType)
		public SqlExpressionTypeInfo(bool allowNull, TypeInfo resultType): base(allowNull) {
			// The caller passes a non-nullable result type; a null SqlExpression reference stands
			// for the null result value, and nullability of that is governed by allowNull.
			ResultType=resultType;
		}
		// The universe: a nullable expression returning any non-null object value
		private SqlExpressionTypeInfo()
			: this(true, new ObjectTypeInfo(false)) {
		}
		/// <summary>
		/// Returns the argument as an SqlExpression or throws; callers must filter out null first,
		/// since a null argument fails on GetType rather than with this message.
		/// </summary>
		private static SqlExpression CheckType(object to_convert) {
			if (to_convert is SqlExpression s)
				return s;
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to SqlExpressionTypeInfo methods"), to_convert.GetType()));
		}
		protected override AcceptedNativeTypeInformation[] AcceptedTypes => pAcceptedTypes;
		public static bool AcceptedNativeType(Type to_test) {
			return to_test == typeof(SqlExpression) || to_test.IsSubclassOf(typeof(SqlExpression));
		}
		public override bool GenericAcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test);
		}
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return to_convert == null ? null : CheckType(to_convert);
		}
		public override Type GenericMinimalNativeType() {
			return typeof(SqlExpression);
		}
		/// <summary>
		/// Two nulls are equal and one null never equals a non-null; two expressions are equal only
		/// when CompareExpressions reports no differences.
		/// </summary>
		public override bool GenericEquals(object first, object second) {
			if (first == null)
				return second == null;
			if (second == null)
				return false;

			if (first is SqlExpression a && second is SqlExpression b)
				return !SqlExpression.CompareExpressions(a, b).Any();
			return false;
		}
		/// <summary>
		/// Expressions have no ordering, so this always answers false; it still type-checks both
		/// arguments so a foreign value fails here rather than sorting silently.
		/// </summary>
		public override bool GenericGreaterThan(object first, object second) {
			// These are supplied only to handle Sorting which may sort the null expression references at the start of the collection
			if (first != null)
				CheckType(first);
			if (second != null)
				CheckType(second);
			return false;
		}
		public override TypeInfo GenericUniverse => Universe;
		private static SqlExpressionTypeInfo pUniverse;
		/// <summary>
		/// Lazily built and unsynchronized, so concurrent first access may build two instances;
		/// both describe the same universe.
		/// </summary>
		public static SqlExpressionTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new SqlExpressionTypeInfo();
				return pUniverse;
			}
		}
		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public static string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo, ResultType);
		}
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo, ObjectTypeInfo.Universe);
		}
		/// <summary>
		/// The resultType argument is not consulted; a non-null value is formatted as its DebugText
		/// regardless of culture.
		/// </summary>
		private static string FormatValue(object val, CultureInfo cultureInfo, TypeInfo resultType) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			else
				return CheckType(val).DebugText;
		}
		/// <summary>
		/// Like GenericGreaterThan, there is no ordering, so no value is ever reported greater or
		/// less than any other.
		/// </summary>
		public override bool AnyGreaterThan(object o) {
			if (o != null)
				CheckType(o);
			return false;
		}
		public override bool AnyLessThan(object o) {
			if (o != null)
				CheckType(o);
			return false;
		}
		/// <summary>
		/// Returns the expression unchanged when its result type already matches, otherwise wraps
		/// it in a cast to ResultType.
		/// </summary>
		public override object ClosestValueTo(object between_adjacent_values) {
			if (between_adjacent_values == null)
				return null;
			SqlExpression e = CheckType(between_adjacent_values);
			if (e.ResultType.TypeEquals(ResultType))
				return e;
			else
				return e.Cast(ResultType);
		}

		/// <summary>
		/// Unlike ClosestValueTo, membership demands the result type be a subtype with no
		/// conversion, so CheckClosestMembership can reuse this test.
		/// </summary>
		public override System.Exception CheckMembership(object to_test) {
			//If it's not null, then it must be a supported type.
			if (to_test == null)
				return base.CheckMembership(to_test);
			if (!(to_test is SqlExpression e))
				return new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to SqlExpressionTypeInfo methods"), to_test.GetType()));
			// But we don't allow things that even need conversions so the "closest" test vreates the same answer
			if (!e.ResultType.SubtypeOf(ResultType))
				return new GeneralException(KB.K("Expression result type {0} is not the required type {1}"), e.ResultType.ToTypeSpecification(), ResultType.ToTypeSpecification());
			return null;
		}
		public override System.Exception CheckClosestMembership(object to_test) {
			return CheckMembership(to_test);
		}
		/// <summary>
		/// The cast assumes the base check has already established that possibleSupertype is an
		/// SqlExpressionTypeInfo.
		/// </summary>
		protected override bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			if (!base.CheckLocalSubtypeParameters(possibleSupertype))
				return false;
			SqlExpressionTypeInfo pst = (SqlExpressionTypeInfo) possibleSupertype;
			return ResultType.SubtypeOf(pst.ResultType);
		}
		protected override TypeInfo GenerateCopy(bool allowNull) {
			return new SqlExpressionTypeInfo(allowNull, ResultType);
		}
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			return new SqlExpressionTypeInfo(allowNull, ResultType.IntersectCompatible(((SqlExpressionTypeInfo)with).ResultType));
		}
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			return new SqlExpressionTypeInfo(allowNull, ResultType.UnionCompatible(((SqlExpressionTypeInfo)with).ResultType));
		}
		// The tag name, and thus the generic name of the type
		private const string TypeSpecName = "expression";
		protected override string GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}
		/// <summary>
		/// The result type is written as a "type" parameter so Builder.ParseParameter can read it
		/// back through its "type" keyword.
		/// </summary>
		protected override void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			base.AddTypeSpecParameters(sb, ref specCount);
			AddTypeSpecParameter(sb, ref specCount, Strings.IFormat("type {0}", ResultType.ToTypeSpecification()));
		}
		protected override bool CheckLocalEqualityParameters(TypeInfo otherType) {
			return otherType is SqlExpressionTypeInfo other
				&& base.CheckLocalEqualityParameters(otherType)
				&& ResultType.TypeEquals(other.ResultType);
		}
		/// <summary>
		/// Combines with XOR, so types equal under CheckLocalEqualityParameters produce equal hash
		/// codes.
		/// </summary>
		public override int GetTypeHashCode() {
			return ResultType.GetTypeHashCode() ^ base.GetTypeHashCode();
		}
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		/// <summary>
		/// Gets the TypeInfo object representing the result type of the expression (as if it were a table or view column).
		/// </summary>
		public TypeInfo ResultType { get; }

		/// <summary>
		/// Registers SqlExpression and its subclasses as native values, mapped to a nullable
		/// expression type over any object result.
		/// </summary>
		private static readonly ObjectTypeInfo.AcceptedNativeTypeInformation[] pAcceptedTypes = {
				new ObjectTypeInfo.AcceptedNativeTypeInformation(new SqlExpressionTypeInfo(true, ObjectTypeInfo.Universe), typeof(SqlExpression))
			};

		// The Builder for this class.
		// Requires immediately or by default:
		// type(typeinfo) -- hides the base class interpretation of 'type'
		// possibly null or not_null
		// possibly initial

		protected class Builder : ObjectTypeInfo.Builder {
			public Builder(TypeInfoBuilder context)
				: base(null, context) {
			}
			public override void Reset() {
				base.Reset();
				ResultType=null;
			}
			object ResultType;
			/// <summary>
			/// Handle the various parameter patterns
			/// </summary>
			/// <param name="param">Current parameter text to handle</param><param name="position">It's position in the parameter list.</param>
			/// <returns>True if it was handled, false otherwise.</returns>
			public override bool ParseParameter(string param, int position) {
				// An explicit "type" keyword wins; an unrecognised positional parameter is also
				// taken as the result type, so every parameter is reported handled.
				string p;
				if ((p=TypeInfoBuilder.KeywordParam(param, "type"))!=null)
					TypeInfoBuilder.SetParameter(ref ResultType, Context.FromText(p), "element type");
				else if (!base.ParseParameter(param, position))
					TypeInfoBuilder.SetParameter(ref ResultType, Context.FromText(param), "element type");
				return true;
			}

			/// <summary>
			/// A result type is mandatory; building without one throws rather than defaulting to
			/// the universe.
			/// </summary>
			protected override TypeInfo FinishedObject(bool nullable) {
				if (ResultType==null)
					throw new GeneralException(KB.K("No element type has been supplied"));
				return new SqlExpressionTypeInfo(nullable, (TypeInfo)ResultType);
			}
		}

		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			/// <summary>
			/// The union of the result types of the expressions included so far.
			/// </summary>
			private TypeInfo AccumulatedResultType = NullTypeInfo.Universe;
			public BuilderFromValues(SqlExpressionTypeInfo baseType)
				: base() {
			}
			/// <summary>
			/// Combine the result type of the given expression into the accumulated result type.
			/// </summary>
			/// <param name="value">An SqlExpression, or null.</param>
			public override void IncludeValue(object value) {
				base.IncludeValue(value); // Handle null inclusion
				if (value != null) {
					AccumulatedResultType = AccumulatedResultType.UnionCompatible(((SqlExpression)value).ResultType);
				}
			}
			/// <summary>
			/// With no non-null expression seen there is no result type to report, so the base
			/// builder decides the type.
			/// </summary>
			public override TypeInfo FinishedObject() {
				if (NonNullIncluded)
					return new SqlExpressionTypeInfo(NullIncluded, AccumulatedResultType);
				else
					return base.FinishedObject();
			}
		}
	}
}
