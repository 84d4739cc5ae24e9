namespace Dalsavik.TelvaLix.MB29Conversion
{
	using System;
	using System.Data;
	using System.IO;
	using System.Reflection;
	using System.Xml;
	using System.Xml.Schema;
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.DBILibrary.MSSql;
	using Dalsavik.Libraries.Xml;

	/// <summary>
	///   Converts a TelvaLix 2.9 XML export: the data is loaded into a source database made from the MB29 schema, and the
	///   conversion script (MB29Conversion.xml) then copies it into the TelvaLix database, as the CustomConversion MBConverter does.
	/// </summary>
	public class MBConverter : DBConverter
	{
		private readonly IServer ServerObject;
		private readonly SqlClient.Connection srcSqlConnection;
		private readonly XmlResolver xmlResolver;
		public MBConverter(SqlClient.Connection baseConnection, string src_dbname, string dest_dbname)
			: base(dest_dbname)
		{
			ServerObject = baseConnection.CreateServer();
			srcSqlConnection = baseConnection.WithNewDBName(src_dbname, null);
			xmlResolver = new ManifestXmlResolver(Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Create the source database and fill it from the 2.9 XML export; faults in the XML go to validationHandler.
		/// A load that fails drops the source database, as Convert29 does (a left one blocks the next import).
		/// </summary>
		public void Load29XMLData(Stream input, ValidationEventHandler validationHandler)
		{
			XAFClient db = new XAFClient(new DBClient.Connection(srcSqlConnection, MB29.Schema), ServerObject.CreateDatabase(srcSqlConnection, MB29.Schema));
			bool loaded = false;
			try {
				using (MB29 ds = new MB29(db)) {
					// The data set makes its tables only on demand; ReadXml fills only tables that exist.
					foreach (DBI_Table t in MB29.Schema.Tables)
						ds.EnsureDataTableExists(t);
					XmlReaderSettings settings = new XmlReaderSettings { ValidationType = ValidationType.Schema, ValidationFlags = XmlSchemaValidationFlags.ProcessInlineSchema };
					settings.ValidationEventHandler += validationHandler;
					using (XmlReader reader = XmlReader.Create(input, settings))
						ds.ReadXml(reader, XmlReadMode.IgnoreSchema);
					// The 2.9 records carry no Id; each gets a new one as AddNewRowAndBases would give it.
					foreach (DBIDataTable t in ds.Tables) {
						DataColumn id = t.Columns[t.Schema.InternalIdColumn.Name];
						id.ReadOnly = false;
						foreach (DataRow r in t.Rows)
							if (r.IsNull(id))
								r[id] = Guid.NewGuid();
						id.ReadOnly = true;
					}
					db.Update(ds);
				}
				loaded = true;
			}
			finally {
				db.CloseDatabase();
				if (!loaded)
					ServerObject.DeleteDatabase(srcSqlConnection);
			}
		}
		/// <summary>
		/// Run the 2.9 conversion script from the source database into the destination database; the source database,
		/// a scratch copy of the export, is dropped afterwards.
		/// </summary>
		public void Convert29()
		{
			SqlClient s = null;
			try {
				s = (SqlClient)ServerObject.OpenSession(srcSqlConnection, null);
				Convert(srcSqlConnection.DBName, s, "manifest://localhost/Dalsavik/TelvaLix/MB29Conversion/MB29Conversion.xml", xmlResolver);
			}
			finally {
				if (s != null)
					s.CloseDatabase();
				ServerObject.DeleteDatabase(srcSqlConnection);
			}
		}
	}
}
