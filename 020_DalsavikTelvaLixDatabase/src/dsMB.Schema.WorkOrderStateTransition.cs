/*
 * Resolves and exposes the nine columns of the WorkOrderStateTransition table: Id, Operation,
 * OperationHint, CanTransitionWithoutUI, CopyStatusFromPrevious, FromStateID, ToStateID, Rank and
 * RightName. SetupVariables looks each name up in the inherited Columns collection, stores the
 * result in the matching private field of this partial class, and then sets F to an FAccessor over
 * this table. Each FAccessor property returns the current value of its field, so callers read
 * columns as F.FromStateID and the like once SetupVariables has run.
 */
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
	{


		public partial class SchemaClass : Dalsavik.Libraries.DBILibrary.DBI_Database
		{

			public partial class DBI_WorkOrderStateTransition : Dalsavik.Libraries.DBILibrary.DBI_Table
			{
                /// <summary>
                /// Each string has to name a column in Columns; the FAccessor getters return
                /// whatever these lookups store, and F is set only after all nine are assigned.
                /// </summary>
                public override void SetupVariables()
				{
					__Id = Columns["Id"];
					__Operation = Columns["Operation"];
					__OperationHint = Columns["OperationHint"];
					__CanTransitionWithoutUI = Columns["CanTransitionWithoutUI"];
					__CopyStatusFromPrevious = Columns["CopyStatusFromPrevious"];
					__FromStateID = Columns["FromStateID"];
					__ToStateID = Columns["ToStateID"];
					__Rank = Columns["Rank"];
					__RightName = Columns["RightName"];
					F = new FAccessor(this);
				}
			

				/// <summary>
				/// Wraps one table reference; copying it is cheap, and every copy reads the same
				/// nine fields.
				/// </summary>
				[Invariant]
				public struct FAccessor
				{
					private DBI_WorkOrderStateTransition this_table;
					public FAccessor(DBI_WorkOrderStateTransition this_table)
					{
						this.this_table = this_table;
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Id
					{
						get
						{
							return this_table.__Id;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Operation
					{
						get
						{
							return this_table.__Operation;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column OperationHint
					{
						get
						{
							return this_table.__OperationHint;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CanTransitionWithoutUI
					{
						get
						{
							return this_table.__CanTransitionWithoutUI;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column CopyStatusFromPrevious
					{
						get
						{
							return this_table.__CopyStatusFromPrevious;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column FromStateID
					{
						get
						{
							return this_table.__FromStateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column ToStateID
					{
						get
						{
							return this_table.__ToStateID;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column Rank
					{
						get
						{
							return this_table.__Rank;
						}
					}
					public Dalsavik.Libraries.DBILibrary.DBI_Column RightName
					{
						get
						{
							return this_table.__RightName;
						}
					}
				}
			}
		}
	}
}
