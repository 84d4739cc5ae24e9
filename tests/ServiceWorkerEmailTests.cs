using System.Net.Mail;
using System.Reflection;
using Dalsavik.TelvaLix.Database;
using Xunit;

namespace Dalsavik.Tests {
	public class ServiceWorkerEmailTests {
		// The service worker addresses a contact only when it has an E-mail address and is not deleted (022 EmailHelper).
		static MailAddress NewMailAddress(string email, bool hidden, out string reason) {
			var ds = new dsMB(new Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.SqlServer());
			ds.EnsureDataTableExists(dsMB.Schema.T.Contact);
			var row = (dsMB.ContactRow)ds.T.Contact.NewRow();
			row.F.Code = "C1";
			if (email != null)
				row.F.Email = email;
			if (hidden)
				row.F.Hidden = System.DateTime.Today;
			var args = new object[] { row, null };
			var m = (MailAddress)typeof(Dalsavik.TelvaLix.ServiceWorker.TelvaLixServiceWorkerException).Assembly.GetType("Dalsavik.TelvaLix.ServiceWorker.EmailHelper")
				.GetMethod("NewMailAddress", BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
			reason = (string)args[1];
			return m;
		}
		[Fact]
		public void AContactIsAddressedOnlyWithAnAddressAndWhileNotDeleted() {
			Assert.Equal("a@b.com", NewMailAddress("a@b.com", false, out var reason).Address);
			Assert.Null(reason);
			Assert.Null(NewMailAddress(null, false, out reason));
			Assert.Contains("does not have an E-mail address", reason);
			Assert.Null(NewMailAddress("a@b.com", true, out reason));
			Assert.Contains("has been deleted", reason);
		}
	}
}
