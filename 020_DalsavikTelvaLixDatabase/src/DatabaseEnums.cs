using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Coded values stored in TelvaLix databases and saved organizations.
	/// </summary>
	public static class DatabaseEnums {
		/// <summary>
		/// The modes the application opens an organization in (the saved PreferredApplicationMode).
		/// </summary>
		public enum ApplicationModeID {
			Normal,
			Requests,
			Assignments,
			Administration
		}
		private static readonly Key[] ApplicationModeNames = {
			KB.K("Normal"),
			KB.K("Requests"),
			KB.K("Assignments"),
			KB.K("Administration")
		};
		public static Key ApplicationModeName(ApplicationModeID mode) {
			return ApplicationModeNames[(int)mode];
		}
		/// <summary>
		/// The kinds of mail server the service reads requests from (ServiceConfiguration.MailServerType).
		/// </summary>
		public enum MailServerType {
			POP3NoSecurity,
			POP3SSL,
			POP3StartTLS,
			IMAPNoSecurity,
			IMAPSSL,
			IMAPStartTLS
		}
	}
}
