using System.Data.SqlClient;
using System.Transactions;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;
#pragma warning disable 219 // Disable compiler warnings about variables declared but not used in THIS file.

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This interface permits server-side and client-side filtering in a database query
	/// </summary>
	public interface IReportFilter  {
		// Return the filter in a way that is suitable for a query.
		SqlExpression GetServerFilter();
		/// <summary>
		/// The part of the filter applied on the client after the rows are fetched.
		/// </summary>
		SqlExpression GetClientFilter();
	}
}
