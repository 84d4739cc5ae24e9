/*
 * Describes database commands as plain data objects to be unparsed later. Rowset commands carry a
 * filter that defaults to constant true, and sequences hold child commands in a list. Parameters
 * register themselves with the batch that creates them. A row-bound batch creates parameters tied
 * to a column and a DataRowVersion, so one column can supply both its original and its current
 * value to the same batch under different names.
 */
using System.Data;
using System.Collections.Generic;

using System.Reflection;
using System.Reflection.Emit;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// A command the unparser of a server turns into its command text: select, insert, update, delete, a sequence or a literal.
	/// </summary>
	public interface CommandSpecification
	{
	}
	/// <summary>
	/// Base of every parameter. The constructor adds the new instance to the owner's Parameters,
	/// keyed by Name, so creating a parameter is also what registers it, and the owner must already
	/// exist.
	/// </summary>
	public abstract class ParameterSpecification
	{
		public readonly string Name;
		public readonly TypeInfo.TypeInfo TypeInfo;

		readonly CommandBatchSpecification Owner;

		internal ParameterSpecification (CommandBatchSpecification owner, TypeInfo.TypeInfo typeInfo, [Invariant] string name)
		{
			Name = name;
			Owner = owner;
			TypeInfo = typeInfo;
			Owner.Parameters.Add (Name, this);
		}
	}
	public class NormalParameterSpecification : ParameterSpecification
	{
		/// <summary>
		/// Unlike the row-bound kind, this parameter holds its value directly in this field instead
		/// of taking it from a row.
		/// </summary>
		public object Value;

		internal NormalParameterSpecification (CommandBatchSpecification owner, TypeInfo.TypeInfo typeInfo, [Invariant] string name)
			: base (owner, typeInfo, name)
		{
		}
	}
	public class RowBoundParameterSpecification : ParameterSpecification
	{
		public readonly DBI_Column BoundColumn;
		public readonly DataRowVersion RowVersion;

		/// <summary>
		/// The type comes from the column's EffectiveType, so the parameter's type matches the
		/// bound column.
		/// </summary>
		internal RowBoundParameterSpecification (CommandBatchSpecification owner, DBI_Column c, DataRowVersion rowVersion, [Invariant] string name)
			: base (owner, c.EffectiveType, name)
		{
			BoundColumn = c;
			RowVersion = rowVersion;
		}
	}
	public class CommandBatchSpecificationWithRowBinding : CommandBatchSpecification
	{
		public CommandBatchSpecificationWithRowBinding (DBI_Table rowSchema)
		{
			RowSchema = rowSchema;
		}
		public RowBoundParameterSpecification CreateOriginalValueParameter ([Invariant] string paramName, DBI_Column c)
		{
			return new RowBoundParameterSpecification (this, c, DataRowVersion.Original, paramName);
		}
		public RowBoundParameterSpecification CreateOriginalValueParameter (DBI_Column c)
		{
			// The default name is the "_O" key followed by the column name, unlike the "_C" name
			// of the changed-value overload, so both versions of one column can sit in one batch.
			return CreateOriginalValueParameter (GeneralKeyBuilder.I ("_O") + c.Name, c);
		}
		public RowBoundParameterSpecification CreateChangedValueParameter ([Invariant] string paramName, DBI_Column c)
		{
			return new RowBoundParameterSpecification (this, c, DataRowVersion.Current, paramName);
		}
		public RowBoundParameterSpecification CreateChangedValueParameter (DBI_Column c)
		{
			return CreateChangedValueParameter (GeneralKeyBuilder.I ("_C") + c.Name, c);
		}

		readonly DBI_Table RowSchema;
	}

	[Invariant]
	public class CommandSequenceSpecificationBase
	{
		public readonly List<CommandSpecification> Commands = new List<CommandSpecification>();
	}
	[Invariant]
	public class CommandSequenceSpecification : CommandSequenceSpecificationBase, CommandSpecification
	{
	}
	[Invariant]
	public abstract class RowsetCommandSpecification : CommandSpecification
	{
		/// <summary>
		/// A null filter becomes constant true, so Filter is never null and an unfiltered command
		/// covers every row.
		/// </summary>
		public RowsetCommandSpecification (SqlExpression filter)
		{
			Filter = filter == null ? SqlExpression.Constant (true) : filter;
		}

		public readonly SqlExpression Filter;
	}

	public class DeleteSpecification : RowsetCommandSpecification
	{
		public DeleteSpecification (DBI_Table t, SqlExpression filter)
			: base (filter)
		{
			DeleteSchema = t;
		}
		public readonly DBI_Table DeleteSchema;
	}
}
