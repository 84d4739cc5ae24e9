using System;
using System.Diagnostics;
using System.IO;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.TelvaLix.TelvaLixServiceConfiguration;
using Microsoft.Win32;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>
	/// The verbs of TelvaLixServiceConfiguration (021), each parsed and run through its Definition.
	/// </summary>
	public class ServiceConfigurationTests
	{
		public ServiceConfigurationTests()
		{
			if (Application.Instance == null)
				new Program();
			if (Application.Instance.QueryInterface<ITblDrivenApplication>() == null)
				new Program.TblDefaults(Application.Instance);
		}

		[Fact]
		public void SetParametersStoresTheDatabaseInTheServiceParameters()
		{
			string name = "TelvaLixServiceTest" + Guid.NewGuid().ToString("N");
			string key = @"System\CurrentControlSet\Services\" + name;
			using (var k = Registry.LocalMachine.CreateSubKey(key)) {
				k.SetValue("Start", 2); // Automatic
				k.SetValue("DisplayName", "TelvaLix test service");
			}
			try {
				var verb = new SetParametersVerb.Definition();
				verb.Parse("/ServiceCode:" + name, "/Connection:Server=db1", "/DataBaseServer:127.0.0.1,14330", "/DataBaseName:Org1");
				verb.CheckRequired();
				verb.RunVerb();
				using (var p = Registry.LocalMachine.OpenSubKey(key + @"\Parameters")) {
					Assert.Equal("127.0.0.1,14330", p.GetValue("DataBaseServer"));
					Assert.Equal("Org1", p.GetValue("DataBaseName"));
				}
			}
			finally {
				Registry.LocalMachine.DeleteSubKeyTree(key);
			}
		}

		[Fact]
		public void SetParametersRequiresItsOptions()
		{
			var verb = new SetParametersVerb.Definition();
			verb.Parse("/ServiceCode:TelvaLixService", "/DataBaseServer:s", "/DataBaseName:d");
			Assert.ThrowsAny<System.Exception>(() => verb.CheckRequired());
		}

		/// <summary>
		/// Mono's event log kept in files (MONO_EVENTLOG_TYPE=local) stands in for the Windows one.
		/// </summary>
		[Fact]
		public void ClearEventLogEmptiesTheTelvaLixLog()
		{
			string store = Path.Combine(Path.GetTempPath(), "eventlog-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + store);
			try {
				var verb = new ClearEventLogVerb.Definition();
				var e = Assert.Throws<GeneralException>(() => verb.RunVerb());
				Assert.StartsWith("Cannot clear the TelvaLix event log", e.Message);
				EventLog.CreateEventSource("TelvaLixTests", "TelvaLix");
				EventLog.WriteEntry("TelvaLixTests", "a message");
				Assert.Single(new EventLog("TelvaLix").Entries);
				verb.RunVerb();
				Assert.Empty(new EventLog("TelvaLix").Entries);
			}
			finally {
				Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
				try { Directory.Delete(store, true); } catch (IOException) { }
			}
		}
	}
}
