using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database.Security {
	/// <summary>
	/// The built-in roles of a schema and the roles each kind of user gets, read from the XML resource at a location in the
	/// schema's assembly (see Security/RightSet.xml).
	/// </summary>
	public class RightSet {
		/// <summary>
		/// The kind of user who administers the organization's computers, given every right (the break-in user).
		/// </summary>
		[Invariant]
		public const string ITAdminUser = "ITAdmin";
		public class Role {
			public readonly string Name;
			public readonly Guid Id;
			/// <summary>
			/// The role's definition, whose permission elements hold the permission patterns it grants.
			/// </summary>
			public readonly XElement Permission;
			public Role(XElement role) {
				Name = (string)role.Attribute("name");
				Id = new Guid((string)role.Attribute("id"));
				Permission = role;
			}
		}
		/// <summary>
		/// The permission patterns a role's definition grants.
		/// </summary>
		public class RolePermissionStrings : IEnumerable<string> {
			readonly XElement Permission;
			public RolePermissionStrings(XElement permission) {
				Permission = permission;
			}
			public IEnumerator<string> GetEnumerator() => Permission.Elements("permission").Select(p => p.Value.Trim()).GetEnumerator();
			IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		}
		readonly XElement Definition;
		public RightSet(DBI_Database schema, [Invariant] string location) {
			using (var s = schema.GetType().Assembly.GetManifestResourceStream(location))
				Definition = XDocument.Load(s).Root;
		}
		/// <summary>
		/// The roles, with the permissions each grants, that a kind of user gets.
		/// </summary>
		public IEnumerable<Role> RolesAndPermissionsFor([Invariant] string user) {
			return from u in Definition.Elements("user") where (string)u.Attribute("name") == user
				   from r in u.Elements("role")
				   select new Role(Definition.Elements("role").First(d => (string)d.Attribute("name") == (string)r.Attribute("name")));
		}
	}
}
