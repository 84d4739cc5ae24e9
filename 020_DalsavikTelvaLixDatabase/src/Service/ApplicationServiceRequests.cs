namespace Dalsavik.TelvaLix.Database.Service {
	/// <summary>
	/// The custom commands that may be sent to the application service.
	/// </summary>
	public enum ApplicationServiceRequests {
		/// <summary>
		/// Reset logging information.
		/// </summary>
		RESET_LOGGING = 128,
		/// <summary>
		/// Stop all service work.
		/// </summary>
		TERMINATE_ALL = 132,
		/// <summary>
		/// Pause service work (but not service itself).
		/// </summary>
		PAUSE_SERVICE = 129,
		/// <summary>
		/// Resume service work if paused.
		/// </summary>
		RESUME_SERVICE = 130,
		/// <summary>
		/// Start polling for all work in the database.
		/// </summary>
		PROCESS_ALL = 141,
		/// <summary>
		/// Start polling for mail to process.
		/// </summary>
		PROCESS_REQUESTS_INCOMING_EMAIL = 142,
		/// <summary>
		/// Start polling for requestor-notification work.
		/// </summary>
		PROCESS_REQUESTOR_NOTIFICATIONS = 143,
		/// <summary>
		/// Start polling for assignment-notification work.
		/// </summary>
		PROCESS_ASSIGNMENT_NOTIFICATIONS = 144,
		/// <summary>
		/// Empty the log.
		/// </summary>
		LOG_EMPTY = 145,
		/// <summary>
		/// Trim logging output by age.
		/// </summary>
		LOG_AGE = 146,
		/// <summary>
		/// Clear tracing levels.
		/// </summary>
		TRACE_CLEAR = 147,
		/// <summary>
		/// Enable 'Activities' tracing level.
		/// </summary>
		TRACE_ACTIVITIES = 148,
		/// <summary>
		/// Enable 'EmailRequests' tracing level.
		/// </summary>
		TRACE_EMAIL_REQUESTS = 149,
		/// <summary>
		/// Enable tracing of 'notify assigned users' operations.
		/// </summary>
		TRACE_NOTIFY_ASSIGNEE = 150,
		/// <summary>
		/// Enable tracing of 'notify requestors' operations.
		/// </summary>
		TRACE_NOTIFY_REQUESTOR = 151,
		/// <summary>
		/// Enable all tracing levels.
		/// </summary>
		TRACE_ALL = 152,
		/// <summary>
		/// Disable tracing.
		/// </summary>
		TRACE_OFF = 153,
		/// <summary>
		/// Reread the configuration data from the Application Database.
		/// </summary>
		REREAD_CONFIG = 154,
	}
}
