// SQL Server stand-in: T-SQL (a ScriptDom tree) to SQLite text. Also works out each result column's SQL Server type,
// since SQLite's values carry none, and serves the catalog views (sys.*, INFORMATION_SCHEMA.*) the project's code asks.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>A column of a SELECT: its name and type, or the variable a SELECT @v = ... assigns.</summary>
public record OutCol(Column Column, string Variable);

public class Translator {
	readonly Session S;
	readonly List<Dictionary<string, List<(string Name, string Type)>>> Scopes = new();
	public Translator(Session s) { S = s; }

	static readonly CultureInfo I = CultureInfo.InvariantCulture;
	public static string Str(string s) => s == null ? "NULL" : "'" + s.Replace("'", "''") + "'";
	public static string Id(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";
	static SqlError Unsupported(TSqlFragment f) => Session.Error(40517, f.GetType().Name.Replace("Statement", "").Replace("Expression", "").ToUpperInvariant());
	static string Base(string type) => type?.Split('(')[0].Trim().ToUpperInvariant();
	static bool IsText(string t) => Base(t) is "NVARCHAR" or "VARCHAR" or "NCHAR" or "CHAR" or "TEXT" or "NTEXT" or "SYSNAME";

	/// <summary>The T-SQL name of a data type, e.g. NVARCHAR(50), DECIMAL(10,2), user types resolved to their base.</summary>
	public static string TypeName(Session s, DataTypeReference d) {
		if (d is SqlDataTypeReference sd) {
			var name = sd.SqlDataTypeOption switch { SqlDataTypeOption.Sql_Variant => "SQL_VARIANT", var o => o.ToString().ToUpperInvariant() };
			return sd.Parameters.Count == 0 ? name : name + "(" + string.Join(",", sd.Parameters.Select(p => p is MaxLiteral ? "MAX" : p.Value)) + ")";
		}
		var n = ((UserDataTypeReference)d).Name.BaseIdentifier.Value.ToUpperInvariant();
		return n switch { "SYSNAME" => "NVARCHAR(128)", "INTEGER" => "INT", _ => s.MetaDefinition(n, "TYPE") ?? throw new SqlError(2715, $"Column, parameter, or variable #1: Cannot find data type {n}.") };
	}

	#region Tables and scopes
	/// <summary>The SQLite name of a table; the catalog views are filled in as temporary tables.</summary>
	string Table(SchemaObjectName n) {
		var name = n.BaseIdentifier.Value;
		var schema = n.SchemaIdentifier?.Value?.ToLowerInvariant();
		if (schema is "sys" or "information_schema" || name.ToLowerInvariant() is "sysdatabases" or "sysfiles" or "fn_my_permissions") {
			var full = (schema == null || schema == "dbo" ? "" : schema + ".") + name.ToLowerInvariant();
			if (!SystemViews.TryGetValue(full, out var view)) throw Session.Error(208, full);
			var (cols, rows) = view(S);
			S.Sql($"CREATE TEMP TABLE IF NOT EXISTS {Id(full)} ({string.Join(", ", cols.Select(c => Id(c.Split(' ')[0]) + " " + c.Split(' ')[1] + (IsText(c.Split(' ')[1]) ? " COLLATE NOCASE" : "")))}); DELETE FROM temp.{Id(full)}");
			foreach (var r in rows) S.Sql($"INSERT INTO temp.{Id(full)} VALUES ({string.Join(", ", r.Select(Literal))})");
			return "temp." + Id(full);
		}
		if (n.SchemaIdentifier == null && S.Nesting > 0 && name.ToLowerInvariant() is "inserted" or "deleted") return "temp." + Id(name.ToLowerInvariant() + S.Nesting); // the running trigger's
		return Q(Schema(n), name);
	}

	/// <summary>The SQLite schema of a table named with its database (db.dbo.Table, db..Table): that database, attached
	/// to the session under its own name; null for the current database.</summary>
	string Schema(SchemaObjectName n) => n.DatabaseIdentifier?.Value is { } db && !db.Equals(S.Database, StringComparison.OrdinalIgnoreCase) ? S.Attach(db) : null;
	static string Q(string schema, string table) => (schema == null ? "" : Id(schema) + ".") + Id(table);

	static string Literal(object v) => v switch { null => "NULL", string s => Str(s), long l => l.ToString(I), double d => d.ToString("R", I), _ => Str(Convert.ToString(v, I)) };

	static readonly Dictionary<string, Func<Session, (string[] Columns, IEnumerable<object[]> Rows)>> SystemViews = new() {
		["sys.databases"] = s => (new[] { "name NVARCHAR", "database_id INT", "owner_sid INT", "user_access_desc NVARCHAR", "state_desc NVARCHAR", "is_auto_update_stats_async_on BIT", "compatibility_level TINYINT" },
			s.Server.Databases.Select(d => new object[] { d, s.Server.DatabaseId(d), s.Server.OwnerSid(d), s.Server.UserAccess.GetValueOrDefault(d, "MULTI_USER"), "ONLINE", 0L, 100L })),
		["sysdatabases"] = s => (new[] { "name NVARCHAR", "dbid SMALLINT", "filename NVARCHAR" }, s.Server.Databases.Select(d => new object[] { d, s.Server.DatabaseId(d), s.Server.PathOf(d) })),
		["sysfiles"] = s => (new[] { "fileid SMALLINT", "name NVARCHAR", "filename NVARCHAR" }, new[] { new object[] { 1L, s.Database, s.Server.PathOf(s.Database) } }),
		["sys.messages"] = s => (new[] { "message_id INT", "language_id SMALLINT", "severity TINYINT", "text NVARCHAR" }, Session.Messages.Select(m => new object[] { (long)m.Key, 1033L, 16L, m.Value })),
		["sys.dm_exec_connections"] = s => (new[] { "session_id SMALLINT", "net_transport NVARCHAR", "auth_scheme NVARCHAR" }, s.Server.Sessions.Keys.Select(x => new object[] { (long)x.Spid, "TCP", "SQL" })),
		["sys.dm_server_services"] = s => (new[] { "servicename NVARCHAR", "service_account NVARCHAR" }, new[] { new object[] { "SQL Server (MSSQLSERVER)", Environment.UserName } }),
		["fn_my_permissions"] = s => (new[] { "entity_name NVARCHAR", "subentity_name NVARCHAR", "permission_name NVARCHAR" },
			s.Permissions(s.TableArguments.ElementAtOrDefault(1) as string).Order().Select(p => new object[] { (s.TableArguments.ElementAtOrDefault(1) as string)?.ToLowerInvariant() ?? "server", "", p })),
		["sys.server_principals"] = s => (new[] { "principal_id INT", "sid NVARCHAR", "name NVARCHAR", "type CHAR", "type_desc NVARCHAR", "is_disabled BIT" },
			s.Server.Logins().Select((l, i) => new object[] { i + 1L, l.Name, l.Name, l.Type, LoginType(l.Type), 0L })),
		["sys.sql_logins"] = s => (new[] { "principal_id INT", "sid NVARCHAR", "name NVARCHAR", "type CHAR", "type_desc NVARCHAR", "is_disabled BIT" },
			s.Server.Logins().Select((l, i) => new object[] { i + 1L, l.Name, l.Name, l.Type, LoginType(l.Type), 0L }).Where(r => (string)r[3] == "S")),
		["sys.syslogins"] = s => (new[] { "sid NVARCHAR", "name NVARCHAR", "loginname NVARCHAR", "sysadmin INT", "securityadmin INT", "hasaccess INT", "isntname INT" },
			s.Server.Logins().Select(l => new object[] { l.Name, l.Name, l.Name, s.Server.InServerRole(l.Name, "sysadmin") ? 1L : 0L, s.Server.InServerRole(l.Name, "securityadmin") ? 1L : 0L, 1L, l.Type == "U" ? 1L : 0L })),
		["sys.database_principals"] = s => (new[] { "principal_id INT", "sid NVARCHAR", "name NVARCHAR", "type CHAR", "type_desc NVARCHAR", "default_schema_name NVARCHAR" }, Principals(s)),
		["sys.sysusers"] = s => (new[] { "uid SMALLINT", "sid NVARCHAR", "name NVARCHAR", "hasdbaccess INT", "islogin INT", "issqlrole INT" },
			Principals(s).Select(p => new object[] { p[0], p[1], p[2], (string)p[3] == "R" ? 0L : 1L, (string)p[3] == "R" ? 0L : 1L, (string)p[3] == "R" ? 1L : 0L })),
		["sys.database_role_members"] = s => (new[] { "role_principal_id INT", "member_principal_id INT" }, RoleMembers(s)),
		["sys.schemas"] = s => (new[] { "schema_id INT", "name NVARCHAR" }, new[] { new object[] { 1L, "dbo" } }),
		["sys.objects"] = s => (new[] { "object_id INT", "name NVARCHAR", "schema_id INT", "type CHAR" }, Tables(s).Select(t => new object[] { Oid(t.Name), t.Name, 1L, t.Type })),
		["sys.tables"] = s => (new[] { "object_id INT", "name NVARCHAR", "schema_id INT" }, Tables(s).Where(t => t.Type == "U").Select(t => new object[] { Oid(t.Name), t.Name, 1L })),
		["sys.columns"] = s => (new[] { "object_id INT", "column_id INT", "name NVARCHAR" }, Tables(s).SelectMany(t => s.Columns(t.Name).Select((c, i) => new object[] { Oid(t.Name), i + 1L, c.Name }))),
		["sys.indexes"] = s => (new[] { "object_id INT", "index_id INT", "name NVARCHAR", "is_unique BIT", "is_primary_key BIT", "is_unique_constraint BIT", "has_filter BIT" },
			Indexes(s).Select(i => new object[] { Oid(i.Table), i.Id, i.Name.StartsWith(i.Table + ".") ? i.Name[(i.Table.Length + 1)..] : i.Name, i.Unique ? 1L : 0L, s.MetaKind(i.Name) == "PK" ? 1L : 0L, s.MetaKind(i.Name) == "UQ" ? 1L : 0L, i.Filtered ? 1L : 0L })),
		["sys.index_columns"] = s => (new[] { "object_id INT", "index_id INT", "column_id INT", "key_ordinal INT" },
			Indexes(s).SelectMany(i => s.Rows($"SELECT cid + 1, seqno + 1 FROM pragma_index_info({Str(i.Name)})").Select(r => new object[] { Oid(i.Table), i.Id, r[0], r[1] }))),
		["information_schema.table_constraints"] = s => (new[] { "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR", "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "CONSTRAINT_TYPE NVARCHAR" },
			Constraints(s).Select(c => new object[] { s.Database, "dbo", c.Name, s.Database, "dbo", c.Table, c.Kind switch { "PK" => "PRIMARY KEY", "UQ" => "UNIQUE", _ => "FOREIGN KEY" } })),
		["information_schema.key_column_usage"] = s => (new[] { "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR", "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "COLUMN_NAME NVARCHAR", "ORDINAL_POSITION INT" },
			Constraints(s).SelectMany(c => c.Columns.Select((col, i) => new object[] { s.Database, "dbo", c.Name, s.Database, "dbo", c.Table, col, i + 1L }))),
		["information_schema.constraint_table_usage"] = s => (new[] { "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR" },
			Constraints(s).Select(c => new object[] { s.Database, "dbo", c.Table, s.Database, "dbo", c.Name })),
		["information_schema.referential_constraints"] = s => (new[] { "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR", "UNIQUE_CONSTRAINT_CATALOG NVARCHAR", "UNIQUE_CONSTRAINT_SCHEMA NVARCHAR", "UNIQUE_CONSTRAINT_NAME NVARCHAR", "DELETE_RULE NVARCHAR" },
			Constraints(s).Where(c => c.Kind == "F").Select(c => new object[] { s.Database, "dbo", c.Name, s.Database, "dbo",
				Constraints(s).FirstOrDefault(u => u.Kind != "F" && u.Table.Equals(c.Parent, StringComparison.OrdinalIgnoreCase) && u.Columns.SequenceEqual(c.Keys, StringComparer.OrdinalIgnoreCase)).Name, "NO ACTION" })),
		["information_schema.constraint_column_usage"] = s => (new[] { "TABLE_CATALOG NVARCHAR", "TABLE_SCHEMA NVARCHAR", "TABLE_NAME NVARCHAR", "COLUMN_NAME NVARCHAR", "CONSTRAINT_CATALOG NVARCHAR", "CONSTRAINT_SCHEMA NVARCHAR", "CONSTRAINT_NAME NVARCHAR" },
			Constraints(s).SelectMany(c => c.Columns.Select(col => new object[] { s.Database, "dbo", c.Table, col, s.Database, "dbo", c.Name }))),
	};

	public static long Oid(string name) => name.ToUpperInvariant().GetHashCode() & 0x7FFFFFFF;

	static IEnumerable<(string Name, string Type)> Tables(Session s) =>
		s.Rows("SELECT name, CASE type WHEN 'table' THEN 'U' ELSE 'V' END FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' AND name <> '__StandIn'").Select(r => ((string)r[0], (string)r[1]));

	static IEnumerable<(string Table, long Id, string Name, bool Unique, bool Filtered)> Indexes(Session s) =>
		s.Rows("SELECT m.tbl_name, m.name, l.\"unique\", l.partial FROM sqlite_master m JOIN pragma_index_list(m.tbl_name) l ON l.name = m.name WHERE m.type = 'index' AND m.name NOT LIKE 'sqlite%' AND m.tbl_name <> '__StandIn'")
			.GroupBy(r => (string)r[0]).SelectMany(g => g.Select((r, i) => ((string)r[0], i + 2L, (string)r[1], (long)r[2] != 0, (long)r[3] != 0)));

	/// <summary>The PRIMARY KEY, UNIQUE and FOREIGN KEY constraints kept in __StandIn (table|columns[|parent|keys]).</summary>
	static IEnumerable<(string Name, string Kind, string Table, string[] Columns, string Parent, string[] Keys)> Constraints(Session s) =>
		new[] { "PK", "UQ", "F" }.SelectMany(k => s.Meta(k).Select(m => { var p = m.Definition.Split('|'); return (m.Name, k, p[0], p[1].Split(','), p.Length > 2 ? p[2] : null, p.Length > 3 ? p[3].Split(',') : null); }));

	static string LoginType(string t) => t switch { "S" => "SQL_LOGIN", "U" => "WINDOWS_LOGIN", _ => "EXTERNAL_LOGIN" };

	/// <summary>dbo (the owner's login), the fixed roles, and the users and roles kept in __StandIn.</summary>
	static List<object[]> Principals(Session s) {
		var list = new List<object[]> { new object[] { 1L, s.MetaDefinition("", "OWNER") ?? "sa", "dbo", "S", "SQL_USER", "dbo" } };
		list.AddRange(Session.FixedRoles.Select((r, i) => new object[] { i == 0 ? 0L : 16383L + i, null, r, "R", "DATABASE_ROLE", null }));
		list.AddRange(s.Meta("USER").Concat(s.Meta("ROLE")).Select((u, i) => { var d = u.Definition.Split('|'); return new object[] { 5L + i, d.Length > 1 && d[1] != "" ? d[1] : u.Name, u.Name, d[0] == "" ? "R" : d[0], d[0] switch { "" => "DATABASE_ROLE", "S" => "SQL_USER", "U" => "WINDOWS_USER", _ => "EXTERNAL_USER" }, d[0] == "" ? null : "dbo" }; }));
		return list;
	}

	static IEnumerable<object[]> RoleMembers(Session s) {
		var ids = Principals(s).ToDictionary(p => (string)p[2], p => p[0], StringComparer.OrdinalIgnoreCase);
		return s.Meta("MEMBER").Select(m => m.Name.Split('|')).Where(m => ids.ContainsKey(m[0]) && ids.ContainsKey(m[1])).Select(m => new[] { ids[m[0]], ids[m[1]] }).Append(new[] { ids["db_owner"], 1L });
	}

	Dictionary<string, List<(string Name, string Type)>> Scope => Scopes[^1];

	void From(FromClause from, List<string> sql) {
		if (from == null) return;
		sql.Add("FROM " + string.Join(", ", from.TableReferences.Select(TableRef)));
	}

	string TableRef(TableReference t) {
		switch (t) {
			case NamedTableReference n when n.SchemaObject.SchemaIdentifier == null && Ctes.TryGetValue(n.SchemaObject.BaseIdentifier.Value, out var cte): {
				var alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value;
				Scope[alias] = cte;
				return Id(n.SchemaObject.BaseIdentifier.Value) + " AS " + Id(alias);
			}
			case NamedTableReference n: {
				var name = Table(n.SchemaObject);
				var alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value;
				Scope[alias] = name.StartsWith("temp.") ? S.Columns(name[6..^1]) : S.Columns(n.SchemaObject.BaseIdentifier.Value, Schema(n.SchemaObject));
				return name + " AS " + Id(alias);
			}
			case SchemaObjectFunctionTableReference f: {
				S.TableArguments = f.Parameters.Select(S.Eval).ToArray();
				var name = Table(f.SchemaObject);
				Scope[f.Alias?.Value ?? f.SchemaObject.BaseIdentifier.Value] = S.Columns(name[6..^1]);
				return name + " AS " + Id(f.Alias?.Value ?? f.SchemaObject.BaseIdentifier.Value);
			}
			case QualifiedJoin j:
				return $"{TableRef(j.FirstTableReference)} {j.QualifiedJoinType switch { QualifiedJoinType.Inner => "JOIN", QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", _ => "FULL JOIN" }} {TableRef(j.SecondTableReference)} ON {Bool(j.SearchCondition)}";
			case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin: return $"{TableRef(u.FirstTableReference)} CROSS JOIN {TableRef(u.SecondTableReference)}";
			case JoinParenthesisTableReference p: return "(" + TableRef(p.Join) + ")";
			case QueryDerivedTable d: {
				// SQLite has no column list on a derived table: the names go on the select list instead
				var named = d.Columns.Count == 0 ? null : d.QueryExpression is QuerySpecification qs && qs.SelectElements.All(e => e is SelectScalarExpression) ? qs.SelectElements.Cast<SelectScalarExpression>().ToList() : throw Unsupported(d);
				var saved = named?.Select(e => e.ColumnName).ToList();
				for (int i = 0; named != null && i < named.Count && i < d.Columns.Count; i++) named[i].ColumnName = new IdentifierOrValueExpression { Identifier = d.Columns[i] };
				var sql = Select(d.QueryExpression, out var cols);
				for (int i = 0; named != null && i < named.Count; i++) named[i].ColumnName = saved[i];
				Scope[d.Alias.Value] = cols.Select((c, i) => (d.Columns.Count > i ? d.Columns[i].Value : c.Column.Name, c.Column.Type)).ToList();
				return $"({sql}) AS {Id(d.Alias.Value)}";
			}
		}
		throw Unsupported(t);
	}

	string ColumnType(IList<Identifier> ids) {
		string name = ids[^1].Value;
		foreach (var scope in Enumerable.Reverse(Scopes)) {
			if (ids.Count > 1) { if (scope.TryGetValue(ids[^2].Value, out var cols)) return cols.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).Type; continue; }
			foreach (var cols in scope.Values) foreach (var c in cols) if (c.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) return c.Type;
		}
		return null;
	}
	#endregion

