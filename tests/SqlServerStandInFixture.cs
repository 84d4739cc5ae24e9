using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.TelvaLix;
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

		/// <summary>Windows authentication on this stand-in, which Mono's SqlClient does through Kerberos: build/kerberos.sh makes the service principal for its port.</summary>
		public void AllowWindowsAuthentication()
		{
			var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "build", "kerberos.sh");
			using (var kerberos = Process.Start(new ProcessStartInfo("bash", $"\"{script}\" {Port}") { UseShellExecute = false })) {
				kerberos.WaitForExit();
				if (kerberos.ExitCode != 0) throw new InvalidOperationException("build/kerberos.sh failed for port " + Port);
			}
		}

		/// <summary>This account as a user of the organization, allowed every table operation (the main window identifies it and loads its permissions).</summary>
		public void AddUser(string database)
		{
			using (var c = Open(database))
			using (var cmd = new SqlCommand("DECLARE @C uniqueidentifier = NEWID(), @P uniqueidentifier = NEWID(); INSERT INTO \"Contact\" (\"Id\", \"Code\") VALUES (@C, @U); INSERT INTO \"Principal\" (\"Id\") VALUES (@P); INSERT INTO \"User\" (\"Id\", \"ContactID\", \"PrincipalID\", \"AuthenticationCredential\") VALUES (NEWID(), @C, @P, @U); INSERT INTO \"Permission\" (\"Id\", \"PrincipalID\", \"PermissionPathPattern\") VALUES (NEWID(), @P, 'Table.*.*')", c)) {
				cmd.Parameters.AddWithValue("@U", Dalsavik.Libraries.Application.Instance.UserName);
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>The organization database of the connection, made with the data a new organization starts with (as Create New Organization makes it).</summary>
		public static MB3Client CreateOrganization(MB3Client.ConnectionDefinition connection, string organizationName = "Org")
		{
			var created = new MB3Client(connection, connection.ConnectionInformation.CreateServer().CreateDatabase(connection.ConnectionInformation, dsMB.Schema));
			DatabaseCreation.SetMinimalData(created, MBUpgrader.UpgradeInformation.LatestDBVersion, organizationName);
			return created;
		}

		public void Dispose()
		{
			if (!Server.HasExited) Server.Kill();
			Server.WaitForExit(5000);
			try { Directory.Delete(DataFolder, true); } catch (IOException) { }
		}
	}
}
