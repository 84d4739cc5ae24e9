using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.AccountManagement;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// DBISession-based response to columns of the UserPrincipal dataset, read from the user principals of the domain directory.
	/// Items are the directory entries; where no domain can be reached (or the directory classes are missing) nothing is listed.
	/// </summary>
	public class UserPrincipalSession : EnumerableDrivenSession<DirectoryEntry, DirectoryEntry> {
		public UserPrincipalSession(IConnectionInformation connection, IServer server)
			: this(connection, server, false) {
		}
		protected UserPrincipalSession(IConnectionInformation connection, IServer server, bool groups)
			: base(connection, server) {
			Groups = groups;
		}
		// Whether the groups rather than the users are listed (no AccountManagement type may stand in a member signature: Mono has no such assembly)
		private readonly bool Groups;
		public override DBI_Database Schema { get => dsUserPrincipal.Schema; set { throw new System.NotImplementedException(); } }
		public override string ServerIdentification => GeneralKeyBuilder.I("User Principal Server");
		protected override DirectoryEntry PrepareItemForRead(DirectoryEntry item) {
			return item;
		}
		protected override DirectoryEntry PrepareItemForWrite(DirectoryEntry item) {
			return item;
		}
		/// <summary>
		/// The directory attribute behind each string column of the schema
		/// </summary>
		private static readonly Dictionary<string, string> Attributes = new Dictionary<string, string> {
			{ "Name", "sAMAccountName" }, { "DisplayName", "displayName" }, { "BusPhone", "telephoneNumber" }, { "FaxPhone", "facsimileTelephoneNumber" },
			{ "PagerPhone", "pager" }, { "MobilePhone", "mobile" }, { "HomePhone", "homePhone" }, { "EmailAddress", "mail" }, { "WebURL", "wWWHomePage" },
			{ "StreetAddress", "streetAddress" }, { "City", "l" }, { "Territory", "st" }, { "Country", "co" }, { "PostalCode", "postalCode" }, { "PreferredLanguage", "preferredLanguage" }
		};
		protected override void GetEvaluators(DBI_Column sourceColumnSchema, out GetNormalColumnValue normalEvaluator, out SetNormalColumnValue normalUpdater, out GetExceptionColumnValue exceptionEvaluator) {
			// Nothing is updatable in this dataset
			normalUpdater = (DirectoryEntry e, object v) => { throw new System.NotImplementedException(); };
			exceptionEvaluator = (System.Exception e) => { return null; };
			if (sourceColumnSchema == dsUserPrincipal.Schema.T.UserPrincipal.F.Guid)
				normalEvaluator = (DirectoryEntry e) => { return e.Guid; };
			else if (sourceColumnSchema == dsUserPrincipal.Schema.T.UserPrincipal.F.LDAPPath)
				normalEvaluator = (DirectoryEntry e) => { return e.Path; };
			else if (Attributes.TryGetValue(sourceColumnSchema.Name, out string attribute))
				normalEvaluator = (DirectoryEntry e) => { return e.Properties[attribute].Value?.ToString(); };
			else
				throw new GeneralException(KB.K("Unknown source column in ColumnEvaluator"));
		}
		protected override IEnumerable<DirectoryEntry> GetItemEnumerable(DBI_Table dbit) {
			try {
				return FindAll();
			}
			catch (System.Exception) {
				return new DirectoryEntry[0];
			}
		}
		// Kept apart so that a missing System.DirectoryServices.AccountManagement fails here, inside GetItemEnumerable's catch.
		private List<DirectoryEntry> FindAll() {
			var entries = new List<DirectoryEntry>();
			using (var context = new PrincipalContext(ContextType.Domain))
			using (var searcher = new PrincipalSearcher(Groups ? (Principal)new GroupPrincipal(context) : new UserPrincipal(context)))
				foreach (Principal p in searcher.FindAll())
					entries.Add((DirectoryEntry)p.GetUnderlyingObject());
			return entries;
		}
		/// <summary>
		/// Convenience descendant for Connection
		/// </summary>
		public class Connection : IConnectionInformation {
			public virtual IServer CreateServer() {
				return new UserPrincipalServer();
			}
			public virtual string DisplayName => KB.K("User Principals").Translate();
			public string DisplayNameLowercase => DisplayName.ToLower();
			public AuthenticationCredentials Credentials => throw new NotImplementedException();
			public string UserIdentification => throw new NotImplementedException();
		}
		public class UserPrincipalServer : EnumerableDrivenServer {
			public override ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema) {
				return new UserPrincipalSession((Connection)connectInfo, this);
			}
		}
	}
	/// <summary>
	/// The group principals of the domain directory, shown through the UserPrincipal schema.
	/// </summary>
	public class GroupPrincipalSession : UserPrincipalSession {
		public GroupPrincipalSession(IConnectionInformation connection, IServer server)
			: base(connection, server, true) {
		}
		public override string ServerIdentification => GeneralKeyBuilder.I("Group Principal Server");
		public new class Connection : UserPrincipalSession.Connection {
			public override IServer CreateServer() {
				return new GroupPrincipalServer();
			}
			public override string DisplayName => KB.K("Group Principals").Translate();
		}
		public class GroupPrincipalServer : EnumerableDrivenServer {
			public override ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema) {
				return new GroupPrincipalSession((Connection)connectInfo, this);
			}
		}
	}
}
