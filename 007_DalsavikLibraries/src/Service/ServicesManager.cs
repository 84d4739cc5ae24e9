namespace Dalsavik.Libraries.Service {
	/// <summary>
	/// The values 0 through 3 are fixed explicitly because they are passed to the Windows service
	/// control manager; the member RUN_COMMNAD must be referred to with that spelling.
	/// </summary>
	public enum SC_ACTION_TYPE {
		/// <summary>
		/// Should ne interpreted as 0, doing nothing.
		/// </summary>
		NONE = 0,
		/// <summary>
		/// Reboot the system.
		/// </summary>
		REBOOT = (1),
		/// <summary>
		/// Restart the service.
		/// </summary>
		RESTART = (2),
		/// <summary>
		/// Run a specified command.
		/// </summary>
		RUN_COMMNAD = (3),
	}
	/// <summary>
	/// The numbers are explicit and skip from 8 to 12, so adding a member by position would give it
	/// the wrong value.
	/// </summary>
	public enum SERVICE_CONFIG {
		/// <summary>
		/// The description of the service. It pointed to SERVICE_DESCRIPTION structure.
		/// </summary>
		description = 1,
		/// <summary>
		/// The service failure actions. It pointed to SERVICE_FAILURE_ACTIONS structure.
		/// </summary>
		failure_actions = 2,
		/// <summary>
		/// The service delayed auto start information. It pointed to SERVICE_DELAYED_AUTO_START_INFO structure.
		/// </summary>
		delayed_auto_start_info = 3,
		/// <summary>
		/// The service failure actions flag. The wсhCommand parameter is a pointer to a SERVICE_FAILURE_ACTIONS_FLAG structure.
		/// </summary>
		failure_actions_flag = 4,
		/// <summary>
		/// The service security identifier (SID) information. The wсhCommand parameter is a pointer to a SERVICE_SID_INFO structure.
		/// </summary>
		service_sid_info = 5,
		/// <summary>
		/// The service required privileges information. The wсhCommand parameter is a pointer to a SERVICE_REQUIRED_PRIVILEGES_INFO structure.
		/// </summary>
		required_privileges_info = 6,
		/// <summary>
		/// The preshutdown time-out information. The wсhCommand parameter is a pointer to a SERVICE_PRESHUTDOWN_INFO structure. 
		/// </summary>
		preshutdown_info = 7,
		/// <summary>
		/// The trigger information. The wсhCommand parameter is a pointer to a SERVICE_TRIGGER_INFO structure.
		/// </summary>
		trigger_info = 8,
		/// <summary>
		/// The launch protected information. The wсhCommand parameter is a pointer to a SERVICE_LAUNCH_PROTECTED_INFO structure.
		/// </summary>
		launch_protected = 12,
	}
	/// <summary>
	/// Start and SystemStart apply only to driver services, so an ordinary service uses AutoStart,
	/// DemandStart or Disabled.
	/// </summary>
	public enum ServiceBootFlag {
		/// <summary>
		/// A device driver started by the system loader. This value is valid only for driver services.
		/// </summary>
		Start = 0x00000000,
		/// <summary>
		/// A device driver started by the IoInitSystem function. This value is valid only for driver services
		/// </summary>
		SystemStart = 0x00000001,
		/// <summary>
		///	A service started automatically by the service control manager during system startup.
		/// </summary>
		AutoStart = 0x00000002,
		/// <summary>
		///	A service started by the service control manager when a process calls the StartService function.
		/// </summary>
		DemandStart = 0x00000003,
		/// <summary>
		///	A service that cannot be started. Attempts to start the service result in the error code ERROR_SERVICE_DISABLED.
		/// </summary>
		Disabled = 0x00000004
	}

	/// <summary>
	/// Specifies the severity of the error if the service fails to start during this startup.
	/// </summary>
	public enum ServiceError {
		/// <summary>
		///	The startup program ignores the error and continues the startup operation.
		/// </summary>
		Ignore = 0x00000000,
		/// <summary>
		/// The startup program logs the error in the event log and continues the startup operation. 
		/// </summary>
		Normal = 0x00000001,
		/// <summary>
		///The startup program logs the error in the event log. If the last-known good configuration is being started, the startup operation fails. Otherwise, the system is restarted with the last-known good configuration.
		/// </summary>
		Severe = 0x00000002,
		/// <summary>
		/// The startup program logs the error in the event log, if possible. If the last-known good configuration is being started, the startup operation continues. Otherwise, the system is restarted with the last-known good configuration.
		/// </summary>
		Critical = 0x00000003,
	}
}
