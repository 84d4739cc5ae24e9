using System;
using System.Data;
using System.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database.Security;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Gives a user the roles of an IT administrator (RightSet.ITAdminUser), as BreakIn does.
	/// </summary>
	public static class SecurityCreation {
		/// <summary>
		/// The manifest name of the right set (Security/RightSet.xml) in this assembly.
		/// </summary>
		[Invariant]
		public const string RightSetLocation = "Dalsavik.TelvaLix.Database.Security.RightSet.xml";
		/// <summary>
		/// Adds to ds, which holds the user's UserRole rows, a UserRole for each IT administrator role the user lacks; a
		/// role the database does not have yet is added with its principal and permissions.
		/// </summary>
		public static void GrantBreakInAccess_1_0_4_14(dsBreakIn_1_0_4_14 ds, Guid userId, [Invariant] string rightSetLocation) {
			var T = dsBreakIn_1_0_4_14.Schema.T;
			foreach (var role in new RightSet(dsMB.Schema, rightSetLocation).RolesAndPermissionsFor(RightSet.ITAdminUser)) {
				if (ds.T.UserRole.Rows.Cast<DataRow>().Any(r => role.Id.Equals(T.UserRole.F.RoleID[r])))
					continue;
				EnsureRole(ds, role, T.Role, T.Role.F.Id, T.Role.F.PrincipalID, T.Principal, T.Permission, T.Permission.F.PrincipalID, T.Permission.F.PermissionPathPattern);
				DataRow ur = ds.DB.AddNewRowAndBases(ds, T.UserRole);
				T.UserRole.F.RoleID[ur] = role.Id;
				T.UserRole.F.UserID[ur] = userId;
				ur.EndEdit();
			}
		}
		public static void GrantBreakInAccess_1_0_10_16(dsBreakIn_1_0_10_16 ds, Guid userId, [Invariant] string rightSetLocation) {
			var T = dsBreakIn_1_0_10_16.Schema.T;
			foreach (var role in new RightSet(dsMB.Schema, rightSetLocation).RolesAndPermissionsFor(RightSet.ITAdminUser)) {
				object principal = EnsureRole(ds, role, T.Role, T.Role.F.Id, T.Role.F.PrincipalID, T.Principal, T.Permission, T.Permission.F.PrincipalID, T.Permission.F.PermissionPathPattern);
				if (ds.T.UserRole.Rows.Cast<DataRow>().Any(r => principal.Equals(T.UserRole.F.PrincipalID[r])))
					continue;
				DataRow ur = ds.DB.AddNewRowAndBases(ds, T.UserRole);
				T.UserRole.F.PrincipalID[ur] = principal;
				T.UserRole.F.UserID[ur] = userId;
				ur.EndEdit();
			}
		}
		/// <summary>
		/// As GrantBreakInAccess_1_0_10_16 on the current schema, where a role is a variant of its principal and has a code and name.
		/// </summary>
		public static void GrantBreakInAccess_1_1_4_2(dsMB ds, Guid userId, [Invariant] string rightSetLocation) {
			var T = dsMB.Schema.T;
			foreach (var role in new RightSet(dsMB.Schema, rightSetLocation).RolesAndPermissionsFor(RightSet.ITAdminUser)) {
				ds.DB.ViewAdditionalRows(ds, T.Role, new SqlExpression(new DBI_Path(T.Role.F.Id)).Eq(SqlExpression.Constant(role.Id)), new[] { new SqlExpression(new DBI_Path(T.Role.F.Id)), new SqlExpression(new DBI_Path(T.Role.F.PrincipalID)) }, null);
				DataRow r = T.Role.GetDataTable(ds).Rows.Cast<DataRow>().FirstOrDefault(x => role.Id.Equals(T.Role.F.Id[x]));
				if (r == null) {
					r = ds.DB.AddNewRowAndBases(ds, T.Role);
					T.Role.F.Id[r] = role.Id;
					T.Role.F.Code[r] = role.Name;
					T.Role.F.RoleName[r] = KB.K(role.Name);
					r.EndEdit();
					foreach (string pattern in new RightSet.RolePermissionStrings(role.Permission)) {
						DataRow g = ds.DB.AddNewRowAndBases(ds, T.Permission);
						T.Permission.F.PrincipalID[g] = T.Role.F.PrincipalID[r];
						T.Permission.F.PermissionPathPattern[g] = pattern;
						g.EndEdit();
					}
				}
				if (ds.T.UserRole.Rows.Cast<DataRow>().Any(u => T.Role.F.PrincipalID[r].Equals(T.UserRole.F.PrincipalID[u])))
					continue;
				DataRow ur = ds.DB.AddNewRowAndBases(ds, T.UserRole);
				T.UserRole.F.PrincipalID[ur] = T.Role.F.PrincipalID[r];
				T.UserRole.F.UserID[ur] = userId;
				ur.EndEdit();
			}
		}
		/// <summary>
		/// The role's principal id, the role (with its principal and permissions) being added to ds if the database lacks it.
		/// </summary>
		static object EnsureRole(Libraries.DBAccess.XAFDataSet ds, RightSet.Role role, DBI_Table roleTable, DBI_Column roleId, DBI_Column rolePrincipal, DBI_Table principalTable, DBI_Table permissionTable, DBI_Column permissionPrincipal, DBI_Column permissionPattern) {
			ds.DB.ViewAdditionalRows(ds, roleTable, new SqlExpression(new DBI_Path(roleId)).Eq(SqlExpression.Constant(role.Id)));
			DataRow r = roleTable.GetDataTable(ds).Rows.Cast<DataRow>().FirstOrDefault(x => role.Id.Equals(roleId[x]));
			if (r != null)
				return rolePrincipal[r];
			ds.EnsureDataTableExists(principalTable, permissionTable);
			// The principal is not linked back to its role (Principal.RoleID): the two new rows would then each wait for the other to be saved.
			DataRow p = ds.DB.AddNewRowAndBases(ds, principalTable);
			p.EndEdit();
			r = ds.DB.AddNewRowAndBases(ds, roleTable);
			roleId[r] = role.Id;
			rolePrincipal[r] = principalTable.InternalIdColumn[p];
			r.EndEdit();
			foreach (string pattern in new RightSet.RolePermissionStrings(role.Permission)) {
				DataRow g = ds.DB.AddNewRowAndBases(ds, permissionTable);
				permissionPrincipal[g] = rolePrincipal[r];
				permissionPattern[g] = pattern;
				g.EndEdit();
			}
			return rolePrincipal[r];
		}
	}
}
