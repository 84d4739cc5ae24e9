using System.Windows.Forms; // For DialogResult

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.XAF.Database.Layout;
using Context = Dalsavik.Libraries.Translation.Key;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Collections;
using System.Security.Cryptography;
using System.Transactions;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Provide the connection information for a session on the given schema, based on an existing connection.
	/// </summary>
	public delegate IConnectionInformation SessionConnectionProvider(XAFClient existingDBAccess, DBI_Database newSchema);
	/// <summary>
	/// Provide a client for the given schema, based on an existing connection; callerHasCustody tells whether the caller must dispose of it.
	/// </summary>
	public delegate XAFClient XAFClientProvider(XAFClient existingDBAccess, DBI_Database newSchema, out bool callerHasCustody);
}
