using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// This interface enables management of support for type conversions between .NET types and types using a sort of SQL syntax.
	/// The long term goal is to support this TypeInfo class and typesupport objects with C# and java mounted both for flexibility
	/// in talking with data from other systems, but also to support a cohesive language structure that can be manipulated for
	/// conversions between types supporting English and Sql languages.
	/// </summary>
	public interface TypeInfo:TypeTextConversionProvider,IEqualityComparer<object> {
		/// <summary>
		/// Implementations report whether a .NET type can be passed in as a value of this type.
		/// </summary>
		bool GenericAcceptedNativeType(System.Type toTest);
		// Provide the minmal native base type for this typeinfo (for example if this is an undated integer, datetime
		// will return typeof(int) while dates will return typeof(DateTime)
		System.Type GenericMinimalNativeType();
		// Convert a value to the normally preferred type for that object category
		// Sample call: GenericAsNative(boolCompareResult,typeof(bool))
		object GenericAsNativeType(object toConvert,System.Type convertTo);
		
		/// <summary>
		/// Generic type-neutral equals. Because types of different datatypes actually express a small set of possible value semantics
		/// (value or date categories), we can test whether or not the this is in the same category as the type of the first argument.
		/// Note that for integer fields, DecimalFormat and Date, leading zero's do not add to the size of the type or to the value semantics,
		/// thus int with length 10 .LeadingZeroesEqual(x,2) is the same as int with no length specified or int .LeadingZeroesEqual(y,2)
		/// </summary>
		bool GenericEquals(object first, object second);

		// Implement the ">" operator on arguments (equality - or Adjacency - handling of (1<3 && i=3) is done elsewhere).
		bool GenericGreaterThan(object first,object second);

		/// <summary>
		/// The universe of all possible values of the the same type as this
		/// </summary>
		TypeInfo GenericUniverse {get;}

		/// <summary>
		/// Obtain the normalized representation format of an object of this class, NULL is returned as '' so the valsue returned may actually be quoted.
		/// This is the same as GenericFormatValue(val,null);
		/// </summary>
		string GenericFormatValue(object val);

		/// <summary>
		/// Obtain the normalized representation format of an object of this class, NULL is returned as '' so the valsue returned may actually be quoted.
		/// This method does not support 'penalty' qualifiers (use the IFormattableWithPenalty inteface for formatting with penalty).
		/// </summary>
		string GenericFormatValue(object val, CultureInfo cultureInfo);
		/// <summary>
		/// Must agree with GenericEquals, so that values considered equal, including ones differing
		/// only in leading zeros, produce the same hash.
		/// </summary>
		int		GenericGetHashCode(object obj);

		// These functions support the Greater Than of natural types - such values are guaranteed non-null,
		// and their behavior is such that empty string behaves less than anything (IMMATURE: AnyGreaterThan(int)??).
		bool				AnyGreaterThan(object toCompare);
		/// <summary>
		/// Shares the rule of AnyGreaterThan: the argument is never null, and an empty string
		/// orders below everything.
		/// </summary>
		bool				AnyLessThan(object toCompare);
		/// <summary>
		/// Presumably returns a value of this type that lies nearest to the argument.
		/// </summary>
		object				ClosestValueTo(object betweenAdjacentValues);

		// If this TypeInfo is nullable (did not qualify for "NOT NULL"), this test always returns null. Otherwise
		// it returns null iff the member was not null.
		// toTest may be either a raw .NET type of this class or a string that can be translated into that format.
		System.Exception			CheckMembership(object toTest);
		/// <summary>
		/// When true, CheckMembership always returns null, even for a null argument.
		/// </summary>
		bool				AllowNull {get;}
		/// <summary>
		/// Parallels CheckMembership and returns null on success or an Exception describing the
		/// failure.
		/// </summary>
		System.Exception			CheckClosestMembership(object toTest);
		bool				SubtypeOf(TypeInfo possibleSupertype);
		TypeInfo			IntersectCompatible(TypeInfo with);
		TypeInfo			IntersectCompatibleWithClosestLimits(TypeInfo with);
		/// <summary>
		/// The intersection and union methods build a new TypeInfo from this one and the argument.
		/// </summary>
		TypeInfo			UnionCompatible(TypeInfo with);

		// Return or append an unambiguous representation of self as an argument to TypeInfoCreator.Create(string).
		string				ToTypeSpecification();
		/// <summary>
		/// The text produced must round-trip through TypeInfoCreator.Create(string), so both
		/// overloads must produce identical text.
		/// </summary>
		void				ToTypeSpecification(StringBuilder sb);

		/// <summary>
		/// TypeEquals compares the type definitions, not values; GetTypeHashCode must agree with
		/// it.
		/// </summary>
		bool				TypeEquals(TypeInfo other);
		int					GetTypeHashCode();

		/// <summary>
		/// Returns an object that can be used to create a TypeInfo that includes all the values added to the returned builder.
		/// </summary>
		TypeInfoBuilderFromValues GetBuilderFromValues();
		}
	/// <summary>
	/// This interface describes the behavior of object builders that create a TypeInfo characterizing the range of values added to the builder.
	/// </summary>
	public interface TypeInfoBuilderFromValues {
		/// <summary>
		/// Include the value in the type that results from a call to FinishedObject().
		/// </summary>
		void IncludeValue(object value);
		/// <summary>
		/// Return the TypeInfo object that characterizes all the values added to this builder.
		/// This object may return the same TypeInfo on each call.
		/// </summary>
		TypeInfo FinishedObject();
	}
}
