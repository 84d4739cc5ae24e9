// SQL Server stand-in: a session (one client connection). It parses T-SQL with ScriptDom, runs the procedural part
// (variables, IF, EXEC, functions and procedures kept in the database) itself and hands each query to SQLite through
// Translator. Database-level objects SQLite lacks are kept in the table __StandIn (name, kind, definition):
// user types (TYPE), PRIMARY KEY/UNIQUE constraints (PK/UQ, held as unique indexes), foreign keys (F, held as
// SQLite triggers), view column types (V), functions (FN), procedures (P), triggers (TR, or TR- when disabled),
// users, roles and role members (USER, ROLE, MEMBER); master's also keeps the logins (LOGIN).
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public partial class Session : IDisposable {
	public readonly Server Server;
	public string User { get; private set; }
	public string Database { get; private set; }
	public SqliteConnection Db;
	public long TransactionId;
	public bool LastEndWasCommit;
	public int TranCount { get; private set; }
	bool NoCount;
	static long NextTransactionId;
	public readonly int Spid;
	static int NextSpid = 51;
	public Dictionary<string, (object Value, string Type)> Vars = new(StringComparer.OrdinalIgnoreCase);
	public TdsConnection.ResultWriter Out;
	readonly Dictionary<string, List<(string Name, string Type)>> Catalog = new(StringComparer.OrdinalIgnoreCase);
	readonly Dictionary<string, TSqlFragment> ParsedRoutines = new(); // per session: translating may set names on a tree for a while

	/// <summary>A SQL login with its password, or (<paramref name="integrated"/>) the Windows login of an account of this machine.</summary>
	public Session(Server server, string user, string password, string database, bool integrated = false) {
		Server = server; User = user; Spid = Interlocked.Increment(ref NextSpid);
		var login = server.Login(user);
		if (!(integrated ? login == "U|" || user == Server.SetupAccount : user.Equals("sa", StringComparison.OrdinalIgnoreCase) || login == "S|" + password))
			throw new SqlError(18456, $"Login failed for user '{user}'.", 14);
		Open(database, 4060);
		server.Sessions[this] = 0;
	}

	void Open(string database, int errorNumber) {
		var path = Server.PathOf(database);
		if (!File.Exists(path)) throw errorNumber == 4060
			? new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11)
			: new SqlError(911, $"Database '{database}' does not exist. Make sure that the name is entered correctly.");
		var old = Database;
		Db?.Dispose();
		Db = Server.Connect(path);
		Database = Server.NameOf(path);
		Catalog.Clear();
		Attached.Clear();
		// deterministic, for SQLite, means evaluated once per statement where it can: GETDATE() is such a constant in SQL Server,
		// and SQLite takes only deterministic functions in computed columns, which SQL Server does not ask of them
		Fn("_getdate", a => Values.FormatDateTime(DateTime.Now));
		Fn("_getutcdate", a => Values.FormatDateTime(DateTime.UtcNow));
		Fn("_newid", a => Guid.NewGuid().ToString().ToUpperInvariant(), false);
		Fn("_cast", a => Values.Cast(a[0], (string)a[1], (string)a[2], (long)a[3]));
		Fn("_decop", a => Values.DecOp((string)a[0], a[1], a[2]));
		Fn("_nz", a => a[0] is long l && l == 0 || a[0] is double d && d == 0 ? throw new SqlError(8134, "Divide by zero error encountered.") : a[0]);
		Fn("_dateadd", a => Values.DateAdd(a[0], a[1], a[2]));
		Fn("_dateop", a => Values.DateOp((string)a[0], a[1], a[2]));
		Fn("_bincat", a => a[0] == null || a[1] == null ? null : ((byte[])Values.To(a[0], "VARBINARY")).Concat((byte[])Values.To(a[1], "VARBINARY")).ToArray());
		Fn("_datediff", a => Values.DateDiff(a[0], a[1], a[2]));
		Fn("_datepart", a => Values.DatePart(a[0], a[1]));
		// LIKE as T-SQL has it: [a-c] and [^a] sets, case-insensitive beyond ASCII (SQLite calls like(pattern, value[, escape]))
		Db.CreateFunction("like", (string p, object v) => p == null || v == null || v is DBNull ? null : (long?)(Values.Like(p, null).IsMatch(Convert.ToString(v)) ? 1 : 0), true);
		Db.CreateFunction("like", (string p, object v, string e) => p == null || v == null || v is DBNull ? null : (long?)(Values.Like(p, e).IsMatch(Convert.ToString(v)) ? 1 : 0), true);
		Fn("_str", a => Values.Str(a[0], a.Length > 1 ? a[1] : null, a.Length > 2 ? a[2] : null));
		Fn("_space", a => a[0] == null ? null : new string(' ', (int)Math.Max(0, Convert.ToInt64(a[0]))));
		Fn("_replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(Convert.ToString(a[0]), (int)Math.Max(0, Convert.ToInt64(a[1])))));
		Fn("_stuff", a => Values.Stuff(a[0], a[1], a[2], a[3]));
		Fn("_floor", a => a[0] == null ? null : Math.Floor(Convert.ToDouble(a[0])));
		Fn("_ceiling", a => a[0] == null ? null : Math.Ceiling(Convert.ToDouble(a[0])));
		Fn("_power", a => a[0] == null || a[1] == null ? null : Math.Pow(Convert.ToDouble(a[0]), Convert.ToDouble(a[1])));
		Fn("_serverproperty", a => Server.Property(a[0] as string), false);
		Fn("_object_id", a => ObjectId((string)a[0], a.Length > 1 ? (string)a[1] : null), false);
		Fn("_db_id", a => Server.DatabaseId(a.Length > 0 ? (string)a[0] : Database), false);
		Sql("CREATE TABLE IF NOT EXISTS __StandIn (name TEXT COLLATE NOCASE PRIMARY KEY, kind TEXT, definition TEXT)");
		Fn("_has_perms", a => HasPermission(a[0], a[1], a[2]), false);
		Fn("_is_srvrolemember", a => IsServerRoleMember(a[0], a.Length > 1 ? a[1] : null), false);
		Fn("_is_rolemember", a => IsRoleMember(a[0], a.Length > 1 ? a[1] : null), false);
		foreach (var (name, _) in Meta("FN")) RegisterFunction(name);
		if (Database.Equals("master", StringComparison.OrdinalIgnoreCase) || DbUser != null) return;
		if (old != null) Open(old, 0); else Db.Dispose();
		throw errorNumber == 4060 ? new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11)
			: new SqlError(916, $"The server principal \"{User}\" is not able to access the database \"{database}\" under the current security context.", 14);
	}

	public void Dispose() { Server.Sessions.TryRemove(this, out _); Db?.Dispose(); Db = null; }

	#region Transactions
	public void Begin() {
		// IMMEDIATE takes SQLite's write lock at once: transactions wait for each other (up to the busy timeout) as
		// SQL Server's locks make them, instead of failing later when a reader turns writer
		if (TranCount == 0) { Sql("BEGIN IMMEDIATE"); TransactionId = Interlocked.Increment(ref NextTransactionId); }
		TranCount++;
	}
	public void Commit() {
		if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
		if (--TranCount == 0) { Sql("COMMIT"); TransactionId = 0; LastEndWasCommit = true; Detach(); }
	}
	public void Rollback() {
		if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
		TranCount = 0; TransactionId = 0; LastEndWasCommit = false;
		if (SQLitePCL.raw.sqlite3_get_autocommit(Db.Handle) == 0) Sql("ROLLBACK"); // SQLite may have ended it already
		Detach();
	}
	#endregion

	#region Other databases
	/// <summary>The databases that three-part names (db.dbo.Table, db..Table) name, attached under their own names until
	/// the batch or the transaction ends (SQLite cannot detach a database in a transaction that used it).</summary>
	readonly HashSet<string> Attached = new(StringComparer.OrdinalIgnoreCase);

	public string Attach(string database) {
		var path = Server.PathOf(database);
		if (!File.Exists(path)) throw new SqlError(911, $"Database '{database}' does not exist. Make sure that the name is entered correctly.");
		if (Attached.Add(Server.NameOf(path))) Sql($"ATTACH DATABASE {Translator.Str(path)} AS {Translator.Id(Server.NameOf(path))}");
		return Server.NameOf(path);
	}

	void Detach() {
		if (Attached.Count == 0 || SQLitePCL.raw.sqlite3_get_autocommit(Db.Handle) == 0) return;
		foreach (var name in Attached) Sql($"DETACH DATABASE {Translator.Id(name)}");
		Attached.Clear();
		Catalog.Clear();
	}
	#endregion

	#region Running SQL on SQLite
	public SqliteCommand Command(string sql) {
		var c = Db.CreateCommand();
		c.CommandText = sql;
		foreach (var (name, v) in Vars) c.Parameters.AddWithValue(name.ToLowerInvariant(), Values.ToStorage(v.Value) ?? DBNull.Value);
		return c;
	}

	public int Sql(string sql) { using var c = Command(sql); return Guard(() => c.ExecuteNonQuery()); }

	public object Scalar(string sql) { using var c = Command(sql); return Guard(() => Clean(c.ExecuteScalar())); }

	static object Clean(object v) => v is DBNull ? null : v;

	public List<object[]> Rows(string sql) {
		using var c = Command(sql);
		return Guard(() => {
			var rows = new List<object[]>();
			using var r = c.ExecuteReader();
			while (r.Read()) { var row = new object[r.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = Clean(r.GetValue(i)); rows.Add(row); }
			return rows;
		});
	}

	/// <summary>Turns SQLite's errors into SQL Server's.</summary>
	T Guard<T>(Func<T> f) {
		try {
			return f();
		} catch (SqliteException e) {
			if (FunctionError is { } fe) { FunctionError = null; throw fe; }
			var m = e.Message.Replace("SQLite Error " + e.SqliteErrorCode + ": ", "").Trim('\'', ' ', '.');
			switch (e.SqliteExtendedErrorCode) {
				case 2067: case 1555: { // UNIQUE, PRIMARY KEY
					var cols = m[(m.IndexOf(':') + 1)..].Split(',').Select(x => x.Trim()).ToArray();
					var table = cols[0].Split('.')[0];
					var index = IndexOn(table, cols.Select(x => x.Split('.')[1]).ToArray());
					var kind = MetaKind(index);
					var value = DuplicateKey(table, cols.Select(x => x.Split('.')[1]).ToArray());
					if (kind == null) throw Error(2601, "dbo." + table, index, value);
					throw Error(2627, kind == "PK" ? "PRIMARY KEY" : "UNIQUE KEY", index, "dbo." + table, value);
				}
				case 1299: { // NOT NULL
					var col = m[(m.IndexOf(':') + 1)..].Trim().Split('.');
					throw Error(515, col[1], $"{Database}.dbo.{col[0]}", Verb);
				}
				case 1811 when m.StartsWith("NN|"): { // a RAISE of the NOT NULL triggers
					var p = m.Split('|');
					throw Error(515, p[2], $"{Database}.dbo.{p[1]}", p[3]);
				}
				case 1811 when m.StartsWith("FK|"): { // a RAISE of the foreign key triggers
					var p = m.Split('|');
					throw Error(547, p[1], p[1] == "DELETE" ? "REFERENCE" : "FOREIGN KEY", p[2], Database, "dbo." + p[3], ", column '", p[4], "'");
				}
			}
			if (e.SqliteErrorCode is 5 or 6) throw Error(1222); // BUSY, LOCKED after the busy timeout
			if (m.StartsWith("no such table:")) throw Error(208, m[15..]);
			if (m.StartsWith("no such column:")) throw Error(207, m[16..]);
			if (m.StartsWith("no such function:")) throw Error(195, m[18..], "built-in function name");
			if (m.StartsWith("table") && m.EndsWith("already exists")) throw Error(2714, m.Split(' ')[1].Trim('"'));
			if (m.StartsWith("RAISE|")) throw new SqlError(50000, m[6..]);
			throw new SqlError(50000 + e.SqliteErrorCode, "SQLite: " + m);
		}
	}

	/// <summary>The INSERT being run (its source and columns), to tell the duplicate key of a failed one.</summary>
	public string InsertSource;
	public List<string> InsertColumns;

	/// <summary>The key values of the first row of the failed INSERT that are already in the table, as SQL Server shows them.</summary>
	string DuplicateKey(string table, string[] keys) {
		var (source, columns) = (InsertSource, InsertColumns);
		InsertSource = null;
		var at = keys.Select(k => columns?.FindIndex(c => c.Equals(k, StringComparison.OrdinalIgnoreCase)) ?? -1).ToArray();
		if (source == null || at.Any(i => i < 0)) return "(?)";
		try {
			return Key(Rows("SELECT * FROM (" + source + ")").Select(r => at.Select(i => r[i]).ToArray()).ToList());
		} catch (SqlError) { return "(?)"; }
		string Key(List<object[]> rows) {
			var key = rows.FirstOrDefault(r => Rows($"SELECT 1 FROM {Translator.Id(table)} WHERE {string.Join(" AND ", keys.Select((k, i) => Translator.Id(k) + " = " + Translator.Str(Convert.ToString(r[i], System.Globalization.CultureInfo.InvariantCulture))))}").Count > 0) ?? rows.FirstOrDefault();
			return key == null ? "(?)" : "(" + string.Join(", ", key.Select(v => v is string g && Guid.TryParse(g, out _) ? g.ToLowerInvariant() : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) ?? "<NULL>")) + ")";
		}
	}

	public static readonly Dictionary<int, string> Messages = new() {
		[207] = "Invalid column name '%.*ls'.",
		[208] = "Invalid object name '%.*ls'.",
		[195] = "'%.*ls' is not a recognized %ls.",
		[515] = "Cannot insert the value NULL into column '%.*ls', table '%.*ls'; column does not allow nulls. %ls fails.",
		[547] = "The %ls statement conflicted with the %ls constraint \"%.*ls\". The conflict occurred in database \"%.*ls\", table \"%.*ls\"%ls%.*ls%ls.",
		[1222] = "Lock request time out period exceeded.",
		[2601] = "Cannot insert duplicate key row in object '%.*ls' with unique index '%.*ls'. The duplicate key value is %ls.",
		[2627] = "Violation of %ls constraint '%.*ls'. Cannot insert duplicate key in object '%.*ls'. The duplicate key value is %ls.",
		[2714] = "There is already an object named '%.*ls' in the database.",
		[1801] = "Database '%.*ls' already exists. Choose a different database name.",
		[3701] = "Cannot drop the %S_MSG '%.*ls', because it does not exist or you do not have permission.",
		[3702] = "Cannot drop database \"%.*ls\" because it is currently in use.",
		[3201] = "Cannot open backup device '%ls'. Operating system error %ls.",
		[2812] = "Could not find stored procedure '%.*ls'.",
		[137] = "Must declare the scalar variable \"%.*ls\".",
		[40517] = "Keyword or statement option '%.*ls' is not supported in this version of SQL Server.",
	};

	public static SqlError Error(int number, params object[] args) {
		int i = 0;
		var text = System.Text.RegularExpressions.Regex.Replace(Messages[number], @"%(\.\*)?(ls|d|S_MSG)", _ => i < args.Length ? Convert.ToString(args[i++]) : "");
		return new SqlError(number, text);
	}
	#endregion

	#region The catalog
	/// <summary>A table's columns, in the current database or (<paramref name="schema"/>) in an attached one.</summary>
	public List<(string Name, string Type)> Columns(string table, string schema = null) {
		var key = schema == null ? table : schema + "|" + table;
		if (!Catalog.TryGetValue(key, out var cols) && schema == null && MetaDefinition(table, "V") is string view) Catalog[table] = cols = view.Split('|').Select(c => (c.Split(' ')[0], c.Split(' ')[1] == "" ? null : c.Split(' ')[1])).ToList();
		if (cols == null) {
			cols = Rows($"SELECT name, nullif(type, '') FROM pragma_table_xinfo({Translator.Str(table)}{(schema == null ? "" : ", " + Translator.Str(schema))})").Select(r => ((string)r[0], (string)r[1])).ToList();
			if (cols.Count == 0 && schema == null) cols = Rows($"SELECT name, nullif(type, '') FROM temp.pragma_table_xinfo({Translator.Str(table)})").Select(r => ((string)r[0], (string)r[1])).ToList();
			if (cols.Count > 0) Catalog[key] = cols;
		}
		return cols;
	}

	public List<(string Name, string Definition)> Meta(string kind) =>
		Rows($"SELECT name, definition FROM __StandIn WHERE kind = {Translator.Str(kind)}").Select(r => ((string)r[0], (string)r[1])).ToList();
	public string MetaKind(string name) => (string)Scalar($"SELECT kind FROM __StandIn WHERE name = {Translator.Str(name)}");
	public string MetaDefinition(string name, string kind) => (string)Scalar($"SELECT definition FROM __StandIn WHERE name = {Translator.Str(name)} AND kind = {Translator.Str(kind)}");
	public void SetMeta(string name, string kind, string definition) {
		if (MetaKind(name) != null) throw Error(2714, name);
		Sql($"INSERT INTO __StandIn VALUES ({Translator.Str(name)}, {Translator.Str(kind)}, {Translator.Str(definition)})");
	}

	string IndexOn(string table, string[] columns) => Rows($"SELECT name FROM pragma_index_list({Translator.Str(table)})").Select(r => (string)r[0])
		.FirstOrDefault(ix => Rows($"SELECT name FROM pragma_index_info({Translator.Str(ix)})").Select(r => (string)r[0]).SequenceEqual(columns, StringComparer.OrdinalIgnoreCase)) ?? table;

	object ObjectId(string name, string type) {
		name = name?.Split('.').Last().Trim('[', ']', '"');
		var kind = MetaKind(name) ?? (string)Scalar($"SELECT CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' END FROM sqlite_master WHERE name = {Translator.Str(name)} AND type IN ('table', 'view')");
		if (kind == "PK" || kind == "UQ") kind = "K";
		if (kind == null || type != null && !(type.Trim().ToUpperInvariant() == kind || kind == "FN" && type.Trim().ToUpperInvariant() is "IF" or "TF")) return null;
		return Translator.Oid(name);
	}
	#endregion

	#region Batches and statements
	/// <summary>Runs a batch (GO is not T-SQL: the client splits scripts) with the given parameters.</summary>
	public void Run(string sql, Dictionary<string, object> parameters, Dictionary<string, string> types, TdsConnection.ResultWriter writer) {
		Out = writer;
		Vars = new(StringComparer.OrdinalIgnoreCase);
		if (parameters != null) foreach (var (k, v) in parameters) Vars[k] = (Values.ToStorage(v), types[k]);
		try { foreach (var s in Parse(sql)) Exec(s); } finally { Detach(); }
	}

	public static IList<TSqlStatement> Parse(string sql) {
		var f = new TSql160Parser(true).Parse(new StringReader(sql), out var errors);
		if (errors.Count > 0) throw new SqlError(errors[0].Number is 46010 or 46005 ? 102 : errors[0].Number, errors[0].Message, 15);
		return ((TSqlScript)f).Batches.SelectMany(b => b.Statements).ToList();
	}

	static string Text(TSqlFragment f) => string.Concat(Enumerable.Range(f.FirstTokenIndex, f.LastTokenIndex - f.FirstTokenIndex + 1).Select(i => f.ScriptTokenStream[i].Text));

	void Count(int curCmd, long n) { if (!NoCount || n < 0) Out?.Count(curCmd, NoCount ? -1 : n); }

	/// <summary>Runs one statement; a RETURN gives (true, its value).</summary>
	(bool Returned, object Value) Exec(TSqlStatement s) {
		var t = new Translator(this);
		InsertSource = null;
		switch (s) {
			case SelectStatement sel when sel.Into != null: throw Error(40517, "SELECT INTO");
			case SelectStatement sel: {
				var sql = t.Select(sel, out var cols);
				var rows = Rows(sql);
				if (cols.Any(c => c.Variable != null)) { // SELECT @v = ...: the last row's values
					foreach (var row in rows) for (int i = 0; i < row.Length; i++) Assign(cols[i].Variable, row[i]);
					break;
				}
				Out?.Rows(cols.Select((c, i) => FinalType(c.Column, rows, i)).ToList(), rows);
				break;
			}
			case InsertStatement ins: { var sql = t.Insert(ins.InsertSpecification, out var table); Count(0xC3, Change(sql, table, TriggerActionType.Insert, null, null)); break; }
			case UpdateStatement up: { var sql = t.Update(up.UpdateSpecification, out var table, out var rows, out var cols); Count(0xC5, Change(sql, table, TriggerActionType.Update, rows, cols)); break; }
			case DeleteStatement del: { var sql = t.Delete(del.DeleteSpecification, out var table, out var rows); Count(0xC4, Change(sql, table, TriggerActionType.Delete, rows, null)); break; }
			case DeclareVariableStatement d:
				foreach (var e in d.Declarations) { var type = Translator.TypeName(this, e.DataType); Vars[e.VariableName.Value] = (e.Value == null ? null : Values.Cast(Eval(e.Value), type, null, 0), type); }
				break;
			case SetVariableStatement sv: {
				Assign(sv.Variable.Name, Eval(sv.AssignmentKind == AssignmentKind.Equals ? sv.Expression : new BinaryExpression { FirstExpression = sv.Variable, SecondExpression = sv.Expression, BinaryExpressionType = sv.AssignmentKind == AssignmentKind.AddEquals ? BinaryExpressionType.Add : BinaryExpressionType.Subtract }));
				break;
			}
			case IfStatement i:
				if (Truth(i.Predicate)) return Exec(i.ThenStatement);
				if (i.ElseStatement != null) return Exec(i.ElseStatement);
				break;
			case WhileStatement w:
				while (Truth(w.Predicate)) { var r = Exec(w.Statement); if (r.Returned) return r; }
				break;
			case BeginEndBlockStatement b:
				foreach (var x in b.StatementList.Statements) { var r = Exec(x); if (r.Returned) return r; }
				break;
			case ReturnStatement r: return (true, r.Expression == null ? null : Eval(r.Expression));
			case PrintStatement p: Out?.Info(Convert.ToString(Eval(p.Expression))); break;
			case RaiseErrorStatement re: {
				var msg = Convert.ToString(Eval(re.FirstParameter));
				var args = re.OptionalParameters.Select(Eval).ToArray();
				int k = 0;
				msg = System.Text.RegularExpressions.Regex.Replace(msg, @"%[-+ 0#]*\d*(\.\d+)?[dislu]", m => k < args.Length ? Convert.ToString(args[k++]) : m.Value);
				int cls = Convert.ToInt32(Eval(re.SecondParameter));
				if (cls <= 10) { Out?.Info(msg); break; }
				throw new SqlError(50000, msg, cls, Convert.ToInt32(Eval(re.ThirdParameter)));
			}
			case ThrowStatement th: throw new SqlError(Convert.ToInt32(Eval(th.ErrorNumber)), Convert.ToString(Eval(th.Message)), 16, Convert.ToInt32(Eval(th.State)));
			case BeginTransactionStatement: Begin(); break;
			case CommitTransactionStatement: Commit(); break;
			case RollbackTransactionStatement: Rollback(); break;
			case PredicateSetStatement ps:
				if (ps.Options.HasFlag(SetOptions.NoCount)) NoCount = ps.IsOn;
				break;
			case SetTransactionIsolationLevelStatement: break; // SQLite's transactions are serializable
			case UseStatement u: {
				var old = Database;
				Open(u.DatabaseName.Value, 911);
				Out?.DatabaseChanged(old, Database);
				break;
			}
			case ExecuteStatement e: return Execute(e.ExecuteSpecification);
			case ExecuteAsStatement ea: ExecuteAs(ea); break;
			case RevertStatement: Revert(); break;
			default: Ddl(s, t); break;
		}
		return (false, null);
	}

	/// <summary>The result column's type: the one the query says, else the one its values have.</summary>
	static Column FinalType(Column c, List<object[]> rows, int i) {
		if (c.Type != null) return c;
		var vals = rows.Select(r => r[i]).Where(v => v != null).ToList();
		string type = vals.Count == 0 ? "INT" : vals.All(v => v is long l && l is >= int.MinValue and <= int.MaxValue) ? "INT" : vals.All(v => v is long) ? "BIGINT"
			: vals.All(v => v is long or double) ? "FLOAT" : vals.All(v => v is byte[]) ? "VARBINARY" : "NVARCHAR";
		return c with { Type = type };
	}

	void Assign(string name, object value) {
		if (!Vars.TryGetValue(name, out var old)) throw Error(137, name);
		Vars[name] = (old.Type == null ? value : Values.Cast(value, old.Type, null, 0), old.Type);
	}

	public object Eval(ScalarExpression e) => Scalar("SELECT " + new Translator(this).Expr(e));
	bool Truth(BooleanExpression b) => Scalar($"SELECT CASE WHEN {new Translator(this).Bool(b)} THEN 1 ELSE 0 END") is long l && l == 1;

	(bool, object) Execute(ExecuteSpecification spec) {
		if (spec.ExecutableEntity is ExecutableStringList sl) {
			foreach (var st in Parse(string.Concat(sl.Strings.Select(x => Convert.ToString(Eval(x)))))) Exec(st);
			return (false, null);
		}
		var pr = ((ExecutableProcedureReference)spec.ExecutableEntity);
		var name = pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
		var ps = pr.Parameters;
		switch (name.ToLowerInvariant()) {
			case "sp_executesql": {
				var saved = Vars;
				var args = ps.Skip(2).Select((p, i) => (Name: p.Variable?.Name, Value: Eval(p.ParameterValue))).ToList();
				var sql = Convert.ToString(Eval(ps[0].ParameterValue));
				var decl = ps.Count > 1 ? Convert.ToString(Eval(ps[1].ParameterValue)) : "";
				var declared = System.Text.RegularExpressions.Regex.Matches(decl, @"(@\w+)\s+(\w+(\s*\([^)]*\))?)").Select(m => (Name: m.Groups[1].Value, Type: m.Groups[2].Value.ToUpperInvariant())).ToList();
				Vars = new(StringComparer.OrdinalIgnoreCase);
				foreach (var d in declared) Vars[d.Name] = (null, d.Type);
				for (int i = 0; i < args.Count; i++) Assign(args[i].Name ?? declared[i].Name, args[i].Value);
				try { foreach (var st in Parse(sql)) Exec(st); } finally { Vars = saved; }
				return (false, null);
			}
			case "sp_updatestats": Sql("ANALYZE"); Out?.Info("Statistics for all tables have been updated."); return (false, null);
			case "sp_addrolemember": case "sp_droprolemember": {
				var args = ps.Select((p, i) => (Name: p.Variable?.Name ?? (i == 0 ? "@rolename" : "@membername"), Value: p.ParameterValue is ColumnReferenceExpression c ? c.MultiPartIdentifier.Identifiers[^1].Value : p.ParameterValue is IdentifierLiteral il ? il.Value : Convert.ToString(Eval(p.ParameterValue)))).ToDictionary(a => a.Name, a => a.Value, StringComparer.OrdinalIgnoreCase);
				RoleMember(args["@rolename"], args["@membername"], name.Equals("sp_addrolemember", StringComparison.OrdinalIgnoreCase));
				return (false, null);
			}
			case "sp_addsrvrolemember": case "sp_dropsrvrolemember": {
				var args = ps.Select((p, i) => (Name: p.Variable?.Name ?? (i == 0 ? "@loginame" : "@rolename"), Value: Convert.ToString(Eval(p.ParameterValue)))).ToDictionary(a => a.Name, a => a.Value, StringComparer.OrdinalIgnoreCase);
				Server.ServerRoleMember(args["@rolename"], args["@loginame"], name.Equals("sp_addsrvrolemember", StringComparison.OrdinalIgnoreCase));
				return (false, null);
			}
			case "xp_regread": case "xp_instance_regread": { // the registry values this instance has; any other reads as NULL
				var args = ps.Select((p, i) => (Name: p.Variable?.Name ?? new[] { "@rootkey", "@key", "@value_name", "@value" }[i], p)).ToDictionary(a => a.Name, a => a.p, StringComparer.OrdinalIgnoreCase);
				var key = Convert.ToString(Eval(args["@key"].ParameterValue)).TrimEnd('\\') + "\\" + Convert.ToString(Eval(args["@value_name"].ParameterValue));
				var value = key.ToUpperInvariant() switch {
					@"SYSTEM\CONTROLSET001\SERVICES\TCPIP\PARAMETERS\DOMAIN" or @"SYSTEM\CURRENTCONTROLSET\SERVICES\TCPIP\PARAMETERS\DOMAIN" => System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName,
					@"SOFTWARE\MICROSOFT\MICROSOFT SQL SERVER\MSSQLSERVER\BACKUPDIRECTORY" => Server.DataFolder,
					_ => null,
				};
				var output = ((VariableReference)args["@value"].ParameterValue).Name;
				Vars[output] = (value, Vars[output].Type);
				return (false, null);
			}
		}
		var routine = Routine(name, "P") as ProcedureStatementBody ?? throw Error(2812, name);
		var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < ps.Count; i++) values[ps[i].Variable?.Name ?? routine.Parameters[i].VariableName.Value] = Eval(ps[i].ParameterValue);
		var frame = Frame(routine.Parameters, p => values.TryGetValue(p.VariableName.Value, out var v) ? (true, v) : (false, null));
		Call(frame, routine.StatementList, true);
		foreach (var p in ps.Where(p => p.IsOutput)) Vars[((VariableReference)p.ParameterValue).Name] = (frame[p.Variable.Name].Item1, Vars[((VariableReference)p.ParameterValue).Name].Type);
		return (false, null);
	}

	public List<string> UpdatedColumns;
	/// <summary>The arguments of the table-valued function being named (fn_my_permissions).</summary>
	public object[] TableArguments = Array.Empty<object>();

	TriggerStatementBody Trigger(string name) => (TriggerStatementBody)(Routine(name, "TR") ?? Routine(name, "TR-"));

	/// <summary>Runs an INSERT, UPDATE or DELETE, then its table's enabled AFTER triggers (one firing per statement,
	/// with the rows in the temporary tables inserted and deleted). A trigger's own changes fire the triggers of the tables
	/// they change (nested, each level with its own inserted and deleted, inserted1, inserted2...), but not that trigger again
	/// (RECURSIVE_TRIGGERS OFF).</summary>
	string Verb = "INSERT";
	public int Nesting;
	string Firing;

	int Change(string sql, string table, TriggerActionType action, string rowsSql, List<string> columns) {
		Verb = action.ToString().ToUpperInvariant();
		var triggers = Meta("TR").Select(tr => Trigger(tr.Name)).Where(tr => tr.Name.BaseIdentifier.Value != Firing && tr.TriggerObject.Name.BaseIdentifier.Value.Equals(table, StringComparison.OrdinalIgnoreCase)
			&& tr.TriggerActions.Any(a => a.TriggerActionType == action)).ToList();
		if (triggers.Count == 0) return Sql(sql);
		bool began = TranCount == 0;
		if (began) Begin();
		try {
			var ids = rowsSql == null ? null : "rowid IN (" + string.Join(", ", Rows(rowsSql).Select(r => r[0])) + ")";
			var max = Scalar($"SELECT ifnull(max(rowid), 0) FROM {Translator.Id(table)}");
			void Pseudo(string name, string where) {
				name += Nesting + 1;
				Sql($"DROP TABLE IF EXISTS temp.{name}; CREATE TEMP TABLE {name} AS SELECT * FROM {Translator.Id(table)} WHERE {where}");
				Catalog[name] = Columns(table);
			}
			Pseudo("deleted", action == TriggerActionType.Insert ? "0" : ids);
			int n = Sql(sql);
			Pseudo("inserted", action == TriggerActionType.Delete ? "0" : action == TriggerActionType.Insert ? $"rowid > {max}" : ids);
			var (saved, savedOut, savedColumns, savedNoCount, savedFiring) = (Vars, Out, UpdatedColumns, NoCount, Firing);
			(Vars, Out, UpdatedColumns) = (new(StringComparer.OrdinalIgnoreCase), null, columns); // a trigger's own results and counts are not sent
			Nesting++;
			try { foreach (var tr in triggers) { Firing = tr.Name.BaseIdentifier.Value; foreach (var st in tr.StatementList.Statements) if (Exec(st).Returned) break; } }
			finally { (Vars, Out, UpdatedColumns, NoCount, Firing) = (saved, savedOut, savedColumns, savedNoCount, savedFiring); Nesting--; }
			if (TranCount == 0) throw new SqlError(3609, "The transaction ended in the trigger. The batch has been aborted.");
			if (began) Commit();
			return n;
		} catch when (began && TranCount > 0) { Rollback(); throw; }
	}

	Dictionary<string, (object, string)> Frame(IList<ProcedureParameter> parameters, Func<ProcedureParameter, (bool, object)> value) {
		var frame = new Dictionary<string, (object, string)>(StringComparer.OrdinalIgnoreCase);
		foreach (var p in parameters) {
			var (given, v) = value(p);
			var type = Translator.TypeName(this, p.DataType);
			frame[p.VariableName.Value] = (Values.Cast(given ? v : p.Value == null ? null : Eval(p.Value), type, null, 0), type);
		}
		return frame;
	}

	object Call(Dictionary<string, (object, string)> frame, StatementList body, bool results) {
		var (saved, savedOut, savedNoCount) = (Vars, Out, NoCount);
		Vars = frame;
		if (!results) Out = null;
		try {
			foreach (var st in body.Statements) { var r = Exec(st); if (r.Returned) return r.Value; }
			return null;
		} finally { (Vars, Out, NoCount) = (saved, savedOut, savedNoCount); }
	}

	TSqlFragment Routine(string name, string kind) {
		var text = MetaDefinition(name, kind);
		if (text != null && !ParsedRoutines.ContainsKey(text)) ParsedRoutines[text] = Parse(text)[0];
		return text == null ? null : ParsedRoutines[text];
	}

	/// <summary>A function SQLite calls back; a SqlError in it is kept, since SQLite passes on only the text.</summary>
	void Fn(string name, Func<object[], object> f, bool deterministic = true) => Db.CreateFunction(name, (object[] a) => {
		try { return f(a.Select(x => x is DBNull ? null : x).ToArray()) ?? DBNull.Value; } catch (SqlError e) { FunctionError = e; throw; }
	}, deterministic);
	[ThreadStatic] static SqlError FunctionError;

	void RegisterFunction(string name) => Fn(name, args => {
		var f = (FunctionStatementBody)Routine(name, "FN");
		var frame = Frame(f.Parameters, p => { int i = f.Parameters.IndexOf(p); return i < args.Length ? (true, args[i]) : (false, null); });
		return Values.ToStorage(Values.Cast(Call(frame, f.StatementList, false), Translator.TypeName(this, ((ScalarFunctionReturnType)f.ReturnType).DataType), null, 0));
	});

	public static readonly string[] FixedRoles = { "public", "db_owner", "db_accessadmin", "db_securityadmin", "db_ddladmin", "db_datareader", "db_datawriter" };

	void RoleMember(string role, string member, bool add) {
		if (!FixedRoles.Contains(role, StringComparer.OrdinalIgnoreCase) && MetaKind(role) != "ROLE") throw new SqlError(15151, $"Cannot alter the role '{role}', because it does not exist or you do not have permission.");
		if (MetaKind(member) != "USER") throw new SqlError(15151, $"Cannot add the principal '{member}', because it does not exist or you do not have permission.");
		Sql($"DELETE FROM __StandIn WHERE name = {Translator.Str(role + "|" + member)}");
		if (add) SetMeta(role + "|" + member, "MEMBER", role);
	}

	void Ddl(TSqlStatement s, Translator t) {
		switch (s) {
			case FunctionStatementBody f when f.ReturnType is ScalarFunctionReturnType: {
				var name = f.Name.BaseIdentifier.Value;
				if (s is AlterFunctionStatement or CreateOrAlterFunctionStatement) Sql($"DELETE FROM __StandIn WHERE name = {Translator.Str(name)}");
				SetMeta(name, "FN", Text(s));
				RegisterFunction(name);
				break;
			}
			case ProcedureStatementBody p: {
				var name = p.ProcedureReference.Name.BaseIdentifier.Value;
				if (s is AlterProcedureStatement or CreateOrAlterProcedureStatement) Sql($"DELETE FROM __StandIn WHERE name = {Translator.Str(name)}");
				SetMeta(name, "P", Text(s));
				break;
			}
			case DropFunctionStatement or DropProcedureStatement:
				foreach (var o in ((DropObjectsStatement)s).Objects) {
					if (MetaKind(o.BaseIdentifier.Value) == null && !((DropObjectsStatement)s).IsIfExists) throw Error(3701, s is DropFunctionStatement ? "function" : "procedure", o.BaseIdentifier.Value);
					Sql($"DELETE FROM __StandIn WHERE name = {Translator.Str(o.BaseIdentifier.Value)}");
				}
				break;
			case CreateTypeUddtStatement ct: SetMeta(ct.Name.BaseIdentifier.Value, "TYPE", Translator.TypeName(this, ct.DataType)); break;
			case CreateDatabaseStatement cd: Server.CreateDatabase(cd.DatabaseName.Value, User); break;
			case DropDatabaseStatement dd: foreach (var d in dd.Databases) Server.DropDatabase(d.Value, dd.IsIfExists); break;
			case AlterDatabaseStatement ad: // compatibility level, user access, statistics options: SQLite has none of them
				foreach (var access in new[] { "SINGLE_USER", "RESTRICTED_USER", "MULTI_USER" }) if (Text(s).Contains(access, StringComparison.OrdinalIgnoreCase)) Server.UserAccess[ad.DatabaseName.Value] = access;
				break;
			case BackupDatabaseStatement b: Server.Backup(this, b); break;
			case RestoreStatement r: Server.Restore(this, r); break;
			case CreateLoginStatement cl when cl.Source is WindowsCreateLoginSource: Server.SetLogin(Server.WindowsAccount(cl.Name.Value), "U|"); break;
			case CreateLoginStatement cl: Server.SetLogin(cl.Name.Value, cl.Source is PasswordCreateLoginSource pw ? "S|" + Convert.ToString(Eval(pw.Password)) : "E|"); break;
			case DropLoginStatement dl: Server.SetLogin(dl.Name.Value, null); break;
			case CreateUserStatement cu:
				SetMeta(cu.Name.Value, "USER", cu.UserLoginOption?.UserLoginOptionType switch { UserLoginOptionType.Login => (Server.Login(cu.UserLoginOption.Identifier.Value)?.Split('|')[0] ?? throw new SqlError(15007, $"'{cu.UserLoginOption.Identifier.Value}' is not a valid login or you do not have permission.")) + "|" + cu.UserLoginOption.Identifier.Value, UserLoginOptionType.External => "E|", _ => "S|" });
				break;
			case DropUserStatement du: if (MetaKind(du.Name.Value) != "USER") throw new SqlError(15151, $"Cannot drop the user '{du.Name.Value}', because it does not exist or you do not have permission."); Sql($"DELETE FROM __StandIn WHERE name = {Translator.Str(du.Name.Value)} OR name LIKE {Translator.Str("%|" + du.Name.Value)}"); break;
			case CreateRoleStatement cr: SetMeta(cr.Name.Value, "ROLE", ""); break;
			case AlterServerRoleStatement { Action: AddMemberAlterRoleAction add } ar: Server.ServerRoleMember(ar.Name.Value, add.Member.Value, true); break;
			case AlterServerRoleStatement { Action: DropMemberAlterRoleAction drop } ar: Server.ServerRoleMember(ar.Name.Value, drop.Member.Value, false); break;
			case AlterRoleStatement { Action: AddMemberAlterRoleAction add } ar: RoleMember(ar.Name.Value, add.Member.Value, true); break;
			case AlterRoleStatement { Action: DropMemberAlterRoleAction drop } ar: RoleMember(ar.Name.Value, drop.Member.Value, false); break;
			case CreateTriggerStatement ct:
				if (ct.TriggerType == TriggerType.InsteadOf || ct.TriggerObject.TriggerScope != TriggerScope.Normal) throw Error(40517, "INSTEAD OF or DDL TRIGGER");
				SetMeta(ct.Name.BaseIdentifier.Value, "TR", Text(s));
				break;
			case DropTriggerStatement dt:
				foreach (var o in dt.Objects) {
					if (MetaKind(o.BaseIdentifier.Value) is not ("TR" or "TR-") && !dt.IsIfExists) throw Error(3701, "trigger", o.BaseIdentifier.Value);
					Sql($"DELETE FROM __StandIn WHERE name = {Translator.Str(o.BaseIdentifier.Value)}");
				}
				break;
			case EnableDisableTriggerStatement ed:
				foreach (var (name, _) in Meta("TR").Concat(Meta("TR-")).Where(tr => Trigger(tr.Name).TriggerObject.Name.BaseIdentifier.Value.Equals(ed.TriggerObject.Name.BaseIdentifier.Value, StringComparison.OrdinalIgnoreCase)
						&& (ed.All || ed.TriggerNames.Any(n => n.BaseIdentifier.Value.Equals(tr.Name, StringComparison.OrdinalIgnoreCase)))))
					Sql($"UPDATE __StandIn SET kind = {Translator.Str(ed.TriggerEnforcement == TriggerEnforcement.Enable ? "TR" : "TR-")} WHERE name = {Translator.Str(name)}");
				break;
			default:
				foreach (var sql in t.Ddl(s)) Sql(sql);
				break;
		}
		Catalog.Clear();
		Count(0, -1);
	}
	#endregion
}
