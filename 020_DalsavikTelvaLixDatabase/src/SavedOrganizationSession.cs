using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.OperationHandling;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// The session on the client's own store of saved organizations. Each table of the schema (the organizations and
	/// the variables) is kept as a DataTable of the same name in one XML file, read when the session opens and
	/// written back after every update.
	/// </summary>
	public class SavedOrganizationSession : EnumerableDrivenSession<DataRow, DataRow> {
		private readonly DataSet Store = new DataSet(GeneralKeyBuilder.I("SavedOrganizations"));
		public SavedOrganizationSession(Connection connection, IServer server)
			: base(connection, server) {
			TransactionOperationControl = new OperationControl();
			if (System.IO.File.Exists(connection.FileName))
				Store.ReadXml(connection.FileName, XmlReadMode.ReadSchema);
		}
		public override DBI_Database Schema { get; set; }
		public override string ServerIdentification => GeneralKeyBuilder.I("Saved Organizations Store");
		/// <summary>
		/// The stored table for the given schema table, added the first time it is asked for.
		/// </summary>
		private DataTable StoredTable(DBI_Table t) {
			DataTable st = Store.Tables[t.Name];
			if (st == null) {
				st = Store.Tables.Add(t.Name);
				foreach (DBI_Column c in t.Columns)
					st.Columns.Add(c.Name, Server.DataColumnType(c.EffectiveType));
				// As in a newly created database, every variable of the schema has its (unset) row.
				if (t == Schema.VariablesTable)
					foreach (DBI_Variable v in Schema.Variables) {
						DataRow r = st.NewRow();
						r[Schema.VariablesTable.F.Name.Name] = v.Name;
						st.Rows.Add(r);
					}
			}
			return st;
		}
		protected override void GetEvaluators(DBI_Column sourceColumnSchema, out GetNormalColumnValue normalEvaluator, out SetNormalColumnValue normalUpdater, out GetExceptionColumnValue exceptionEvaluator) {
			string name = sourceColumnSchema.Name;
			normalEvaluator = (DataRow r) => r.IsNull(name) ? null : r[name];
			normalUpdater = (DataRow r, object v) => r[name] = v ?? DBNull.Value;
			exceptionEvaluator = e => null;
		}
		protected override IEnumerable<DataRow> GetItemEnumerable(DBI_Table dbit) {
			return StoredTable(dbit).Rows.Cast<DataRow>().ToList();
		}
		protected override DataRow PrepareItemForRead(DataRow item) {
			return item;
		}
		protected override DataRow PrepareItemForWrite(DataRow item) {
			return item;
		}
		/// <summary>
		/// New rows get only a fresh Id; the store has no defaults.
		/// </summary>
		public override DBIDataSet New(DBI_Table table, int numRows) {
			var ds = new DBIDataSet(table.Database, Server);
			// The new rows are not complete yet: their required fields are filled in by the caller.
			ds.EnforceConstraints = false;
			table.EnsureDataTableExists(ds);
			DataTable dt = table.GetDataTable(ds);
			while (numRows-- > 0) {
				DataRow r = dt.NewRow();
				if (table.InternalIdColumn != null)
					table.InternalIdColumn[r] = Guid.NewGuid();
				dt.Rows.Add(r);
			}
			return ds;
		}
		/// <summary>
		/// The store has no transactions: the work runs as one controlled operation, and each table update is
		/// written to the file as it is made.
		/// </summary>
		public override void PerformTransaction(bool commitBeforeReturn, DBILibrary.Server.Transaction trans) {
			using (TransactionOperationControl.NewControlledOperation())
				trans();
		}
		public override void PerformTransaction(bool commitBeforeReturn, IsolationLevel level, DBILibrary.Server.Transaction trans) {
			PerformTransaction(commitBeforeReturn, trans);
		}
		/// <summary>
		/// Added, changed and deleted rows are matched to the stored rows by Id (the Name of a variable), then the whole
		/// store is written.
		/// </summary>
		public override int UpdateGivenRowsInSingleTable(DBI_Table dbit, DataRow[] rows, DBILibrary.Server.UpdateOptions options) {
			DataTable st = StoredTable(dbit);
			string idName = dbit.InternalIdColumn.Name;
			foreach (DataRow row in rows) {
				object id = row[idName, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
				DataRow stored = st.Rows.Cast<DataRow>().FirstOrDefault(r => id.Equals(r[idName]));
				if (row.RowState == DataRowState.Deleted) {
					stored?.Delete();
					continue;
				}
				if (stored == null)
					st.Rows.Add(stored = st.NewRow());
				foreach (DataColumn c in row.Table.Columns)
					if (st.Columns.Contains(c.ColumnName))
						stored[c.ColumnName] = row[c];
			}
			Store.AcceptChanges();
			string fileName = ((Connection)ConnectionInformation).FileName;
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(fileName)));
			Store.WriteXml(fileName, XmlWriteMode.WriteSchema);
			return rows.Length;
		}
		/// <summary>
		/// The store of the user running the program, or of the given file.
		/// </summary>
		public class Connection : IConnectionInformation {
			public readonly string FileName;
			public Connection()
				: this(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), GeneralKeyBuilder.I("Dalsavik"), GeneralKeyBuilder.I("TelvaLix"), GeneralKeyBuilder.I("SavedOrganizations.xml"))) {
			}
			public Connection([Invariant]string fileName) {
				FileName = fileName;
			}
			public IServer CreateServer() {
				return new SavedOrganizationServer();
			}
			public string DisplayName => KB.K("Saved Organizations").Translate();
			public string DisplayNameLowercase => DisplayName.ToLower();
			public AuthenticationCredentials Credentials => AuthenticationCredentials.Default;
			public string UserIdentification => Environment.UserName;
		}
		private class SavedOrganizationServer : EnumerableDrivenServer {
			public override ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema) {
				return new SavedOrganizationSession((Connection)connectInfo, this) { Schema = schema };
			}
		}
	}
}
