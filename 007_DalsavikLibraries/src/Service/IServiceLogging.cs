using System;

namespace Dalsavik.Libraries.Service {
	/// <summary>
	/// This interface supports a standard kind of logging for a service, a feature that is optional dependent on levels
	/// and destinations required. Feeling that logging should not be directly visible to Service-specific service
	/// implementations, the Service class queries the worker for an IServiceLogging interface and then uses that interface
	/// for all its logging.
	/// </summary>
	public interface IServiceLogging : IDisposable {
		/// <summary>
		/// The kinds of entries a service logs.
		/// </summary>
		enum LogType {
			Error,
			Warning,
			Information,
			Activity
		}
		/// <summary>
		/// LogFailure and LogFailureTime expose the last logging failure so callers can check them
		/// instead of the log methods throwing.
		/// </summary>
		void LogError(string msg);
		void LogWarning(string msg);
		void LogInfo(string msg);
		void LogActivity(string msg);
		/// <summary>
		/// The caller passes toLog, so trace filtering is decided at each call site rather than
		/// inside the logger.
		/// </summary>
		void LogTrace(bool toLog, string msg);
		void LogClose(string msg);
		Exception LogFailure {get;}
		DateTime? LogFailureTime {get;}
	}
}
