using System.Collections.Generic;

namespace Dalsavik.Libraries.Service {
	/// <summary>
	/// A service whose work is done by <see cref="IServiceWorker"/>s: they start (and get their start command) with the
	/// service, stop with it, and receive the custom commands they accept.
	/// </summary>
	public class ServiceWithServiceWorkers : ServiceBase {
		protected readonly List<IServiceWorker> ServiceWorkers = new List<IServiceWorker>();

		protected override void OnStart(string[] args) {
			foreach (IServiceWorker w in ServiceWorkers) {
				w.Start(this);
				w.DoServiceCommand(w.OnStartCommand);
			}
		}
		protected override void OnStop() {
			foreach (IServiceWorker w in ServiceWorkers)
				w.Stop();
		}
		protected override void OnCustomCommand(int command) {
			foreach (IServiceWorker w in ServiceWorkers)
				if (w.ValidCommand(command))
					w.DoServiceCommand(command);
		}
	}
}
