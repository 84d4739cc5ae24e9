using System;

using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Service {
    /// <summary>
    /// Methods for separating out the "centralization" aspects of the main base classes.
    /// </summary>
    public abstract class ServiceWorker : IServiceWorker, IDisposable {
        protected readonly ServiceWithServiceWorkers ServiceBase;
        protected readonly Application ServiceApplication;
        private System.Timers.Timer IntervalTimer;
        public System.Threading.Tasks.Task workerTask;
        public bool Idle;
        private System.Collections.Concurrent.BlockingCollection<int> PendingCommands = new System.Collections.Concurrent.BlockingCollection<int>();
        public bool Stopped = true;
        private int restartsFromFaults;
        private int restartsUnexpected;
        private int actionsPerformed;
        private DateTime restartTime = new DateTime(1900, 1, 1);
        private bool inErrorState;

        public abstract string Name { get; }

        protected abstract void DoWork(int command);

        protected abstract bool HandleWorkException(System.Exception e);

        public abstract int OnStartCommand { get; }
        public virtual int OnIntervalTimerCommand { get { return 0; } }

        public IServiceLogging ServiceLogging { get; set; }

        public ServiceWorker(ServiceWithServiceWorkers serviceBase) {
            ServiceBase = serviceBase;
            ServiceApplication = ServiceBase.Service;
        }

        public virtual bool ValidCommand(int command) {
            return true;
        }

        /// <summary>
        /// Connect the worker to its logging object and get it started.
        /// Note the work won't actually get started in this thread; it runs on a separate task.
        /// </summary>
        /// <param name="serviceLogging"></param>
        public void Start(IServiceLogging serviceLogging) {
            ServiceLogging = serviceLogging;
            inErrorState = false;
            StartTask();
        }

        private void StartTask() {
            if (inErrorState) {
                return;
            }

            // A task that is still running returns early here, so calling StartTask repeatedly
            // never creates a second worker.
            if (workerTask != null) {
                if (workerTask.IsFaulted) {
                    ServiceLogging.LogError(Strings.Format(KB.K("Worker {0} is being restarted because it stopped: {1}"), Name, Exception.FullMessage(workerTask.Exception)));
                    restartsFromFaults++;
                } else if (workerTask.IsCompleted || workerTask.IsCanceled) {
                    restartsUnexpected++;
                } else {
                    return;
                }
                // Worker has stopped, so clean up the old Task instance and start a new one
                workerTask = null;
            }

            // Restarts are given up on only once more than ten have happened since the last
            // counter reset and the worker has run fewer commands than it has restarted. For
            // example, 12 restarts with 5 commands handled stops the worker for good, but 12
            // restarts with 30 commands keeps it going.
            if (!Stopped && actionsPerformed < (restartsFromFaults + restartsUnexpected) && (restartsFromFaults + restartsUnexpected) > 10) {
                ServiceLogging.LogError(Strings.Format(KB.K("Worker {0} failed to recover from a problem and manual intervention will be necessary"), Name));
                Stop();
                inErrorState = true;
                return;
            } 

            if (workerTask == null) {
                try {
                    // The problem is that the Initialize has not yet been done since it happens in the other thread....
                    // At present, we just don't worry about this fact since we know how it works and so forth...
                    workerTask = System.Threading.Tasks.Task.Factory.StartNew(() => Worker());
                    // The reset window is twice the wake-up interval, or 20 minutes when no timer
                    // exists. With a 5 minute interval, counters reset on a restart more than 10
                    // minutes after the previous reset.
                    var maxLongRunTime = IntervalTimer == null ? 20 * 60 * 1000 : 2 * IntervalTimer.Interval;
                    // A fresh start (Stopped still true) always clears the counters, so faults
                    // from an earlier run never count toward the give-up limit.
                    if (Stopped || restartTime.AddMilliseconds(maxLongRunTime) < DateTime.Now) {
                        restartTime = DateTime.Now;
                        actionsPerformed = 0;
                        restartsFromFaults = 0;
                        restartsUnexpected = 0;
                    }
                    Stopped = false;
                } catch (System.Exception fail) {
                    ServiceLogging.LogError(Strings.Format(KB.K("Worker {0} failed to start: {1}"), Name, Exception.FullMessage(fail)));
                    ServiceLogging.LogError(Strings.Format(KB.K("Worker {0} failed to recover from a problem and manual intervention will be necessary"), Name));
                    inErrorState = true;
                    // inErrorState is set before rethrowing, so later StartTask and
                    // DoServiceCommand calls do nothing until Start is called again.
                    throw;
                }
            }
        }
        public virtual void Stop() {
            CleanupTimer();

            if (IsActive) {
                if (!Stopped)
                    // Send a Stop so that the Wait... call returns.
                    PendingCommands.Add(132);
            }
            Stopped = true;
        }

        // The following can be called from any thread and issue a request to the service thread to either report
        // status or stop.
        public void DoServiceCommand(int command) {
            if (inErrorState) {
                return; // Cannot to anything since the message pump isn't active
            }

            // With a timer set, 132 goes through Stop so the timer is cleaned up first. Without a
            // timer it is just queued and ends the loop after DoWork has handled it.
            if (command == 132 && IntervalTimer != null) {
                Stop();
                return;
            }
            // Any command from outside first restarts a faulted or finished task, so the command
            // below has a consumer.
            if (!Stopped) {
                StartTask();
            }
            PendingCommands.Add(command);
        }

        // These 2 methods provide the worker with a bracket to do any initialization/tear down related
        // With the OS/.NET framework interface to the service.
        // The Initialize happens wnce the worker thread has started to run
        // The Tear down happens before the worker shuts down.
        public virtual void InitializeService() {
        }

        public virtual void TeardownService() {
        }

        protected void SetWakeUpInterval(TimeSpan interval) {
            if (IntervalTimer == null) {
                IntervalTimer = new System.Timers.Timer();
                IntervalTimer.Elapsed += (sender, e) => {
                    // Timer ticks run on a thread-pool thread and can race with Stop, so these
                    // checks are a best effort rather than a guarantee.
                    if (!IsActive || Stopped) {
                        // When the queue is Completed or stopping, don't report trivial inactivity.
                        return;
                    }
                    // contact the service thread.
                    if (Idle) {
                        // Commands are only queued while the worker is waiting in Take. While it
                        // is busy, ticks are logged and dropped, so they never pile up in the
                        // queue.
                        DoServiceCommand(OnIntervalTimerCommand);
                    } else {
                        ServiceLogging.LogActivity(Strings.Format(KB.K("Worker '{0}' is busy, work will be deferred for {1} {1.IsOne ? minute : minutes }"), Name, IntervalTimer.Interval / 60d / 1000d));
                    }
                };
            }
            // Setting the same interval again on a running timer is a no-op, so the activity message
            // is not logged repeatedly.
            if (IntervalTimer.Enabled && IntervalTimer.Interval == interval.TotalMilliseconds) {
                return;
            }
            // A non-positive interval disables the timer but keeps the object. A later positive
            // interval starts it again.
            if (interval.TotalMilliseconds <= 0d) {
                if (IntervalTimer.Enabled)
                    IntervalTimer.Stop();
                ServiceLogging.LogWarning(Strings.Format(KB.K("Worker '{0}' will not do any work because the wakeup interval is not greater than zero"), Name));
                return;
            }
            IntervalTimer.Interval = interval.TotalMilliseconds;
            if (!IntervalTimer.Enabled) {
                IntervalTimer.Start();
            }
            ServiceLogging.LogActivity(Strings.Format(KB.K("Worker '{0}' will wakeup and do work every {1} {1.IsOne ? minute : minutes }"), Name, IntervalTimer.Interval / 60d / 1000d));
        }

        public bool IsActive { get { return workerTask != null && !(workerTask.IsCanceled | workerTask.IsCompleted | workerTask.IsFaulted); } }

        /// <summary>
        /// Wait for a command from the service thread. Return after we get it.
        /// </summary>
        private int GetServiceCommand() {
            // Idle is true only while the worker is blocked waiting for a command. The timer reads
            // it to decide whether to queue or defer.
            Idle = true;
            var result = PendingCommands.Take();
            Idle = false;
            return result;
        }

        private void Worker() {
            var result = 0;
            try {
                InitializeService();
                do {
                    result = GetServiceCommand();
                    // An exception from DoWork faults the task, skipping the counter increment.
                    // The next StartTask call then sees IsFaulted and counts a fault restart.
                    DoWork(result);
                    actionsPerformed++;
                } while (result != 132);
            } finally {
                // Teardown runs on both normal exit and fault, always on the worker task.
                TeardownService();
            }
        }

        // IDisposable implementation
        /// <summary>
        /// Actual Dispose
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                // Dispose of managed things.
                if (PendingCommands != null) {
                    // This does not wait for the worker task. The queue should be stopped first,
                    // or a pending Take may fail once the queue is disposed.
                    PendingCommands.Dispose();
                    PendingCommands = null;
                }
                CleanupTimer();
            }
            // Else this is a finalizer and we cannot access any other managed things
            // Above code basically disposes "inner" managed IDisposable objects.
        }
        private void CleanupTimer() {
            if (IntervalTimer != null) {
                IntervalTimer.Stop();
                IntervalTimer.Dispose();
                IntervalTimer = null;
            }
        }
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
