/*
 * A DataTable tied to a DBI_Table layout and the IServer whose converters its columns use.
 * CreateInstance carries both references onto any table that the base class creates while copying.
 * CreateDataColumn builds DBIDataColumn instances with this table's server.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBILibrary
{
	[DesignerCategory("Code")]
	public class DBIDataTable : DataTable
	{
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DBIDataTable(DBI_Table schema, IServer server)
			: base(schema.Name) {
			pSchema = schema;
			pServer = server;
		}
		/// <summary>
		/// The obsolete flag is set as an error to block normal use. Instances made here have no
		/// schema or server until CreateInstance sets them.
		/// </summary>
		[Obsolete("CTOR only present for Clone operations; use new DBIDataTable(DBI_Table)", true)]
		public DBIDataTable()
		{ }
		DBI_Table pSchema;
		public DBI_Table Schema => pSchema;
		IServer pServer;
		public IServer Server => pServer;

		/// <summary>
		/// DBIDataColumn.EnsureSchema casts Table to DBIDataTable and reads Schema.Columns. If a
		/// copied table did not get its schema here, that lookup would fail on the copy.
		/// </summary>
		protected override DataTable CreateInstance() {
			var result = (DBIDataTable)base.CreateInstance();
			result.pSchema = Schema;
			result.pServer = Server;
			return result;
		}
		/// <summary>
		/// Create a column to allow for a null setting, overriding the existing default
		/// </summary>
		public DBIDataColumn CreateDataColumn(DBI_Column schema, bool dbNullSetting) {
			// dbNullSetting is used only when the column's effective type does not allow null. In
			// all other cases AllowDBNull keeps the DataColumn default.
			return new DBIDataColumn(schema, Server, dbNullSetting);
		}
	}
}