	#region Queries
	readonly Dictionary<string, List<(string Name, string Type)>> Ctes = new(StringComparer.OrdinalIgnoreCase);

	/// <summary>A SELECT statement, with its common table expressions (WITH ...).</summary>
	public string Select(SelectStatement s, out List<OutCol> cols) {
		var with = new List<string>();
		foreach (var c in s.WithCtesAndXmlNamespaces?.CommonTableExpressions ?? Array.Empty<CommonTableExpression>()) {
			var name = c.ExpressionName.Value;
			if (c.QueryExpression is BinaryQueryExpression b) { Select(b.FirstQueryExpression, out var anchor); Ctes[name] = anchor.Select((a, i) => (c.Columns.Count > i ? c.Columns[i].Value : a.Column.Name, a.Column.Type)).ToList(); } // a recursive one refers to itself
			var sql = Select(c.QueryExpression, out var ccols);
			Ctes[name] = ccols.Select((a, i) => (c.Columns.Count > i ? c.Columns[i].Value : a.Column.Name, a.Column.Type)).ToList();
			with.Add($"{Id(name)}{(c.Columns.Count > 0 ? "(" + string.Join(", ", c.Columns.Select(x => Id(x.Value))) + ")" : "")} AS ({sql})");
		}
		return (with.Count > 0 ? "WITH RECURSIVE " + string.Join(", ", with) + " " : "") + Select(s.QueryExpression, out cols);
	}

