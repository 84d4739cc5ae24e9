using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// An OrderedTypeInfo class has an ordered value space within the objects it represents, and permits limits.
	/// Only the derived classes are to be instantiated.
	/// </summary>
	[Serializable]
	public abstract class OrderedTypeInfo:ObjectTypeInfo {
		/// <summary>
		/// The minimum value allowed
		/// </summary>
		readonly protected object MinLimit;
		/// <summary>
		/// The maximum value allowed
		/// </summary>
		readonly protected object MaxLimit;
		/// <summary>
		/// Contructor to handle all variations.
		/// </summary>
		/// <param name="allowNull">true iff null is an acceptable value</param>
		/// <param name="min">The minimum value allowed or null if there is no minimum.</param>
		/// <param name="max">The maximum value allowed or null if there is no maximum.</param>
		/// <exception cref="ArgumentException">min/max is not null and either is not C#-comparable to the other or max&lt;min</exception>
		protected OrderedTypeInfo(bool allowNull, object min,object max)
			: base(allowNull) {
			// The limits are stored before they are checked, so a failing check still sees the
			// values as passed.
			MinLimit = min;
			MaxLimit = max;
			// Equal limits are allowed and give a one-value range. Limits that cannot be compared
			// fail both tests and are rejected along with reversed ones.
			if (MaxLimit!=null && MinLimit!=null
				&& !GenericGreaterThan(MaxLimit,MinLimit) 
				&& !GenericEquals(MaxLimit,MinLimit))
				throw new ArgumentException(GeneralKeyBuilder.I("Range limits must be comparable and in (low, high) order"));
		}
		/// <summary>
		/// Override the base check to compare against the maximum limit.
		/// </summary>
		/// <param name="to_compare"></param>
		/// <returns></returns>
		public override bool AnyGreaterThan(object to_compare) {
			if (to_compare==null)
				return false;
			if (MaxLimit==null)
				return true;
			if (GenericGreaterThan(MaxLimit,to_compare))
				return true;
			return false;
		}
		/// <summary>
		/// Override the base check to compare against the minimum limit.
		/// </summary>
		/// <param name="to_compare"></param>
		/// <returns></returns>
		public override bool AnyLessThan(object to_compare) {
			if (to_compare==null)
				return false;
			if (MinLimit==null)
				return true;
			if (GenericGreaterThan(to_compare,MinLimit))
				return true;
			return false;
		}
		/// <summary>
		/// Does minimum/maximum checks on non-null values, and the base checks on null.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		public override System.Exception CheckMembership(object to_test) {
			if (to_test==null)
				return base.CheckMembership(to_test);
			// A null limit is passed to GenericGreaterThan unchanged, so an absent maximum or
			// minimum relies on how that method treats null.
			if (GenericGreaterThan(to_test,MaxLimit)) {
				return new GeneralException(KB.K("Value must not be greater than {0}"),GenericFormatValue(MaxLimit));
			}
			if (GenericGreaterThan(MinLimit,to_test)) {
				return new GeneralException(KB.K("Value must not be less than {0}"),GenericFormatValue(MinLimit));
			}
			return null;
		}
		protected override TypeInfo  GenerateCopy(bool allowNull) {
			return GenerateCopy(allowNull,MinLimit,MaxLimit);
		}
		protected abstract TypeInfo GenerateCopy(bool allowNull, object min, object max);

		protected sealed override TypeInfo GenerateCompatibleIntersection(bool allowNull, TypeInfo with) {
			OrderedTypeInfo ti=(OrderedTypeInfo)with;
			object min;
			min = MinLimit;
			// Intersection keeps the larger minimum and the smaller maximum; a null limit on one
			// side yields the other side's limit.
			if (min==null || (ti.MinLimit!=null && GenericGreaterThan(ti.MinLimit,min))) {
				min=ti.MinLimit;
			}
			object max=MaxLimit;
			if (max==null || (ti.MaxLimit!=null && GenericGreaterThan(max,ti.MaxLimit))) {
				max=ti.MaxLimit;
			}

			// For example, limits of 0–5 and 10–20 intersect as min 10 and max 5, so no value fits
			// and an exception is thrown.
			if (min!=null && max!=null && GenericGreaterThan(min,max))
				throw new GeneralException(KB.K("Type intersection allows no values"));
			return GenerateCompatibleIntersection(allowNull,min,max,ti);
		}

		protected abstract TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, OrderedTypeInfo with);

		protected virtual TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, OrderedTypeInfo with) {
			return GenerateCompatibleIntersection(allowNull,min,max,with);
		}

		protected sealed override TypeInfo GenerateCompatibleInsersectionWithClosestLimits(bool allowNull, TypeInfo with) {
			OrderedTypeInfo ti=(OrderedTypeInfo)with;
			object min=MinLimit;
			// Widening to the outer limits: a null on either side makes the combined limit null,
			// meaning no limit.
			if (min!=null) {
				if (ti.MinLimit==null || GenericGreaterThan(min,ti.MinLimit)) {
					min=ti.MinLimit;
				}
			}
			object max=MaxLimit;
			if (max!=null) {
				if (ti.MaxLimit==null || GenericGreaterThan(ti.MaxLimit,max)) {
					max=ti.MaxLimit;
				}
			}
			return GenerateCompatibleIntersectionWithClosestLimits(allowNull,min,max,ti);
		}

		protected sealed override TypeInfo GenerateCompatibleUnion(bool allowNull, TypeInfo with) {
			OrderedTypeInfo ti=(OrderedTypeInfo)with;
			object min=MinLimit;
			// The union takes the smaller minimum and the larger maximum, and a missing limit on
			// either side removes that limit from the result.
			if (min!=null) {
				if (ti.MinLimit==null || GenericGreaterThan(min,ti.MinLimit)) {
					min=ti.MinLimit;
				}
			}
			object max=MaxLimit;
			if (max!=null) {
				if (ti.MaxLimit==null || GenericGreaterThan(ti.MaxLimit,max)) {
					max=ti.MaxLimit;
				}
			}
			return GenerateCompatibleUnion(allowNull,min,max,ti);
		}

		protected abstract TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, OrderedTypeInfo with);
		/// <summary>
		/// The type used if we do not have a copy of our own choosing, used for limit conversion in CheckSubtypeParameters()
		/// </summary>
		protected abstract TypeInfo UniversalType { get; }

		protected override bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			if (!base.CheckLocalSubtypeParameters(possibleSupertype))
				return false;
			OrderedTypeInfo ti=(OrderedTypeInfo)possibleSupertype;
			if (ti.MinLimit!=null) {
				// The supertype's limits must enclose this type's limits, equality included. A
				// supertype limit is not met by a missing limit on this type.
				if (MinLimit==null || (!GenericGreaterThan(MinLimit,ti.MinLimit) && !GenericEquals(MinLimit,ti.MinLimit)))
					return false;
			}
			if (ti.MaxLimit!=null) {
				if (MaxLimit==null || (!GenericGreaterThan(ti.MaxLimit,MaxLimit) && !GenericEquals(ti.MaxLimit,MaxLimit)))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Override the base class to add the minimum/maximum parameters, addTypeSpecMinMax() pulls that out so it can also be used
		/// by the derived classes.
		/// </summary>
		protected override void AddTypeSpecParameters(StringBuilder sb,ref int specCount) {
			base.AddTypeSpecParameters(sb,ref specCount);
			AddTypeSpecMinMax(sb,ref specCount);
		}
		/// <summary>
		/// Implement AddTypeSpecParameters() for this class and the derived classes
		/// </summary>
		protected virtual void AddTypeSpecMinMax(StringBuilder sb,ref int specCount) {
			if (MinLimit!=null)
				AddTypeSpecParameter(sb,ref specCount,Strings.IFormat("min {0}",UniversalType.GetTypeEditTextHandler(CultureInfo.InvariantCulture).FormatForEdit(MinLimit)));
			if (MaxLimit!=null)
				AddTypeSpecParameter(sb,ref specCount,Strings.IFormat("max {0}",UniversalType.GetTypeEditTextHandler(CultureInfo.InvariantCulture).FormatForEdit(MaxLimit)));
		}
		protected override bool CheckLocalEqualityParameters(TypeInfo otherType) {
			if (otherType is OrderedTypeInfo otherOrdered
				&& base.CheckLocalEqualityParameters(otherType)
				&& ((IEqualityComparer<object>)this).Equals(this.MinLimit, otherOrdered.MinLimit)
				&& ((IEqualityComparer<object>)this).Equals(this.MaxLimit, otherOrdered.MaxLimit)
				)
				return true;
			return false;
		}
		public override int GetTypeHashCode() {
			return ((IEqualityComparer<object>)this).GetHashCode(MinLimit)^((IEqualityComparer<object>)this).GetHashCode(MaxLimit)^base.GetTypeHashCode();
		}
		/// <summary>
		/// Return the minimum value as a value of the given type
		/// </summary>
		/// <param name="to_ret"></param>
		/// <returns></returns>
		public object NativeMinLimit(Type to_ret) {
			if (to_ret==null)
				return MinLimit;
			return GenericAsNativeType(MinLimit,to_ret);
		}
		/// <summary>
		/// Return the maximum value as a value of the given type
		/// </summary>
		/// <param name="to_ret"></param>
		/// <returns></returns>
		public object NativeMaxLimit(Type to_ret) {
			if (to_ret==null)
				return MaxLimit;
			return GenericAsNativeType(MaxLimit,to_ret);
		}

		public bool IsSingleton {
			get {
				return MinLimit!=null && MaxLimit!=null && GenericEquals(MinLimit,MaxLimit);

			}
		}
		virtual protected object Zero {
			get {
				throw new NotSupportedException();
			}
		}
		public virtual bool IsZero {
			get {
				// Zero throws NotSupportedException unless a subclass overrides it. The null
				// checks before each use of Zero mean it is read only when both limits are set.
				return MinLimit!=null && GenericEquals(MinLimit,Zero) && MaxLimit!=null && GenericEquals(MaxLimit,Zero);
			}
		}
		protected class Builder:ObjectTypeInfo.Builder {
			protected TypeEditTextHandler Parser;
			protected object Min;
			protected object Max;
			public Builder(OrderedTypeInfo prototype,TypeInfoBuilder context) : base(prototype,context) {
				Parser=prototype.GetTypeEditTextHandler(CultureInfo.InvariantCulture);	
			}
			new protected OrderedTypeInfo Prototype {
				get {
					return (OrderedTypeInfo)base.Prototype;
				}
			}
			public override void Reset() {
				base.Reset();
				Min=null;
				Max=null;
			}
			public override bool ParseParameter(string param,int position) {
				string keyWordValue;

				if ((keyWordValue=TypeInfoBuilder.KeywordParam(param,"min"))!=null)
					TypeInfoBuilder.SetParameter(ref Min,Parser.ParseEditText(keyWordValue),"minimum value");
				else if ((keyWordValue=TypeInfoBuilder.KeywordParam(param,"max"))!=null)
					TypeInfoBuilder.SetParameter(ref Max,Parser.ParseEditText(keyWordValue),"maximum value");
				else
					return base.ParseParameter(param,position);
				return true;
			}
			protected virtual TypeInfo FinishedObject(bool nullable,object min,object max) { return Prototype.GenerateCopy(nullable,min,max); }
			protected override TypeInfo FinishedObject(bool nullable) { 
				return FinishedObject(nullable,Min,Max);
			}
		}
		protected abstract class BuilderFromValues:ObjectTypeInfo.BuilderFromValues {
			readonly private OrderedTypeInfo BaseType;
			protected object Minimum;
			protected object Maximum;
			protected BuilderFromValues(OrderedTypeInfo baseType) {
				BaseType=baseType;
			}
			public override void IncludeValue(object value) {
				base.IncludeValue(value);
				if (value!=null) {
					// Tracks the range of the values included so far; null values add nothing to
					// the range.
					if (Maximum==null || BaseType.GenericGreaterThan(value,Maximum))
						Maximum=value;
					if (Minimum==null || BaseType.GenericGreaterThan(Minimum,value))
						Minimum=value;
				}
			}
		}
	}
}
