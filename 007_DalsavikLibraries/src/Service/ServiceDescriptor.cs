/*
 * Describes a service by its executable path and the computer that hosts it. Remote descriptors
 * take the computer name as given, and local ones use this machine's name. Both resolve a relative
 * executable path against the entry assembly's folder. The version is read lazily from the
 * executable's assembly metadata and cached. Three abstract subclasses differ in how the service
 * name is held: fixed and non-null, possibly null and checked on read, or replaceable through a
 * setter.
 */
using System;
using System.IO;
using System.Reflection;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Service {
	// A class general enough to refer to all services that might be managed by our Service classes.
	[Invariant]
	public abstract class ServiceDescriptor {
		/// <summary>
		/// True only when the single-argument constructor was used, which also fills
		/// ServerComputerName from this machine.
		/// </summary>
		public readonly bool LocallyHostedService;
		public readonly string ServiceExecutableName;
		public readonly string ServerComputerName;

		[AttributeUsage(AttributeTargets.Field)]
		public class Parameter : Attribute { }

		protected ServiceDescriptor(string serverComputerName, string serviceExecutableName) {
			ServerComputerName = serverComputerName;
			LocallyHostedService = false;
			ServiceExecutableName = CanonicalizeServiceExecutableName(serviceExecutableName);
		}
		protected ServiceDescriptor(string serviceExecutableName) {
			ServerComputerName = System.Environment.MachineName;
			LocallyHostedService = true;
			ServiceExecutableName = CanonicalizeServiceExecutableName(serviceExecutableName);
		}
		/// <summary>
		/// Rooted paths pass through unchanged, and relative ones are joined to the entry
		/// assembly's directory, so "svc.exe" with an entry assembly at C:\App\host.exe becomes
		/// C:\App\svc.exe.
		/// </summary>
		private static string CanonicalizeServiceExecutableName(string serviceExecutableName) {
			return Path.IsPathRooted(serviceExecutableName)
					? serviceExecutableName
					: Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), serviceExecutableName)
					;
		}
		/// <summary>
		/// Cache for ServiceVersion, where null means the executable has not yet been read.
		/// </summary>
		private System.Version pServiceVersion = null;
		public System.Version ServiceVersion {
			get {
				if (pServiceVersion == null) {
					// LoadFrom loads the executable into the current application domain, so it
					// must be a managed assembly; if loading throws, the cache stays null and the
					// next read tries again.
					Assembly serviceAssembly = Assembly.LoadFrom(ServiceExecutableName);
					AssemblyName serviceName = serviceAssembly.GetName();
					pServiceVersion = new System.Version(serviceName.Version.ToString());
				}
				return pServiceVersion;
			}
		}
		public abstract string ServiceName {
			get ;
		}
		// Data about the service of general concern (even if not marked for management)
		public abstract string GenericServiceName {
			get;
		}
		public abstract string DisplayName {
			get;
		}
		public abstract string Description {
			get;
		}
	}
	// A class of service descriptors for services whose name is given and constant, possibly others are given, but
	// non-settable
	[Invariant]
	public abstract class FixedNameServiceDescriptor : ServiceDescriptor {
		/// <summary>
		/// Never null, because both constructors reject a null name before storing it.
		/// </summary>
		readonly string pServiceName;
		protected FixedNameServiceDescriptor(string serviceName, string serverComputerName, string serviceExecutableName)
			: base(serverComputerName, serviceExecutableName) {
			if (serviceName == null)
				throw new System.ArgumentNullException("serviceName");
			pServiceName = serviceName;
		}
		protected FixedNameServiceDescriptor(string serviceName, string serviceExecutableName)
			: base(serviceExecutableName) {
			if (serviceName == null)
				throw new System.ArgumentNullException("serviceName");
			pServiceName = serviceName;
		}
		public sealed override string ServiceName {
			get {
				return pServiceName;
			}
		}
		/// <summary>
		/// For a fixed name the generic name and the concrete name are the same string.
		/// </summary>
		public sealed override string GenericServiceName {
			get {
				return ServiceName;
			}
		}
	}
	// A service descriptor, initialized at construction, but which can later be changed.
	[Invariant]
	public abstract class VariableNameServiceDescriptor : ServiceDescriptor {
		/// <summary>
		/// May stay null after construction, and ServiceName throws InvalidOperationException until
		/// a value is present.
		/// </summary>
		protected string pServiceName = null;
		/// <summary>
		/// Unlike the service name, the generic name is neither checked for null nor changeable
		/// after construction.
		/// </summary>
		readonly string pGenericServiceName;
		protected VariableNameServiceDescriptor(string genericServiceName, string serviceName, string serverComputerName, string serviceExecutableName)
			: base(serverComputerName, serviceExecutableName) {
			pGenericServiceName = genericServiceName;
			pServiceName = serviceName;
		}
		protected VariableNameServiceDescriptor(string genericServiceName, string serviceName, string serviceExecutableName)
			: base(serviceExecutableName) {
			pGenericServiceName = genericServiceName;
			pServiceName = serviceName;
		}
		public sealed override string ServiceName {
			get {
				if (pServiceName == null)
					throw new System.InvalidOperationException();
				return pServiceName;
			}
		}
		public sealed override string GenericServiceName {
			get {
				return pGenericServiceName;
			}
		}
	}
	// A service descriptor, initialized at construction, which can later be changed by the user to
	// allow other then a compile-time designated name.
	[Invariant]
	public abstract class SettableNameServiceDescriptor : VariableNameServiceDescriptor {
		protected SettableNameServiceDescriptor(string genericServiceName, string serviceName, string serverComputerName, string serviceExecutableName)
			: base(genericServiceName, serviceName, serverComputerName, serviceExecutableName) {
		}
		protected SettableNameServiceDescriptor(string genericServiceName, string serviceName, string serviceExecutableName)
			: base(genericServiceName, serviceName, serviceExecutableName) {
		}

		/// <summary>
		/// Hides the sealed base property rather than overriding it, so the setter is reachable
		/// only through a reference typed as this class; both paths read the same field, and
		/// assigning null makes reads throw again.
		/// </summary>
		public new string ServiceName {
			get {
				return base.ServiceName;
			}
			set {
				pServiceName = value;
			}
		}
	}
}
