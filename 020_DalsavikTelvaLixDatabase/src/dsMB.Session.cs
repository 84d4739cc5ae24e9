/*
 * Row handling for the Session table. SessionDataTable creates SessionRow objects and keeps the
 * column references for Id, ApplicationID, ClientName and Creation. SessionRow wraps each row with
 * a lazily built accessor that converts stored values through the schema's effective types. A
 * session is the parent of PMGenerationBatch rows, which hold its id in their SessionID column.
 */
using System;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		public partial class SessionDataTable : DBIDataTable {
			/// <summary>
			/// Creation is handed to the data set's DB object along with the Session table schema,
			/// and the result is cast to SessionRow.
			/// </summary>
			public SessionRow AddNewSessionRow() {
				return (SessionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.Session);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new SessionRow(builder);
			}
			protected override Type GetRowType() {
				return typeof(SessionRow);
			}
			public void RemoveSessionRow(SessionRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Column references are captured by name when this accessor is built. A name that is
			/// not in the table leaves its field null.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn ApplicationID;
				public readonly DBIDataColumn ClientName;
				public readonly DBIDataColumn Creation;
				public FAccessor(SessionDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					ApplicationID = (DBIDataColumn)t.Columns["ApplicationID"];
					ClientName = (DBIDataColumn)t.Columns["ClientName"];
					Creation = (DBIDataColumn)t.Columns["Creation"];
				}
			}
		}

		[Invariant]
		public class SessionRow : DataRow {
			private SessionRow.FAccessor _F = null;
			public SessionRow.FAccessor F {
				get {
					if (_F == null)
						_F = new SessionRow.FAccessor(this);
					return _F;
				}
			}
			internal SessionRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Returns the PMGenerationBatch rows whose SessionID column refers to this session,
			/// found through the dsMB.Path schema.
			/// </summary>
			public PMGenerationBatchRow[] GetPMGenerationBatchSessionIDChildRows() {
				return (PMGenerationBatchRow[])dsMB.Path.T.PMGenerationBatch.F.SessionID.GetChildRows(this);
			}

			[Invariant]
			public class FAccessor {
				private readonly SessionDataTable this_table;
				private readonly SessionRow this_row;
				public FAccessor(SessionRow this_row) {
					this_table = (SessionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Session.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				/// <summary>
				/// ApplicationID converts to Int64?, so it can read back as null. Creation converts
				/// to a non-nullable DateTime.
				/// </summary>
				public System.Int64? ApplicationID {
					get {
						return (System.Int64?)Schema.T.Session.F.ApplicationID.EffectiveType.GenericAsNativeType(this_table.F.ApplicationID[this_row], typeof(System.Int64?));
					}
					set {
						this_table.F.ApplicationID[this_row] = value;
					}
				}
				public string ClientName {
					get {
						return (string)Schema.T.Session.F.ClientName.EffectiveType.GenericAsNativeType(this_table.F.ClientName[this_row], typeof(string));
					}
					set {
						this_table.F.ClientName[this_row] = value;
					}
				}
				public System.DateTime Creation {
					get {
						return (System.DateTime)Schema.T.Session.F.Creation.EffectiveType.GenericAsNativeType(this_table.F.Creation[this_row], typeof(System.DateTime));
					}
					set {
						this_table.F.Creation[this_row] = value;
					}
				}
			}
		}
	}
}
