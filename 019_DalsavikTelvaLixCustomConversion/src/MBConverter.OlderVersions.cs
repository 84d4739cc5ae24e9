/*
 * Opens a session on the source database and passes it, with a script and an XML resolver over
 * this assembly's manifest resources, to the inherited conversion, closing the session afterwards.
 */
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Xml;

using System;
using System.Reflection;

namespace Dalsavik.TelvaLix.CustomConversion
{
    public class MBConverter : DBConverter
    {
        public
        MBConverter(SqlClient.Connection baseConnection, string src_dbname, string dest_dbname)
            : base(dest_dbname)
        {
            ServerObject = baseConnection.CreateServer();
            // The source connection reuses the base connection's settings, changing only the
            // database name.
            srcSqlConnection = baseConnection.WithNewDBName(src_dbname);
            xmlResolver = new ManifestXmlResolver(Assembly.GetExecutingAssembly());
        }

        public void CheckSrcDatabase()
        {
            // Opens and at once closes a source client, so any exception from opening surfaces
            // here.
            SqlClient tmp = new SqlClient(srcSqlConnection, srcSqlConnection.CreateServer(), null);
            tmp.CloseDatabase();
        }

        public
        void
        Convert(string scriptSrc)
        {
            SqlClient srcSqlClient = null;
            try
            {
                srcSqlClient = (SqlClient)ServerObject.OpenSession(srcSqlConnection, null);
                base.Convert(srcSqlConnection.DBName, srcSqlClient, scriptSrc, xmlResolver);
            }
            finally
            {
                // Still null if OpenSession threw, leaving nothing to close.
                if (srcSqlClient != null)
                {
                    srcSqlClient.CloseDatabase();
                }
            }
        }
    }
}
