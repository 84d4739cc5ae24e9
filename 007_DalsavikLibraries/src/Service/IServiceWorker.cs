namespace Dalsavik.Libraries.Service {
	/// <summary>
	/// The Service that Run by the ServicesManager is provided upon construction with an object implementing
	/// this interface, which contains some specific code to perform the actual useful work of the service
	/// and to help construct a custom-made implementation which logs log requests to the log file, to the
	/// console, to an event log, a Db2 database, an ODBC database, or whatever. The interface makes
	/// no attempt to introduce any standardized ways of producing tracing or detailed logging, only to
	/// log informative and error messages.
	/// </summary>
	public interface IServiceWorker {
		/// <summary>
		/// Tells the worker to execute code that asserts that it is ready to serve.
		/// </summary>
		void	Start(IServiceLogging logger);
		/// <summary>
		/// Performs any special action(s) in response to a command (not a starting action).
		/// </summary>
		void	DoServiceCommand(int command);
		/// <summary>
		/// Perform code to shut down the operation and not come back into the DoServiceCommand()
		/// once it returns.
		/// </summary>
		void	Stop();

		/// <summary>
		/// Provide the value for the BashServices() to use on a service invocation.
		/// </summary>
		int OnStartCommand {get;}

		/// <summary>
		/// Check for problems with validity of command values
		/// </summary>
		bool ValidCommand(int command);

		/// <summary>
		/// Note the lifetime of this LogServiceMsg relative to the ServiceWorker instance, not the call to DoServiceCommand as
		/// that allows the ServiceWorker to retain the ability to LogServiceMsg from Stop() (or Finalize()).
		/// </summary>
		IServiceLogging ServiceLogging { get; set; }
	}
}
