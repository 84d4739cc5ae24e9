using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using Dalsavik.Libraries;

namespace Dalsavik.Libraries.Service
{
	using Exception = System.Exception;
	/// <summary>
	/// This class is the abstraction of a WindowsServiceController. It will manage the interactions between the
	/// service being controled and all parties interested in the status of the service.
	/// 
	/// Its status will be continuously polled from a Task running in the background
	/// 
	/// </summary>
	public class ServiceController : IDisposable
	{
		/// <summary>
		/// The values 1 to 7 match the ServiceControllerStatus values, so Windows statuses can be
		/// cast straight across; values 8 and up exist only here.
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
			NeedsConfiguration = 9,
			InvalidDefinition = 10,
			StatusUnavailable = 11,
			StatusPending = 12
		}; 

		public static readonly Dictionary<Statuses, Translation.SimpleKey> StatusNames = new Dictionary<Statuses, Translation.SimpleKey> {
			{ Statuses.Stopped, KB.K("Stopped") },
			{ Statuses.StartPending, KB.K("Start Pending") },
			{ Statuses.StopPending, KB.K("Stop Pending") },
			{ Statuses.Running, KB.K("Running") },
			{ Statuses.ContinuePending, KB.K("Continue Pending") },
			{ Statuses.PausePending, KB.K("Pause Pending") },
			{ Statuses.Paused, KB.K("Paused") },
			{ Statuses.NotInstalled, KB.K("Not Installed") },
			{ Statuses.NeedsConfiguration, KB.K("Needs to be configured (possibly because the installed service is for a previous version of the service)") },
			{ Statuses.InvalidDefinition, KB.K("Invalid Definition") },
			{ Statuses.StatusUnavailable, KB.K("Status Unavailable") },
			{ Statuses.StatusPending, KB.K("Status Pending") }
		};
		public static readonly Dictionary<Statuses, Boolean> IsPendingStatus = new Dictionary<Statuses, bool> {
			{ Statuses.Stopped, false },
			{ Statuses.StartPending, true },
			{ Statuses.StopPending, true },
			{ Statuses.Running, false },
			{ Statuses.ContinuePending, true },
			{ Statuses.PausePending, true },
			{ Statuses.Paused, false },
			{ Statuses.NotInstalled, false },
			{ Statuses.NeedsConfiguration, false },
			{ Statuses.InvalidDefinition, false },
			{ Statuses.StatusUnavailable, false },
			{ Statuses.StatusPending, true }
		};

		// Cancellation Tokens for background Tasks
		CancellationTokenSource Cancel, BreakWait;

		// Background Task used to wait for a service to change status.
		Task<bool> StatusTask;

		// Background Tasks used to wait for a specified amount of time between Refreshes
		// These tasks are normally interruptable by waiting for StatusTask to complete
		Task DelayTask;
		/// <summary>
		/// Makes checking and replacing DelayTask and StatusTask in Refresh happen as one step.
		/// </summary>
		readonly Object lockToken = new Object();

		/// <summary>
		/// Used to break consumers out of infinate polling for intermittent and interuptable Refreshes (like in User Interfaces)
		/// In error conditions where the status check Task is hung there is an additional override to force a Refresh every 5 minutes
		/// </summary>
		DateTime LastRefresh = DateTime.Now;
		bool StatusChanged;

		Exception pLastStatusError;
		System.ServiceProcess.ServiceController pInstalledServiceController;
		bool isDisposed;

		public string ServiceComputer { get; private set; }
		public string ServiceName { get; private set; }
		public Statuses Status { get; private set; } = Statuses.StatusPending;

