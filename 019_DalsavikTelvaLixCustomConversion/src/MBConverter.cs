namespace Dalsavik.TelvaLix.CustomConversion
{
	using System;
	using System.Reflection;
	using System.Xml;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.DBILibrary.MSSql;
	using Dalsavik.Libraries.Xml;

	/// <summary>
	///   Support for conversion of older TelvaLix databases to the current schema. This module contains the defaults
	///   for converting one TelvaLix schema version to another.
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
			// Same server and credentials as baseConnection, only pointed at the source database.
			srcSqlConnection = baseConnection.WithNewDBName(src_dbname, null);
			xmlResolver = new ManifestXmlResolver(Assembly.GetExecutingAssembly());
		}
		public void CheckSrcDatabase()
		{
			// Constructing the client opens the source database, so this throws if it cannot be
			// opened; it is closed again at once.
			var s = new SqlClient(srcSqlConnection, srcSqlConnection.CreateServer(), null);
			s.CloseDatabase();
		}
		public void Convert(String scriptSrc)
		{
			SqlClient s = null;
			try
			{
				s = (SqlClient)ServerObject.OpenSession(srcSqlConnection, null);
				base.Convert(srcSqlConnection.DBName, s, scriptSrc, xmlResolver);
			}
			finally
			{
				// Close only a session that was opened; if OpenSession throws, s is still null and
				// there is nothing to close.
				if (s != null)
					s.CloseDatabase();
			}
		}
	}
}
