using System;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Principal;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Service;
using Dalsavik.Libraries.Sql;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using MB3Client=Dalsavik.TelvaLix.Database.MB3Client;
using Exception = System.Exception;

namespace Dalsavik.TelvaLix.Database.Service {
	public class SQLServiceUserid {
		public enum AccessToDatabase {
			Yes,
			No,
			Unknown,
		}
		public SQLServiceUserid(string userid, string serverComputer, MB3Client.ConnectionDefinition dbConnection) {
			// When the service runs on a computer other than the SQL server, the well-known service accounts are seen
			// by the SQL server as the computer account (DOMAIN\computer_name$), so that is the name we must work with.
			// When the service runs on the same computer as the SQL server, the well-known accounts are used by their display names.

			Userid = userid;
			WorkingUserid = userid;
			ServerComputer = serverComputer;
			DBConnection = dbConnection;
			Error = null;
			if (!DomainAndIP.SameComputer(serverComputer, DBConnection.DBServer)) {
				if (string.Compare(Userid, Utilities.LOCALSERVICE_DISPLAYNAME, true) == 0 || string.Compare(Userid, Utilities.LOCALSERVICE_REGISTRYNAME, true) == 0)
					Error = new GeneralException(KB.K("Service is configured to run under user '{0}' and will not be able to access any database running on a different computer '{1}'. Use '{2}' instead"), Userid, DBConnection.DBServer, Utilities.NETWORKSERVICE_REGISTRYNAME);
				// Local service accounts only get an Error; these accounts are remapped to the
				// computer account instead.
				if (string.Compare(Userid, Utilities.LOCALADMIN_REGISTRYNAME, true) == 0 || string.Compare(Userid, Utilities.NETWORKSERVICE_DISPLAYNAME, true) == 0 || string.Compare(Userid, Utilities.NETWORKSERVICE_REGISTRYNAME, true) == 0) {
					// Ask the domain for its Netbios name to build the computer account name.
					// Take a look at http://msdn.microsoft.com/en-ca/library/windows/desktop/ms676787(v=vs.85).aspx for the gory details.
					try {
						// Builds the computer account name, e.g. domain NetBIOS name CORP and
						// server computer PC1 give "CORP\PC1$".
						WorkingUserid = Strings.IFormat("{0}\\{1}$", GetDomainNetBiosName(Domain.GetComputerDomain()), serverComputer);
					}
					catch (ActiveDirectoryObjectNotFoundException) {
					}
					catch (Exception e) {
						Error = new GeneralException(e, KB.K("User name '{0}' does not have permissions on active directory to obtain the domain name of the computer that the Windows Service for TelvaLix is running on"), userid);
					}
				}
			}
			else {
				if (string.Compare(Userid, Utilities.NETWORKSERVICE_REGISTRYNAME, true) == 0)
					// Replace the abstract name with the resolveable service account.
					WorkingUserid = Utilities.NETWORKSERVICE_DISPLAYNAME;
				else if (string.Compare(Userid, Utilities.LOCALSERVICE_REGISTRYNAME, true) == 0)
					WorkingUserid = Utilities.LOCALSERVICE_DISPLAYNAME;
			}
			// Don't bother verifying that this exists if it is a "Well-Known" account.
			if (Userid.StartsWith("NT AUTHORITY\\", StringComparison.InvariantCultureIgnoreCase))
				return;
			// Runs even when an Error was recorded above; a missing account throws rather than
			// setting Error.
			if (!AccountExists(WorkingUserid))
				throw new GeneralException(KB.K("The Windows Service for TelvaLix is configured to run under user '{0}' which is not a valid user"), userid);
		}
		/// <summary>
		/// True only when the name resolves to a SID that belongs to an account; an unresolvable
		/// name gives false, while other translation failures propagate.
		/// </summary>
		public static bool AccountExists(string name) {
			try {
				var ntAccount = new NTAccount(name);
				var securityIdentifier = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
				return securityIdentifier.IsAccountSid();
			}
			catch (IdentityNotMappedException) {
				return false; // that's OK, that happens when an account is not found
			}
		}
		/// <summary>
		/// If we haven't already done so, determine and cache whether these credentials have any right to access the given database
		/// </summary>
		public AccessToDatabase HasAccessToDatabase() {
			if (hasAccessToDatabaseSet)
				return hasAccessToDatabase;
			MB3Client dbconn = null;
			hasAccessToDatabase = AccessToDatabase.Unknown;
			// Set before the query so a failing or non-sysadmin check is not retried; the cached
			// value then stays Unknown.
			hasAccessToDatabaseSet = true; // so we don't keep retrying it

			try {
				dbconn = new MB3Client(DBConnection);
				// Test if we are a sysadmin. If not, we cannot find out whether the user has access.
				var idis = new IntegralTypeInfo(true, int.MinValue, int.MaxValue);
				var idb = new MSSqlLiteralCommandSpecification("SELECT IS_SRVROLEMEMBER('sysadmin', System_User)");
				int? result = (int?)IntegralTypeInfo.AsNativeType((dbconn.Session.ExecuteCommandReturningScalar(idis, idb)), typeof(int?));
				// Without sysadmin rights the per-user check cannot be trusted, so the answer is
				// Unknown and nothing more is asked.
				if (result != 1)
					return AccessToDatabase.Unknown;

				idb = new MSSqlLiteralCommandSpecification(Strings.IFormat("select dbo.mbfn_User_Has_TelvaLix_Access({0})", SqlUtilities.SqlLiteral(WorkingUserid)));
				int? result2 = (int?)IntegralTypeInfo.AsNativeType((dbconn.Session.ExecuteCommandReturningScalar(idis, idb)), typeof(int?));

				// A null scalar means the function gave no answer and stays Unknown; zero means No
				// and any other value Yes. Only this path caches a definite result.
				return hasAccessToDatabase = result2.HasValue ? (result2 == 0 ? AccessToDatabase.No : AccessToDatabase.Yes) : AccessToDatabase.Unknown;
			}
			catch (Exception) {
			}
			finally {
				if (dbconn != null)
					dbconn.CloseDatabase();
			}
			return hasAccessToDatabase;
		}
		/// <summary>
		/// If the account for service_userid does not currently have permissions to access the given database, grant access
		/// </summary>
		public bool GrantAccessToDatabase() {
			MB3Client dbconn = null;
			try {
				dbconn = new MB3Client(DBConnection);
				dbconn.Session.ExecuteCommand(new MSSqlLiteralCommandSpecification(Strings.IFormat("exec [mbsp_AddDataBaseUser] {0};", SqlUtilities.SqlLiteral(WorkingUserid))), null);
				// Updates the cached answer so a later HasAccessToDatabase call reports Yes
				// without querying.
				hasAccessToDatabase = AccessToDatabase.Yes;
				return true;
			}
			catch (Exception e) {
				// Failure is reported through Error, overwriting any earlier Error, and the method
				// returns false.
				Error = new GeneralException(e, KB.K("Unable to correct the permissions in the SQL Server for user {0}"), UseridFormatted);
			}
			finally {
				if (dbconn != null)
					dbconn.CloseDatabase();
			}
			return false;
		}

