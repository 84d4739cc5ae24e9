/*
 * A DataSet that carries the DBI_Database schema and the IServer it was built for, so that tables
 * and columns created later can find their layout and type converters. Tables come from
 * CreateDataTable, which passes this set's server on. EnsureDataTableExists hands each table
 * schema to DBI_Table.EnsureDataTableExists. Clone copies both references, because the base clone
 * creates the new set without them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// Subclass of DataSet that knows its DBI_Database schema.
	/// </summary>
	[Serializable]
	[DesignerCategory("Code")]
	public class DBIDataSet : DataSet
	{
		/// <summary>
		/// The obsolete flag is set as an error, so ordinary code cannot call this constructor, but
		/// cloning can still create instances through it. Such an instance has a null schema and a
		/// null server until Clone fills them in.
		/// </summary>
		[Obsolete("CTOR only present for Clone operations; use new DBIDataSet(DBI_Database)", true)]
		public DBIDataSet()
		{ }
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DBIDataSet(DBI_Database schema, IServer serverProperties) {
			pDBISchema = schema;
			pServer = serverProperties;
		}

		DBI_Database pDBISchema;
		public DBI_Database DBISchema => pDBISchema;
		IServer pServer;
		public IServer Server => pServer;

		public override DataSet Clone() {
			var result = (DBIDataSet)base.Clone();
			// The copy shares the same schema and server objects as this set. It does not get
			// copies of them.
			result.pDBISchema = DBISchema;
			result.pServer = Server;
			return result;
		}

		public void EnsureDataTableExists(params DBI_Table[] ts) {
			foreach (var t in ts)
				t.EnsureDataTableExists(this);
		}

		public DBIDataTable CreateDataTable(DBI_Table schema) {
			return new DBIDataTable(schema, Server);
		}
	}
}
