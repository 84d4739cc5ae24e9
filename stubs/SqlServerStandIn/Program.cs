// SQL Server stand-in for this project's tests and runs: SQL Server cannot run here and no package emulates it.
// It listens on 127.0.0.1 (port from the command line, default 1433), speaks TDS 7.4 (no encryption) to
// System.Data.SqlClient, parses T-SQL with Microsoft.SqlServer.TransactSql.ScriptDom and runs it on SQLite, one file
// <name>.sqlite per database in the data folder. It carries only what the project's code sends (see
// shared/survey/sqlserver.md §1-2); anything else gets a SQL Server-style error. Logins: 'sa' with any password, the
// Windows login of the account it runs as (integrated security), or those made by CREATE LOGIN, with the rights Security.cs tells. Triggers run after their statement; INSTEAD OF triggers are not supported.
//   usage: dotnet SqlServerStandIn.dll [port] [data folder]
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

public partial class Server {
	public readonly string DataFolder;
	public readonly ConcurrentDictionary<Session, byte> Sessions = new();
	public readonly ConcurrentDictionary<string, string> UserAccess = new(StringComparer.OrdinalIgnoreCase);
	readonly object FileLock = new();

	public static void Main(string[] args) {
		int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
		var server = new Server(Path.GetFullPath(args.Length > 1 ? args[1] : "data"));
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{port}, data in {server.DataFolder}");
		for (; ; ) {
			var client = listener.AcceptTcpClient();
			client.NoDelay = true;
			new Thread(() => new TdsConnection(client, server).Run()) { IsBackground = true }.Start();
		}
	}

	public Server(string dataFolder) {
		DataFolder = dataFolder;
		Directory.CreateDirectory(dataFolder);
		if (!File.Exists(PathOf("master"))) Connect(PathOf("master")).Dispose();
	}

	public string PathOf(string database) =>
		Directory.EnumerateFiles(DataFolder, "*.sqlite").FirstOrDefault(f => string.Equals(NameOf(f), database, StringComparison.OrdinalIgnoreCase))
		?? Path.Combine(DataFolder, database + ".sqlite");
	public string NameOf(string path) => Path.GetFileNameWithoutExtension(path);
	public IEnumerable<string> Databases => Directory.EnumerateFiles(DataFolder, "*.sqlite").Select(NameOf).OrderBy(n => n != "master").ThenBy(n => n);
	public object DatabaseId(string name) => Databases.ToList().FindIndex(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) is int i && i >= 0 ? (long)i + 1 : null;

