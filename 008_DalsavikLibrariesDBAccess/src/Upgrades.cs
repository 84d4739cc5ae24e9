/*
 * Declares concrete, non-generic variable classes, each fixing the type argument of
 * RequiredDataVariable<T> or NullableDataVariable<T> to one .NET type. Every class adds no members
 * and only passes the schema Field and the variables data table unchanged to its base constructor.
 * Which base a class derives from, and the type it fixes, are therefore the only differences
 * between these classes.
 */
using System;

using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBAccess {
	#region variable upgrades
	// Required (not null) variables
	public class StringDataVariable : RequiredDataVariable<string> { public StringDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	/// <summary>
	/// The constructor is the class's only member, so how a variable is read and stored comes from
	/// the generic base chosen, not from this class.
	/// </summary>
	public class BooleanDataVariable : RequiredDataVariable<bool> { public BooleanDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class SByteDataVariable : RequiredDataVariable<sbyte> { public SByteDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class Int32DataVariable : RequiredDataVariable<Int32> { public Int32DataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class Int64DataVariable : RequiredDataVariable<Int64> { public Int64DataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class GuidDataVariable : RequiredDataVariable<Guid> { public GuidDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class TimeSpanDataVariable : RequiredDataVariable<TimeSpan> { public TimeSpanDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	/// <summary>
	/// byte[] is a reference type, so T can already hold null here even though this class uses the
	/// required base; the other required classes except the string one use value types, where T
	/// cannot hold null.
	/// </summary>
	public class ByteArrayDataVariable : RequiredDataVariable<byte[]> { public ByteArrayDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class DateTimeDataVariable : RequiredDataVariable<DateTime> { public DateTimeDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	// Nullable variables
	public class NullableStringDataVariable : NullableDataVariable<string> { public NullableStringDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	/// <summary>
	/// Classes from here on pair a type from the required list above with a second class whose name
	/// marks it as nullable, so the type and the base must be checked together when adding one.
	/// </summary>
	public class NullableBooleanDataVariable : NullableDataVariable<bool> { public NullableBooleanDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class NullableSByteDataVariable : RequiredDataVariable<sbyte> { public NullableSByteDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class NullableInt32DataVariable : NullableDataVariable<Int32> { public NullableInt32DataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class NullableInt64DataVariable : NullableDataVariable<Int64> { public NullableInt64DataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class NullableGuidDataVariable : NullableDataVariable<Guid> { public NullableGuidDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class NullableTimeSpanDataVariable : NullableDataVariable<TimeSpan> { public NullableTimeSpanDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	public class NullableDateTimeDataVariable : NullableDataVariable<DateTime> { public NullableDateTimeDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	/// <summary>
	/// As with the string variant, T is a reference type here, so it needs no Nullable&lt;T&gt;
	/// wrapper to hold null.
	/// </summary>
	public class NullableByteArrayDataVariable : NullableDataVariable<byte[]> { public NullableByteArrayDataVariable(Field schema, XAFDataSet.__VariablesDataTable vt) : base(schema, vt) { } };
	#endregion
}