		/// <summary>
		/// Configures a ServiceController to wait for and respond to status changes on the desired target
		/// </summary>
		/// <param name="serviceConfiguration"></param>
		public void SetControllerInfo(IServiceConfiguration serviceConfiguration) {

			// Leaves the running poll alone when both the machine and the service name are
			// unchanged.
			if (serviceConfiguration.ServiceMachineName == ServiceComputer && serviceConfiguration.ServiceName == ServiceName) // Nothing changed
				return;
			pLastStatusError = null;
			Status = Statuses.StatusPending;
			// Cancels the old poll and any pending delay before new tokens replace them.
			Cancel?.Cancel();
			BreakWait?.Cancel();
			StatusTask = null;

			Cancel = new CancellationTokenSource();
			BreakWait = new CancellationTokenSource();
			try
			{
				// No machine name means no service to track, so the status becomes NotInstalled
				// and no Windows controller is made.
				if (InternalServiceController == null && serviceConfiguration.ServiceMachineName != null && serviceConfiguration.ServiceName != null)
				{
					//This class has never been activated for this service before
					ClearStatus();
					ServiceComputer = serviceConfiguration.ServiceMachineName;
					ServiceName = serviceConfiguration.ServiceName;
				}
				else if (serviceConfiguration.ServiceMachineName == null)
				{
					//Remove this service
					ServiceComputer = null;
					ServiceName = serviceConfiguration.ServiceName;
					InternalServiceController = null;
					Status = Statuses.NotInstalled;
				}
				else if (ServiceComputer != serviceConfiguration.ServiceMachineName || ServiceName != serviceConfiguration.ServiceName)
				{
					//Redirect this service controller to a new computer
					ClearStatus();
					ServiceComputer = serviceConfiguration.ServiceMachineName; // New name
					ServiceName = serviceConfiguration.ServiceName;

					//Configure the private service controller directly because at this point the Status is not valid and Refresh won't work
					InternalServiceController.MachineName = ServiceComputer;
					InternalServiceController.ServiceName = ServiceName;
				}
			}
			catch (Exception e)
			{
				InternalServiceController = null;
				pLastStatusError = e;
				Status = Statuses.StatusUnavailable;
			}
			// Starts polling the new target and tells listeners that the target has changed.
			StatusTask = Task.Run(() => PollService(), Cancel.Token);
			ExecuteIfChanged?.Invoke();
		}
		public event Action ExecuteIfChanged;

		/// <summary>
		/// The getStatus method attempts to retrieve a valid status for a given machine and service
		/// </summary>
		private void getStatus() {
			try
			{
				if (InternalServiceController == null)
				{
					if (ServiceName == null)
					{
						Status = Statuses.InvalidDefinition;
						pLastStatusError = new GeneralException(KB.K("The Windows Service configuration is missing the Service Name"));
						return;
					}
					if (ServiceComputer == null)
					{
						Status = Statuses.NotInstalled;
						pLastStatusError = null;
						return;
					}
					// Resolves the host first, so an unknown computer raises SocketException
					// before the Service Control Manager is asked.
					Dns.GetHostAddresses(ServiceComputer); //Check for a valid IP
					InternalServiceController = new System.ServiceProcess.ServiceController(ServiceName, ServiceComputer);
					// Reading Status is what raises InvalidOperationException when the service is
					// missing or cannot be reached.
					Status = (Statuses)InternalServiceController.Status; // Check for a valid service
					pLastStatusError = null;
					return;
				}
				InternalServiceController.Refresh();
				Status = (Statuses)InternalServiceController.Status;
				pLastStatusError = null;
			}
			catch (SocketException e)
			{
				pLastStatusError = new GeneralException(e, KB.K("Computer '{0}' is not available"), ServiceComputer);
				Status = Statuses.StatusUnavailable;
			}
			catch (InvalidOperationException e)
			{
				// Drops the controller so the next poll builds a new one.
				InternalServiceController = null;
				if (DomainAndIP.IsThisComputer(ServiceComputer)) // Service is not installed
					pLastStatusError = e; // use actual message
				else
					pLastStatusError = new GeneralException(KB.K("Cannot query Service Control Manager on computer '{0}', probably insufficient permissions"), ServiceComputer);

				Status = Statuses.StatusUnavailable;
			}
			catch (Exception e)
			{
				InternalServiceController = null;
				pLastStatusError = e;
				Status = Statuses.StatusUnavailable;
			}

		}

		/// <summary>
		/// clearStatus reset to a default value so waiting for changes can be started
		/// </summary>
		public void ClearStatus()
		{
			Status = Statuses.StatusPending;
		}

		/// <summary>
		/// 
		/// Usage notes:
		/// If one Task is running
		/// 
		/// Won't immediately return until the Task is updated
		/// the polling service might take up to 1 second to loop and check for a status change
		/// in extream cases we might want to ensure promptness by adjusting the poll time
		/// or running a poll on the delayed time if no Task is loaded
		/// </summary>
		/// <param name="waitMillSec">optional in milliseconds to wait for a status change (or timeout)</param>

