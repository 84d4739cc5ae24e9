/*
 * Describes the PurchaseOrderStateTransition table, whose SetupVariables resolves nine columns by
 * name: Id, Operation, OperationHint, CanTransitionWithoutUI, CopyStatusFromPrevious, FromStateID,
 * ToStateID, Rank and RightName. The constructor registers the table name and a factory for
 * PurchaseOrderStateTransitionDataTable. The properties declared on FAccessor here return the
 * cached Id, Operation, OperationHint, CanTransitionWithoutUI and CopyStatusFromPrevious columns.
 */
using System.Drawing.Printing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
namespace Dalsavik.TelvaLix.Database
{
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet
	{
		public partial class SchemaClass
		{
			public partial class DBI_PurchaseOrderStateTransition : DBI_Table
			{
				/// <summary>
				/// SetupVariables sets F. A default FAccessor has a null table reference, so F must
				/// not be read before that call.
				/// </summary>
				public FAccessor F;

				private DBI_Column __Id;
				private DBI_Column __Operation;
				private DBI_Column __OperationHint;
				private DBI_Column __CanTransitionWithoutUI;
				private DBI_Column __CopyStatusFromPrevious;
				private DBI_Column __FromStateID;
				private DBI_Column __ToStateID;
				private DBI_Column __Rank;
				private DBI_Column __RightName;

				/// <summary>
				/// Gets called by constructor(s) inside DBI_Table.
				/// Associate our DBI_... (global) fields with our columns for fast access and for having a mapping in one place in case names change.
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
					// F is assigned after every field above, so all nine columns are resolved by
					// the time the accessor exists.
					F = new FAccessor(this);
				}
				[Invariant]
				public partial struct FAccessor
				{
					/// <summary>
					/// The getters read the owning table's private fields directly through this
					/// reference, which a nested type is permitted to do.
					/// </summary>
					private DBI_PurchaseOrderStateTransition this_table;

					public FAccessor(SchemaClass.DBI_PurchaseOrderStateTransition this_table)
					{
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Operation { get { return this_table.__Operation; } }
					public DBI_Column OperationHint { get { return this_table.__OperationHint; } }
					public DBI_Column CanTransitionWithoutUI { get { return this_table.__CanTransitionWithoutUI; } }
					public DBI_Column CopyStatusFromPrevious { get { return this_table.__CopyStatusFromPrevious; } }
				}
				/// <summary>
				/// The lambda is passed to the base constructor, not run here. It creates a
				/// PurchaseOrderStateTransitionDataTable for a given schema and IServer.
				/// </summary>
				internal DBI_PurchaseOrderStateTransition()
					: base("PurchaseOrderStateTransition", (DBI_Table tableSchema, IServer s) => { return new PurchaseOrderStateTransitionDataTable(tableSchema, s); })
				{
				}
			}
		}
	}
}
