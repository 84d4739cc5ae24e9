using System;
using System.Linq;
using System.ServiceProcess;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Service;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Exception = System.Exception;
using ServiceController = System.ServiceProcess.ServiceController;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Control the telvalix service
	/// </summary>
	public class TelvaLixServiceController : IDisposable {
		/// <summary>
		/// Values 1 to 7 line up with ServiceControllerStatus so Status can cast the platform value
		/// straight across; the values from 8 up are added here and must stay clear of the platform
		/// range.
		/// </summary>
		public enum Statuses {
			Stopped = 1,
			StartPending = 2,
			StopPending = 3,
			Running = 4,
			ContinuePending = 5,
			PausePending = 6,
			Paused = 7,
			NotInstalled = 8,
			InvalidDefinition = 9,
			StatusUnavailable = 10
		}
		/// <summary>
		/// Exception result of last status request
		/// </summary>
		private Exception pLastStatusError;
		/// <summary>
		/// Set when SetControllerInfo threw, so Status can report InvalidDefinition rather than
		/// NotInstalled when there is no controller.
		/// </summary>
		private bool CantCreateController;
		private ServiceController pInstalledServiceController;

		/// <summary>
		/// Update the controller information to match the current service configuration
		/// </summary>
		/// <param name="serviceConfiguration">The current service configuration</param>
		public void SetControllerInfo(IServiceConfiguration serviceConfiguration) {
			// Any failure while building or retargeting the controller leaves no controller and
			// sets CantCreateController, instead of passing the exception to the caller.
			try {
				if (InstalledServiceController != null) {
					// A blank machine or service name drops the existing controller, and the
					// setter disposes it.
					if (string.IsNullOrEmpty(serviceConfiguration.ServiceMachineName) || string.IsNullOrEmpty(serviceConfiguration.ServiceName)) {
						InstalledServiceController = null;
					}
					else {
						if (InstalledServiceController.MachineName != serviceConfiguration.ServiceMachineName) {
							InstalledServiceController.MachineName = serviceConfiguration.ServiceMachineName;
						}
						// If reading ServiceName throws, curname stays empty, so any configured
						// name that is not empty counts as different and gets reassigned.
						string curname = string.Empty;
						try {
							// May not be necessary but we had a case where this threw an exception due to no service by the name being accessible.
							// Rather than further identifying it or try and fix the configured value, be tolerant of the error.
							curname = InstalledServiceController.ServiceName;
						} catch {
						}
						if (curname != serviceConfiguration.ServiceName) {
							InstalledServiceController.ServiceName = serviceConfiguration.ServiceName;
						}
						// The cached status belongs to the old target, so it has to be refreshed
						// after retargeting.
						InstalledServiceController.Refresh(); // In case we are changing service name and/or machine name
					}
				}
				else if (!string.IsNullOrEmpty(serviceConfiguration.ServiceMachineName) && !string.IsNullOrEmpty(serviceConfiguration.ServiceName)) {
					InstalledServiceController = new ServiceController(serviceConfiguration.ServiceName, serviceConfiguration.ServiceMachineName);
					InstalledServiceController.Refresh(); // Collect status info here so we don't have to wait later
				}
				// Reached also when both names are blank and no controller is made, which then
				// reports NotInstalled.
				CantCreateController = false;
			}
			catch {
				CantCreateController = true;
				InstalledServiceController = null;
			}
		}
		/// <summary>
		/// Refreshes the controller information. Must be called before reporting status because
		/// we run in a secondary thread to get status so as to not block the main thread on much
		/// potentially IO bound communication with the service controller (over the net)
		/// </summary>
		public void Refresh() {
			if (InstalledServiceController != null)
				InstalledServiceController.Refresh();
		}
		/// <summary>
		/// Get the status from the service controller, reporting NotInstalled and StatusUnavailable
		/// as also possible values.
		/// <para>When status is StatusUnavailable that generally means a spurious exception was thrown by
		/// InstalledServiceController.Status (presumably a communications failure of some sort); that exception
		/// itself is retained and available from <see cref="LastStatusError"/> in case there is information to be learned.</para>
		/// </summary>
		public Statuses Status {
			get {
				// Cleared on every read, so LastStatusError only describes the most recent Status
				// call.
				pLastStatusError = null;
				if (InstalledServiceController == null)
					return CantCreateController ? Statuses.InvalidDefinition : Statuses.NotInstalled;
				try {
					// This cast depends on Statuses 1 to 7 matching ServiceControllerStatus.
					return (Statuses)InstalledServiceController.Status;
				}
				catch (Exception e) {
					pLastStatusError = e;
					return Statuses.StatusUnavailable;
				}
			}
		}
		/// <summary>
		/// Start the service
		/// </summary>
		public void Start() {
			// Start, Stop, WaitForStatus and ExecuteCommand assume a controller exists; when
			// Status reports NotInstalled or InvalidDefinition the field is null.
			InstalledServiceController.Start();
		}
		/// <summary>
		/// Stop the service
		/// </summary>
		public void Stop() {
			InstalledServiceController.Stop();
		}
		/// <summary>
		/// Waits for the service to transition to a desired status or for a defined time interval to elapse
		/// </summary>
		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout) {
			InstalledServiceController.WaitForStatus(desiredStatus, timeout);
		}
		/// <summary>
		/// Execute a custom command
		/// </summary>
		public void ExecuteCommand(int command) {
			InstalledServiceController.ExecuteCommand(command);
		}
		/// <summary>
		/// After a <see cref="Status"/> request that returns Status.StatusUnavailable there MIGHT be information in here as to why.
		/// </summary>
		public Exception LastStatusError { get { return pLastStatusError; } }
		/// <summary>
		/// Maintains a disposable set of state while we are using the pInstalledServiceController.
		/// </summary>
		private ServiceController InstalledServiceController {
			get { return pInstalledServiceController; }
			// Assigning, even the same instance or null, disposes the controller held before, so
			// this class is the only owner of it.
			set {
				if (pInstalledServiceController!=null)
					pInstalledServiceController.Dispose();
				pInstalledServiceController = value;
			}
		}
		/// <summary>
		/// Standard Dispose pattern
		/// </summary>
		/// <param name="disposing">true when called by Dispose routine (and more than likely false when called by the finalizer).</param>
		protected virtual void Dispose(bool disposing) {
			if (InstalledServiceController != null) {
				// The setter would dispose it again; both steps are kept here.
				InstalledServiceController.Dispose();
				InstalledServiceController = null;
			}
		}
		#region IDisposable Members
		/// <summary>
		/// Standard Dispose pattern
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}

	/// <summary>
	/// Interact with the configured telvalix service
	/// </summary>
	public class PauseTelvaLixService : IDisposable {
		/// <summary>
		/// Null when there is no configuration or the service was not Running; Dispose then sends
		/// nothing.
		/// </summary>
		private TelvaLixServiceController Controller;
		/// <summary>
		/// Stop the configured service from accessing the database.
		/// </summary>
		/// <param name="config">The current service configuration for this installation.</param>
		public PauseTelvaLixService(IServiceConfiguration config) {
			if (!config.Exists)
				return;
			Controller = new TelvaLixServiceController();
			Controller.SetControllerInfo(config);
			// The command is only sent to a Running service, and only then is the controller kept
			// so Dispose can send the matching command.
			if (Controller.Status == TelvaLixServiceController.Statuses.Running) {
				// Custom commands 132 and 133 form a pair: this one is sent here, and 133 is sent
				// in Dispose.
				Controller.ExecuteCommand(132);
			}
			else
				Controller = null;
		}

		#region IDisposable Members
		/// <summary>
		/// Standard Dispose pattern
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
		/// <summary>
		/// Standard Dispose pattern
		/// </summary>
		/// <param name="disposing">When called by Dispose method this will be true, false when called by the finalizer</param>
		protected virtual void Dispose(bool disposing) {
			// Errors are swallowed, so disposing never throws even if the service has gone away or
			// stopped meanwhile.
			try {
				if (Controller != null) {
					Controller.ExecuteCommand(133);
					Controller.Dispose();
				}
			}
			catch (Exception) {
				// Service can be stopped after we start so we won't be able to issue the Continue.
			}
			finally {
				// Cleared in every case, so a second Dispose does nothing.
				Controller = null;
			}
		}
	}
}
