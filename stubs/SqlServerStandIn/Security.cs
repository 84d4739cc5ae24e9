// SQL Server stand-in: who a session is and what it may do, as a single SQL Server instance on a machine in no domain
// answers it. A login (master's __StandIn, LOGIN) is a SQL login (S|password) or a Windows login (U|) of an account of
// this machine, named MACHINE\account; sa and the members of a fixed server role (SRVMEMBER, role|login) hold that
// role's permissions. The Windows login of the account the stand-in runs as (SetupAccount) is a sysadmin with no LOGIN
// row, as SQL Server's setup makes the account that installs it. In a database a sysadmin or the login that made it is dbo (db_owner); any other login is the user made FROM LOGIN for it,
// with the fixed or own roles it is a member of (MEMBER). EXECUTE AS LOGIN and REVERT change the login. The stand-in
// answers these permissions (fn_my_permissions, HAS_PERMS_BY_NAME, IS_SRVROLEMEMBER, IS_MEMBER, IS_ROLEMEMBER) and
// keeps logins out of databases they have no user in; it does not check each statement against them.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public partial class Server {
	public static readonly string SetupAccount = Environment.MachineName + "\\" + Environment.UserName;
	static readonly Dictionary<string, string[]> ServerRolePermissions = new(StringComparer.OrdinalIgnoreCase) {
		["sysadmin"] = new[] { "CONTROL SERVER", "ALTER ANY LOGIN", "ALTER ANY DATABASE", "CREATE ANY DATABASE", "ALTER ANY SERVER ROLE", "ALTER ANY CONNECTION", "ALTER SERVER STATE", "ALTER SETTINGS", "VIEW SERVER STATE", "VIEW ANY DEFINITION", "IMPERSONATE ANY LOGIN", "SHUTDOWN" },
		["securityadmin"] = new[] { "ALTER ANY LOGIN" },
		["serveradmin"] = new[] { "ALTER ANY ENDPOINT", "ALTER RESOURCES", "ALTER SERVER STATE", "ALTER SETTINGS", "SHUTDOWN", "VIEW SERVER STATE" },
		["setupadmin"] = new[] { "ALTER ANY LINKED SERVER" },
		["processadmin"] = new[] { "ALTER ANY CONNECTION", "ALTER SERVER STATE" },
		["diskadmin"] = new[] { "ALTER RESOURCES" },
		["dbcreator"] = new[] { "ALTER ANY DATABASE", "CREATE ANY DATABASE" },
		["bulkadmin"] = new[] { "ADMINISTER BULK OPERATIONS" },
	};

	public bool InServerRole(string login, string role) =>
		role.Equals("public", StringComparison.OrdinalIgnoreCase) || role.Equals("sysadmin", StringComparison.OrdinalIgnoreCase) && (login.Equals("sa", StringComparison.OrdinalIgnoreCase) || login.Equals(SetupAccount, StringComparison.OrdinalIgnoreCase))
		|| Master("SELECT count(*) FROM __StandIn WHERE kind = 'SRVMEMBER' AND name = $n", role + "|" + login) is long n && n > 0;

	/// <summary>The server permissions of a login: CONNECT SQL and VIEW ANY DATABASE (public) and those of its server roles.</summary>
	public HashSet<string> ServerPermissions(string login) =>
		ServerRolePermissions.Where(r => InServerRole(login, r.Key)).SelectMany(r => r.Value).Concat(new[] { "CONNECT SQL", "VIEW ANY DATABASE" }).ToHashSet();

	public void ServerRoleMember(string role, string login, bool add) {
		if (!ServerRolePermissions.ContainsKey(role)) throw new SqlError(15151, $"Cannot alter the server role '{role}', because it does not exist or you do not have permission.");
		if (Login(login) == null && !login.Equals("sa", StringComparison.OrdinalIgnoreCase)) throw new SqlError(15151, $"Cannot add the principal '{login}', because it does not exist or you do not have permission.");
		Master("DELETE FROM __StandIn WHERE name = $n", role + "|" + login);
		if (add) Master("INSERT INTO __StandIn VALUES ($n, 'SRVMEMBER', '')", role + "|" + login);
	}

	object Master(string sql, string name) {
		lock (FileLock) {
			using var c = Connect(PathOf("master"));
			using var cmd = c.CreateCommand();
			cmd.CommandText = sql;
			cmd.Parameters.AddWithValue("$n", name);
			return cmd.ExecuteScalar();
		}
	}

	/// <summary>The name of a Windows account of this machine as SQL Server keeps it (MACHINE\account), or its error.</summary>
	public static string WindowsAccount(string name) {
		var p = name.Split('\\');
		if (p.Length != 2 || p[0] == "" || p[1] == "") throw new SqlError(15407, $"'{name}' is not a valid Windows NT name. Give the complete name: <domain\\username>.");
		var account = File.Exists("/etc/passwd") ? File.ReadLines("/etc/passwd").Concat(File.ReadLines("/etc/group")).Select(l => l.Split(':')[0]).FirstOrDefault(a => a.Equals(p[1], StringComparison.OrdinalIgnoreCase)) : null;
		if (!p[0].Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase) || account == null) throw new SqlError(15401, $"Windows NT user or group '{name}' not found. Check the name again.");
		return Environment.MachineName + "\\" + account;
	}
}

