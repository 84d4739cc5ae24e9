using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>Starts stubs/SqlServerStandIn (built beside the tests by Dalsavik.Tests.csproj) on a free port with a temp data folder.</summary>
	public class SqlServerStandInFixture : IDisposable
	{
		readonly Process Server;
		readonly string DataFolder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
		public readonly int Port;

		public SqlServerStandInFixture()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServerStandIn", "SqlServerStandIn.dll");
			Server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" {Port} \"{DataFolder}\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			for (var until = DateTime.Now.AddSeconds(30); ; Thread.Sleep(200)) {
				if (Server.HasExited) throw new InvalidOperationException("The SQL Server stand-in stopped: " + Server.StandardError.ReadToEnd());
				try { using (new TcpClient("127.0.0.1", Port)) break; } catch (SocketException) when (DateTime.Now < until) { }
			}
		}

		public SqlConnection Open(string database)
		{
			var c = new SqlConnection($"Data Source=127.0.0.1,{Port};User ID=sa;Password=pw;Initial Catalog={database};Pooling=false;Connect Timeout=10");
			c.Open();
			return c;
		}

		public void Dispose()
		{
			if (!Server.HasExited) Server.Kill();
			Server.WaitForExit(5000);
			try { Directory.Delete(DataFolder, true); } catch (IOException) { }
		}
	}

	public class SqlServerStandInTests : IClassFixture<SqlServerStandInFixture>
	{
		readonly SqlServerStandInFixture Fixture;
		public SqlServerStandInTests(SqlServerStandInFixture fixture) { Fixture = fixture; }

		static int Execute(SqlConnection c, SqlTransaction tx, string sql, params object[] values)
		{
			using (var cmd = new SqlCommand(sql, c, tx)) {
				for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@_P" + i, values[i]);
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>A database with a table as MSSqlSession creates them (CREATE TABLE, then ALTER TABLE ADD PRIMARY KEY).</summary>
		SqlConnection NewDatabase()
		{
			var name = "D" + Guid.NewGuid().ToString("N");
			using (var master = Fixture.Open("master"))
				Execute(master, null, $"create database \"{name}\" collate SQL_Latin1_General_CP1_CI_AS");
			var c = Fixture.Open(name);
			Execute(c, null, "CREATE TABLE dbo.\"Unit\" (\"Id\" UNIQUEIDENTIFIER NOT NULL, \"Code\" NVARCHAR(50) NOT NULL, \"Since\" DATETIME NULL, \"Cost\" MONEY NULL, \"Hidden\" BIT NOT NULL)");
			Execute(c, null, "ALTER TABLE dbo.\"Unit\" ADD PRIMARY KEY (\"Id\")");
			return c;
		}

		const string Insert = "INSERT INTO \"Unit\"( \"Id\", \"Code\", \"Since\", \"Cost\", \"Hidden\") SELECT @_P0, @_P1, @_P2, @_P3, @_P4";

		[Fact]
		public void RowsGoInAndComeBackWithTheirTypesAndDuplicateKeysGet2627()
		{
			using (var c = NewDatabase()) {
				var id = Guid.NewGuid();
				var since = new DateTime(2024, 3, 5, 7, 8, 9, 10);
				Assert.Equal(1, Execute(c, null, Insert, id, "Pump 1", since, 12.3456m, false));
				Assert.Equal(1, Execute(c, null, Insert, Guid.NewGuid(), "Pump 2", DBNull.Value, DBNull.Value, true));

				var table = new DataTable();
				using (var cmd = new SqlCommand("SELECT T0.\"Id\" AS \"Id\", T0.\"Code\" AS \"Code\", T0.\"Since\" AS \"Since\", T0.\"Cost\" AS \"Cost\" FROM \"Unit\" AS T0 WHERE T0.\"Code\" = @_P0 AND T0.\"Hidden\" = 0", c)) {
					cmd.Parameters.Add("@_P0", SqlDbType.NVarChar, -1).Value = "PUMP 1"; // the server's collation is case-insensitive
					new SqlDataAdapter(cmd).Fill(table);
				}
				var row = Assert.Single(table.Rows.Cast<DataRow>());
				Assert.Equal(id, row["Id"]);
				Assert.Equal("Pump 1", row["Code"]);
				Assert.Equal(since, row["Since"]); // 10 ms is a whole number of DATETIME's 1/300 s ticks
				Assert.Equal(12.3456m, row["Cost"]);

				var e = Assert.Throws<SqlException>(() => Execute(c, null, Insert, id, "Pump 3", since, 1m, false));
				Assert.Equal(2627, e.Number);
			}
		}

		[Fact]
		public void ThreePartNamesReachTheNamedDatabases()
		{
			using (var a = NewDatabase())
			using (var b = NewDatabase())
			using (var master = Fixture.Open("master")) {
				Execute(a, null, Insert, Guid.NewGuid(), "Pump 1", DBNull.Value, 5m, false);
				using (var tx = master.BeginTransaction()) {
					Assert.Equal(1, Execute(master, tx, $"INSERT INTO \"{b.Database}\".dbo.\"Unit\" (\"Id\", \"Code\", \"Cost\", \"Hidden\") SELECT \"Id\", \"Code\" + '*', \"Cost\" * 2, 1 FROM [{a.Database}]..[Unit]"));
					tx.Commit();
				}
				using (var cmd = new SqlCommand("SELECT \"Code\", \"Cost\" FROM \"Unit\"", b))
				using (var r = cmd.ExecuteReader()) {
					Assert.True(r.Read());
					Assert.Equal("Pump 1*|10.0000", r.GetString(0) + "|" + r.GetDecimal(1));
				}
			}
		}

		[Fact]
		public void RollbackUndoesAndRowCountsAreExact()
		{
			using (var c = NewDatabase()) {
				var id = Guid.NewGuid();
				Execute(c, null, Insert, id, "Kept", DBNull.Value, DBNull.Value, false);
				using (var tx = c.BeginTransaction(IsolationLevel.ReadCommitted)) {
					Execute(c, tx, Insert, Guid.NewGuid(), "Undone", DBNull.Value, DBNull.Value, false);
					Assert.Equal(2, Execute(c, tx, "UPDATE \"Unit\" SET \"Hidden\" = @_P0 FROM \"Unit\" AS T0 WHERE T0.\"Hidden\" = 0", true));
					tx.Rollback();
				}
				// the optimistic concurrency check of SqlClient relies on 0 for a row that no longer matches
				Assert.Equal(0, Execute(c, null, "UPDATE \"Unit\" SET \"Code\" = @_P0 FROM \"Unit\" AS T0 WHERE T0.\"Id\" = @_P1 AND T0.\"Code\" = @_P2", "New", id, "Old"));
				Assert.Equal(1, Execute(c, null, "DELETE \"Unit\" FROM \"Unit\" AS T0 WHERE T0.\"Id\" = @_P0 AND T0.\"Hidden\" = 0", id));
				using (var cmd = new SqlCommand("SELECT COUNT(*) FROM \"Unit\"", c))
					Assert.Equal(0, cmd.ExecuteScalar());
			}
		}
	}
}
