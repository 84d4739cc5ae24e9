/*
 * Abstract base for applications run as a service: it holds the service name, requires a service
 * descriptor, and builds the startup message that names the service and the running user.
 */
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Service
{
	/// <summary>
	/// This class is the service version of an Application.
	/// </summary>
    public abstract class Application : Libraries.Application
	{
		/// <summary>
		/// Custom control codes sent through ServiceController.ExecuteCommand; StopService sends
		/// USER_STOP_SERVICE.
		/// </summary>
		public enum ServiceRequests
		{
			RESET_LOGGING_PARAMETERS = 128,
			USER_PAUSE_SERVICE = 129,
			USER_RESUME_SERVICE = 130,
			USER_STOP_SERVICE = 132,
			NEXT_AVAILABLE = 141
		};
		public string ServiceName;
        public abstract ServiceDescriptor ServiceDefinition
        {
            get;
        }

		public Application() : base()
		{
		}

        public Application(string[] args)
        {
        }

		public virtual MessageExceptionContext ServiceStartupContext()
		{
			return new MessageExceptionContext(KB.K("Service {0} running as user {1}"), ServiceName, Libraries.Application.Instance.UserName);
		}
	}
}
