/*
 * Gives the PurchaseOrderState table schema typed handles to its columns, so other code reaches
 * them as members instead of by string lookup. The constructor passes the table name to the base
 * class along with a factory that builds a PurchaseOrderStateDataTable from a table schema and a
 * server. SetupVariables then resolves each column by name from Columns into a private field and
 * creates F, whose properties read those fields back through a reference to this table.
 * SetupVariables therefore has to run before F or any column field is used.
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
			public partial class DBI_PurchaseOrderState : DBI_Table {
				/// <summary>
				/// Holds a default FAccessor until SetupVariables assigns it. The default has a
				/// null table reference, so reading any of its properties before then throws a
				/// NullReferenceException.
				/// </summary>
				public FAccessor F;

				private DBI_Column
					__Id,
					__FilterAsIssued,
					__FilterAsVoid,
					__FilterAsClosed,
					__Code,
					__Hidden,
					__Desc,
					__Comment,
					__OrderCountsActive,
					__CanModifyOrder,
					__CanModifyReceiving,
					__CanHaveReceiving,
					__FilterAsDraft;

				/// <summary>
				/// Internal, so only code in this assembly can build the schema. The delegate is
				/// passed to the base class rather than run here, and each call creates a new
				/// PurchaseOrderStateDataTable for the schema and server it is given.
				/// </summary>
				internal DBI_PurchaseOrderState() : base("PurchaseOrderState"
				, delegate(DBI_Table tableSchema, IServer s) { return new PurchaseOrderStateDataTable(tableSchema, s); }
				) {
				}

				public override void SetupVariables() {
					// Lookups go by name, so a renamed column needs its key string changed here as
					// well.
					__Id = Columns["Id"];
					__FilterAsIssued = Columns["FilterAsIssued"];
					__FilterAsVoid = Columns["FilterAsVoid"];
					__FilterAsClosed = Columns["FilterAsClosed"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__OrderCountsActive = Columns["OrderCountsActive"];
					__CanModifyOrder = Columns["CanModifyOrder"];
					__CanModifyReceiving = Columns["CanModifyReceiving"];
					__CanHaveReceiving = Columns["CanHaveReceiving"];
					__FilterAsDraft = Columns["FilterAsDraft"];
					F = new FAccessor(this);
				}

				[Invariant]
				public partial struct FAccessor {
					private DBI_PurchaseOrderState this_table;

					public FAccessor(DBI_PurchaseOrderState this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column FilterAsIssued { get { return this_table.__FilterAsIssued; } }
					public DBI_Column FilterAsVoid { get { return this_table.__FilterAsVoid; } }
					public DBI_Column FilterAsClosed { get { return this_table.__FilterAsClosed; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column OrderCountsActive { get { return this_table.__OrderCountsActive; } }
					public DBI_Column CanModifyOrder { get { return this_table.__CanModifyOrder; } }
					public DBI_Column CanModifyReceiving { get { return this_table.__CanModifyReceiving; } }
					public DBI_Column CanHaveReceiving { get { return this_table.__CanHaveReceiving; } }
				}
			}
		}
	}
}
