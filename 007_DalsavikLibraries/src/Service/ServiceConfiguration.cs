using System;
using System.ComponentModel;
using Dalsavik.Libraries.Translation;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.Service {
	public class ServiceConfiguration
		: IDisposable {
		public string AccountName { [Invariant] get {
			// A missing or empty ObjectName value, and the name LocalSystem, are both reported as
			// NT AUTHORITY\SYSTEM. The comparison is case-sensitive.
			var objectName = (string)ServiceKey.GetValue(GeneralKeyBuilder.I("ObjectName"));
			if (!string.IsNullOrEmpty(objectName))
				return string.Compare(objectName, GeneralKeyBuilder.I("LocalSystem")) == 0
					? @"NT AUTHORITY\SYSTEM"
					: objectName;
			return @"NT AUTHORITY\SYSTEM";
		}
		}

		/// <summary>
		/// The value is written as a plain string registry value; the kind is set explicitly.
		/// </summary>
		public string ImagePath { get {return (string)ServiceKey.GetValue(GeneralKeyBuilder.I("ImagePath"));} set {ServiceKey.SetValue(GeneralKeyBuilder.I("ImagePath"), value, Microsoft.Win32.RegistryValueKind.String);} }
		public string Description { get {return (string)ServiceKey.GetValue(GeneralKeyBuilder.I("Description"));} set { ServiceKey.SetValue(GeneralKeyBuilder.I("Description"), value); } }
		/// <summary>
		/// Reads and writes both use the registry.
		/// </summary>
		public string DisplayName { get {return (string)ServiceKey.GetValue(GeneralKeyBuilder.I("DisplayName"));} set { ServiceKey.SetValue(GeneralKeyBuilder.I("DisplayName"), value); } }
		/// <summary>
		/// The registry value is read back and cast straight to ServiceStartMode. Writes go through
		/// the service control manager instead of the registry.
		/// </summary>
		public System.ServiceProcess.ServiceStartMode Start { get {return (System.ServiceProcess.ServiceStartMode)ServiceKey.GetValue(GeneralKeyBuilder.I("Start"));} set {ServiceHelper.ChangeStartMode(Controller, value);} }
		public System.ServiceProcess.ServiceType Type { get {return (System.ServiceProcess.ServiceType)ServiceKey.GetValue(GeneralKeyBuilder.I("Type"));} set {throw new NotSupportedException();} }

		/// <summary>
		/// Labels and values line up by position: label i describes value i.
		/// </summary>
		private static readonly Key[] ServiceStartModeLabels = { KB.K("Automatic"), KB.K("Disabled"), KB.K("Manual") };
		private static readonly object[] ServiceStartModeValues = { System.ServiceProcess.ServiceStartMode.Automatic, System.ServiceProcess.ServiceStartMode.Disabled, System.ServiceProcess.ServiceStartMode.Manual };
		public static EnumValueTextRepresentations ServiceStartModeProvider =
			new EnumValueTextRepresentations(ServiceStartModeLabels, null, ServiceStartModeValues, 1);
		#region ServiceHelper
		/// <summary>
		/// ServiceHelper, including the ability to modify the start mode.
		/// This class provides routines not existing in the standard C# ServiceController class:
		///		- Changing service configuration data directly
		/// NOTE: This class does not provide a mechanism to change the current state of the service.  You
		/// can do this with the methods already provided in the ServiceController class.
		/// </summary>
		private static class ServiceHelper {
			//Enumerations used to specify access rights.
			private const UInt32 SERVICE_NO_CHANGE = 0xFFFFFFFF;
			private const UInt32 SERVICE_QUERY_CONFIG = 0x00000001;
			private const UInt32 SERVICE_CHANGE_CONFIG = 0x00000002;
			private const UInt32 SC_MANAGER_ALL_ACCESS = 983103;

			//These are the external calls that will be used.  A brief description will
			//follow each description.  For more in depth information, visit the MSDN library
			//and look up the SC APIs.

			//Open a service.
			[System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "OpenService", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
			static extern IntPtr OpenService(
				  IntPtr hSCManager,    //SCManager database.
				  string lpServiceName,   //Name of service.
				  uint dwDesiredAccess);   //Desired access.

			//Open the SC Manager database.
			[System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "OpenSCManagerW", ExactSpelling=true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
			public static extern IntPtr OpenSCManager(
				  string machineName,   //Machine Name where the DB resides.
				  string databaseName,   //Name of the db.  Pass in NULL.
				  uint dwAccess);    //Access rights.

			//Change the service configuration.
			[System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "ChangeServiceConfig", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
			public static extern bool ChangeServiceConfig(
				  IntPtr hService,     //Service Handle.
				  uint nServiceType,    //Type of service.
				  uint nStartType,     //When to start service.
				  uint nErrorControl,   //Severity if service fails to start.
				  string lpBinaryPathName,  //Pathname of service binary.
				  string lpLoadOrderGroup,  //Service order group.
				  IntPtr lpdwTagId,    //Variable to get tag identifier.
				  [System.Runtime.InteropServices.In] char[] lpDependencies, //List of dependencies.
				  string lpServiceStartName, //Name of account service runs under.
				  string lpPassword,    //Password for service account.
				  string lpDisplayName);   //Name to display for service.


			/// Change the start mode of a service
			public static void ChangeStartMode(System.ServiceProcess.ServiceController svc, System.ServiceProcess.ServiceStartMode mode) {
				// A handle of zero means the database could not be opened; the reason is in the
				// last Win32 error.
				IntPtr scManagerHandle = OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);
				if (scManagerHandle == IntPtr.Zero)
					throw new System.Runtime.InteropServices.ExternalException(GeneralKeyBuilder.I("Open Service Manager Error"));

				// Only query and change-config rights are requested for the service handle.
				IntPtr serviceHandle = OpenService(scManagerHandle, svc.ServiceName, SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG);
				if (serviceHandle == IntPtr.Zero)
					throw new System.Runtime.InteropServices.ExternalException(GeneralKeyBuilder.I("Open Service Error"));

				// SERVICE_NO_CHANGE, together with null strings and null pointers, leaves every
				// setting except the start type unchanged. The handles opened above are not closed
				// on any path.
				bool result = ChangeServiceConfig(
										serviceHandle,
										SERVICE_NO_CHANGE,
										(UInt32)mode,
										SERVICE_NO_CHANGE,
										null,
										null,
										IntPtr.Zero,
										null,
										null,
										null,
										null);

				if (!result) {
					//Throw an informative exception detailing why the call failed.
					int nError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
					var apiError = new System.ComponentModel.Win32Exception(nError);
					throw new System.Runtime.InteropServices.ExternalException(Strings.IFormat("Could not change service start type: {0}", apiError.Message));
				}
			}
		}
		#endregion ServiceHelper

		public ServiceConfiguration([Invariant]string serviceName, bool writeAccess = false) {
			ServiceName = serviceName;
			Controller = new System.ServiceProcess.ServiceController(serviceName);
			// The key path is opened one level at a time, so each intermediate key has to be
			// closed in the finally block below.
			Microsoft.Win32.RegistryKey system = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(GeneralKeyBuilder.I("System"));
			Microsoft.Win32.RegistryKey currentControlSet = system.OpenSubKey(GeneralKeyBuilder.I("CurrentControlSet"));
			Microsoft.Win32.RegistryKey services = currentControlSet.OpenSubKey(GeneralKeyBuilder.I("Services"));
			try {
				// A missing service leaves ServiceKey null. Exists then reports false, and the
				// property getters throw NullReferenceException.
				ServiceKey = services.OpenSubKey(ServiceName, writeAccess);
				if (ServiceKey != null)
					try {
						// With write access the Parameters key is created if it is missing;
						// read-only access opens it if present. Any failure leaves Parameters
						// null.
						Parameters = new RegistryPersistentParameters(
							writeAccess
								? ServiceKey.CreateSubKey(GeneralKeyBuilder.I("Parameters"), writeAccess ? Microsoft.Win32.RegistryKeyPermissionCheck.ReadWriteSubTree : Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree)
								: ServiceKey.OpenSubKey(GeneralKeyBuilder.I("Parameters")));
					} catch (Exception) {
					}
			} finally {
				services.Close();
				currentControlSet.Close();
				system.Close();
			}
		}
		public bool Exists {get {return ServiceKey != null;}}
		public void Dispose() {
			if (ServiceKey != null) {
				// The key is set to null after closing, so Dispose can be called more than once.
				// The ServiceController is not disposed here.
				ServiceKey.Close();
				ServiceKey = null;
			}
		}
		public readonly string ServiceName;
		private Microsoft.Win32.RegistryKey ServiceKey;
		public IPersistentParameters Parameters;
		private System.ServiceProcess.ServiceController Controller;
	}
}