public partial class Session {
	static readonly Dictionary<string, string[]> DatabaseRolePermissions = new(StringComparer.OrdinalIgnoreCase) {
		["db_owner"] = new[] { "CONTROL" },
		["db_accessadmin"] = new[] { "ALTER ANY USER", "CREATE SCHEMA" },
		["db_securityadmin"] = new[] { "ALTER ANY APPLICATION ROLE", "ALTER ANY ROLE", "CREATE SCHEMA", "VIEW DEFINITION" },
		["db_ddladmin"] = new[] { "ALTER ANY SCHEMA", "CREATE FUNCTION", "CREATE PROCEDURE", "CREATE TABLE", "CREATE TYPE", "CREATE VIEW", "REFERENCES" },
		["db_datareader"] = new[] { "SELECT" },
		["db_datawriter"] = new[] { "DELETE", "INSERT", "UPDATE" },
	};
	/// <summary>What CONTROL of a database holds.</summary>
	static readonly string[] AllDatabasePermissions = DatabaseRolePermissions.Values.SelectMany(p => p).Concat(new[] { "ALTER", "BACKUP DATABASE", "CONNECT", "EXECUTE", "VIEW DATABASE STATE" }).Distinct().ToArray();

	/// <summary>The database user the login is in the current database: dbo for a sysadmin or the database's owner, else the user made for the login (null: none).</summary>
	public string DbUser => Server.InServerRole(User, "sysadmin") || User.Equals(MetaDefinition("", "OWNER"), StringComparison.OrdinalIgnoreCase) ? "dbo" : Meta("USER").FirstOrDefault(u => u.Definition.Split('|') is { Length: > 1 } d && d[1].Equals(User, StringComparison.OrdinalIgnoreCase)).Name;

	public bool InRole(string user, string role) => role.Equals("public", StringComparison.OrdinalIgnoreCase)
		|| user.Equals("dbo", StringComparison.OrdinalIgnoreCase) && role.Equals("db_owner", StringComparison.OrdinalIgnoreCase) || MetaKind(role + "|" + user) == "MEMBER";

	HashSet<string> DatabasePermissions() {
		var user = DbUser;
		if (user == null) return new();
		var p = DatabaseRolePermissions.Where(r => InRole(user, r.Key)).SelectMany(r => r.Value).Append("CONNECT").ToHashSet();
		return p.Contains("CONTROL") ? AllDatabasePermissions.ToHashSet() : p;
	}

	/// <summary>The permissions of the session on the server (class SERVER, or none) or the current database (DATABASE).</summary>
	public HashSet<string> Permissions(string securableClass) => securableClass == null || securableClass.Equals("SERVER", StringComparison.OrdinalIgnoreCase) ? Server.ServerPermissions(User)
		: securableClass.Equals("DATABASE", StringComparison.OrdinalIgnoreCase) ? DatabasePermissions() : new();

	object HasPermission(object securable, object securableClass, object permission) {
		return Permissions((string)securableClass).Contains((string)permission) || Server.ServerPermissions(User).Contains("CONTROL SERVER") ? 1L : 0L;
	}

	/// <summary>IS_SRVROLEMEMBER: NULL for a role that is not a server role.</summary>
	object IsServerRoleMember(object role, object login) => !ServerRoles.Contains((string)role, StringComparer.OrdinalIgnoreCase) ? null : Server.InServerRole((string)login ?? User, (string)role) ? 1L : 0L;
	static readonly string[] ServerRoles = { "public", "sysadmin", "securityadmin", "serveradmin", "setupadmin", "processadmin", "diskadmin", "dbcreator", "bulkadmin" };

	/// <summary>IS_MEMBER, IS_ROLEMEMBER: NULL for a role that is not a role of this database.</summary>
	object IsRoleMember(object role, object user) {
		if (!FixedRoles.Contains((string)role, StringComparer.OrdinalIgnoreCase) && MetaKind((string)role) != "ROLE") return null;
		var u = (string)user ?? DbUser;
		return u != null && InRole(u, (string)role) ? 1L : 0L;
	}

	readonly Stack<string> Impersonated = new();

	void ExecuteAs(ExecuteAsStatement ea) {
		var login = ea.ExecuteContext.Kind == ExecuteAsOption.Login ? Convert.ToString(Eval(ea.ExecuteContext.Principal)) : throw Error(40517, "EXECUTE AS " + ea.ExecuteContext.Kind);
		if (!Server.ServerPermissions(User).Contains("IMPERSONATE ANY LOGIN") || Server.Login(login) == null && !login.Equals("sa", StringComparison.OrdinalIgnoreCase))
			throw new SqlError(15406, $"Cannot execute as the server principal because the principal \"{login}\" does not exist, this type of principal cannot be impersonated, or you do not have permission.");
		Impersonated.Push(User);
		User = login;
		if (!Database.Equals("master", StringComparison.OrdinalIgnoreCase) && DbUser == null) {
			User = Impersonated.Pop();
			throw new SqlError(916, $"The server principal \"{login}\" is not able to access the database \"{Database}\" under the current security context.", 14);
		}
	}

	void Revert() { if (Impersonated.Count > 0) User = Impersonated.Pop(); }
}
