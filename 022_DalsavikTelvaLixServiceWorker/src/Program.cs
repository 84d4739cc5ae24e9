using System;
using Dalsavik.Libraries.Service;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.Database.Service;

namespace Dalsavik.TelvaLix.ServiceWorker {
	/// <summary>
	/// The TelvaLix service program: "Dalsavik.TelvaLix.ServiceWorker dbServer dbName [serviceName [sqlLogin sqlPassword]]", under mono-service
	/// or started from a console (then it works until Enter is pressed); messages go to the console. Its worker reads the request mailbox into requests.
	/// </summary>
	public class TelvaLixServiceApplication : Dalsavik.Libraries.Service.Application {
		public TelvaLixServiceApplication() {
			// Messages and errors go to the console (mono-service's output when run as a service).
			new Dalsavik.Libraries.Console.UserInterface(this);
		}
		public override ServiceDescriptor ServiceDefinition { get { throw new NotSupportedException(); } }
		protected override void CreateUIFactory() {
		}
		[STAThread]
		static void Main(string[] args) {
			var application = new TelvaLixServiceApplication { ServiceName = args.Length > 2 ? args[2] : KB.I("TelvaLixService") };
			if (args.Length < 2) {
				application.DisplayError(KB.K("The database server and the database name must be given: Dalsavik.TelvaLix.ServiceWorker dbServer dbName [serviceName [sqlLogin sqlPassword]]").Translate());
				Environment.ExitCode = 1;
				return;
			}
			// Without a SQL login the service logs in to SQL Server as its own (Windows) account.
			var credentials = args.Length > 4 ? new Dalsavik.Libraries.DBILibrary.AuthenticationCredentials(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.SQLPassword, args[3], args[4]) : null;
			ServiceBase.Run(new TelvaLixService(new MB3Client.ConnectionDefinition(args[0], args[1], credentials)));
			if (!UserInterface.IsRunningAsAService)
				Console.ReadLine();
		}
	}
	public class TelvaLixService : ServiceWithServiceWorkers {
		public TelvaLixService(MB3Client.ConnectionDefinition connection) {
			ServiceWorkers.Add(new RequestWorker(this, connection));
		}
	}
	public class RequestWorker : Dalsavik.Libraries.Service.ServiceWorker {
		readonly MB3Client.ConnectionDefinition connection;
		public RequestWorker(ServiceWithServiceWorkers service, MB3Client.ConnectionDefinition connection) : base(service) {
			this.connection = connection;
		}
		public override string Name { get { return KB.I("E-mail requests"); } }
		public override int OnStartCommand { get { return (int)ApplicationServiceRequests.PROCESS_REQUESTS_INCOMING_EMAIL; } }
		public override int OnIntervalTimerCommand { get { return OnStartCommand; } }
		public override bool ValidCommand(int command) {
			return command == OnStartCommand;
		}
		protected override void DoWork(int command) {
			if (command != OnStartCommand)
				return;
			MB3Client db = null;
			try {
				db = new MB3Client(connection);
				// The worker wakes up again to read the mailbox at the interval the organization's service configuration gives.
				SetWakeUpInterval(new TelvaLixServiceConfiguration(db, null).WakeUpInterval);
				using (RequestProcessor p = new RequestProcessor(ServiceBase, db))
					p.DoEmailRequests();
			} catch (System.Exception e) {
				if (!HandleWorkException(e))
					throw;
			} finally {
				db?.CloseDatabase();
			}
		}
		protected override bool HandleWorkException(System.Exception e) {
			ServiceLogging.LogError(Dalsavik.Libraries.Exception.FullMessage(e));
			return true;
		}
	}
}