	public string Select(QueryExpression q, out List<OutCol> cols, string[] targetTypes = null) {
		switch (q) {
			case QuerySpecification qs: return Spec(qs, out cols, targetTypes);
			case QueryParenthesisExpression p: { var sql = "SELECT * FROM (" + Select(p.QueryExpression, out cols) + ")"; return sql + OrderBy(q.OrderByClause); }
			case BinaryQueryExpression b: {
				var first = Select(b.FirstQueryExpression, out cols);
				var second = Select(b.SecondQueryExpression, out _);
				var op = b.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION", BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT" };
				// SQLite takes ORDER BY and LIMIT in a compound's members only in a subquery (where a recursive CTE cannot refer to itself)
				static string Member(QueryExpression m, string sql) => m.OrderByClause == null && (m as QuerySpecification)?.TopRowFilter == null && m is not QueryParenthesisExpression ? sql : $"SELECT * FROM ({sql})";
				return $"{Member(b.FirstQueryExpression, first)} {op} {Member(b.SecondQueryExpression, second)}{OrderBy(q.OrderByClause)}";
			}
		}
		throw Unsupported(q);
	}

	string Spec(QuerySpecification q, out List<OutCol> cols, string[] targetTypes) {
		if (q.ForClause is XmlForClause x && x.Options.Count > 0 && x.Options[0].OptionKind == XmlForClauseOptions.Path && (x.Options[0].Value == null || x.Options[0].Value.Value == "")
			&& q.SelectElements.Count == 1 && q.SelectElements[0] is SelectScalarExpression xe) {
			// FOR XML PATH(''): the rows' texts joined (with TYPE and .value('.', ...) as here, unescaped)
			(q.ForClause, xe.ColumnName) = (null, new IdentifierOrValueExpression { Identifier = new Identifier { Value = "__xml" } });
			var inner = Spec(q, out cols, null);
			(q.ForClause, xe.ColumnName) = (x, null);
			cols = new() { new(new Column("", "NVARCHAR"), null) };
			return $"SELECT group_concat(\"__xml\", '') FROM ({inner})";
		}
		if (q.ForClause != null || q.OffsetClause != null) throw Unsupported(q.ForClause ?? (TSqlFragment)q.OffsetClause);
		Scopes.Add(new(StringComparer.OrdinalIgnoreCase));
		try {
			var parts = new List<string>();
			From(q.FromClause, parts);
			cols = new();
			var items = new List<string>();
			foreach (var e in q.SelectElements) {
				switch (e) {
					case SelectScalarExpression se: {
						string type = TypeOf(se.Expression), sql = Expr(se.Expression);
						if (targetTypes != null && cols.Count < targetTypes.Length) (sql, type) = (Assign(sql, type, targetTypes[cols.Count]), targetTypes[cols.Count]);
						var name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr && cr.ColumnType == Microsoft.SqlServer.TransactSql.ScriptDom.ColumnType.Regular ? cr.MultiPartIdentifier.Identifiers[^1].Value : "");
						items.Add(sql + (name != "" ? " AS " + Id(name) : ""));
						cols.Add(new(ToColumn(name, type), null));
						break;
					}
					case SelectStarExpression star:
						foreach (var (alias, tcols) in Scope.Where(x => star.Qualifier == null || x.Key.Equals(star.Qualifier.Identifiers[^1].Value, StringComparison.OrdinalIgnoreCase))) {
							foreach (var c in tcols) { items.Add(Id(alias) + "." + Id(c.Name)); cols.Add(new(ToColumn(c.Name, c.Type), null)); }
						}
						break;
					case SelectSetVariable sv:
						items.Add(Expr(sv.Expression));
						cols.Add(new(ToColumn("", TypeOf(sv.Expression)), sv.Variable.Name));
						break;
				}
			}
			var sql2 = "SELECT " + (q.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", items);
			if (q.WhereClause != null) parts.Add("WHERE " + Bool(q.WhereClause.SearchCondition));
			if (q.GroupByClause != null) parts.Add("GROUP BY " + string.Join(", ", q.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg ? Expr(eg.Expression) : throw Unsupported(g))));
			if (q.HavingClause != null) parts.Add("HAVING " + Bool(q.HavingClause.SearchCondition));
			var sql3 = string.Join(" ", parts.Prepend(sql2)) + OrderBy(q.OrderByClause);
			if (q.TopRowFilter != null) {
				if (q.TopRowFilter.Percent || q.TopRowFilter.WithTies) throw Unsupported(q.TopRowFilter);
				sql3 += " LIMIT " + Expr(q.TopRowFilter.Expression);
			}
			return sql3;
		} finally { Scopes.RemoveAt(Scopes.Count - 1); }
	}

	string OrderBy(OrderByClause o) => o == null ? "" : " ORDER BY " + string.Join(", ", o.OrderByElements.Select(e => Expr(e.Expression) + (e.SortOrder == SortOrder.Descending ? " DESC" : "")));

	static string TypeText(Column c) => c.Type is "DECIMAL" or "NUMERIC" ? $"DECIMAL({c.Precision},{c.Scale})" : c.Type ?? "";

	static Column ToColumn(string name, string type) {
		var b = Base(type);
		if (b is "DECIMAL" or "NUMERIC") {
			var p = type.Split('(', ',', ')');
			return new(name, "DECIMAL", p.Length > 1 ? int.Parse(p[1]) : 18, p.Length > 2 ? int.Parse(p[2]) : 0);
		}
		return new(name, b switch { null => null, "INTEGER" => "INT", "VARCHAR" or "CHAR" or "NCHAR" or "TEXT" or "NTEXT" or "SYSNAME" or "XML" => "NVARCHAR", "DATETIME2" => "DATETIME", _ => b });
	}

	/// <summary>A value assigned to a column of the given type, converted as SQL Server converts implicitly.</summary>
	string Assign(string sql, string from, string to) =>
		to == null || Base(from) == Base(to) || !(Base(to) is "DATETIME" or "DATE" or "UNIQUEIDENTIFIER" or "BIT" or "SMALLDATETIME") || sql == "NULL" ? sql : $"_cast({sql}, {Str(Base(to))}, {Str(from?.ToUpperInvariant())}, 0)";
	#endregion

	#region Data changes
	public string Insert(InsertSpecification ins, out string table) {
		var target = (NamedTableReference)ins.Target;
		table = target.SchemaObject.BaseIdentifier.Value;
		var schema = Schema(target.SchemaObject);
		var tcols = S.Columns(table, schema);
		if (tcols.Count == 0) throw Session.Error(208, table);
		var names = ins.Columns.Count > 0 ? ins.Columns.Select(c => c.MultiPartIdentifier.Identifiers[^1].Value).ToList() : tcols.Select(c => c.Name).ToList();
		var types = names.Select(n => tcols.FirstOrDefault(c => c.Name.Equals(n, StringComparison.OrdinalIgnoreCase)).Type ?? throw Session.Error(207, n)).ToArray();
		var head = $"INSERT INTO {Q(schema, table)} ({string.Join(", ", names.Select(Id))}) ";
		S.InsertColumns = names;
		Scopes.Add(new(StringComparer.OrdinalIgnoreCase));
		try {
			switch (ins.InsertSource) {
				case ValuesInsertSource v when v.IsDefaultValues: return $"INSERT INTO {Q(schema, table)} DEFAULT VALUES";
				case ValuesInsertSource v: return head + (S.InsertSource = "VALUES " + string.Join(", ", v.RowValues.Select(r => "(" + string.Join(", ", r.ColumnValues.Select((e, i) => Assign(Expr(e), TypeOf(e), i < types.Length ? types[i] : null))) + ")")));
				case SelectInsertSource s: return head + (S.InsertSource = Select(s.Select, out _, types));
			}
		} finally { Scopes.RemoveAt(Scopes.Count - 1); if (schema != null) table = null; } // another database's triggers are not run
		throw Unsupported(ins.InsertSource);
	}

	/// <summary>The table an UPDATE or DELETE changes (and its schema), and, when it has a FROM, the alias that stands for it there.</summary>
	(string Table, string Alias, string Schema) Target(TableReference target, FromClause from) {
		var name = ((NamedTableReference)target).SchemaObject.BaseIdentifier.Value;
		if (from == null) return (name, null, Schema(((NamedTableReference)target).SchemaObject));
		var all = new List<NamedTableReference>();
		void Walk(TableReference t) { if (t is NamedTableReference n) all.Add(n); else if (t is JoinTableReference j) { Walk(j.FirstTableReference); Walk(j.SecondTableReference); } else if (t is JoinParenthesisTableReference p) Walk(p.Join); }
		foreach (var t in from.TableReferences) Walk(t);
		var byAlias = all.FirstOrDefault(n => n.Alias != null && n.Alias.Value.Equals(name, StringComparison.OrdinalIgnoreCase));
		if (byAlias != null) return (byAlias.SchemaObject.BaseIdentifier.Value, byAlias.Alias.Value, Schema(byAlias.SchemaObject));
		var byName = all.First(n => n.SchemaObject.BaseIdentifier.Value.Equals(name, StringComparison.OrdinalIgnoreCase));
		return (name, byName.Alias?.Value ?? name, Schema(byName.SchemaObject));
	}

	string Rows(string alias, FromClause from, WhereClause where) {
		if (from == null) return where == null ? "" : " WHERE " + Bool(where.SearchCondition);
		var parts = new List<string>();
		From(from, parts);
		if (where != null) parts.Add("WHERE " + Bool(where.SearchCondition));
		return $" WHERE rowid IN (SELECT {Id(alias)}.rowid {string.Join(" ", parts)})";
	}

	/// <summary>An UPDATE; <paramref name="rows"/> selects the rowids of the rows it changes (for triggers).</summary>
	public string Update(UpdateSpecification u, out string table, out string rows, out List<string> columns) {
		(table, var alias, var schema) = Target(u.Target, u.FromClause);
		var tcols = S.Columns(table, schema);
		columns = u.SetClauses.OfType<AssignmentSetClause>().Select(a => a.Column?.MultiPartIdentifier.Identifiers[^1].Value).ToList();
		Scopes.Add(new(StringComparer.OrdinalIgnoreCase) { [alias ?? table] = tcols });
		try {
			var sets = u.SetClauses.Select(c => c is AssignmentSetClause a && a.Column != null && a.AssignmentKind == AssignmentKind.Equals ? a : throw Unsupported(c)).Select(a => {
				var col = a.Column.MultiPartIdentifier.Identifiers[^1].Value;
				return Id(col) + " = " + Assign(Expr(a.NewValue), TypeOf(a.NewValue), tcols.FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase)).Type ?? throw Session.Error(207, col));
			}).ToList();
			Scopes.Add(new(StringComparer.OrdinalIgnoreCase));
			var where = Rows(alias, u.FromClause, u.WhereClause);
			Scopes.RemoveAt(Scopes.Count - 1);
			var target = Q(schema, table) + (alias != null ? " AS " + Id(alias) : "");
			rows = $"SELECT rowid FROM {target}{where}";
			return $"UPDATE {target} SET {string.Join(", ", sets)}{where}";
		} finally { Scopes.RemoveAt(Scopes.Count - 1); if (schema != null) table = null; }
	}

	public string Delete(DeleteSpecification d, out string table, out string rows) {
		(table, var alias, var schema) = Target(d.Target, d.FromClause);
		Scopes.Add(new(StringComparer.OrdinalIgnoreCase) { [table] = S.Columns(table, schema) });
		try {
			var where = Rows(alias, d.FromClause, d.WhereClause);
			rows = $"SELECT rowid FROM {Q(schema, table)}{where}";
			return $"DELETE FROM {Q(schema, table)}{where}";
		} finally { Scopes.RemoveAt(Scopes.Count - 1); if (schema != null) table = null; }
	}
	#endregion

	#region Schema changes
	public IEnumerable<string> Ddl(TSqlStatement s) {
		switch (s) {
			case CreateTableStatement ct: {
				var table = ct.SchemaObjectName.BaseIdentifier.Value;
				var cols = ct.Definition.ColumnDefinitions.Select(c => ColumnDef(table, c)).ToList();
				yield return $"CREATE TABLE {Id(table)} ({string.Join(", ", cols)})";
				foreach (var c in ct.Definition.ColumnDefinitions) foreach (var k in c.Constraints) foreach (var x in Constraint(table, k, c.ColumnIdentifier.Value)) yield return x;
				foreach (var k in ct.Definition.TableConstraints) foreach (var x in Constraint(table, k, null)) yield return x;
				break;
			}
			case AlterTableAddTableElementStatement a: {
				var table = a.SchemaObjectName.BaseIdentifier.Value;
				foreach (var c in a.Definition.ColumnDefinitions) {
					yield return $"ALTER TABLE {Id(table)} ADD COLUMN {ColumnDef(table, c)}";
					foreach (var k in c.Constraints) foreach (var x in Constraint(table, k, c.ColumnIdentifier.Value)) yield return x;
				}
				foreach (var k in a.Definition.TableConstraints) foreach (var x in Constraint(table, k, null)) yield return x;
				break;
			}
			case AlterTableAlterColumnStatement ac: {
				// SQLite cannot change a column: the same type may take another length (not kept), and NOT NULL is added
				// as triggers (a column made NULL again loses them; one created NOT NULL keeps its own check)
				var (table, col) = (ac.SchemaObjectName.BaseIdentifier.Value, ac.ColumnIdentifier.Value);
				if (ac.DataType != null && Base(TypeName(S, ac.DataType)) != Base(S.Columns(table).FirstOrDefault(c => c.Name.Equals(col, StringComparison.OrdinalIgnoreCase)).Type))
					throw Session.Error(40517, "ALTER COLUMN to another type");
				bool notNull = ac.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull;
				if (notNull && S.Rows($"SELECT 1 FROM {Id(table)} WHERE {Id(col)} IS NULL LIMIT 1").Count > 0) throw Session.Error(515, col, $"{S.Database}.dbo.{table}", "UPDATE");
				foreach (var verb in new[] { "INSERT", "UPDATE" }) yield return $"DROP TRIGGER IF EXISTS {Id($"NN:{table}:{col}:{verb}")}";
				if (notNull) foreach (var verb in new[] { "INSERT", "UPDATE" })
					yield return $"CREATE TRIGGER {Id($"NN:{table}:{col}:{verb}")} BEFORE {(verb == "UPDATE" ? "UPDATE OF " + Id(col) : verb)} ON {Id(table)} WHEN NEW.{Id(col)} IS NULL BEGIN SELECT RAISE(ABORT, {Str($"NN|{table}|{col}|{verb}")}); END";
				break;
			}
			case AlterTableDropTableElementStatement d: {
				var table = d.SchemaObjectName.BaseIdentifier.Value;
				foreach (var e in d.AlterTableDropTableElements) {
					if (e.TableElementType == TableElementType.Column) {
						foreach (var verb in new[] { "INSERT", "UPDATE" }) yield return $"DROP TRIGGER IF EXISTS {Id($"NN:{table}:{e.Name.Value}:{verb}")}";
						yield return $"ALTER TABLE {Id(table)} DROP COLUMN {Id(e.Name.Value)}";
						continue;
					}
					foreach (var x in DropConstraint(e.Name.Value)) yield return x;
				}
				break;
			}
			case CreateIndexStatement ci: {
				var table = ci.OnName.BaseIdentifier.Value;
				Scopes.Add(new(StringComparer.OrdinalIgnoreCase) { [table] = S.Columns(table) });
				try {
					// SQL Server index names are per table, SQLite's per database: the table name goes in front.
					yield return $"CREATE {(ci.Unique ? "UNIQUE " : "")}INDEX {Id(table + "." + ci.Name.Value)} ON {Id(table)} ({string.Join(", ", ci.Columns.Select(c => Id(c.Column.MultiPartIdentifier.Identifiers[^1].Value)))})"
						+ (ci.FilterPredicate != null ? " WHERE " + Bool(ci.FilterPredicate).Replace(Id(table) + ".", "") : "");
				} finally { Scopes.RemoveAt(Scopes.Count - 1); }
				break;
			}
			case DropIndexStatement di:
				foreach (DropIndexClause c in di.DropIndexClauses) yield return $"DROP INDEX {(di.IsIfExists ? "IF EXISTS " : "")}{Id(c.Object.BaseIdentifier.Value + "." + c.Index.Value)}";
				break;
			case CreateViewStatement cv: {
				var sql = Select(cv.SelectStatement, out var vcols);
				S.SetMeta(cv.SchemaObjectName.BaseIdentifier.Value, "V", string.Join("|", vcols.Select((c, i) => (cv.Columns.Count > i ? cv.Columns[i].Value : c.Column.Name).Replace(" ", "_").Replace("|", "_") + " " + TypeText(c.Column))));
				yield return $"CREATE VIEW {Id(cv.SchemaObjectName.BaseIdentifier.Value)}{(cv.Columns.Count > 0 ? " (" + string.Join(", ", cv.Columns.Select(c => Id(c.Value))) + ")" : "")} AS {sql}";
				break;
			}
			case DropTableStatement or DropViewStatement: {
				var d = (DropObjectsStatement)s;
				foreach (var o in d.Objects) {
					var name = o.BaseIdentifier.Value;
					if (s is DropTableStatement) {
						if (S.Columns(name).Count == 0 && !d.IsIfExists) throw Session.Error(3701, "table", name);
						foreach (var f in S.Meta("F").Where(f => f.Definition.Split('|')[0].Equals(name, StringComparison.OrdinalIgnoreCase) || f.Definition.Split('|')[2].Equals(name, StringComparison.OrdinalIgnoreCase)))
							foreach (var x in DropConstraint(f.Name)) yield return x;
						foreach (var ix in S.Rows($"SELECT name FROM pragma_index_list({Str(name)})")) yield return $"DELETE FROM __StandIn WHERE name = {Str((string)ix[0])}";
					}
					if (s is DropViewStatement) yield return $"DELETE FROM __StandIn WHERE name = {Str(name)} AND kind = 'V'";
					yield return $"DROP {(s is DropTableStatement ? "TABLE" : "VIEW")} {(d.IsIfExists ? "IF EXISTS " : "")}{Id(name)}";
				}
				break;
			}
			default: throw Unsupported(s);
		}
	}

	string ColumnDef(string table, ColumnDefinition c) {
		var name = Id(c.ColumnIdentifier.Value);
		if (c.ComputedColumnExpression != null) {
			Scopes.Add(new(StringComparer.OrdinalIgnoreCase) { [table] = S.Columns(table) });
			try { return $"{name} {TypeOf(c.ComputedColumnExpression)?.Replace(" ", "") ?? ""} AS ({Expr(c.ComputedColumnExpression)}) VIRTUAL"; } finally { Scopes.RemoveAt(Scopes.Count - 1); }
		}
		var type = TypeName(S, c.DataType);
		var sql = $"{name} {type.Replace(" ", "").Replace("(MAX)", "")}{(IsText(type) ? " COLLATE NOCASE" : "")}";
		if (c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable) || c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey)) sql += " NOT NULL";
		if (c.DefaultConstraint != null) sql += " DEFAULT (" + Expr(c.DefaultConstraint.Expression) + ")";
		return sql;
	}

	/// <summary>PRIMARY KEY and UNIQUE become unique indexes named after the constraint; FOREIGN KEY becomes triggers.</summary>
	IEnumerable<string> Constraint(string table, ConstraintDefinition k, string column) {
		switch (k) {
			case UniqueConstraintDefinition u: {
				var cols = column != null ? new List<string> { column } : u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList();
				var name = u.ConstraintIdentifier?.Value ?? $"{(u.IsPrimaryKey ? "PK" : "UQ")}__{table}__{string.Join("_", cols)}";
				S.SetMeta(name, u.IsPrimaryKey ? "PK" : "UQ", table + "|" + string.Join(",", cols));
				yield return $"CREATE UNIQUE INDEX {Id(name)} ON {Id(table)} ({string.Join(", ", cols.Select(Id))})";
				break;
			}
			case ForeignKeyConstraintDefinition f: {
				var cols = column != null && f.Columns.Count == 0 ? new List<string> { column } : f.Columns.Select(c => c.Value).ToList();
				var parent = f.ReferenceTableName.BaseIdentifier.Value;
				var keys = f.ReferencedTableColumns.Select(c => c.Value).ToList();
				if (keys.Count == 0) keys = S.Meta("PK").Select(p => p.Definition.Split('|')).FirstOrDefault(p => p[0].Equals(parent, StringComparison.OrdinalIgnoreCase))?[1].Split(',').ToList()
					?? throw new SqlError(1773, $"Foreign key '{f.ConstraintIdentifier?.Value}' has implicit reference to object '{parent}' which does not have a primary key defined on it.");
				var name = f.ConstraintIdentifier?.Value ?? $"FK__{table}__{string.Join("_", cols)}__{parent}";
				S.SetMeta(name, "F", $"{table}|{string.Join(",", cols)}|{parent}|{string.Join(",", keys)}");
				string Match(string child, string par) => string.Join(" AND ", cols.Select((c, i) => $"{Id(keys[i])} = {child}.{Id(c)}"));
				string ChildMatch = string.Join(" AND ", cols.Select((c, i) => $"{Id(c)} = OLD.{Id(keys[i])}"));
				string NotNull = string.Join(" AND ", cols.Select(c => $"NEW.{Id(c)} IS NOT NULL"));
				// SQL Server checks a foreign key after the statement, so a row may reference itself.
				string Self = parent.Equals(table, StringComparison.OrdinalIgnoreCase) ? " AND NOT (" + string.Join(" AND ", cols.Select((c, i) => $"NEW.{Id(keys[i])} = NEW.{Id(c)}")) + ")" : "";
				string Raise(string verb, string t, IEnumerable<string> c) => $"SELECT RAISE(ABORT, 'FK|{verb}|{name.Replace("'", "''")}|{t}|{string.Join(", ", c)}')";
				foreach (var (when, verb) in new[] { ("INSERT", "INSERT"), ($"UPDATE OF {string.Join(", ", cols.Select(Id))}", "UPDATE") })
					yield return $"CREATE TRIGGER {Id("FK:" + name + ":" + verb)} BEFORE {when} ON {Id(table)} WHEN {NotNull}{Self} AND NOT EXISTS (SELECT 1 FROM {Id(parent)} WHERE {Match("NEW", null)}) BEGIN {Raise(verb, parent, keys)}; END";
				if (f.DeleteAction == DeleteUpdateAction.Cascade)
					yield return $"CREATE TRIGGER {Id("FK:" + name + ":DELETE")} AFTER DELETE ON {Id(parent)} BEGIN DELETE FROM {Id(table)} WHERE {ChildMatch}; END";
				else if (f.DeleteAction == DeleteUpdateAction.SetNull)
					yield return $"CREATE TRIGGER {Id("FK:" + name + ":DELETE")} AFTER DELETE ON {Id(parent)} BEGIN UPDATE {Id(table)} SET {string.Join(", ", cols.Select(c => Id(c) + " = NULL"))} WHERE {ChildMatch}; END";
				else
					yield return $"CREATE TRIGGER {Id("FK:" + name + ":DELETE")} BEFORE DELETE ON {Id(parent)} WHEN EXISTS (SELECT 1 FROM {Id(table)} WHERE {ChildMatch}) BEGIN {Raise("DELETE", table, cols)}; END";
				yield return $"CREATE TRIGGER {Id("FK:" + name + ":KEY")} BEFORE UPDATE OF {string.Join(", ", keys.Select(Id))} ON {Id(parent)} WHEN EXISTS (SELECT 1 FROM {Id(table)} WHERE {ChildMatch}) AND NOT EXISTS (SELECT 1 FROM {Id(parent)} WHERE {Match("NEW", null)}) BEGIN {Raise("UPDATE", table, cols)}; END";
				break;
			}
			case NullableConstraintDefinition: break;
			case DefaultConstraintDefinition when column != null: break;
			default: throw Unsupported(k);
		}
	}

	IEnumerable<string> DropConstraint(string name) {
		var kind = S.MetaKind(name) ?? throw new SqlError(3728, $"'{name}' is not a constraint.");
		yield return $"DELETE FROM __StandIn WHERE name = {Str(name)}";
		if (kind == "F") foreach (var t in new[] { "INSERT", "UPDATE", "DELETE", "KEY" }) yield return $"DROP TRIGGER IF EXISTS {Id("FK:" + name + ":" + t)}";
		else yield return $"DROP INDEX IF EXISTS {Id(name)}";
	}
	#endregion

	#region Expressions
	public string Bool(BooleanExpression b) {
		switch (b) {
			case BooleanComparisonExpression c:
				return $"{Expr(c.FirstExpression)} {c.ComparisonType switch { BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<", BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=", BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>", BooleanComparisonType.NotLessThan => ">=", BooleanComparisonType.NotGreaterThan => "<=", _ => throw Unsupported(c) }} {Expr(c.SecondExpression)}";
			case BooleanBinaryExpression bb: return $"{Bool(bb.FirstExpression)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {Bool(bb.SecondExpression)}";
			case BooleanNotExpression n: return "NOT " + Bool(n.Expression);
			case BooleanParenthesisExpression p: return "(" + Bool(p.Expression) + ")";
			case BooleanIsNullExpression n: return Expr(n.Expression) + (n.IsNot ? " IS NOT NULL" : " IS NULL");
			case LikePredicate l: return $"{Expr(l.FirstExpression)}{(l.NotDefined ? " NOT" : "")} LIKE {Expr(l.SecondExpression)}{(l.EscapeExpression != null ? " ESCAPE " + Expr(l.EscapeExpression) : "")}";
			case InPredicate i: return $"{Expr(i.Expression)}{(i.NotDefined ? " NOT" : "")} IN ({(i.Subquery != null ? Select(i.Subquery.QueryExpression, out _) : string.Join(", ", i.Values.Select(Expr)))})";
			case ExistsPredicate e: return $"EXISTS ({Select(e.Subquery.QueryExpression, out _)})";
			case UpdateCall uc: return S.UpdatedColumns?.Contains(uc.Identifier.Value, StringComparer.OrdinalIgnoreCase) == true ? "1" : "0";
			case BooleanTernaryExpression t: return $"{Expr(t.FirstExpression)}{(t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT" : "")} BETWEEN {Expr(t.SecondExpression)} AND {Expr(t.ThirdExpression)}";
		}
		throw Unsupported(b);
	}

	static string NormalGuidLiteral(string s) => s.Length is 36 or 38 && Guid.TryParseExact(s, s.Length == 36 ? "D" : "B", out var g) ? g.ToString().ToUpperInvariant() : s;

	string DatePartName(ScalarExpression e) => Str(e is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers[^1].Value : e is Literal l ? l.Value : throw Unsupported(e));

	public string Expr(ScalarExpression e) {
		switch (e) {
			case ColumnReferenceExpression c when c.ColumnType == Microsoft.SqlServer.TransactSql.ScriptDom.ColumnType.Wildcard: return "*";
			case ColumnReferenceExpression c: return string.Join(".", c.MultiPartIdentifier.Identifiers.TakeLast(2).Select(i => Id(i.Value)));
			case StringLiteral s: return Str(NormalGuidLiteral(s.Value));
			case BinaryLiteral b: return "X'" + b.Value[2..] + (b.Value.Length % 2 == 1 ? "0" : "") + "'";
			case NullLiteral: return "NULL";
			case IdentifierLiteral il: return Str(il.Value);
			case IntegerLiteral or NumericLiteral or RealLiteral or MoneyLiteral: return ((Literal)e).Value;
			case VariableReference v: if (!S.Vars.ContainsKey(v.Name)) throw Session.Error(137, v.Name); return v.Name.ToLowerInvariant();
			case GlobalVariableExpression g: return g.Name.ToUpperInvariant() switch { "@@SPID" => S.Spid.ToString(), "@@TRANCOUNT" => S.TranCount.ToString(), "@@ERROR" => "0", "@@SERVERNAME" => Str(Environment.MachineName), "@@VERSION" => Str("Microsoft SQL Server 2008 R2 (SQL Server stand-in on SQLite)"), _ => throw Unsupported(e) };
			case ParenthesisExpression p: return "(" + Expr(p.Expression) + ")";
			case UnaryExpression u: return (u.UnaryExpressionType switch { UnaryExpressionType.Negative => "-", UnaryExpressionType.Positive => "+", _ => "~" }) + Expr(u.Expression);
			case BinaryExpression b: {
				string l = Expr(b.FirstExpression), r = Expr(b.SecondExpression), lt = TypeOf(b.FirstExpression), rt = TypeOf(b.SecondExpression);
				if (b.BinaryExpressionType == BinaryExpressionType.Add && (IsText(lt) || IsText(rt))) return $"({l} || {r})";
				if (Base(lt) is "DECIMAL" or "NUMERIC" || Base(rt) is "DECIMAL" or "NUMERIC") {
					var op = b.BinaryExpressionType switch { BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*", BinaryExpressionType.Divide => "/", BinaryExpressionType.Modulo => "%", _ => throw Unsupported(b) };
					return $"_decop('{op}', {l}, {r})";
				}
				if (b.BinaryExpressionType == BinaryExpressionType.Add && Base(lt) is "VARBINARY" or "BINARY" && Base(rt) is "VARBINARY" or "BINARY") return $"_bincat({l}, {r})";
				if (Base(lt) == "DATETIME" && Base(rt) == "DATETIME" && b.BinaryExpressionType is BinaryExpressionType.Add or BinaryExpressionType.Subtract) return $"_dateop('{(b.BinaryExpressionType == BinaryExpressionType.Add ? "+" : "-")}', {l}, {r})";
				if (Base(lt) == "DATETIME" && b.BinaryExpressionType is BinaryExpressionType.Add or BinaryExpressionType.Subtract) return $"_dateadd('day', {(b.BinaryExpressionType == BinaryExpressionType.Add ? "" : "-")}({r}), {l})";
				if (b.BinaryExpressionType is BinaryExpressionType.Divide or BinaryExpressionType.Modulo) r = $"_nz({r})";
				return $"({l} {b.BinaryExpressionType switch { BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*", BinaryExpressionType.Divide => "/", BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&", BinaryExpressionType.BitwiseOr => "|", _ => throw Unsupported(b) }} {r})";
			}
			case CastCall c: return Cast(c.Parameter, c.DataType, null);
			case ConvertCall c: return Cast(c.Parameter, c.DataType, c.Style);
			case SearchedCaseExpression sc: return "CASE" + string.Concat(sc.WhenClauses.Select(w => $" WHEN {Bool(w.WhenExpression)} THEN {Expr(w.ThenExpression)}")) + (sc.ElseExpression != null ? " ELSE " + Expr(sc.ElseExpression) : "") + " END";
			case SimpleCaseExpression sc: return $"CASE {Expr(sc.InputExpression)}" + string.Concat(sc.WhenClauses.Select(w => $" WHEN {Expr(w.WhenExpression)} THEN {Expr(w.ThenExpression)}")) + (sc.ElseExpression != null ? " ELSE " + Expr(sc.ElseExpression) : "") + " END";
			case CoalesceExpression co: return "coalesce(" + string.Join(", ", co.Expressions.Select(Expr)) + ")";
			case NullIfExpression n: return $"nullif({Expr(n.FirstExpression)}, {Expr(n.SecondExpression)})";
			case IIfCall iif: return $"CASE WHEN {Bool(iif.Predicate)} THEN {Expr(iif.ThenExpression)} ELSE {Expr(iif.ElseExpression)} END";
			case ScalarSubquery q: return "(" + Select(q.QueryExpression, out _) + ")";
			case LeftFunctionCall l: return $"substr({Expr(l.Parameters[0])}, 1, {Expr(l.Parameters[1])})";
			case RightFunctionCall r: return $"CASE WHEN {Expr(r.Parameters[1])} > 0 THEN substr({Expr(r.Parameters[0])}, -({Expr(r.Parameters[1])})) ELSE '' END";
			case ParameterlessCall p: return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "_getdate()" : Str(p.ParameterlessCallType == ParameterlessCallType.SystemUser ? S.User : S.DbUser);
			case FunctionCall f: return Call(f);
		}
		throw Unsupported(e);
	}

	string Cast(ScalarExpression value, DataTypeReference type, ScalarExpression style) {
		var to = TypeName(S, type);
		var from = TypeOf(value);
		return Base(from) == Base(to) && !IsText(to) ? Expr(value) : $"_cast({Expr(value)}, {Str(to)}, {Str(from?.ToUpperInvariant())}, {(style != null ? Expr(style) : "0")})";
	}

	string Call(FunctionCall f) {
		var name = f.FunctionName.Value.ToUpperInvariant();
		var a = f.Parameters;
		string Args() => (f.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", a.Select(Expr));
		if (f.CallTarget is ExpressionCallTarget et && name == "VALUE" && et.Expression is ScalarSubquery) return Expr(et.Expression); // (... FOR XML PATH(''), TYPE).value('.', ...)
		if (f.CallTarget != null || f.OverClause != null) {
			if (f.CallTarget is MultiPartIdentifierCallTarget && S.MetaKind(f.FunctionName.Value) == "FN") return $"{Id(f.FunctionName.Value)}({Args()})";
			throw Session.Error(195, f.FunctionName.Value, "function name");
		}
		switch (name) {
			case "GETDATE": case "SYSDATETIME": return "_getdate()";
			case "GETUTCDATE": case "SYSUTCDATETIME": return "_getutcdate()";
			case "NEWID": return "_newid()";
			case "ISNULL": return $"ifnull({Args()})";
			case "DATEADD": return $"_dateadd({DatePartName(a[0])}, {Expr(a[1])}, {Expr(a[2])})";
			case "DATEDIFF": return $"_datediff({DatePartName(a[0])}, {Expr(a[1])}, {Expr(a[2])})";
			case "DATEPART": return $"_datepart({DatePartName(a[0])}, {Expr(a[1])})";
			case "YEAR": case "MONTH": case "DAY": return $"_datepart('{name}', {Expr(a[0])})";
			case "LEN": return $"length(rtrim({Expr(a[0])}))";
			case "DATALENGTH": return IsText(TypeOf(a[0])) && Base(TypeOf(a[0])).StartsWith('N') ? $"(length({Expr(a[0])}) * 2)" : $"length(CAST({Expr(a[0])} AS BLOB))";
			case "SUBSTRING": return $"substr({Args()})";
			case "CHARINDEX": return $"instr(lower({Expr(a[1])}), lower({Expr(a[0])}))";
			case "LOWER": case "UPPER": case "LTRIM": case "RTRIM": case "REPLACE": case "ABS": case "ROUND": case "SIGN": case "SQRT":
			case "COUNT": case "SUM": case "AVG": case "MIN": case "MAX": case "CHAR": case "UNICODE":
				return $"{name}({Args()})";
			case "TRIM": return $"trim({Args()})";
			case "NCHAR": return $"char({Args()})";
			case "ASCII": return $"unicode({Args()})";
			case "COUNT_BIG": return $"count({Args()})";
			case "FLOOR": case "CEILING": case "POWER": case "STR": case "SPACE": case "REPLICATE": case "STUFF": return $"_{name.ToLowerInvariant()}({Args()})";
			case "SERVERPROPERTY": return $"_serverproperty({Args()})";
			case "OBJECT_ID": return $"_object_id({Args()})";
			case "DB_ID": return $"_db_id({Args()})";
			case "DB_NAME": return a.Count == 0 ? Str(S.Database) : throw Unsupported(f);
			case "SUSER_SNAME": case "SUSER_NAME": case "ORIGINAL_LOGIN": return Str(S.User);
			case "USER_NAME": return a.Count == 0 ? Str(S.DbUser) : throw Unsupported(f);
			case "DEFAULT_DOMAIN": return Str(Environment.MachineName);
			case "HAS_PERMS_BY_NAME": return $"_has_perms({Args()})";
			case "IS_SRVROLEMEMBER": return $"_is_srvrolemember({Args()})";
			case "IS_MEMBER": case "IS_ROLEMEMBER": return $"_is_rolemember({Args()})";
		}
		throw new SqlError(195, $"'{f.FunctionName.Value}' is not a recognized built-in function name.");
	}

	static readonly string[] NumberOrder = { "BIT", "TINYINT", "SMALLINT", "INT", "BIGINT", "SMALLMONEY", "MONEY", "DECIMAL", "NUMERIC", "REAL", "FLOAT" };

	/// <summary>The SQL Server type of an expression, where it can be told without running it.</summary>
	public string TypeOf(ScalarExpression e) {
		switch (e) {
			case ColumnReferenceExpression c when c.ColumnType == Microsoft.SqlServer.TransactSql.ScriptDom.ColumnType.Regular: return ColumnType(c.MultiPartIdentifier.Identifiers);
			case StringLiteral: return "VARCHAR";
			case IntegerLiteral i: return long.Parse(i.Value) is >= int.MinValue and <= int.MaxValue ? "INT" : "BIGINT";
			case NumericLiteral n: return $"DECIMAL(38,{(n.Value.Contains('.') ? n.Value.Length - n.Value.IndexOf('.') - 1 : 0)})";
			case RealLiteral: return "FLOAT";
			case MoneyLiteral: return "MONEY";
			case BinaryLiteral: return "VARBINARY";
			case VariableReference v: return S.Vars.TryGetValue(v.Name, out var x) ? x.Type : null;
			case GlobalVariableExpression g: return g.Name.ToUpperInvariant() is "@@SERVERNAME" or "@@VERSION" ? "NVARCHAR" : "INT";
			case ParenthesisExpression p: return TypeOf(p.Expression);
			case UnaryExpression u: return TypeOf(u.Expression);
			case BinaryExpression b: {
				string l = TypeOf(b.FirstExpression), r = TypeOf(b.SecondExpression);
				if (IsText(l) || IsText(r)) return b.BinaryExpressionType == BinaryExpressionType.Add ? "NVARCHAR" : l ?? r;
				if (Base(l) is "DATETIME" or "DATE") return l;
				int li = Array.IndexOf(NumberOrder, Base(l)), ri = Array.IndexOf(NumberOrder, Base(r));
				return li < 0 || ri < 0 ? l ?? r : li >= ri ? (Base(l) == "BIT" ? "INT" : l) : r;
			}
			case CastCall c: return TypeName(S, c.DataType);
			case ConvertCall c: return TypeName(S, c.DataType);
			case SearchedCaseExpression sc: return sc.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(sc.ElseExpression == null ? null : TypeOf(sc.ElseExpression)).FirstOrDefault(t => t != null);
			case SimpleCaseExpression sc: return sc.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(sc.ElseExpression == null ? null : TypeOf(sc.ElseExpression)).FirstOrDefault(t => t != null);
			case CoalesceExpression co: return co.Expressions.Select(TypeOf).FirstOrDefault(t => t != null);
			case NullIfExpression n: return TypeOf(n.FirstExpression);
			case IIfCall iif: return TypeOf(iif.ThenExpression) ?? TypeOf(iif.ElseExpression);
			case ScalarSubquery q: { Scopes.Add(new(StringComparer.OrdinalIgnoreCase)); try { return ScalarSubqueryType(q.QueryExpression); } finally { Scopes.RemoveAt(Scopes.Count - 1); } }
			case LeftFunctionCall or RightFunctionCall: return "NVARCHAR";
			case ParameterlessCall p: return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "DATETIME" : "NVARCHAR";
			case FunctionCall f: {
				var name = f.FunctionName.Value.ToUpperInvariant();
				if (f.CallTarget != null) return S.MetaKind(f.FunctionName.Value) == "FN" ? FunctionType(f.FunctionName.Value) : null;
				return name switch {
					"GETDATE" or "SYSDATETIME" or "GETUTCDATE" or "SYSUTCDATETIME" or "DATEADD" => "DATETIME",
					"NEWID" => "UNIQUEIDENTIFIER",
					"ISNULL" or "SUM" or "MIN" or "MAX" or "ABS" or "ROUND" or "FLOOR" or "CEILING" => TypeOf(f.Parameters[0]) switch { "BIT" or "TINYINT" or "SMALLINT" when name == "SUM" => "INT", var t => t },
					"AVG" => TypeOf(f.Parameters[0]) is "BIT" or "TINYINT" or "SMALLINT" ? "INT" : TypeOf(f.Parameters[0]),
					"COUNT" or "DATEDIFF" or "DATEPART" or "YEAR" or "MONTH" or "DAY" or "LEN" or "CHARINDEX" or "OBJECT_ID" or "DB_ID" or "HAS_PERMS_BY_NAME" or "IS_SRVROLEMEMBER" or "IS_MEMBER" or "IS_ROLEMEMBER" or "ASCII" or "UNICODE" or "SIGN" or "DATALENGTH" => "INT",
					"COUNT_BIG" => "BIGINT",
					"POWER" or "SQRT" => "FLOAT",
					"SERVERPROPERTY" => "SQL_VARIANT",
					_ => "NVARCHAR",
				};
			}
		}
		return null;
	}

	string ScalarSubqueryType(QueryExpression q) {
		while (q is QueryParenthesisExpression p) q = p.QueryExpression;
		if (q is BinaryQueryExpression b) return ScalarSubqueryType(b.FirstQueryExpression);
		var qs = (QuerySpecification)q;
		if (qs.SelectElements.FirstOrDefault() is not SelectScalarExpression se) return null;
		var parts = new List<string>();
		From(qs.FromClause, parts);
		return TypeOf(se.Expression);
	}

	string FunctionType(string name) => TypeName(S, ((ScalarFunctionReturnType)((FunctionStatementBody)Session.Parse(S.MetaDefinition(name, "FN"))[0]).ReturnType).DataType);
	#endregion
}