		public string Userid { [return: Invariant] get; private set; }
		public string WorkingUserid { [return: Invariant] get; private set; }
		public string ServerComputer { [return: Invariant] get; private set; }
		public MB3Client.ConnectionDefinition DBConnection { get; private set; }
		public string UseridFormatted {
			get {
				// Shows the working name alongside only when it differs from the configured name
				// and is not an NT AUTHORITY account.
				return WorkingUserid == Userid || WorkingUserid.ToUpper().StartsWith(KB.I("NT AUTHORITY"))
					? Strings.IFormat("'{0}'", Userid)
					: Strings.Format(KB.K("'{0}' (external name '{1}')"), Userid, WorkingUserid);
			}
		}
		private AccessToDatabase hasAccessToDatabase = AccessToDatabase.Unknown;
		private bool hasAccessToDatabaseSet;
		public GeneralException Error { get; private set; }

		/// <summary>
		/// Looks up the NetBIOS name of a domain in the forest's Partitions container by matching
		/// its DNS root. Returns an empty string when no matching partition has a NetBIOS name.
		/// </summary>
		public static string GetDomainNetBiosName(Domain domain) {
			DirectoryEntry rootDSEEntry = Forest.GetCurrentForest().RootDomain.GetDirectoryEntry();
			// The configuration partition sits under the forest root domain, whatever domain is
			// asked about.
			string ADPath = Strings.IFormat("LDAP://CN=Partitions,CN=Configuration,{0}", rootDSEEntry.Properties[KB.I("distinguishedName")].Value);
			using (DirectoryEntry partitionsEntry = new DirectoryEntry(ADPath)) {
				string netbiosName = string.Empty;
				using (DirectorySearcher searcher = new DirectorySearcher(partitionsEntry)) {
					searcher.Filter = Strings.IFormat("(&(nETBIOSName=*)(dnsRoot={0}))", domain.Name);
					searcher.PropertiesToLoad.AddRange(new[] {KB.I("dnsRoot"), KB.I("nETBIOSName")});
					var result = searcher.FindOne();
					if (result != null && result.Properties.Contains(KB.I("nETBIOSName")))
						netbiosName = result.Properties[KB.I("nETBIOSName")][0].ToString();
				}
				return netbiosName;
			}
		}
	}
}
