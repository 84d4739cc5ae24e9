/*
 * Holds a service name and machine name fixed at construction. Blank values become null, and a
 * machine name that refers to this computer is replaced by its DNS name, so Exists is true only
 * when both values survive.
 */
using System.ServiceProcess;

namespace Dalsavik.Libraries.Service {
	public class StaticServiceConfiguration : IServiceConfiguration {
		public string ServiceName {
			get;
			private set;
		}
		public string ServiceMachineName {
			get;
			private set;
		}
		public bool Exists {
			get {
				return ServiceName != null && ServiceMachineName != null;
			}
		}
		public StaticServiceConfiguration(
				[Dalsavik.Libraries.Translation.Invariant] string serviceMachineName,
				[Dalsavik.Libraries.Translation.Invariant] string serviceName
				) {
			// Null, empty and whitespace-only names are all treated as absent, which makes Exists
			// false.
			if (string.IsNullOrWhiteSpace(serviceMachineName)) {
				ServiceMachineName = null;
			}
			else if (DomainAndIP.IsThisComputer(serviceMachineName)) {
				// MAY INVOLVE CALLS OVER THE NET (TCP AND/OR UDP DEPENDING ON SETUP)
				ServiceMachineName = DomainAndIP.MyDnsName;
			}
			else {
				// Any other machine name is kept exactly as passed, without normalization.
				ServiceMachineName = serviceMachineName;
			}
			if (string.IsNullOrWhiteSpace(serviceName))
				ServiceName = null;
			else
				ServiceName = serviceName;
		}

	}
}
