namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// The ways a connection can authenticate itself to a server.
	/// </summary>
	public enum AuthenticationMethod {
		WindowsAuthentication,
		SQLPassword,
		ActiveDirectoryPassword,
		ActiveDirectoryIntegrated,
		/// <summary>
		/// None is never offered for a non-login connection by PermittedAuthenticationMethods.
		/// </summary>
		None
	}

	/// <summary>
	/// The information needed to connect to a database on a server.
	/// </summary>
	public interface IConnectionInformation {
		/// <summary>
		/// Create the server object that handles this connection.
		/// </summary>
		IServer CreateServer();
		string DisplayName {
			get;
		}
		string DisplayNameLowercase {
			get;
		}
		AuthenticationCredentials Credentials {
			get;
		}
		string UserIdentification {
			get;
		}
	}
}