		public void Refresh(int? waitMillSec = null)
		{
			// No computer means there is nothing to poll; only a zero wait notifies listeners.
			if (ServiceComputer == null)
			{
				if (waitMillSec == 0)
				{
					ExecuteIfChanged?.Invoke();
					LastRefresh = DateTime.Now;
				}
				return;
			}

			// With no wait given, a local machine gets 1 s and a remote one 5 s.
			var watTime = waitMillSec ?? (DomainAndIP.IsThisComputer(ServiceComputer) ? 1000 : 5000);
			lock(lockToken) {
				Task DelayTask = null;
				Task<bool> StatusTask = null;
				// Only starts a new delay or poll when the previous one has finished, so
				// concurrent calls share the tasks already running.
				if (this.DelayTask == null || (this.DelayTask.Status !=  TaskStatus.Running && this.DelayTask.Status != TaskStatus.WaitingForActivation))
					DelayTask = Task.Delay(watTime, this.BreakWait.Token);
				if (this.StatusTask == null || (this.StatusTask.Status != TaskStatus.Running && this.StatusTask.Status != TaskStatus.WaitingForActivation))
					StatusTask = Task.Run(() => PollService(), Cancel.Token);
				if (DelayTask == null && StatusTask == null)
					return;
				this.StatusTask = StatusTask ?? this.StatusTask;
				this.DelayTask = DelayTask ?? this.DelayTask;
			}
			try
			{
				// Returns when either the poll ends or the delay runs out, whichever comes first.
				Task.WaitAny(this.StatusTask, this.DelayTask);
			}
			catch (TaskCanceledException) // Upstream Cancel called after the wait has started
			{
				return;
			}
			catch (AggregateException) // Upstream Cancel called after the wait has started
			{ 
				return;           
			}
			// Notifies listeners on a change, on a zero wait, or when more than 5 minutes have
			// passed since the last notice, even if the poll is hung.
			if (StatusChanged || watTime == 0 || (LastRefresh + TimeSpan.FromMinutes(5) < DateTime.Now))
			{
				StatusChanged = false;
				LastRefresh = DateTime.Now;
				ExecuteIfChanged?.Invoke();
			}
		}


		/// <summary>
		/// Monitor calls GetStatus and allow for pending states to resolve to a non-pending one or throw errors in the case of an unreachable host or
		/// missing service.
		/// Notes: This routine is asynchronus so updates of the wrapping class should use Refresh() to get the most recent information about Connection Tasks.
		/// This routine doesn't break to notify listeners at every internal change, instead monitoring how long the value has stayed the same and finally Returning
		/// value != from the passed in object value when it breaks out of the pending loop. 
		/// </summary>
		private bool PollService()
		{
			// Returns whether the status or the error message changed during this run.
			StatusChanged = false;
			int polls = 0;
			for (; ; )
			{
				if (Cancel.IsCancellationRequested) return StatusChanged;
				var previousStatus = Status;
				var previousError = pLastStatusError;
				getStatus();
				if (Cancel.Token.IsCancellationRequested) return StatusChanged;

				// Any change resets the poll count, so a service that keeps changing state is
				// polled longer.
				if ((Status != previousStatus) || (pLastStatusError?.Message != previousError?.Message))
				{
					StatusChanged = true;
					polls = 0;
				}

				switch (Status)
				{
					// Continue to check for rransitioning services that report pending statuses
					case Statuses.StartPending:
					case Statuses.StopPending:
					case Statuses.PausePending:
					case Statuses.StatusPending:
						// Gives up after 10 more polls, about 10 s at 1 s each, without a change.
						if (polls == 10) // No real reason for quitting other than configurable services can enter pending state quickly repetatcly until they don't continue.
						{
							pLastStatusError = new GeneralException(pLastStatusError, KB.K("Waited too long for pending status to resolve; look for possible errors in the service"));
							StatusChanged = true;
							return StatusChanged;
						}
						polls++;
						DelayBy(1000);
						continue;
					// Possibly the server is booting up and temporarally offline or actually missing
					case Statuses.StatusUnavailable:
						if ((ServiceName == null) || (ServiceComputer == null))
						{
							// From these 2 conditions it would only be inconvenient to pool forever in the more normal case.
							Status = Statuses.NotInstalled;
							pLastStatusError = null;
							return StatusChanged;
						}
						polls++;
						// A host with no addresses, the local machine, or more than 10 tries ends
						// the wait; otherwise retries every 5 s.
						if (!DomainAndIP.HasIPAddresses(ServiceComputer) || DomainAndIP.IsThisComputer(ServiceComputer) || polls > 10)
							return StatusChanged;
						DelayBy(5000);
						continue;
					default:
						return StatusChanged;
				}
			}
		}

		/// <summary>
		/// DelayBy simply wait for Wait Give the controller a chance to break out of waiting for change if requested
		/// </summary>
		/// <param name="millsec"></param>
		void DelayBy(int millsec)
		{
			try
			{
				// Cancelling BreakWait ends the delay early without any error.
				Task.Delay(millsec, BreakWait.Token).Wait();
			}
			catch (TaskCanceledException)
			{
			}
		}

		private void CancelDelay()
		{
			BreakWait.Cancel();
			BreakWait = new CancellationTokenSource();
		}

		/// <summary>
		/// WaitForStatus will not return until status is changed to the value requested, or Refresh() is unable to detect a change
		/// within it's time limit.
		/// </summary>
		/// <param name="wanted"></param>
		/// <param name="timeoutSeconds"></param>
		/// <returns></returns>
		public bool WaitForStatus(Statuses wanted, int timeoutSeconds = 60)
		{
			Refresh();
			// Each pass waits up to one default Refresh interval, so the real timeout is about
			// timeoutSeconds times 1 s locally and 5 s remotely.
			for (int waitTime = 0; wanted != Status && waitTime < timeoutSeconds; waitTime++)
				Refresh();
			return wanted == Status;
		}

