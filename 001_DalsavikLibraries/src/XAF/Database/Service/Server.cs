using System;
using System.Data;
using Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Libraries.XAF.Database.Service {
	// These classes implements a server, accessed through the Server interface,
	// a Session in the server, and all the interface to a database executed within a session
	// All methods may throw a ServerError if something went wrong
	public interface Server {
		/// <summary>
		/// Each returns a Session bound to the named database with the given layout root.
		/// </summary>
		Session OpenSession(string db_name, string user_name, string password, Dalsavik.Libraries.XAF.Database.Layout.Database root);
		Session CreateDatabase(string db_name, string user_name, string password, Dalsavik.Libraries.XAF.Database.Layout.Database root);
		Session CreateOverExistingDatabase(string db_name, string user_name, string password, Dalsavik.Libraries.XAF.Database.Layout.Database root);
		/// <summary>
		/// Checks the database against the layout without opening a session.
		/// </summary>
		void	VerifyExistingDatabase(string db_name, string user_name, string password, Dalsavik.Libraries.XAF.Database.Layout.Database root);
	}

	public interface Session {
		// Layout services
		void SetLayout(Dalsavik.Libraries.XAF.Database.Layout.Database newlayout);
		void UpdateLayout(Dalsavik.Libraries.XAF.Database.Layout.Database newlayout);
		void VerifyLayout();

		DataSet FetchRecords(string query, string result_tablename);
		/// <summary>
		/// Each record call returns a DataSet that is later passed to SaveChanges to persist edits.
		/// </summary>
		DataSet EditRecord(string tablename, Guid recid);
		DataSet NewRecord(string tablename, int count);
		DataSet NewRecord(string tablename);
		DataSet CloneRecord(string tablename, Guid recid);
		DataSet SaveChanges(DataSet ds);

		/// <summary>
		/// Takes any number of variable names, returning them in one DataSet for SaveVariables.
		/// </summary>
		DataSet	EditVariables(params String [] vnames);
		DataSet	SaveVariables(DataSet ds);

		DataSet EditDefault(String tablename);
		DataSet SaveDefaultChanges(DataSet ds);
	}
}
