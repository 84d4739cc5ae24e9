namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// This class is for configurating mapping from LDAP attributes to TelvaLix user account.
	/// </summary>
	internal static class UserPrincipalFromDirectoryService {

		/// <summary>
		/// User account attribute mapping for LDAP attributes
		/// </summary>
		public static System.Collections.Generic.Dictionary<string,Libraries.DBILibrary.DBI_Path> AttributeMapping = new System.Collections.Generic.Dictionary<string,Libraries.DBILibrary.DBI_Path>() {
			//see http://msdn.microsoft.com/en-us/library/ms680607.aspx for details attribute meaning,
			//http://support.microsoft.com/kb/225992 for "well known users propertities" for Microsoft AD,
			//http://www.ldapexplorer.com/en/manual/109020010-attributes.htm
			{Libraries.Translation.GeneralKeyBuilder.I("displayName"),               Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.DisplayName},
			{Libraries.Translation.GeneralKeyBuilder.I("mail"),                      Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.EmailAddress},
			{Libraries.Translation.GeneralKeyBuilder.I("telephoneNumber"),           Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.BusPhone},
			{Libraries.Translation.GeneralKeyBuilder.I("mobile"),                    Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.MobilePhone},
			{Libraries.Translation.GeneralKeyBuilder.I("facsimileTelephoneNumber"),  Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.FaxPhone},
			{Libraries.Translation.GeneralKeyBuilder.I("homePhone"),                 Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.HomePhone},
			{Libraries.Translation.GeneralKeyBuilder.I("pager"),                     Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.PagerPhone},
			{Libraries.Translation.GeneralKeyBuilder.I("wWWHomePage"),               Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.WebURL},
			{Libraries.Translation.GeneralKeyBuilder.I("preferredLanguage"),         Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.PreferredLanguage},
			{Libraries.Translation.GeneralKeyBuilder.I("streetAddress"),             Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.StreetAddress},
			{Libraries.Translation.GeneralKeyBuilder.I("st"),                        Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Territory},
			{Libraries.Translation.GeneralKeyBuilder.I("L"),                         Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.City},
			{Libraries.Translation.GeneralKeyBuilder.I("co"),                        Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.Country},
			{Libraries.Translation.GeneralKeyBuilder.I("postalCode"),                Libraries.DBAccess.dsUserPrincipal.Path.T.UserPrincipal.F.PostalCode},
		};
	}
}
