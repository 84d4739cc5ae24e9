using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Service;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The session on the TelvaLix services installed on a computer (dsServiceController): one row per service whose name
	/// starts with MBServicePrefix, read from the service's configuration in the registry. The database server and name
	/// are the service's Parameters; they and the start mode are the only values written back.
	/// </summary>
	public class ServiceSession : EnumerableDrivenSessionWithUpdate<string, ServiceConfiguration> {
		public const string MBServicePrefix = "TelvaLixService";
		public ServiceSession(IConnectionInformation connection, IServer server)
			: base(connection, server) {
		}
		public override DBI_Database Schema { get => dsServiceController.Schema; set { } }
		public override string ServerIdentification => GeneralKeyBuilder.I("Service Controller");
		/// <summary>
		/// The row Id of a service, the same every time for the same (case-insensitive) service name.
		/// </summary>
		public static object ServiceId([Invariant]string serviceName) {
			using (var md5 = MD5.Create())
				return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(serviceName.ToLowerInvariant())));
		}
		protected override IEnumerable<string> GetItemEnumerable(DBI_Table dbit) {
			using (var services = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(GeneralKeyBuilder.I(@"System\CurrentControlSet\Services")))
				return services == null ? new string[0] : services.GetSubKeyNames().Where(n => n.StartsWith(MBServicePrefix, StringComparison.OrdinalIgnoreCase)).ToArray();
		}
		protected override ServiceConfiguration PrepareItemForRead(string item) {
			return new ServiceConfiguration(item);
		}
		protected override ServiceConfiguration PrepareItemForWrite(string item) {
			return new ServiceConfiguration(item, true);
		}
		protected override void UnprepareItem(string item, ServiceConfiguration preparedItem) {
			preparedItem.Dispose();
		}
		protected override void BeginUpdate(ServiceConfiguration x) {
		}
		protected override void CommitUpdate(ServiceConfiguration x) {
		}
		protected override void GetEvaluators(DBI_Column sourceColumnSchema, out GetNormalColumnValue normalEvaluator, out SetNormalColumnValue normalUpdater, out GetExceptionColumnValue exceptionEvaluator) {
			var f = dsServiceController.Schema.T.ServiceController.F;
			string name = sourceColumnSchema.Name;
			exceptionEvaluator = e => null;
			normalUpdater = null;
			if (sourceColumnSchema == f.Id)
				normalEvaluator = c => ServiceId(c.ServiceName);
			else if (sourceColumnSchema == f.ServiceName)
				normalEvaluator = c => c.ServiceName;
			else if (sourceColumnSchema == f.DisplayName)
				normalEvaluator = c => c.DisplayName;
			else if (sourceColumnSchema == f.Description)
				normalEvaluator = c => c.Description;
			else if (sourceColumnSchema == f.ImagePath)
				normalEvaluator = c => c.ImagePath;
			else if (sourceColumnSchema == f.AccountName)
				normalEvaluator = c => c.AccountName;
			else if (sourceColumnSchema == f.StartMode) {
				normalEvaluator = c => c.Start;
				// The service control manager is asked only for a change.
				normalUpdater = (c, v) => {
					if (c.Start != (System.ServiceProcess.ServiceStartMode)v)
						c.Start = (System.ServiceProcess.ServiceStartMode)v;
				};
			}
			else if (sourceColumnSchema == f.DataBaseServer || sourceColumnSchema == f.DataBaseName) {
				normalEvaluator = c => c.Parameters?.Exist == true ? c.Parameters.GetValue(name) : null;
				normalUpdater = (c, v) => c.Parameters.SetValue(name, v ?? string.Empty);
			}
			else
				throw new GeneralException(KB.K("Unknown source column in ColumnEvaluator"));
		}
		/// <summary>
		/// The services of the given computer; only this computer's services can be reached.
		/// </summary>
		public class Connection : IConnectionInformation {
			public readonly string MachineName;
			public Connection([Invariant]string machineName) {
				MachineName = machineName;
			}
			public IServer CreateServer() {
				return new ServiceServer();
			}
			public string DisplayName => Strings.Format(KB.K("Services on {0}"), MachineName ?? Environment.MachineName);
			public string DisplayNameLowercase => DisplayName.ToLower();
			public AuthenticationCredentials Credentials => AuthenticationCredentials.Default;
			public string UserIdentification => Environment.UserName;
		}
		/// <summary>
		/// The start mode is an enum, which the enumerable-driven server maps to no column type: its column holds the enum value.
		/// </summary>
		private class ServiceServer : EnumerableDrivenServer, IServer {
			Type IServer.DataColumnType(TypeInfo typeInfo) {
				return typeInfo is EnumTypeInfo ? typeInfo.GenericMinimalNativeType() : DataColumnType(typeInfo);
			}
			void IServer.DataColumnConverters(TypeInfo typeInfo, out FromDSType from, out ToDSType to) {
				if (typeInfo is EnumTypeInfo) {
					from = GeneralFromConverter;
					to = GeneralToConverter;
				}
				else
					DataColumnConverters(typeInfo, out from, out to);
			}
			public override ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema) {
				return new ServiceSession(connectInfo, this);
			}
		}
	}
}
