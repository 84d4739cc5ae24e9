using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// An OrderedContinuousTypeInfo is an OrderedTypeInfo generally corresponding to the C# types byte, short, int, long, decimal and float.
	/// Only the subclasses are to be instantiated. This base provides common implementation where the subclasses provides various
	/// subclass-specific variations in behavior.
	/// </summary>
	[Serializable]
	public abstract class OrderedContinuousTypeInfo : OrderedTypeInfo {
		/// <summary>
		/// A value denoting the maximum precision/granularity of a value, or null to allow unlimited precision.
		/// For example, an epsilon of 0.2, could accept 11.8, but not 11.8000001 
		/// </summary>
		public readonly object Epsilon;
		/// <summary>
		/// The type of the Epsilon value. 
		/// </summary>
		public readonly TypeInfo EpsilonType;
		/// <summary>
		/// Subclass should implement this to check that the given non-null value satisfies the epsilon of this type.
		/// </summary>
		/// <param name="to_test">The value to check</param>
		/// <returns>true if the value has no excess precision</returns>
		protected abstract bool CheckMembershipPrecision(object to_test);
		/// <summary>
		/// Subclass should implement this to check the given non-null value without regard to limits or epsilon.
		/// </summary>
		/// <param name="val">The value to check</param>
		/// <returns>null if the value is acceptable, otherwise an Exception describing why it is not</returns>
		protected abstract System.Exception CheckUnconstrainedMembership(object val);
		/// <summary>
		/// Subclass should implement this to make a copy of this object where the epsilon type/value are changed (and possibly null value and min/max).
		/// </summary>
		/// <param name="allowNull">True to allow null as a valid value</param>
		/// <param name="min">The new value for the minimum limit</param>
		/// <param name="max">The new value for the maximum limit</param>
		/// <param name="epsType">The new type of the epsilon argument</param>
		/// <param name="eps">The new epsilon value</param>
		/// <returns></returns>
		protected abstract TypeInfo GenerateCopy(bool allowNull, object min, object max, TypeInfo epsType, object eps);
		/// <summary>
		/// Subclass should implement this to return a type that represents a compatible intersection of this value and 'with' with epsilon and limits passed explicitly
		/// </summary>
		/// <param name="allowNull">True to allow null as a valid value</param>
		/// <param name="min">The new value for the minimum limit</param>
		/// <param name="max">The new value for the maximum limit</param>
		/// <param name="epsType">The new type of the epsilon argument</param>
		/// <param name="eps">The new epsilon value</param>
		/// <param name="with">The second term for the intersection (the first is this).</param>
		/// <returns>The type, containing at least all common values.</returns>
		protected abstract TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with);
		/// <summary>
		/// Subclass should implement this to return a type that represents a compatible intersection of this value and 'with' with epsilon and limits passed explicitly
		/// </summary>
		/// <param name="allowNull">True to allow null as a valid value</param>
		/// <param name="min">The new value for the minimum limit</param>
		/// <param name="max">The new value for the maximum limit</param>
		/// <param name="epsType">The new type of the epsilon argument</param>
		/// <param name="eps">The new epsilon value</param>
		/// <param name="with">The second term for the intersection (the first is this).</param>
		/// <returns>The type, containing at least all common values.</returns>
		protected abstract TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with);
		/// <summary>
		/// Return the types that may be used to specify epsilon
		/// </summary>
		protected abstract TypeInfo[] EpsilonTypes { get;  }
		/// <summary>
		/// Return the types that may be used to specify divisions, or null if that is not supported for the class
		/// </summary>
		protected abstract IntegralTypeInfo DivisionsType { get;  }
		/// <summary>
		/// Subclass should implement this to return a type that represents a compatible union of this value and 'with' with epsilon and limits passed explicitly
		/// </summary>
		/// <param name="allowNull">True to allow null as a valid value</param>
		/// <param name="min">The new value for the minimum limit</param>
		/// <param name="max">The new value for the maximum limit</param>
		/// <param name="epsType">The new type of the epsilon argument</param>
		/// <param name="eps">The new epsilon value</param>
		/// <param name="with">The second term for the union (the first is this).</param>
		/// <returns>The type, containing at least all values of the two factors.</returns>
		protected abstract TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with);
		/// <summary>
		/// Defines the given epsilon in terms of an InfiniteTypeInfo integer numerator and denominator. If the epsilon is not converible into such a value, a GeneralException is thrown
		/// </summary>
		/// <param name="eps">The value of epsilon to convert</param>
		/// <param name="num">The result numerator</param>
		/// <param name="denom">The result numerator</param>
		/// <exception cref="GeneralException">The object that cann not be converted</exception>
		protected abstract void EpsilonToReducedFractionalForm(object eps, out Decimal num, out Decimal denom);
		/// <summary>
		/// Using the given infinite-precision integer numerator and denominator, choose a TypeInfo and an epsilon and store the results in rType and result.
		/// The TypeInfo may be the same one currently in rType, or NullTypeInfo.Universe if that is allowable, or otherwise the usual native types supported by the class.
		/// The result may be set to null if rType is NullTypeInfo.Universe and the resulting epsilon is finer than the available librares can represent.
		/// If the resulting epsilon is beyond the range (coarser) of representation by rType/NullTypeInfo.Universe, a GeneralException is thrown.
		/// See the implementation for DecimalTypeInfo
		/// </summary>
		/// <param name="num">The result numerator</param>
		/// <param name="denom">The result denominator</param>
		/// <param name="rType">The result type</param>
		/// <param name="result">The result epsilon</param>
		/// <exception cref="GeneralException">The fraction result can not be represented exactly.</exception>
		protected abstract void FractionToEpsilon(Decimal num,Decimal denom,ref TypeInfo rType,out object result);
		/// <summary>
		/// Epsilon and EpsilonType are stored before the checks, so the error helpers see the
		/// values as passed; an epsilon type that allows null is rejected before its membership
		/// check could accept a null epsilon.
		/// </summary>
		protected OrderedContinuousTypeInfo(TypeInfo epsType,object eps,object min,object max,bool allow_null) : base(allow_null,min,max) {
			Epsilon=eps;
			EpsilonType=epsType;
			// Note a NullTypeInfo also returns AllowNull==true when it shouldn't
			if (!(epsType is NullTypeInfo) && epsType.AllowNull)
				EpsilonTypeError(epsType);
			// The epsilon must be a member of its own type; with NullTypeInfo as the type, the
			// check is left to NullTypeInfo.
			if (EpsilonType.CheckMembership(Epsilon) is Exception v)
				EpsilonValueError(eps,v);
		}
		/// <summary>
		/// Maps a proposed epsilon type onto this class's own instance of the same runtime class;
		/// the epsilon types are matched first, then the divisions type. Returns null when no
		/// supported type matches.
		/// </summary>
		protected static TypeInfo BestEpsilonType(TypeInfo proposedEpsType, TypeInfo[] epsilonTypes, TypeInfo divisionsType) {
			if (proposedEpsType is NullTypeInfo)
				return NullTypeInfo.Universe;
			foreach (TypeInfo t in epsilonTypes) {
				if (t.GetType() == proposedEpsType.GetType()) {
					return t;
				}
			}
			// The divisions type is optional, so a null divisionsType never matches.
			if (divisionsType?.GetType() == proposedEpsType.GetType())
				return divisionsType;
			return null;
		}
		public override System.Exception CheckMembership(object to_test) {
			System.Exception e = base.CheckMembership(to_test);
			if (e != null) {
				return e;
			}
			// Null has already been accepted or rejected by the base check, and the subclass
			// checks require a non-null value.
			if (to_test == null) {
				return null;
			}
			e = CheckUnconstrainedMembership(to_test);
			if (e != null) {
				return e;
			}
			else if (Epsilon != null && !CheckMembershipPrecision(to_test)) {
				return new GeneralException(KB.K("Value has excess precision"));
			}
			return null;
		}
		/// <summary>
		/// Check if the given value is the same as the "closest" value of this type to the given value (e.g. if to_test=10.3 and this. is int then
		/// ClosestValueTo(to_test)==10 is returned and the function returns e==10.)
		/// </summary>
		/// <param name="to_test">The value to check for equality with the closest value</param>
		/// <returns>
		/// null if to_test and ClosestValueTo(to_test) are equal, otherwise an Exception describing why to_test is non-member
		/// </returns>
		public override System.Exception CheckClosestMembership(object to_test) {
			// The closest value is computed only for a value the subclass accepts, so
			// ClosestValueTo never sees a value of the wrong kind.
			System.Exception e=CheckUnconstrainedMembership(to_test);
			return e ?? CheckMembership(ClosestValueTo(to_test));
		}
		protected override TypeInfo GenerateCopy(bool allowNull, object min, object max) {
			return GenerateCopy(allowNull, min, max, EpsilonType, Epsilon);
		}

		/// <summary>
		/// Override the base class to add control on epsilon, since that actually causes non-zero base types to be acceptable types of the
		/// receiver.
		/// </summary>
		/// <param name="possibleSupertype"></param>
		/// <returns></returns>
		protected override bool CheckLocalSubtypeParameters(TypeInfo possibleSupertype) {
			if (!base.CheckLocalSubtypeParameters(possibleSupertype))
				return false;
			// The base check returned true, so the supertype is taken to be the same kind of type
			// and the cast holds.
			OrderedContinuousTypeInfo ti=(OrderedContinuousTypeInfo)possibleSupertype;
			if (ti.Epsilon==null) // Any epsilon is acceptable in the supertype
				return true;
			// With epsilon 0.5 here and 0.1 in the supertype, every multiple of 0.5 is also a
			// multiple of 0.1, so this type fits.
			if (Epsilon!=null && EpsilonFinerOrEqual(ti.Epsilon,Epsilon))
				// My epsilon is as fine as the supertype's epsilon.
				return true;
			// A single-valued range has no precision steps to compare, so the only question is
			// whether that value is a member of the supertype.
			if (MinLimit!=null && MaxLimit!=null && GenericEquals(MinLimit,MaxLimit) && possibleSupertype.CheckMembership(MinLimit)==null)
				// singleton ranges are ok.
				return true;
			return false;
		}
		/// <summary>
		/// Implements CompatibleIntersectionTypeInfo for the derived classes
		/// </summary>
		/// <param name="allowNull"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, OrderedTypeInfo with) {
			OrderedContinuousTypeInfo octi=(OrderedContinuousTypeInfo)with;
			object newEps;
			TypeInfo epsType;
			// A null epsilon means unlimited precision, so the intersection takes the other side's
			// epsilon, which may also be null.
			if (Epsilon==null) {
				newEps=octi.Epsilon;
				epsType=octi.EpsilonType;
			}
			else if (octi.Epsilon==null) {
				newEps=Epsilon;
				epsType=EpsilonType;
			}
			else {
				// Both of our epsilons are non-null.
				EpsilonForIntersection(EpsilonType,Epsilon,octi.EpsilonType,octi.Epsilon,out epsType,out newEps);
			}
			return GenerateCompatibleIntersection(allowNull,min,max,epsType,newEps,octi);
		}
		/// <summary>
		/// Implements CompatibleIntersectionWithClosestLimits() for the derived classes
		/// </summary>
		/// <param name="allowNull"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, OrderedTypeInfo with) {
			OrderedContinuousTypeInfo octi=(OrderedContinuousTypeInfo)with;
			object newEps;
			TypeInfo epsType;
			// Same epsilon choice as GenerateCompatibleIntersection; only the limits passed in
			// differ.
			if (Epsilon==null) {
				newEps=octi.Epsilon;
				epsType=octi.EpsilonType;
			}
			else if (octi.Epsilon==null) {
				newEps=Epsilon;
				epsType=EpsilonType;
			}
			else {
				// Both of our epsilons are non-null.
				EpsilonForIntersection(EpsilonType,Epsilon,octi.EpsilonType,octi.Epsilon, out epsType, out newEps);
			}
			return GenerateCompatibleIntersectionWithClosestLimits(allowNull,min,max,epsType,newEps,octi);
		}
		/// <summary>
		/// Return a CompatibleUnionTypeInfo for the pair of types.
		/// </summary>
		/// <param name="allowNull"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="with"></param>
		/// <returns></returns>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, OrderedTypeInfo with) {
			OrderedContinuousTypeInfo octi=(OrderedContinuousTypeInfo)with;
			// If either side has unlimited precision, so does the union, and the epsilon type
			// becomes NullTypeInfo.Universe.
			if (Epsilon==null || octi.Epsilon==null) {
				return GenerateCompatibleUnion(allowNull,min,max,NullTypeInfo.Universe,null,octi);
			}
			EpsilonForUnion(EpsilonType,Epsilon,octi.EpsilonType,octi.Epsilon, out TypeInfo epsType, out object newEps);
			return GenerateCompatibleUnion(allowNull,min,max,epsType,newEps,octi);
		}
		/// <summary>
		/// Override the base class to add the epsilon unit, if any, to the TypeSpecification. Other derived classes
		/// should override
		/// </summary>
		protected override void AddTypeSpecParameters(StringBuilder sb,ref int specCount) {
			base.AddTypeSpecParameters(sb,ref specCount);
			if (Epsilon!=null) {
				// A uint epsilon is written as a count of divisions, and an epsilon of any other
				// type as an absolute step. The Builder reads these two forms back through the
				// "divided" and "by" keywords.
				if (Epsilon is uint) {
					// The fraction divisor type
					AddTypeSpecParameter(sb,ref specCount,Strings.IFormat("divided {0}",Epsilon));
				}
				else {
					// The invariant culture keeps the written spec independent of the current
					// locale.
					AddTypeSpecParameter(sb,ref specCount,Strings.IFormat("by {0}",EpsilonType.GetTypeEditTextHandler(CultureInfo.InvariantCulture).FormatForEdit(Epsilon)));
				}
			}
		}
		protected override bool CheckLocalEqualityParameters(TypeInfo otherType) {
			if (otherType is OrderedContinuousTypeInfo otherOrdered 
				&& base.CheckLocalEqualityParameters(otherType) 
				&& ObjectTypeInfo.EqualityComparer.Instance.Equals(this.EpsilonType,otherOrdered.EpsilonType)
				&& this.EpsilonType.Equals(this.Epsilon,otherOrdered.Epsilon)
				)
				return true;
			return false;
		}

		public override int GetTypeHashCode() {
			// XOR combines the hashes, so fields whose hashes are equal cancel out; equal types
			// still get equal hashes.
			return EpsilonType.GetHashCode(Epsilon)^ObjectTypeInfo.EqualityComparer.Instance.GetHashCode(EpsilonType)^base.GetTypeHashCode();
		}

		/// <summary>
		/// Return the epsilon as a value of the given type
		/// </summary>
		/// <param name="to_ret"></param>
		/// <returns></returns>
		public object NativeEpsilon(Type to_ret) {
			if (to_ret==null)
				return Epsilon;
			return EpsilonType.GenericAsNativeType(Epsilon,to_ret);
		}
		/// <summary>
		/// Convert the passed decimal value into a reduced fraction in num/denom and return it as a reduced fraction num/denom
		/// </summary>
		/// <param name="eps"></param>
		/// <param name="num"></param>
		/// <param name="denom"></param>
		protected static void EpsilonToReducedFractionalForm(Decimal eps, out Decimal num, out Decimal denom) {
			// Scales by 10 until the value is whole. For example, 0.25 gives 25/100. The fraction
			// is not reduced here; callers that need it reduced call ReduceFraction.
			decimal tmp=eps;
			denom=Decimal.One;
			while (tmp%Decimal.One!=Decimal.Zero) {
				tmp*=10;
				denom*=10;
			}
			// The cast to ulong truncates and throws on a negative value or one above
			// ulong.MaxValue.
			num=(ulong)tmp; // Make integral
		}

		/// <summary>
		/// Implement the fraction-to-epsilon calculation for decimal epsilons. Since decimal epsilons are the finest, we should
		/// never have to pick a different epsilon type.
		/// </summary>
		/// <param name="num"></param>
		/// <param name="denom"></param>
		/// <param name="rType"></param>
		/// <param name="result"></param>
		protected static void FractionToEpsilon(decimal num, decimal denom, ref TypeInfo rType, out decimal result) {
			// Decimal division rounds when the quotient does not fit in 28 or 29 digits. For
			// example, 1/3 multiplied back by 3 does not give 1, so such a quotient is rejected
			// here.
			decimal div=num/denom;
			// Check if we lost some resolution
			if (div*denom!=num)
				throw new GeneralException(KB.K("Overall epsilon cannot be represented as a native type"));
			result=div;
		}

		/// <summary>
		/// Check that the two given epsilons denote the same resolution
		/// </summary>
		/// <param name="epsType1">Type of eps1</param>
		/// <param name="eps1">First epsilon</param>
		/// <param name="epsType2">Type of eps1</param>
		/// <param name="eps2">Second epsilon</param>
		/// <returns></returns>
		public bool EpsilonsEqual(TypeInfo epsType1, object eps1, TypeInfo epsType2, object eps2) {
			// Same-class epsilons compare directly; mixed classes are compared by the subclass.
			if (epsType1.GetType()==epsType2.GetType())
				return epsType1.GenericEquals(eps1,eps2);
			return MixedTypeEpsilonsEqual(epsType1,eps1,epsType2,eps2);
		}
		/// <summary>
		/// In the cases where the mixed types compare the same, the derived class should check for that. 
		/// </summary>
		/// <param name="epsType1"></param>
		/// <param name="eps1"></param>
		/// <param name="epsType2"></param>
		/// <param name="eps2"></param>
		/// <returns></returns>
		protected virtual bool MixedTypeEpsilonsEqual(TypeInfo epsType1, object eps1, TypeInfo epsType2, object eps2) {
			return false;
		}

		private TypeInfo CombinedEpsilonType(TypeInfo fType, TypeInfo sType) {
			if (fType is NullTypeInfo)
				return sType;
			if (sType is NullTypeInfo)
				return fType;
			TypeInfo[] localEpsilonTypes = EpsilonTypes;
			Type fTypeType = fType.GetType();
			// Locate the first position if any.
			int first;
			// Finds the index of fType in EpsilonTypes; it equals Length when fType is not one of
			// them.
			for (first=0; first<localEpsilonTypes.Length && localEpsilonTypes[first].GetType()!=fTypeType; ++first)
				;
			IntegralTypeInfo localFractionalEpsilonType = DivisionsType;
			Type lftType=localFractionalEpsilonType?.GetType();
			if (first<localEpsilonTypes.Length || (localFractionalEpsilonType!=null && lftType==fTypeType)) {
				Type sTypeType=sType.GetType();
				int second;
				for (second=0; second<localEpsilonTypes.Length && localEpsilonTypes[second].GetType()!=sTypeType; ++second)
					;
				if (second<localEpsilonTypes.Length || (localFractionalEpsilonType!=null && lftType==sTypeType)) {
					// We have two possible types, return the one with the lower index.
					return second>=first ? (first>=localEpsilonTypes.Length? localFractionalEpsilonType: localEpsilonTypes[first]) : localEpsilonTypes[second];
				}
			}
			throw new GeneralException(KB.K("Incompatible epsilon types for type union operation"));
		}
		/// <summary>
		/// Produce an epsilon and type combination that will precisely represent the given epsilon-pair without losing
		/// any resolution of the passed epsilons, or throw a GeneralException if that cannot be done.
		/// </summary>
		/// <param name="fType"></param>
		/// <param name="first"></param>
		/// <param name="sType"></param>
		/// <param name="second"></param>
		/// <param name="rType"></param>
		/// <param name="result"></param>
		public virtual void EpsilonForUnion(TypeInfo fType, object first, TypeInfo sType, object second, out TypeInfo rType, out object result) {
			// Unlimited precision on either side makes the union unlimited as well.
			rType = fType is NullTypeInfo || sType is NullTypeInfo ? NullTypeInfo.Universe : CombinedEpsilonType(fType, sType);
			if (rType is NullTypeInfo) {
				result=null;
				return;
			}
			Decimal fNum, fDing, sNum, sDing;
			EpsilonToReducedFractionalForm(first,out fNum,out fDing);
			EpsilonToReducedFractionalForm(second,out sNum,out sDing);
			// Compute common set and divisors, then numerators relative to them.
			Decimal com_denom=GreatestCommonDivisor(fDing,sDing);
			// Dividing before multiplying keeps the intermediate value small, which lowers the
			// risk of Decimal overflow.
			Decimal num=fDing/com_denom*sDing;
			fNum*=(sDing/com_denom);
			sNum*=(fDing/com_denom);
			// Then epsilon is the greatest common divisor of the numerators
			Decimal com_num=GreatestCommonDivisor(fNum,sNum);
			// Find out what types it could be and check the objective value tells us what type (if any) type should be
			FractionToEpsilon(com_num,num,ref rType, out result);
		}
		/// <summary>
		/// Produce an epsilon and type combination that is the coarser of the two given combinations of epsilon-pair, or throws
		/// an Exception if the result cannot be represented with a supported epsilon type.
		/// </summary>
		/// <param name="fType"></param>
		/// <param name="first"></param>
		/// <param name="sType"></param>
		/// <param name="second"></param>
		/// <param name="rType"></param>
		/// <param name="result"></param>
		protected virtual void EpsilonForIntersection(TypeInfo fType, object first, TypeInfo sType, object second, out TypeInfo rType, out object result) {
			// The results of CombinedEpsilonType that are not NullTypeInfo go on to the fraction
			// arithmetic below.
			rType = CombinedEpsilonType(fType, sType);
			if (rType is NullTypeInfo) {
				result=null;
				return;
			}
			Decimal fNum, fDing, sNum, sDing;
			EpsilonToReducedFractionalForm(first,out fNum,out fDing);
			EpsilonToReducedFractionalForm(second,out sNum,out sDing);
			// Compute common set and smallest divisor, then numerators relative to common divisor
			decimal com_denom=GreatestCommonDivisor(fDing,sDing);
			Decimal num=fDing/com_denom*sDing;
			fNum*=(sDing/com_denom);
			sNum*=(fDing/com_denom);
			// The intersection takes the LCM instead of the union's GCD. For example, 0.2 and 0.25
			// give numerators 20 and 25 over 100, whose LCM of 100 gives a step of 1, the smallest
			// step that both epsilons divide.
			Decimal com_num=LeastCommonMultiple(fNum,sNum);
			FractionToEpsilon(com_num,num,ref rType, out result);
		}

		/// <summary>
		/// Return true if the first given epsilon-pair (type implicit in the value) is finer or the same resolution as the second.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		protected virtual bool EpsilonFinerOrEqual(object first, object second) {
			Decimal fNum, fDing, sNum, sDing;
			EpsilonToReducedFractionalForm(first,out fNum,out fDing);
			EpsilonToReducedFractionalForm(second,out sNum,out sDing);
			// Compute common set divider, then the numerators relative to that for the common divisor.
			Decimal com_denom=GreatestCommonDivisor(fDing,sDing);
			// The numerators are brought to the common denominator before they are compared. For
			// example, 0.1 and 0.5 become 10/100 and 50/100, and 50 is a multiple of 10, so 0.1 is
			// finer.
			fNum*=(sDing/com_denom);
			sNum*=(fDing/com_denom);
			// If the common numerator is one, the first is as fine or finer
			// Otherwise, the first is finer or equal if the second numberator is a multiple of the first
			return fNum<=Decimal.One || Mathematics.Remainder(sNum,fNum)==Decimal.Zero;
		}
		protected static void ReduceFraction(ref Decimal num,ref Decimal denom) {
			Decimal gcd=GreatestCommonDivisor(num,denom);
			// A gcd of zero, which occurs when either value is zero, leaves the fraction
			// unchanged.
			if (gcd>Decimal.One) {
				num=num/gcd;
				denom=denom/gcd;
			}
		}
		protected static decimal GreatestCommonDivisor(decimal a,decimal b) {
			// A zero operand yields zero, not the other operand; in EpsilonFinerOrEqual a zero
			// numerator therefore passes the fNum<=1 test.
			if (a==decimal.Zero || b==decimal.Zero)
				return decimal.Zero;
			return Mathematics.GreatestCommonDivisor(a,b);
		}
		protected static decimal LeastCommonMultiple(decimal a,decimal b) {
			// A zero operand yields the other operand, so the result is zero only when both are
			// zero.
			if (a==decimal.Zero)
				return b;
			if (b==decimal.Zero)
				return a;
			return Mathematics.LeastCommonMultiple(a,b);
		}
		protected void EpsilonTypeError(TypeInfo epsType) {
			throw new ArgumentException(
				Strings.Format(KB.K("Epsilon argument to {0} constructor had invalid type {1}"),GetType(),epsType.ToTypeSpecification()),
				GeneralKeyBuilder.I("Epsilon"));
		}
		protected void EpsilonValueError(object eps) {
			throw new ArgumentOutOfRangeException(
				GeneralKeyBuilder.I("Epsilon"), eps,
				Strings.Format(KB.K("Epsilon argument to {0} constructor had out-of-range value {1}"),GetType(),eps));
		}
		protected void EpsilonValueError(object eps,Exception whyNot) {
			throw new ArgumentException(
				Strings.Format(KB.K("Epsilon argument to {0} constructor had invalid value {1}"),GetType(),eps),
				whyNot);
		}
		protected class Builder:OrderedTypeInfo.Builder {
			readonly private TypeEditTextHandler[] EpsilonParsers;
			readonly private TypeInfo[] EpsilonTypes;
			readonly private TypeEditTextHandler DivisionsParser;
			readonly private TypeInfo DivisionsType;
			protected object Epsilon;
			private TypeInfo EpsilonType;
			public Builder(OrderedContinuousTypeInfo prototype,TypeInfoBuilder context, IntegralTypeInfo divisionsType, params TypeInfo[] epsilonTypes) : base(prototype,context) {
				EpsilonTypes=epsilonTypes;
				int n=EpsilonTypes.Length;
				EpsilonParsers=new TypeEditTextHandler[n];
				// Each parser stays at the same index as its epsilon type, and ParseParameter
				// relies on that pairing.
				while (--n>=0) {
					EpsilonParsers[n]=EpsilonTypes[n].GetTypeEditTextHandler(CultureInfo.InvariantCulture);
				}
				if (divisionsType!=null) {
					DivisionsType =divisionsType;
					DivisionsParser = DivisionsType.GetTypeEditTextHandler(CultureInfo.InvariantCulture);
				}
			}
			new protected OrderedContinuousTypeInfo Prototype {
				get {
					return (OrderedContinuousTypeInfo)base.Prototype;
				}
			}
			public override void Reset() {
				base.Reset();
				Epsilon=null;
				EpsilonType=NullTypeInfo.Universe;
			}
			object ParseDivisions(string param) {
				var v=DivisionsParser.ParseEditText(param);
				// The count must be between 1 and uint.MaxValue, so the value can then be
				// converted to uint without loss.
				if (IntegralTypeInfo.GreaterThan(1,v) || IntegralTypeInfo.GreaterThan(v,uint.MaxValue))
					throw new GeneralException(KB.K("fractional divisor '{0}' must be greater that zero and less than or equal to {1}"),param,uint.MaxValue);
				return IntegralTypeInfo.AsNativeType(v,typeof(uint));
			}
			public override bool ParseParameter(string param,int position) {
				string keyWordValue;
				if ((keyWordValue = TypeInfoBuilder.KeywordParam(param, "by")) != null) {
					object tmpEpsilon=null;
					TypeInfo finalEpsType=null;
					System.Exception mostInterestingFailure = null;
					int n=EpsilonTypes.Length;
					// Tries the epsilon types from last to first and stops at the first that
					// parses and accepts the text. A parse failure is caught, so the next type is
					// still tried.
					while (--n>=0 && tmpEpsilon==null) {
						try {
							var k=EpsilonTypes[n];
							var v=EpsilonParsers[n].ParseEditText(keyWordValue);
							// The most recent failure is kept to report as the inner cause when
							// every type fails.
							if ((mostInterestingFailure=k.CheckMembership(v))==null) {
								tmpEpsilon=v;
								finalEpsType=k;
							}
						}
						catch (Exception whatyoumean) {
							mostInterestingFailure=whatyoumean;
						}

					}
					if (tmpEpsilon==null)
						throw new GeneralException(mostInterestingFailure,KB.K("Invalid absolute epsilon value"));
					// SetParameter receives Epsilon by ref and a label; "by" and "divided" both
					// write Epsilon, so both go through this same call.
					TypeInfoBuilder.SetParameter(ref Epsilon, tmpEpsilon ,"absolute epsilon");
					EpsilonType=finalEpsType;
				}
				else if (DivisionsParser!=null && ((keyWordValue = TypeInfoBuilder.KeywordParam(param, "divided"))!=null)) {
					TypeInfoBuilder.SetParameter(ref Epsilon, ParseDivisions(keyWordValue), "fractional divisions");
					EpsilonType=DivisionsType;
				}
				else
					return base.ParseParameter(param,position);
				return true;
			}
			protected override TypeInfo FinishedObject(bool nullable,object min,object max) { return Prototype.GenerateCopy(nullable,min,max,EpsilonType,Epsilon); }
		}
		protected abstract class BuilderFromValues:OrderedTypeInfo.BuilderFromValues {
			protected object Epsilon;
			protected TypeInfo EpsilonType;
			protected BuilderFromValues(OrderedContinuousTypeInfo baseType) : base(baseType) {
				Epsilon=baseType.Epsilon;
				EpsilonType=baseType.EpsilonType;
			}
		}
	}
}
