/*
 * Holds what the service needs to send e-mail notifications: a database client, the service
 * configuration read through it, a dsMB dataset and an SMTP client sending from the configured
 * return address. The constructor fails early when no return address is set, and Dispose releases
 * the dataset and SMTP client.
 */
using System;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.Database.Service;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries;
using System.Net.Mail;
using Dalsavik.Libraries.Service;

namespace Dalsavik.TelvaLix.ServiceWorker {
	public class EmailNotificationProcessor : IDisposable {
		public EmailNotificationProcessor(Dalsavik.Libraries.Service.ServiceBase serviceBase, MB3Client dbClient) {
			this.serviceBase = serviceBase;
			this.DB = dbClient;
			this.ServiceConfiguration = new TelvaLixServiceConfiguration(DB, null);
			this.dsmb = new dsMB(DB);
			// The check runs before the SMTP client is built, so a missing return address throws
			// and no MailAddress is ever made from null.
			if (this.ServiceConfiguration.ReturnEmailAddress == null)
				throw new TelvaLixServiceWorkerException(KB.K("Request Acknowledgement and Rejection messages cannot be sent because the 'Return E-mail address' parameter is not set."));
			this.smtp = new SMTPClient(ServiceConfiguration, ServiceConfiguration.HtmlEmailNotification,
				new MailAddress(ServiceConfiguration.ReturnEmailAddress, ServiceConfiguration.ReturnEmailDisplayName));
		}

		#region IDispose Members
		/// <summary>
		/// The dataset is released only when disposing is true, while the SMTP client is disposed
		/// whenever it exists.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			if (disposing && dsmb != null) {
				dsmb.Dispose();
				dsmb = null;
			}
			if (smtp != null) smtp.Dispose();
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
		protected readonly TelvaLixServiceConfiguration ServiceConfiguration;
		protected dsMB dsmb;
		protected MB3Client DB;
		protected Dalsavik.Libraries.Service.ServiceBase serviceBase;
		protected readonly SMTPClient smtp;
	}
}
