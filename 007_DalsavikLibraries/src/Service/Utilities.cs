/*
 * Translates between the display spelling and the registry spelling of three built-in Windows
 * service accounts. Matching ignores case, and any other name passes through unchanged.
 * IsComputerLocalName first converts a name to display form, so either spelling is recognised.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Service {
	public static class Utilities {
		public static readonly string NETWORKSERVICE_DISPLAYNAME = GeneralKeyBuilder.I(@"NT AUTHORITY\Network Service");
		public static readonly string NETWORKSERVICE_REGISTRYNAME = GeneralKeyBuilder.I(@"NT AUTHORITY\NetworkService");
		public static readonly string LOCALSERVICE_DISPLAYNAME = GeneralKeyBuilder.I(@"NT AUTHORITY\Local Service");
		public static readonly string LOCALSERVICE_REGISTRYNAME = GeneralKeyBuilder.I(@"NT AUTHORITY\LocalService");
		public static readonly string LOCALADMIN_DISPLAYNAME = GeneralKeyBuilder.I("LocalSystem");
		public static readonly string LOCALADMIN_REGISTRYNAME = GeneralKeyBuilder.I(@"NT AUTHORITY\SYSTEM");
		/// <summary>
		/// A case-insensitive match returns the display constant, so "nt authority\networkservice"
		/// yields the Network Service display name; null or unknown names come back as given.
		/// </summary>
		public static string UseridToDisplayName(string u) {
			if (string.Compare(u, NETWORKSERVICE_REGISTRYNAME, ignoreCase: true) == 0)
				return NETWORKSERVICE_DISPLAYNAME;
			if (string.Compare(u, LOCALSERVICE_REGISTRYNAME, ignoreCase: true) == 0)
				return LOCALSERVICE_DISPLAYNAME;
			if (string.Compare(u, LOCALADMIN_REGISTRYNAME, ignoreCase: true) == 0)
				return LOCALADMIN_DISPLAYNAME;
			return u;
		}

		/// <summary>
		/// Mirror of UseridToDisplayName, mapping a display spelling back to its registry spelling
		/// and returning unmatched input unchanged.
		/// </summary>
		public static string UseridToRegistryName(string u) {
			if (string.Compare(u, NETWORKSERVICE_DISPLAYNAME, ignoreCase: true) == 0)
				return NETWORKSERVICE_REGISTRYNAME;
			if (string.Compare(u, LOCALSERVICE_DISPLAYNAME, ignoreCase: true) == 0)
				return LOCALSERVICE_REGISTRYNAME;
			if (string.Compare(u, LOCALADMIN_DISPLAYNAME, ignoreCase: true) == 0)
				return LOCALADMIN_REGISTRYNAME;
			return u;
		}
		public static bool IsComputerLocalName(string u) {
			u = UseridToDisplayName(u);
			return string.Compare(u, NETWORKSERVICE_DISPLAYNAME, ignoreCase: true) == 0
					|| string.Compare(u, LOCALSERVICE_DISPLAYNAME, ignoreCase: true) == 0
					|| string.Compare(u, LOCALADMIN_DISPLAYNAME, ignoreCase: true) == 0
					;
		}
	}
}
