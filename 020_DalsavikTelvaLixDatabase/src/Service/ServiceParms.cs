using System.Security.Principal;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Service;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database.Service {
	// Define the parameters necessary to perform[un]installation.
	[Invariant]
	public struct ServiceParms {
		private string pServiceComputer;
		/// <summary>
		/// A blank value becomes this machine's DNS name, so Clear leaves a name here rather than
		/// null.
		/// </summary>
		public string ServiceComputer { get { return pServiceComputer; } set { pServiceComputer = string.IsNullOrWhiteSpace(value) ? DomainAndIP.MyDnsName : value; } }
		public string ServiceCode;
		public string MBVersion;
		// null means use network service credentials
		private string pServiceUserid;
		/// <summary>
		/// Blank becomes null, which means the network service account.
		/// </summary>
		public string ServiceUserid { get { return pServiceUserid; } set { pServiceUserid = string.IsNullOrWhiteSpace(value) ? null : value; } }
		private string pServicePassword;
		public string ServicePassword { get { return pServicePassword; } set { pServicePassword = string.IsNullOrWhiteSpace(value) ? null : value; } }
		public SQLConnectionInfo ConnectionInfo;

		/// <summary>
		/// Comparisons other than the password's ignore case, so an incoming value differing only in
		/// letter case leaves the current one in place. Returns a copy of this struct after the update.
		/// </summary>
		public ServiceParms UpdateWith(ServiceParms n) {
			if (string.Compare(ServiceComputer, n.ServiceComputer, true) != 0)
				ServiceComputer = n.ServiceComputer;
			if (string.Compare(ServiceCode, n.ServiceCode, true) != 0)
				ServiceCode = n.ServiceCode;
			if (string.Compare(MBVersion, n.MBVersion, true) != 0)
				MBVersion = n.MBVersion;
			if (string.Compare(ServiceUserid, n.ServiceUserid, true) != 0)
				ServiceUserid = n.ServiceUserid;
			if (string.CompareOrdinal(ServicePassword, n.ServicePassword) != 0)
				ServicePassword = n.ServicePassword;
			// When ConnectionInfo is already set, n.ConnectionInfo must be non-null.
			if (ConnectionInfo == null || ConnectionInfo.ConnectionString != n.ConnectionInfo.ConnectionString)
				ConnectionInfo = n.ConnectionInfo;
			return this;
		}

		/// <summary>
		/// ServiceCode and ConnectionInfo are left as they are.
		/// </summary>
		public void Clear() {
			ServiceUserid = null;
			ServicePassword = null;
			ServiceComputer = null;
			MBVersion = null;
		}

		// This particular accessor interprets the null as meaning the standard network service account.
		public string WorkingServiceUserid { get { return ServiceUserid == null ? Utilities.NETWORKSERVICE_REGISTRYNAME : Utilities.UseridToRegistryName(ServiceUserid); } }
		public string SqlUseridFormatted {
			get {
				// An explicit SQL userid takes precedence over the service account.
				string sqlName = Utilities.UseridToDisplayName(ConnectionInfo.SqlUserid ?? WorkingServiceUserid);
				string computedName = Utilities.IsComputerLocalName(sqlName) ? getExternalMachineUserid(sqlName) : null;
				if (computedName == null)
					return sqlName;
				else if (Utilities.IsComputerLocalName(sqlName))
					return Strings.Format(KB.K("'{0}' (external name '{1}')"), sqlName, computedName);
				else
					return Strings.IFormat("'{0}'", sqlName);
			}
		}

		public string ServiceUseridAsSqlUserid {
			get {
				string serviceEffectiveUserid = Utilities.UseridToDisplayName(WorkingServiceUserid);
				// A computer-local account on another service computer is given in the
				// machine-account form, or null when no domain is found.
				if (DomainAndIP.IsThisComputer(ServiceComputer))
					return serviceEffectiveUserid;
				else if (ServiceComputer != null && Utilities.IsComputerLocalName(WorkingServiceUserid))
					return getExternalMachineUserid(serviceEffectiveUserid);
				else
					return serviceEffectiveUserid;
			}
		}
		private string getExternalMachineUserid(string u) {
			var domain = DomainAndIP.GetDomainName();
			// Form is "domain\machine$" with the service computer's machine name (the part of its DNS name before the first dot), or null outside a domain.
			return domain == null ? null : Strings.IFormat("{0}\\{1}$", domain, ServiceComputer == null || DomainAndIP.IsThisComputer(ServiceComputer) ? System.Environment.MachineName : ServiceComputer.Split('.')[0]);
		}
		// Until we figure out how .TranslateToSid is supposed to work, we need the explicit test for the
		// builtin accounts.
		public bool WindowsAccountExists {
			get {
				string n = WorkingServiceUserid;
				// Built-in accounts are taken as existing without a lookup.
				if (n == Utilities.LOCALADMIN_REGISTRYNAME || n == Utilities.LOCALSERVICE_REGISTRYNAME || n == Utilities.NETWORKSERVICE_REGISTRYNAME)
					return true;
				try {
					var ntu = new NTAccount(n);
					var sid = (SecurityIdentifier)ntu.Translate(typeof(SecurityIdentifier));
					// Some userids (i.e. a null ComputerDomain) make SecurityIdentifier throw an exception,
					// others (i.e. a name created without a domain and with no machine name prefix) silently
					// give us the wrong account (null account SidToUseridName), so we now test for name validity.
					return sid.IsAccountSid();
				} catch (IdentityNotMappedException) {
					// Only an unmapped name means "does not exist"; other exceptions propagate.
					return false;
				}
			}
		}
	}
}
