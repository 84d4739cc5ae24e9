using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Xunit;

namespace Dalsavik.Tests {
	public class PresentationTests {
		/// <summary>
		/// The group picker's session lists no principals where no domain (or, under Mono, no AccountManagement) is found, rather than fail.
		/// </summary>
		[UIFact]
		public void PrincipalPickerListsNothingWithoutADomain() {
			OrganizationWindowTests.NewOrganizationApplication();
			var db = new DBClient(new DBClient.Connection(new GroupPrincipalSession.Connection(), dsUserPrincipal.Schema));
			using (var ds = new dsUserPrincipal(db.Session.Server)) {
				db.ViewOnlyRows(ds, dsUserPrincipal.Schema.T.UserPrincipal, null, null, null);
				Assert.Empty(dsUserPrincipal.Schema.T.UserPrincipal.GetDataTable(ds).Rows);
			}
		}
	}
}
