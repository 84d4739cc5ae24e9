using System;
using System.Linq;
using System.Net.Mail;
using System.IO;
using System.Text;
using System.Threading;
using Briderix.PowerTCP.Mail;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Tcpip;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.ServiceWorker;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>
	/// The service's request worker (RequestProcessor) against an organization on the SQL Server stand-in whose service
	/// configuration points at the local mail server of build/mailserver.sh (users telvalix and requestor, password secret).
	/// </summary>
	public class ServiceTests : IClassFixture<SqlServerStandInFixture>
	{
		const string Server = "127.0.0.1", Password = "secret";
		readonly SqlServerStandInFixture Fixture;
		public ServiceTests(SqlServerStandInFixture fixture) { Fixture = fixture; }

		/// <summary>The user's messages, deleted from the server if <paramref name="empty"/>.</summary>
		static EmailMessage[] Mailbox(string user, bool empty)
		{
			using (var pop = new Pop()) {
				pop.Login(Server, 110, null, 0, user, Password, PopLoginMethod.Clear);
				var messages = pop.Messages.Select(m => new EmailMessage(m.Get().Message.ToString())).ToArray();
				if (empty)
					foreach (var m in pop.Messages)
						m.Delete = true;
				pop.Logout();
				return messages;
			}
		}
		static void WaitForMail(string user, int count)
		{
			for (var until = DateTime.Now.AddSeconds(30); Mailbox(user, false).Length < count && DateTime.Now < until; Thread.Sleep(300)) { }
		}

		/// <summary>An organization database whose service reads the telvalix mailbox, with the requestor Jo (requestor@localhost).</summary>
		MB3Client NewOrganization(DatabaseEnums.MailServerType mailServerType, out MB3Client.ConnectionDefinition connection)
		{
			connection = new MB3Client.ConnectionDefinition("127.0.0.1," + Fixture.Port, "Org" + Guid.NewGuid().ToString("N"), new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var created = SqlServerStandInFixture.CreateOrganization(connection);
			created.CloseDatabase();
			var db = new MB3Client(connection);
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.ServiceConfiguration, dsMB.Schema.T.Contact, dsMB.Schema.T.Requestor);
				var s = ds.T.ServiceConfiguration.AddNewServiceConfigurationRow();
				s.F.Code = "TelvaLixService";
				s.F.MailServerType = (sbyte)mailServerType;
				s.F.MailServer = s.F.SMTPServer = Server;
				s.F.SMTPPort = 25;
				s.F.MailUserName = "telvalix";
				s.F.MailEncryptedPassword = Encoding.UTF8.GetBytes(Password);
				s.F.MailEncryptedClientSecret = s.F.SMTPEncryptedPassword = new byte[0];
				s.F.ReturnEmailAddress = "telvalix@localhost";
				s.F.AutomaticallyCreateRequestors = s.F.ProcessRequestorIncomingEmail = true;
				s.F.HtmlEmailNotification = s.F.AutomaticallyCreateRequestorsFromLDAP = s.F.AutomaticallyCreateRequestorsFromEmail = s.F.ProcessNotificationEmail = s.F.SMTPUseSSL = false;
				s.F.MailAuthenticationType = s.F.SMTPCredentialType = 0;
				s.F.RequestorNotificationSubjectPrefix = "[TelvaLix]";
				var jo = ds.T.Contact.AddNewContactRow();
				jo.F.Code = "Jo Requestor";
				jo.F.Email = "requestor@localhost";
				var r = ds.T.Requestor.AddNewRequestorRow();
				r.F.ContactID = jo.F.Id;
				r.F.ReceiveAcknowledgement = false;
				db.Update(ds);
			}
			return db;
		}

		/// <summary>The service as the program makes it: ServiceBase takes the running Service.Application from Application.Instance (kept if no other test made one).</summary>
		static T NewService<T>(Func<T> create)
		{
			var previous = Dalsavik.Libraries.Application.Instance;
			Dalsavik.Libraries.Application.SetApplicationObject(new TelvaLixServiceApplication());
			var service = create();
			Dalsavik.Libraries.Application.SetApplicationObject(previous ?? Dalsavik.Libraries.Application.Instance);
			return service;
		}

		static string[] RequestSubjects(MB3Client db)
		{
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.Request);
				db.ViewAdditionalRows(ds, dsMB.Schema.T.Request);
				return ds.T.Request.Rows.Cast<dsMB.RequestRow>().Select(r => r.F.Subject).OrderBy(r => r).ToArray();
			}
		}

		[Theory]
		[InlineData(DatabaseEnums.MailServerType.POP3NoSecurity)]
		[InlineData(DatabaseEnums.MailServerType.IMAPNoSecurity)]
		public void MailedRequestsBecomeRequestsANewSenderARequestorAndARejectedOneIsAnswered(DatabaseEnums.MailServerType mailServerType)
		{
			Mailbox("telvalix", true);
			Mailbox("requestor", true);
			using (var smtp = new System.Net.Mail.SmtpClient(Server, 25)) {
				smtp.Send(new MailMessage("\"Jo Requestor\" <requestor@localhost>", "telvalix@localhost", "Leaking tap", "The kitchen tap leaks."));
				smtp.Send(new MailMessage("\"Pat Newcomer\" <newcomer@localhost>", "telvalix@localhost", "Broken window", "Room 12."));
				smtp.Send(new MailMessage("\"Jo Requestor\" <requestor@localhost>", "telvalix@localhost", "Bad form", "<?xml version=\"1.0\"?><Request Description="));
			}
			WaitForMail("telvalix", 3);
			var service = NewService(() => new Dalsavik.Libraries.Service.ServiceBase());
			var db = NewOrganization(mailServerType, out _);
			using (var p = new RequestProcessor(service, db))
				p.DoEmailRequests();

			Assert.Empty(Mailbox("telvalix", false));
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.EmailRequest, dsMB.Schema.T.Request, dsMB.Schema.T.Requestor, dsMB.Schema.T.Contact);
				db.ViewAdditionalRows(ds, dsMB.Schema.T.EmailRequest);
				db.ViewAdditionalRows(ds, dsMB.Schema.T.Request);
				db.ViewAdditionalRows(ds, dsMB.Schema.T.Requestor);
				db.ViewAdditionalRows(ds, dsMB.Schema.T.Contact);
				var requests = ds.T.Request.Rows.Cast<dsMB.RequestRow>().ToDictionary(r => r.F.Subject, r => ds.T.Requestor.Rows.Cast<dsMB.RequestorRow>().Single(q => q.F.Id == r.F.RequestorID).ContactIDParentRow);
				Assert.Equal(new[] { "Broken window", "Leaking tap" }, requests.Keys.OrderBy(k => k));
				Assert.Equal("Jo Requestor", requests["Leaking tap"].F.Code);
				Assert.Equal("newcomer@localhost", requests["Broken window"].F.Email);
				Assert.Equal("Pat Newcomer", requests["Broken window"].F.Code);
				var states = ds.T.EmailRequest.Rows.Cast<dsMB.EmailRequestRow>().Select(e => e.F.ProcessingState).OrderBy(s => s).ToArray();
				Assert.Equal(new[] { dsMB.EmailRequestRow.ProcessingStateEnum.PCompleted, dsMB.EmailRequestRow.ProcessingStateEnum.PCompleted, dsMB.EmailRequestRow.ProcessingStateEnum.PRejected }, states);
			}
			WaitForMail("requestor", 1);
			var reply = Mailbox("requestor", true).Single();
			Assert.Equal("[TelvaLix]Bad form", reply.Subject);
			Assert.Contains("Error parsing XML Request", reply.Body);
		}
	
		/// <summary>
		/// The running service's worker reads the mailbox at start and then again at the wake-up interval of the organization's
		/// service configuration (changed on the saved record; a minute is the shortest the schema allows).
		/// </summary>
		[UIFact]
		public void TheRunningServiceTurnsMailThatArrivesLaterIntoARequestAtItsWakeUpInterval()
		{
			Mailbox("telvalix", true);
			var service = NewService(() => new Dalsavik.Libraries.Service.ServiceWithServiceWorkers());
			var db = NewOrganization(DatabaseEnums.MailServerType.POP3NoSecurity, out var connection);
			using (var ds = new dsMB(db)) {
				ds.EnsureDataTableExists(dsMB.Schema.T.ServiceConfiguration);
				db.ViewAdditionalRows(ds, dsMB.Schema.T.ServiceConfiguration);
				ds.T.ServiceConfiguration[0].F.WakeUpInterval = TimeSpan.FromMinutes(1);
				db.Update(ds);
			}
			using (var smtp = new System.Net.Mail.SmtpClient(Server, 25))
				smtp.Send(new MailMessage("requestor@localhost", "telvalix@localhost", "Leaking tap", "The kitchen tap leaks."));
			WaitForMail("telvalix", 1);
			var worker = new RequestWorker(service, connection);
			worker.Start(service);
			worker.DoServiceCommand(worker.OnStartCommand);
			try {
				for (var until = DateTime.Now.AddSeconds(30); RequestSubjects(db).Length == 0 && DateTime.Now < until; Thread.Sleep(300)) { }
				Assert.Equal(new[] { "Leaking tap" }, RequestSubjects(db));
				using (var smtp = new System.Net.Mail.SmtpClient(Server, 25))
					smtp.Send(new MailMessage("requestor@localhost", "telvalix@localhost", "Broken window", "Room 12."));
				for (var until = DateTime.Now.AddSeconds(90); RequestSubjects(db).Length == 1 && DateTime.Now < until; Thread.Sleep(1000)) { }
				Assert.Equal(new[] { "Broken window", "Leaking tap" }, RequestSubjects(db));
			}
			finally {
				worker.Stop();
			}
		}
	
		/// <summary>A worker whose organization cannot be opened says so through the service's messages (its console) rather than idling silently.</summary>
		[UIFact]
		public void AnOrganizationThatCannotBeOpenedIsReportedByTheWorker()
		{
			var service = NewService(() => new Dalsavik.Libraries.Service.ServiceWithServiceWorkers());
			var worker = new RequestWorker(service, new MB3Client.ConnectionDefinition("127.0.0.1," + Fixture.Port, "NoSuchOrg", new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw")));
			var console = new StringWriter();
			var previous = Console.Out;
			Console.SetOut(TextWriter.Synchronized(console));
			try {
				worker.Start(service);
				worker.DoServiceCommand(worker.OnStartCommand);
				for (var until = DateTime.Now.AddSeconds(30); !console.ToString().Contains("NoSuchOrg") && DateTime.Now < until; Thread.Sleep(300)) { }
			}
			finally {
				Console.SetOut(previous);
				worker.Stop();
			}
			Assert.Contains("Error: ", console.ToString());
			Assert.Contains("Cannot open database \"NoSuchOrg\"", console.ToString());
		}
	}
}
