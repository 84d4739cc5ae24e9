/*
 * Exposes the nineteen columns of the WorkOrderState table schema. These pair Code, Desc, Comment
 * and Hidden with four FilterAs columns, seven CanModify columns and three further per-state
 * columns. The constructor passes the table name and a WorkOrderStateDataTable factory to the base
 * class. The factory is only a delegate, so no data table exists until something calls it with a
 * schema and a server. SetupVariables resolves every column by name into a private field and then
 * builds F, whose properties read those fields through a reference to this table. Until
 * SetupVariables has run, F is a default struct, and its properties throw a
 * NullReferenceException.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB : Dalsavik.Libraries.DBAccess.XAFDataSet {
		public partial class SchemaClass : DBI_Database {
			public class DBI_WorkOrderState : DBI_Table {
				public FAccessor F;

				/// <summary>
				/// One field per column. Each field is matched to its column by its key string in
				/// SetupVariables, not by its position in this list.
				/// </summary>
				private DBI_Column
					__Id,
					__Code,
					__FilterAsDraft,
					__FilterAsClosed,
					__FilterAsVoid,
					__Hidden,
					__Desc,
					__Comment,
					__DemandCountsActive,
					__TemporaryStorageActive,
					__CanModifyDemands,
					__CanModifyActuals,
					__CanModifyPOLines,
					__CanModifyChargebacks,
					__CanModifyChargebackLines,
					__CanModifyDefinitionFields,
					__CanModifyOperationalFields,
					__AffectsFuturePMGeneration,
					__FilterAsOpen;

				internal DBI_WorkOrderState() : base("WorkOrderState"
				, delegate(DBI_Table tableSchema, IServer s) { return new WorkOrderStateDataTable(tableSchema, s); }
				) {
				}

				/// <summary>
				/// For example, F.CanModifyPOLines returns __CanModifyPOLines, which this method
				/// sets to Columns["CanModifyPOLines"]. Changing a key here changes which column
				/// that property returns.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__Code = Columns["Code"];
					__FilterAsDraft = Columns["FilterAsDraft"];
					__FilterAsClosed = Columns["FilterAsClosed"];
					__FilterAsVoid = Columns["FilterAsVoid"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__DemandCountsActive = Columns["DemandCountsActive"];
					__TemporaryStorageActive = Columns["TemporaryStorageActive"];
					__CanModifyDemands = Columns["CanModifyDemands"];
					__CanModifyActuals = Columns["CanModifyActuals"];
					__CanModifyPOLines = Columns["CanModifyPOLines"];
					__CanModifyChargebacks = Columns["CanModifyChargebacks"];
					__CanModifyChargebackLines = Columns["CanModifyChargebackLines"];
					__CanModifyDefinitionFields = Columns["CanModifyDefinitionFields"];
					__CanModifyOperationalFields = Columns["CanModifyOperationalFields"];
					__AffectsFuturePMGeneration = Columns["AffectsFuturePMGeneration"];
					__FilterAsOpen = Columns["FilterAsOpen"];
					F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					/// <summary>
					/// Holds only the table reference, so the nineteen properties below read the
					/// table's fields live rather than copies taken when F was built.
					/// </summary>
					private DBI_WorkOrderState this_table;

					public FAccessor(DBI_WorkOrderState this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column FilterAsDraft { get { return this_table.__FilterAsDraft; } }
					public DBI_Column FilterAsClosed { get { return this_table.__FilterAsClosed; } }
					public DBI_Column FilterAsVoid { get { return this_table.__FilterAsVoid; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column DemandCountsActive { get { return this_table.__DemandCountsActive; } }
					public DBI_Column TemporaryStorageActive { get { return this_table.__TemporaryStorageActive; } }
					public DBI_Column CanModifyDemands { get { return this_table.__CanModifyDemands; } }
					public DBI_Column CanModifyActuals { get { return this_table.__CanModifyActuals; } }
					public DBI_Column CanModifyPOLines { get { return this_table.__CanModifyPOLines; } }
					public DBI_Column CanModifyChargebacks { get { return this_table.__CanModifyChargebacks; } }
					public DBI_Column CanModifyChargebackLines { get { return this_table.__CanModifyChargebackLines; } }
					public DBI_Column CanModifyDefinitionFields { get { return this_table.__CanModifyDefinitionFields; } }
					public DBI_Column CanModifyOperationalFields { get { return this_table.__CanModifyOperationalFields; } }
					public DBI_Column AffectsFuturePMGeneration { get { return this_table.__AffectsFuturePMGeneration; } }
					public DBI_Column FilterAsOpen { get { return this_table.__FilterAsOpen; } }
				}
			}
		}
	}
}