		public Statuses StatusWithWait(int timeoutSeconds = 60)
		{
			// Multiplies seconds by 1000 to get milliseconds: the default 60 becomes a 60000 ms
			// wait.
			Refresh(timeoutSeconds * 1000);
			return Status;
		}
		public void ThrowLastErrorIfAny(int timeoutSeconds = 60)
		{
			StatusWithWait(timeoutSeconds);
			Exception e = LastStatusError;
			if (e != null)
				throw e;
		}

		/// <summary>
		/// Start the given service. If it isn't already running, the service will be queued to start.
		/// This does not block. The caller can examine the Status afterward.
		/// If the service is in any state other than Pending (like StopPending for example) this may result in an exception from Windows.
		/// This can be avoided by checking the status first using properites on this class. This call will not throw an exception in the given case.
		/// </summary>
		public void Start()
		{
			ServiceControllerAction(e => e.Start());
		}

		/// <summary>
		/// Stop a service that is running. If it isn't running it will show be queued to stop.
		/// For more information see Start Notes.
		/// </summary>
		public void Stop()
		{
			ServiceControllerAction(e => e.Stop());
		}
		/// <summary>
		/// Execute a custom command and wait for it to process.
		/// </summary>
		/// <param name="command"></param>
		public void ExecuteCommand(int command)
		{
			ServiceControllerAction(e => e.ExecuteCommand(command));
		}

		/// <summary>
		/// And exception created indirectly in the updating of status.
		/// </summary>
		public Exception LastStatusError { get { return pLastStatusError; } }

		/// <summary>
		/// Internal controller that is linked to the present computer and service name
		/// </summary>
		public System.ServiceProcess.ServiceController InternalServiceController
		{
			get { return pInstalledServiceController; }
			set 
			{
				// Replacing or clearing the controller disposes the old one.
				System.ServiceProcess.ServiceController oldValue = pInstalledServiceController;
				pInstalledServiceController = value;
				if (oldValue != null)
					oldValue.Dispose();
			}
		}
		/// <summary>
		/// Access the underlying ServiceController after awaiting a Refresh and error condiciton in
		/// </summary>
		public System.ServiceProcess.ServiceController SystemServiceController
		{
			get {
				// May return null when the status check failed; check LastStatusError.
				StatusWithWait(); // block until status is updated
				return pInstalledServiceController; // either a valid object or may contain an error
			}
		}

		/// <summary>
		/// Execute something for the user after obtaining an object from this class contoller
		/// </summary>
		public void ServiceControllerAction(Action<System.ServiceProcess.ServiceController> a)
		{
			a?.Invoke(SystemServiceController);
		}

		/// <summary>
		/// Dispose of this object and dispose and stop the Polling task.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (!isDisposed)
			{
				try
				{
					isDisposed = true;
					// Cancels polling and any delay, then waits for a running poll to finish
					// before letting go of the controller.
					Cancel?.Cancel(false);
					BreakWait?.Cancel(false);
					if (StatusTask != null && StatusTask.Status == TaskStatus.Running)
					{
						StatusTask?.Wait();
					}
					ExecuteIfChanged = null;
					InternalServiceController = null;
				}
				catch (AggregateException) { }
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		public static bool ServiceExists([Translation.Invariant]string machineName, [Translation.Invariant]string serviceName)
		{
			try
			{
				// The name comparison ignores case.
				return System.ServiceProcess.ServiceController.GetServices(machineName).Any(serviceController => string.Compare(serviceController.ServiceName, serviceName, true) == 0);
			}
			catch (Exception e)
			{
				throw new GeneralException(e, KB.K("Unable to find the Windows Service '{0}' on computer '{1}'. The computer may not exist or there may not be permissions to access the service on the computer"), serviceName, machineName);
			}
		}
		public static bool ServiceExists(IServiceConfiguration config)
		{
			return ServiceExists(config.ServiceMachineName, config.ServiceName);
		}
	}

	public class StopService : IDisposable
	{
		public StopService(IServiceConfiguration config)
		{
			if (config.Exists)
			{
				using (var controller = new ServiceController())
				{
					controller.SetControllerInfo(config);
					// Sends the custom stop request only to a service that is Running; the
					// controller is disposed on leaving the block.
					if (controller.StatusWithWait() == ServiceController.Statuses.Running)
						controller.ExecuteCommand((int)Application.ServiceRequests.USER_STOP_SERVICE);
				}
			}
		}
		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
