using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	[Serializable]
	public class IdTypeInfo : ObjectTypeInfo, TypeFormatter, FormatterProperties {
		public IdTypeInfo(bool allownull)
			: base(allownull) {
		}
		public IdTypeInfo()
			: this(true) {
		}
		static private Guid? Widen(object to_convert) {
			System.Exception e;
			Guid? ret = TryWiden(to_convert, out e);
			if (e != null)
				throw e;
			return ret;
		}
		static private Guid? TryWiden(object to_convert, out System.Exception ex) {
			ex = null;
			if (to_convert == null) {
				return null;
			} else if (to_convert is Guid) {
				return (Guid)to_convert;
			}
			ex = new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to IdTypeInfo methods"), to_convert.GetType()));
			return null;
		}
		#region ObjectTypeInfo members.
		private static readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new AcceptedNativeTypeInformation[] {
			new AcceptedNativeTypeInformation(new IdTypeInfo(), typeof(Guid), typeof(Guid?)),
		};
		protected override AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}
		public static bool AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}

		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		public static object AsNativeType(object to_convert, Type convert_to) {
			to_convert = Widen(to_convert);
			if (to_convert == null)
				return null;
			if (convert_to == typeof(object) || convert_to == typeof(Guid) || convert_to == typeof(Guid?))
				return to_convert;
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by IdTypeInfo.AsNativeType"), convert_to));
		}
		public override bool GenericEquals(object first, object second) {
			return Equals(first, second);
		}
		public static bool Equals(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			if (first == null || second == null)
				return first == second;
			else
				return (Guid)first == (Guid)second;
		}
		public override bool GenericGreaterThan(object first, object second) {
			return GreaterThan(first, second);
		}
		public static bool GreaterThan(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			if (first == null || second == null)
				return false;
			else
				return ((Guid)first).CompareTo(second) > 0;
		}
		#endregion
		#region Basic TypeInfo methods
		private static IdTypeInfo pUniverse;
		public override TypeInfo GenericUniverse { get { return Universe; } }
		public static IdTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new IdTypeInfo();
				return pUniverse;
			}
		}
		private static IdTypeInfo pNonNullUniverse;
		public static IdTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new IdTypeInfo(false);
				return pNonNullUniverse;
			}
		}
		public override string GenericFormatValue(object val) { return GenericFormatValue(val, Application.InstanceFormatCultureInfo); }
		public static string FormatValue(object val) { return FormatValue(val, Application.InstanceFormatCultureInfo); }

		public override string GenericFormatValue(object val, CultureInfo cultureInfo) { return FormatValue(val, cultureInfo); }
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			return Widen(val).Value.ToString();
		}
		public override bool AnyGreaterThan(object to_compare) {
			return false; // nothing is greater than this value
		}
		public override bool AnyLessThan(object to_compare) {
			return false; // nothing is less than this value
		}
		public override object ClosestValueTo(object between_adjacent_values) {
			return Widen(between_adjacent_values);
		}
		public override System.Exception CheckMembership(object to_test) {
			if (to_test == null)
				return base.CheckMembership(to_test);
			System.Exception ex;
			TryWiden(to_test, out ex);
			return ex;
		}

		/// <summary>
		/// Generate a copy of this object.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			return new IdTypeInfo(allowNull);
		}

		/// <summary>
		/// Generate a new Comparable TypeInfo that represents the interaction 
		/// of this TypeInfo and the argument TypeInfo.
		/// </summary>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			return new IdTypeInfo(allowNull);
		}


		/// <summary>
		/// Generate a new Comparable TypeInfo that represents the union 
		/// of this TypeInfo and the argument TypeInfo.
		/// </summary>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			return new IdTypeInfo(allowNull);
		}

		// This is used by routines that automatically generate TypeInfo objects based on Epsilon and enum names.
		// It has to remain stable across releases so don't change this name.
		private const string TypeSpecName = "id";
		protected override string GenericTypeSpecName { [return: Invariant]get { return TypeSpecName; } }
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues();
		}
		#endregion Basic TypeInfo methods
		protected class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			// Useful for an application to generate a TypeInfo object that is a mixture
			// of Universal, NonNull and/or NonNull. This method gathers up the values provided by
			// the Build member functions.
			public override TypeInfo FinishedObject() {
				return NonNullIncluded ? NullIncluded ? (TypeInfo)IdTypeInfo.Universe : IdTypeInfo.NonNullUniverse
					: base.FinishedObject();
			}
		}
		protected class Builder : ObjectTypeInfo.Builder {
			public Builder(TypeInfoBuilder context)
				: base(IdTypeInfo.Universe, context) {
			}
		}
		#region TypeInfo members
		public TypeInfo GetTypeInfo() {
			return this;
		}

		public string Format(object val) {
			if (val == null) {
				return "";
			}
			return val.ToString();
		}

		/// <summary>
		/// By default, left-justified types in controls and reports.
		/// </summary>
		public StringAlignment PreferredAlignment { get { return StringAlignment.Near; } }
		public SizingInformation SizingInformation { get { return pSizingInformation; } }
		#endregion // TypeInfo members

		private static readonly SizingInformation pSizingInformation = new SizingInformation(GeneralKeyBuilder.I(""), 36, 1); // "01234567-89ab-cdef-0123-456789abcdef"
	}
}
