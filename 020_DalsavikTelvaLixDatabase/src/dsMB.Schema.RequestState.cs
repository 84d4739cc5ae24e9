/*
 * Holds the RequestState table schema and resolves its eight columns, from Id through FilterAsNew,
 * into private fields. The constructor registers the table name and a factory that makes a
 * RequestStateDataTable for a given schema and server. SetupVariables does the name lookups and
 * then builds F, a struct view whose properties return those fields. Until SetupVariables runs, F
 * is the default value, and any property read on it throws a NullReferenceException.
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
			public class DBI_RequestState : DBI_Table {
				public FAccessor F;

				private DBI_Column
					__Id,
					__FilterAsInProgress,
					__FilterAsClosed,
					__Code,
					__Hidden,
					__Desc,
					__Comment,
					__FilterAsNew;

				internal DBI_RequestState() : base("RequestState"
				, delegate(DBI_Table tableSchema, IServer s) { return new RequestStateDataTable(tableSchema, s); }
				) {
				}

				public override void SetupVariables() {
					__Id = Columns["Id"];
					__FilterAsInProgress = Columns["FilterAsInProgress"];
					__FilterAsClosed = Columns["FilterAsClosed"];
					__Code = Columns["Code"];
					__Hidden = Columns["Hidden"];
					__Desc = Columns["Desc"];
					__Comment = Columns["Comment"];
					__FilterAsNew = Columns["FilterAsNew"];
					F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					/// <summary>
					/// This reference is the only state of the accessor. Copies of F share it, so
					/// none of them caches a column.
					/// </summary>
					private DBI_RequestState this_table;

					public FAccessor(DBI_RequestState this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column FilterAsInProgress { get { return this_table.__FilterAsInProgress; } }
					public DBI_Column FilterAsClosed { get { return this_table.__FilterAsClosed; } }
					public DBI_Column Code { get { return this_table.__Code; } }
					public DBI_Column Hidden { get { return this_table.__Hidden; } }
					public DBI_Column Desc { get { return this_table.__Desc; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column FilterAsNew { get { return this_table.__FilterAsNew; } }
				}
			}
		}
	}
}
