using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Linq;
using System.Collections;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// This class describes a value that is an array of objects, each of which is
	///  described by the element type at the same position.
	///</summary>
	[Serializable]
	public class StructTypeInfo : ObjectTypeInfo {
		/// <summary>
		/// This is the name written into the type spec for this kind of type.
		/// </summary>
		private const string TypeSpecName = "struct";
		protected readonly TypeInfo[] pElementTypes;
		/// <summary>
		/// Return an instance of this class with the given properties.
		/// 
		/// NOTE: For functions you write that create new instances of these TypeInfos
		/// (rather than query existing ones), see the discussion in <see cref="TypeInfo"/>
		/// class comments for what you need to do.
		/// 
		/// </summary>
		/// <param name="allow_null">True if null is permitted instead of an object of the indicated type.</param>
		/// <param name="elements">Element types</param>
		public StructTypeInfo(bool allow_null, params TypeInfo[] elements)
			: base(allow_null) {
			// The array is kept, not copied, so changing it afterwards changes this description.
			pElementTypes = elements;
		}

		// This method translates values we return as "to_convert" type back to the type we expect for incoming
		// value to methods like GenericEquals
		private object[] Widen(object to_convert) {
			if (to_convert == null) {
				return null;
			}
			else {
				var ret = to_convert as object[];
				// Only an object array with exactly one slot per element type is accepted, so
				// later indexing by position stays in range. Any other value, including an array
				// of another length, throws InvalidCastException.
				if (ret != null && ret.Length == ElementTypes.Length) {
					return ret;
				}
				throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' is not acceptable to StructTypeInfo methods"), to_convert.GetType()));
			}
		}
		/// <summary>
		/// <see cref="TypeInfo.GenericEquals"/>.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericEquals(object first, object second) {
			var first1 = Widen(first);
			var second1 = Widen(second);
			// Two nulls are equal; a null and a non-null are not.
			if (first1 == null) {
				return second1 == null;
			}
			if (second1 == null) {
				return false;
			}
			for (var i = 0; i < ElementTypes.Length; ++i) {
				if (ElementTypes[i].GenericEquals(first1[i], second1[i])) {
					continue;
				}
				return false;
			}
			return true;
		}
		/// <summary>
		/// <see cref="TypeInfo.GenericGreaterThan"/>.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericGreaterThan(object first, object second) {
			var first1 = Widen(first);
			var second1 = Widen(second);
			// Null sorts below every non-null tuple, so a null first value is never greater, not
			// even than another null.
			if (first1 == null) {
				return false;
			}
			if (second1 == null) {
				return true;
			}
			int i;
			for (i = 0; i < ElementTypes.Length; ++i) {
				if (ElementTypes[i].GenericEquals(first1[i], second1[i])) {
					continue;
				}
				break;
			}
			// Tuples are ordered position by position, and the first unequal position decides. For
			// example, (1, "b") against (1, "a") is decided at position 1. When every position is
			// equal, i reaches the length and the result is false.
			return i < ElementTypes.Length && ElementTypes[i].GenericGreaterThan(first1[i], second1[i]);
		}
		/// <summary>
		/// See <see cref="TypeInfo.CheckLocalSubtypeParameters"/>
		/// </summary>
		/// <param name="possibleSupertype"></param>
		/// <returns></returns>
		protected override bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			if (!base.CheckLocalSubtypeParameters(possibleSupertype)) {
				return false;
			}
			var other = possibleSupertype as StructTypeInfo;
			return false;
		}

		/// <summary>
		/// See <see cref="TypeInfo.GenerateCopy"/>
		/// </summary>
		/// <param name="allowNull"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCopy(bool allowNull) {
			return new StructTypeInfo(allowNull, ElementTypes);
		}
		/// <summary>
		/// See <see cref="TypeInfo.GenerateCompatibleIntersection"/>
		/// </summary>
		/// <param name="allowNull"></param>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			var p = (StructTypeInfo)with;
			return null;
		}
		/// <summary>
		/// See <see cref="TypeInfo.GenerateCompatibleUnion"/>
		/// </summary>
		/// <param name="allowNull"></param>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			var p = (StructTypeInfo)with;
			return null;
		}
		/// <summary>
		/// <see cref="ObjectTypeInfo.AddTypeSpecParameters"/>
		/// </summary>
		/// <param name="sb"></param>
		/// <param name="specCount"></param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		protected override void AddTypeSpecParameters(StringBuilder sb, ref int specCount) {
			base.AddTypeSpecParameters(sb, ref specCount);
		}
		/// <summary>
		/// <see cref="ObjectTypeInfo.GenericTypeSpecName"/>
		/// </summary>
		protected override string GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}
		/// <summary>
		/// See <see cref="TypeInfo.CheckLocalEqualityParameters"/>
		/// </summary>
		/// <param name="otherType"></param>
		/// <returns></returns>
		protected override bool CheckLocalEqualityParameters(TypeInfo otherType) {
			var otherTyped = otherType as StructTypeInfo;
			// Element types are compared position by position with the shared comparer, not by
			// array reference.
			return otherTyped != null && base.CheckLocalEqualityParameters(otherType) && ((IStructuralEquatable)ElementTypes).Equals(otherTyped.ElementTypes, ObjectTypeInfo.EqualityComparer.Instance);
		}
		/// <summary>
		/// Return the <see cref="TypeInfo.GetHashCode"/>.
		/// </summary>
		/// <returns></returns>
		public override int GetTypeHashCode() {
			// The element types are hashed with the same comparer that equality uses, so equal
			// descriptions get equal hashes.
			return ((IStructuralEquatable)ElementTypes).GetHashCode(ObjectTypeInfo.EqualityComparer.Instance) ^ base.GetTypeHashCode();
		}
		/// <summary>
		/// See <see cref="TypeInfo.GetBuilderFromValues"/>.
		/// </summary>
		/// <returns></returns>
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		/// <summary>
		/// Return the what type of element type we tell callers to expect for Value as an object class instance when it is non-NULL.
		/// </summary>
		public TypeInfo[] ElementTypes {
			get {
				return pElementTypes;
			}
		}
		/// <summary>
		/// This class implements the inverse of GenericValueToLiteral (it computes a TypeInfo from a sequence of values).
		/// </summary>
		protected new class BuilderFromValues : ObjectTypeInfo.BuilderFromValues {
			readonly TypeInfoBuilderFromValues[] ElementBuilders;
			readonly StructTypeInfo BaseType;
			/// <param name="baseType">The base type of the builder.</param>
			public BuilderFromValues(StructTypeInfo baseType) {
				BaseType = baseType;
				// There is one builder per position, each started from the element type at that
				// position.
				ElementBuilders = new TypeInfoBuilderFromValues[baseType.ElementTypes.Length];
				for (var i = ElementBuilders.Length; --i >= 0;) {
					ElementBuilders[i] = baseType.ElementTypes[i].GetBuilderFromValues();
				}
			}
			/// <summary>
			/// Adjust the TypeInfo so it can hold the given value.
			/// </summary>
			public override void IncludeValue(object value) {
				base.IncludeValue(value);
				// Widen runs before any element builder is updated, so a badly shaped value throws
				// without changing any element builder. A null value reaches only the base
				// builder.
				var v = BaseType.Widen(value);
				if (value != null) {
					for (var i = ElementBuilders.Length; --i >= 0;) {
						ElementBuilders[i].IncludeValue(v[i]);
					}
				}
			}
			/// <summary>
			/// Create the new TypeInfo.
			/// </summary>
			/// <returns></returns>
			public override TypeInfo FinishedObject() {
				if (NonNullIncluded) {
					// The element types come from the per-position builders in the same order.
					// NullIncluded records whether any null was seen.
					return new StructTypeInfo(NullIncluded, ElementBuilders.Select(e => e.FinishedObject()).ToArray());
				}
				// This is reached when only nulls, or no values at all, were included.
				return base.FinishedObject();
			}
		}
	}
}
