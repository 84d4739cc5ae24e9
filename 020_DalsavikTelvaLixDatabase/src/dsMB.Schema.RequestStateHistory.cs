/*
 * Resolves the eleven columns of the RequestStateHistory table schema by name and exposes them
 * through F. The constructor gives the base class the table name and a factory producing a
 * RequestStateHistoryDataTable for the supplied schema and server. SetupVariables copies each
 * handle from Columns into a private field, then creates F with a reference back to this table.
 * Later reads through F therefore return whatever those fields hold at that time, and code that
 * uses F or the fields needs SetupVariables to have run first.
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
			public class DBI_RequestStateHistory : DBI_Table {
				public FAccessor F;

				/// <summary>
				/// Eleven handles, all null until SetupVariables fills them from Columns.
				/// </summary>
				private DBI_Column
					__Id,
					__RequestID,
					__EffectiveDate,
					__Comment,
					__EntryDate,
					__UserID,
					__EffectiveDateReadonly,
					__RequestStateID,
					__RequestStateHistoryStatusID,
					__CommentToRequestor,
					__PredictedCloseDate;

				internal DBI_RequestStateHistory() : base("RequestStateHistory"
				, delegate(DBI_Table tableSchema, IServer s) { return new RequestStateHistoryDataTable(tableSchema, s); }
				) {
				}

				/// <summary>
				/// Each key string must match the column name as it appears in Columns, since each
				/// field is found by name. Adding a column here also needs a matching FAccessor
				/// property for callers to reach it.
				/// </summary>
				public override void SetupVariables() {
					__Id = Columns["Id"];
					__RequestID = Columns["RequestID"];
					__EffectiveDate = Columns["EffectiveDate"];
					__Comment = Columns["Comment"];
					__EntryDate = Columns["EntryDate"];
					__UserID = Columns["UserID"];
					__EffectiveDateReadonly = Columns["EffectiveDateReadonly"];
					__RequestStateID = Columns["RequestStateID"];
					__RequestStateHistoryStatusID = Columns["RequestStateHistoryStatusID"];
					__CommentToRequestor = Columns["CommentToRequestor"];
					__PredictedCloseDate = Columns["PredictedCloseDate"];
					F = new FAccessor(this);
				}

				[Invariant]
				public struct FAccessor {
					private DBI_RequestStateHistory this_table;

					public FAccessor(DBI_RequestStateHistory this_table) {
						this.this_table = this_table;
					}
					public DBI_Column Id { get { return this_table.__Id; } }
					public DBI_Column RequestID { get { return this_table.__RequestID; } }
					public DBI_Column EffectiveDate { get { return this_table.__EffectiveDate; } }
					public DBI_Column Comment { get { return this_table.__Comment; } }
					public DBI_Column EntryDate { get { return this_table.__EntryDate; } }
					public DBI_Column UserID { get { return this_table.__UserID; } }
					public DBI_Column EffectiveDateReadonly { get { return this_table.__EffectiveDateReadonly; } }
					public DBI_Column RequestStateID { get { return this_table.__RequestStateID; } }
					public DBI_Column RequestStateHistoryStatusID { get { return this_table.__RequestStateHistoryStatusID; } }
					public DBI_Column CommentToRequestor { get { return this_table.__CommentToRequestor; } }
					public DBI_Column PredictedCloseDate { get { return this_table.__PredictedCloseDate; } }
				}
			}
		}
	}
}