	public SqliteConnection Connect(string path) {
		var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false, DefaultTimeout = 10 }.ToString());
		c.Open();
		using var cmd = c.CreateCommand();
		cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=10000; PRAGMA case_sensitive_like=OFF;";
		cmd.ExecuteNonQuery();
		return c;
	}

	public object Property(string name) => name?.ToLowerInvariant() switch {
		"productversion" => "10.50.6000.34",
		"productlevel" => "SP3",
		"edition" => "Developer Edition (64-bit)",
		"engineedition" => 3L,
		"machinename" or "servername" => Environment.MachineName,
		"isintegratedsecurityonly" => 0L,
		"instancedefaultdatapath" => DataFolder + Path.DirectorySeparatorChar,
		"collation" => "SQL_Latin1_General_CP1_CI_AS",
		_ => null,
	};

	/// <summary>The logins are kept in master's __StandIn: type (S, U or E) and, for S, the password.</summary>
	public string Login(string name) {
		using var c = Connect(PathOf("master"));
		using var cmd = c.CreateCommand();
		cmd.CommandText = "CREATE TABLE IF NOT EXISTS __StandIn (name TEXT COLLATE NOCASE PRIMARY KEY, kind TEXT, definition TEXT); SELECT definition FROM __StandIn WHERE kind = 'LOGIN' AND name = $n";
		cmd.Parameters.AddWithValue("$n", name);
		return cmd.ExecuteScalar() as string;
	}

	public List<(string Name, string Type)> Logins() {
		using var c = Connect(PathOf("master"));
		using var cmd = c.CreateCommand();
		cmd.CommandText = "CREATE TABLE IF NOT EXISTS __StandIn (name TEXT COLLATE NOCASE PRIMARY KEY, kind TEXT, definition TEXT); SELECT name, definition FROM __StandIn WHERE kind = 'LOGIN'";
		using var r = cmd.ExecuteReader();
		var list = new List<(string, string)> { ("sa", "S") };
		while (r.Read()) list.Add((r.GetString(0), r.GetString(1).Split('|')[0]));
		return list;
	}

	public void SetLogin(string name, string definition) {
		lock (FileLock) {
			if ((Login(name) != null || name.Equals("sa", StringComparison.OrdinalIgnoreCase)) == (definition != null))
				throw definition != null ? new SqlError(15025, $"The server principal '{name}' already exists.") : new SqlError(15151, $"Cannot drop the login '{name}', because it does not exist or you do not have permission.");
			using var c = Connect(PathOf("master"));
			using var cmd = c.CreateCommand();
			cmd.CommandText = definition == null ? "DELETE FROM __StandIn WHERE name = $n" : "INSERT INTO __StandIn VALUES ($n, 'LOGIN', $d)";
			cmd.Parameters.AddWithValue("$n", name); cmd.Parameters.AddWithValue("$d", (object)definition ?? DBNull.Value);
			cmd.ExecuteNonQuery();
		}
	}

	static void Delete(string path) { foreach (var x in new[] { "", "-wal", "-shm" }) File.Delete(path + x); }

	/// <summary>A new database, owned by the login that creates it (kept in its __StandIn as OWNER).</summary>
	public void CreateDatabase(string name, string owner) {
		lock (FileLock) {
			if (File.Exists(PathOf(name))) throw Session.Error(1801, name);
			using var c = Connect(PathOf(name));
			using var cmd = c.CreateCommand();
			cmd.CommandText = "CREATE TABLE __StandIn (name TEXT COLLATE NOCASE PRIMARY KEY, kind TEXT, definition TEXT); INSERT INTO __StandIn VALUES ('', 'OWNER', $o)";
			cmd.Parameters.AddWithValue("$o", owner);
			cmd.ExecuteNonQuery();
		}
	}

	/// <summary>The SID of a database's owner as sys.databases shows it: sa's is 0x01 (as sa owns master), another login's its own.</summary>
	public long OwnerSid(string database) {
		if (database.Equals("master", StringComparison.OrdinalIgnoreCase)) return 1;
		using var c = Connect(PathOf(database));
		using var cmd = c.CreateCommand();
		cmd.CommandText = "SELECT definition FROM __StandIn WHERE kind = 'OWNER'";
		var owner = cmd.ExecuteScalar() as string ?? "sa";
		return owner.Equals("sa", StringComparison.OrdinalIgnoreCase) ? 1 : Translator.Oid(owner);
	}

	public void DropDatabase(string name, bool ifExists) {
		lock (FileLock) {
			var path = PathOf(name);
			if (!File.Exists(path) || name.Equals("master", StringComparison.OrdinalIgnoreCase)) { if (ifExists) return; throw Session.Error(3701, "database", name); }
			if (Sessions.Keys.Any(s => s.Database.Equals(NameOf(path), StringComparison.OrdinalIgnoreCase))) throw Session.Error(3702, name);
			Delete(path);
			UserAccess.TryRemove(name, out _);
		}
	}

	static string Device(IList<DeviceInfo> devices, Session s) => Convert.ToString(s.Eval(devices[0].PhysicalDevice));

	/// <summary>BACKUP DATABASE: a copy of the database file (with the backup's name and date kept in it).</summary>
	public void Backup(Session s, BackupDatabaseStatement b) {
		var db = b.DatabaseName.Value ?? Convert.ToString(s.Eval(b.DatabaseName.ValueExpression));
		var file = Device(b.Devices, s);
		var name = b.Options.FirstOrDefault(o => o.OptionKind == BackupOptionKind.Name)?.Value is { } v ? Convert.ToString(s.Eval(v)) : db + "-Full Database Backup";
		if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(file)))) throw Session.Error(3201, file, "3(The system cannot find the path specified.)");
		File.Delete(file);
		using (var src = Connect(PathOf(db))) using (var dst = new SqliteConnection($"Data Source={file};Pooling=False")) {
			dst.Open();
			src.BackupDatabase(dst);
			using var cmd = dst.CreateCommand();
			cmd.CommandText = "PRAGMA journal_mode=DELETE; CREATE TABLE __StandInBackup (name TEXT, database TEXT, date TEXT); INSERT INTO __StandInBackup VALUES ($n, $d, $t)";
			cmd.Parameters.AddWithValue("$n", name); cmd.Parameters.AddWithValue("$d", db); cmd.Parameters.AddWithValue("$t", Values.FormatDateTime(DateTime.Now));
			cmd.ExecuteNonQuery();
		}
		long pages = new FileInfo(file).Length / 8192 + 1;
		s.Out?.Info($"Processed {pages} pages for database '{db}', file '{db}' on file 1.");
		s.Out?.Info($"BACKUP DATABASE successfully processed {pages} pages in 0.010 seconds (1.000 MB/sec).");
	}

	/// <summary>RESTORE DATABASE / HEADERONLY / FILELISTONLY on a backup that <see cref="Backup"/> wrote.</summary>
	public void Restore(Session s, RestoreStatement r) {
		var file = Device(r.Devices, s);
		if (!File.Exists(file)) throw Session.Error(3201, file, "2(The system cannot find the file specified.)");
		object[] header;
		using (var c = new SqliteConnection($"Data Source={file};Pooling=False;Mode=ReadOnly")) {
			c.Open();
			using var cmd = c.CreateCommand();
			cmd.CommandText = "SELECT name, database, date FROM __StandInBackup";
			using var rd = cmd.ExecuteReader();
			if (!rd.Read()) throw new SqlError(3241, "The media family on device '" + file + "' is incorrectly formed. SQL Server cannot process this media family.");
			header = new object[] { rd.GetString(0), rd.GetString(1), rd.GetString(2) };
		}
		switch (r.Kind) {
			case RestoreStatementKind.HeaderOnly:
				s.Out?.Rows(new Column[] { new("Position", "SMALLINT"), new("BackupName", "NVARCHAR"), new("BackupType", "TINYINT"), new("BackupTypeDescription", "NVARCHAR"), new("DatabaseName", "NVARCHAR"), new("BackupStartDate", "DATETIME"), new("SoftwareVersionMajor", "INT"), new("SoftwareVersionMinor", "INT"), new("SoftwareVersionBuild", "INT") },
					new[] { new object[] { 1L, header[0], 1L, "Database", header[1], header[2], 10L, 50L, 6000L } });
				return;
			case RestoreStatementKind.FileListOnly:
				s.Out?.Rows(new Column[] { new("LogicalName", "NVARCHAR"), new("PhysicalName", "NVARCHAR"), new("Type", "NVARCHAR"), new("FileId", "BIGINT") },
					new[] { new object[] { (string)header[1], PathOf((string)header[1]), "D", 1L }, new object[] { header[1] + "_log", PathOf((string)header[1]) + "-wal", "L", 2L } });
				return;
			case RestoreStatementKind.Database:
				var db = r.DatabaseName.Value ?? Convert.ToString(s.Eval(r.DatabaseName.ValueExpression));
				bool replace = r.Options.Any(o => o.OptionKind == RestoreOptionKind.Replace);
				lock (FileLock) {
					var path = PathOf(db);
					if (File.Exists(path) && !replace && !db.Equals((string)header[1], StringComparison.OrdinalIgnoreCase))
						throw new SqlError(3154, "The backup set holds a backup of a database other than the existing '" + db + "' database.");
					if (Sessions.Keys.Any(x => x != s && x.Database.Equals(db, StringComparison.OrdinalIgnoreCase))) throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
					Delete(path);
					File.Copy(file, path);
					using var c = Connect(path);
					using var cmd = c.CreateCommand();
					cmd.CommandText = "DROP TABLE __StandInBackup";
					cmd.ExecuteNonQuery();
				}
				s.Out?.Info($"RESTORE DATABASE successfully processed {new FileInfo(file).Length / 8192 + 1} pages in 0.010 seconds (1.000 MB/sec).");
				return;
		}
		throw Session.Error(40517, "RESTORE " + r.Kind);
	}
}
