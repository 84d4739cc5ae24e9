using System;
using System.ComponentModel;
using System.Diagnostics;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using ServiceProcess = System.ServiceProcess;


namespace Dalsavik.Libraries.Service
{
	/// <summary>
	/// This class overrides the Microsoft .NET Framework's ServiceBase to be more compatible with
	/// our programs which are meant to run as both applications or services
	/// </summary>
	[DesignerCategory("Code")]
	public class ServiceBase : ServiceProcess.ServiceBase, IServiceLogging
	{
		public virtual void Log(int type, [Translation.Translated]string s)
		{
			switch (type)
			{
				// Activity and Error, along with any other type, go to the error display.
				case (int)IServiceLogging.LogType.Warning: Service.DisplayWarning(s); break;
				case (int)IServiceLogging.LogType.Information: Service.DisplayInfo(s); break;
				default: Service.DisplayError(s); break;
			}
		}
		public virtual void LogLoggingParameters()
		{
		}
		/// <summary>
		/// The levels of detail of logged messages, least detailed first.
		/// </summary>
		public enum MsgLevel
		{
			Error,
			Log,
			Verbose
		}
		/// <summary>
		/// Messages more detailed than this are not logged.
		/// </summary>
		public MsgLevel LoggingLevel { get; set; } = MsgLevel.Log;
		public void log(MsgLevel level, [Translation.Translated]string s)
		{
			if (level > LoggingLevel)
				return;
			if (level == MsgLevel.Error)
				LogError(s);
			else
				LogActivity(s);
		}

		public Service.Application Service { get; private set; }

		public ServiceBase()
		{
			// Our service implementation is tied to the Service.Application instance
			Service = (Service.Application)Libraries.Application.Instance;
			// Work around lack of constructor parameter in base class which is how
			// most people expect you to specialize the class.
			// For non-IComponent classes there's really no risk, since nobody else gets
			// a change to create a second instance.
			ServiceName = Service.ServiceName;
		}
		static public void Run(ServiceBase serviceToRun)
		{
			// Outside the service host, OnStart is called directly with null arguments so the
			// program runs as an ordinary application.
			if (UserInterface.IsRunningAsAService)
				ServiceProcess.ServiceBase.Run(serviceToRun);
			else
				serviceToRun.OnStart(null);
		}

		#region IServiceLogging Members

		public virtual void LogError(string s)
		{
			Log((int)IServiceLogging.LogType.Error, s);
		}

		public virtual void LogWarning(string s)
		{
			Log((int)IServiceLogging.LogType.Warning, s);
		}

		public virtual void LogActivity(string s)
		{
			Log((int)IServiceLogging.LogType.Activity, s);
		}
		public virtual void LogInfo(string s)
		{
			Log((int)IServiceLogging.LogType.Information, s);
		}

		public virtual void LogTrace(bool tolog, string s)
		{
			if (tolog)
				Log((int)IServiceLogging.LogType.Activity, s);
		}

		public virtual void LogClose(string s)
		{
		}
		public Exception LogFailure { get; }
		public DateTime? LogFailureTime { get; }

		#endregion
	}
}
