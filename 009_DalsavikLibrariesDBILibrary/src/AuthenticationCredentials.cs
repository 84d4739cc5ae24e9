using System;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// This class captures the specification of authentication credentials that are to be applied when connecting to or creating
	/// a relational database. The actual representation of these fields is up to the particular relational database server interface
	/// module implementing the connection and not visible as part of this class. This class is immutable.
	/// </summary>
	public class AuthenticationCredentials  {
		/// <summary>
		/// Labels and values are parallel arrays: entry i of each must describe the same method, so
		/// reorder both together.
		/// </summary>
		private static readonly Key[] AuthenticationMethodLabels = {
			KB.K("Windows Authentication"),
			KB.K("SQL Password"),
			KB.K("Active Directory Password"),
			KB.K("Active Directory Integrated")
		};
		private static readonly object[] AuthenticationMethodValues = {
			(int)AuthenticationMethod.WindowsAuthentication,
			(int)AuthenticationMethod.SQLPassword,
			(int)AuthenticationMethod.ActiveDirectoryPassword,
			(int)AuthenticationMethod.ActiveDirectoryIntegrated
		};
		/// <summary>
		/// The default index 1 points into the arrays above, selecting SQL Password; it shifts if
		/// the arrays are reordered.
		/// </summary>
		public static readonly EnumValueTextRepresentations AuthenticationMethodProvider = 
			new EnumValueTextRepresentations(
				AuthenticationMethodLabels
				, null
				, AuthenticationMethodValues
				, /* Default */ 1
				, new EnumTypeInfo(typeof(AuthenticationMethod)));

		/// <summary>
		/// This instance represents no authentication information provided.
		/// </summary>
		public static readonly AuthenticationCredentials Default = new AuthenticationCredentials(null, null, null);

		/// <summary>
		/// The constructor creates a constant instance of this class by capturing credentials. <paramref name="type"/>, <paramref name="username"/> and <paramref name="password"/>
		/// represent the database-server-specific authentication information.
		/// </summary>
		public AuthenticationCredentials(AuthenticationMethod? type = null, [Invariant]string username=null, [Invariant]string password=null) {
			// A null type becomes the enum's zero value.
			Type = type.GetValueOrDefault();
			Username = username;
			Password = password;
		}
		/// <summary>
		/// Compares all three fields with ordinal string equality; throws if n is null.
		/// </summary>
		public bool Same(AuthenticationCredentials n) {
			return Type == n.Type && Username == n.Username && Password == n.Password;
		}
		public override string ToString() {
			switch (Type) {
			case AuthenticationMethod.WindowsAuthentication:
				return KB.K("Windows Authentication").Translate();
			case AuthenticationMethod.SQLPassword:
				return Strings.Format(KB.K("SQL Authentication with User '{0}'"), Username);
			case AuthenticationMethod.ActiveDirectoryIntegrated:
				return Strings.Format(KB.K("Active Directory Integrated Authentication with User '{0}'"), Username);
			case AuthenticationMethod.ActiveDirectoryPassword:
				return Strings.Format(KB.K("Active Directory Password Authentication with User '{0}'"), Username);
			case AuthenticationMethod.None:
				return KB.K("None").Translate();
			default:
				// Username may be null here, so it is replaced with an empty string before
				// formatting.
				return Strings.Format(KB.K("Unknown Authentication with User '{0}'"), Username ?? "");
			}
		}
		public readonly string Username;
		public readonly string Password;
		public readonly AuthenticationMethod Type;
	}
}
