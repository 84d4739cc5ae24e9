/*
 * Typed ADO.NET wrappers for the Principal table, built the same way as the other dsMB tables: a
 * table class with a cached column accessor, and a row class whose accessor converts stored values
 * to native types. A principal row is a hub in the data. It points up to at most one role, user or
 * custom role through three foreign key columns. It is also the parent of permission, role, user,
 * user-role, custom-role, extra-information and report rows that hold its id. Every lookup goes
 * through the dsMB.Path schema objects and casts the result to the typed row or row array.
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
		public class PrincipalDataTable : DBIDataTable {
			/// <summary>
			/// Column creation must come before any use of F. The CollectionChanged handler clears
			/// the cached accessor so the next read of F rebuilds it against the current columns.
			/// </summary>
			internal PrincipalDataTable(DBI_Table tableSchema, IServer s) : base(tableSchema, s) {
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
			protected override DataTable CreateInstance() {
				return new PrincipalDataTable(this.Schema, this.Server);
			}
			[Browsable(false)]
			public int Count {
				get {
					return this.Rows.Count;
				}
			}
			/// <summary>
			/// Casts the row at the given position. An index at or past Count, such as 3 in a
			/// three-row table, throws from the underlying row collection.
			/// </summary>
			public PrincipalRow this[int index] {
				get {
					return (PrincipalRow)this.Rows[index];
				}
			}
			public void AddPrincipalRow(PrincipalRow row) {
				Rows.Add(row);
			}
			public PrincipalRow AddNewPrincipalRow() {
				return (PrincipalRow)((DBDataSet)DataSet).DB.AddNewRowAndBases((DBDataSet)DataSet, dsMB.Schema.T.Principal);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
				return new PrincipalRow(builder);
			}

			protected override Type GetRowType() {
				return typeof(PrincipalRow);
			}

			public void RemovePrincipalRow(PrincipalRow row) {
				Rows.Remove(row);
			}
			/// <summary>
			/// Each column is looked up once by name. A name the table does not have leaves that
			/// field null rather than throwing.
			/// </summary>
			internal class FAccessor {
				public readonly DBIDataColumn Id;
				public readonly DBIDataColumn RoleID;
				public readonly DBIDataColumn UserID;
				public readonly DBIDataColumn CustomRoleID;
				public FAccessor(PrincipalDataTable t) {
					Id = (DBIDataColumn)t.Columns["Id"];
					RoleID = (DBIDataColumn)t.Columns["RoleID"];
					UserID = (DBIDataColumn)t.Columns["UserID"];
					CustomRoleID = (DBIDataColumn)t.Columns["CustomRoleID"];
				}
			}
		}

		[Invariant]
		public partial class PrincipalRow : DataRow {
			private PrincipalRow.FAccessor _F = null;
			public PrincipalRow.FAccessor F {
				get {
					if (_F == null)
						_F = new PrincipalRow.FAccessor(this);
					return _F;
				}
			}
			internal PrincipalRow(DataRowBuilder rb) : base(rb) {
			}
			/// <summary>
			/// Each parent lookup goes through the dsMB.Path column for that foreign key and casts
			/// the result to the typed parent row.
			/// </summary>
			public RoleRow RoleIDParentRow {
				get {
					return (RoleRow)dsMB.Path.T.Principal.F.RoleID.GetParentRow(this);
				}
			}

			public UserRow UserIDParentRow {
				get {
					return (UserRow)dsMB.Path.T.Principal.F.UserID.GetParentRow(this);
				}
			}

			public CustomRoleRow CustomRoleIDParentRow {
				get {
					return (CustomRoleRow)dsMB.Path.T.Principal.F.CustomRoleID.GetParentRow(this);
				}
			}

			/// <summary>
			/// Each child lookup returns the rows of another table whose foreign key column refers
			/// to this principal. The cast needs the path to return an array typed as that row
			/// class.
			/// </summary>
			public PermissionRow[] GetPermissionPrincipalIDChildRows() {
				return (PermissionRow[])dsMB.Path.T.Permission.F.PrincipalID.GetChildRows(this);
			}

			public RoleRow[] GetRolePrincipalIDChildRows() {
				return (RoleRow[])dsMB.Path.T.Role.F.PrincipalID.GetChildRows(this);
			}

			public UserRow[] GetUserPrincipalIDChildRows() {
				return (UserRow[])dsMB.Path.T.User.F.PrincipalID.GetChildRows(this);
			}

			public UserRoleRow[] GetUserRolePrincipalIDChildRows() {
				return (UserRoleRow[])dsMB.Path.T.UserRole.F.PrincipalID.GetChildRows(this);
			}

			public CustomRoleRow[] GetCustomRolePrincipalIDChildRows() {
				return (CustomRoleRow[])dsMB.Path.T.CustomRole.F.PrincipalID.GetChildRows(this);
			}

			public PrincipalExtraInformationRow[] GetPrincipalExtraInformationPrincipalIDChildRows() {
				return (PrincipalExtraInformationRow[])dsMB.Path.T.PrincipalExtraInformation.F.PrincipalID.GetChildRows(this);
			}

			public SecurityRoleAndUserRoleReportRow[] GetSecurityRoleAndUserRoleReportRolePrincipalIDChildRows() {
				return (SecurityRoleAndUserRoleReportRow[])dsMB.Path.T.SecurityRoleAndUserRoleReport.F.RolePrincipalID.GetChildRows(this);
			}


			[Invariant]
			public partial class FAccessor {
				private readonly PrincipalDataTable this_table;
				private readonly PrincipalRow this_row;
				public FAccessor(PrincipalRow this_row) {
					this_table = (PrincipalDataTable)this_row.Table;
					this.this_row = this_row;
				}
				/// <summary>
				/// Id, RoleID and UserID have getters only. RoleID and UserID convert to Guid?, so
				/// either can read back as null.
				/// </summary>
				public System.Guid Id {
					get {
						return (System.Guid)Schema.T.Principal.F.Id.EffectiveType.GenericAsNativeType(this_table.F.Id[this_row], typeof(System.Guid));
					}
				}
				public System.Guid? RoleID {
					get {
						return (System.Guid?)Schema.T.Principal.F.RoleID.EffectiveType.GenericAsNativeType(this_table.F.RoleID[this_row], typeof(System.Guid?));
					}
				}
				public System.Guid? UserID {
					get {
						return (System.Guid?)Schema.T.Principal.F.UserID.EffectiveType.GenericAsNativeType(this_table.F.UserID[this_row], typeof(System.Guid?));
					}
				}
			}
		}
	}
}
