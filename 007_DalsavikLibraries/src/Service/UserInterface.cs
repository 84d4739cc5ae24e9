namespace Dalsavik.Libraries.Service {
	/// <summary>
	/// How the service program interacts with its user.
	/// </summary>
	public static class UserInterface {
		/// <summary>
		/// True when the program runs under the service control manager rather than from a user's session.
		/// </summary>
		public static bool IsRunningAsAService {
			get {
				return !System.Environment.UserInteractive;
			}
		}
	}
}
