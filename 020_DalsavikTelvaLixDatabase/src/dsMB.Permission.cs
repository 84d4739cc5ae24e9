/*
 * Typed ADO.NET wrappers for the Permission table. PermissionDataTable builds PermissionRow
 * objects and keeps a lazily built FAccessor that holds its three DBIDataColumn references. Each
 * PermissionRow has its own FAccessor, which reads and writes through those table-level columns.
 * Reads pass the stored value through the schema column's effective type to get a Guid or string,
 * while writes store the value straight into the column. The PrincipalID column links each
 * permission to a parent PrincipalRow, found through the dsMB.Path schema.
 */
using System;
using System.ComponentModel;
using System.Data;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.TelvaLix.Database {
	public partial class dsMB {
		[Invariant]
		public class PermissionDataTable : DBIDataTable {
			/// <summary>
			/// Columns are created from the schema first, so the lazy F accessor can find them by
			/// name. The handler drops the cached accessor whenever the column set changes, because
			/// it holds column references taken when it was built and would otherwise point at
			/// removed or replaced columns.
			/// </summary>
			internal PermissionDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
				Schema.InitColumns(this);
				Columns.CollectionChanged += (sender, ea) => {
					_F = null;
				};
			}
			private FAccessor _F = null;
			internal FAccessor F {
				get {
					if (_F == null)
						_F = new FAccessor(this);
					return _F;
				}
			}
			/// <summary>
			/// DataTable cloning calls this, so a copy comes back as a PermissionDataTable with the
			/// same schema and server.
			/// </summary>
			protected override DataTable CreateInstance() {
				return new PermissionDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			public PermissionRow this[int index] {
				get {
					return (PermissionRow)this.Rows[index];
				}
			}
			public void AddPermissionRow(PermissionRow row) {
				Rows.Add(row);
			}
			public PermissionRow AddNewPermissionRow() {
				return (PermissionRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.Permission);
			}

			/// <summary>
			/// The table builds every new row as a PermissionRow, which is what lets the indexer
			/// and the typed lookups cast rows without failing.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PermissionRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(PermissionRow);
			}

			public void RemovePermissionRow(PermissionRow row) {
				Rows.Remove(row);
			}
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn PrincipalID;
				public readonly DBIDataColumn PermissionPathPattern;
				public FAccessor(PermissionDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					PrincipalID = (DBIDataColumn)t.Columns["PrincipalID"];
					PermissionPathPattern = (DBIDataColumn)t.Columns["PermissionPathPattern"];
				}
			}
		}

		[Invariant]
		public class PermissionRow : DataRow {
			private PermissionRow.FAccessor _F = null;
			public PermissionRow.FAccessor F {
				get {
					if (_F == null)
						_F = new PermissionRow.FAccessor(this);
					return _F;
				}
			}
			internal PermissionRow(DataRowBuilder rb) : base(rb) {
			}
			public PrincipalRow PrincipalIDParentRow {
				get {
					return (PrincipalRow)dsMB.Path.T.Permission.F.PrincipalID.GetParentRow(this);
				}
			}


			[Invariant]
			public class FAccessor {
				private readonly PermissionDataTable this_table;
				private readonly PermissionRow this_row;
				public FAccessor(PermissionRow this_row) {
					this_table = (PermissionDataTable)this_row.Table;
					this.this_row = this_row;
				}
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Permission.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid PrincipalID {
					get {
						return (System.Guid)Schema.T.Permission.F.PrincipalID.EffectiveType.GenericAsNativeType(this_table.F.PrincipalID[this_row], typeof(System.Guid));
					}
					set {
						this_table.F.PrincipalID[this_row] = value;
					}
				}
				public string PermissionPathPattern {
					get {
						return (string)Schema.T.Permission.F.PermissionPathPattern.EffectiveType.GenericAsNativeType(this_table.F.PermissionPathPattern[this_row], typeof(string));
					}
					set {
						this_table.F.PermissionPathPattern[this_row] = value;
					}
				}
			}
		}
	}
}
