/*
 * Wraps a SqlConnectionStringBuilder and exposes parts of the connection string. Instances are
 * built from an existing builder, from a raw connection string, or from server and database plus
 * optional credentials. The string-based constructors pass the data source through globalName,
 * which swaps local aliases for the machine name, and wrap any failure in GeneralException.
 * Server, Instance and Port parse the DatabaseServer text. Credentials maps the builder's
 * Authentication back through TtoM, the same table the constructors use forward.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.TelvaLix.Database.Service {
    /// <summary>
    /// Constructor and property accessors for the SQL connection string
    /// </summary>
    [Invariant]
    public class SQLConnectionInfo {
        /// <summary>
        /// The builder is kept by reference and not passed through globalName, so a local alias
        /// such as "." stays as given, and later changes to the builder show through.
        /// </summary>
        public SQLConnectionInfo(SqlConnectionStringBuilder builder) {
            SqlConnectionObject = builder;
        }

        /// <summary>
        /// connection string to parse
        /// </summary>
        /// <param name="connection">connection string</param>
        public SQLConnectionInfo(string connection) {
            try {
                SqlConnectionObject = new SqlConnectionStringBuilder(connection);
                // Parsing happens first, then DataSource is normalized; a string with no data
                // source gives "", which globalName turns into the machine name.
                SqlConnectionObject.DataSource = globalName(SqlConnectionObject.DataSource);
            } catch (System.Exception e) {
                // Any failure, such as an unknown keyword, is rethrown as GeneralException with
                // the original as the inner exception.
                throw new GeneralException(e, KB.K("SQL connection string '{0}' format is not valid "), connection);
            }

        }

        /// <summary>
        /// server
        /// </summary>
        /// <param name="server"></param>
        /// <param name="database"></param>
        /// <param name="authenticate"></param>
        public SQLConnectionInfo(string server, string database, AuthenticationCredentials authenticate = null) {
            try {
                SqlConnectionObject = new SqlConnectionStringBuilder();
                SqlConnectionObject.DataSource = globalName(server);
                SqlConnectionObject.InitialCatalog = database;
                if (authenticate != null) {
                    SqlConnectionObject.UserID = authenticate.Username;
                    SqlConnectionObject.Password = authenticate.Password;
                    // A Type missing from TtoM throws KeyNotFoundException, which the catch below
                    // rewraps.
                    SqlConnectionObject.Authentication = TtoM[authenticate.Type];
                }
            } catch (System.Exception e) {
                throw new GeneralException(e, KB.K("Could not construct a valid SQL connection string from server '{0}' database '{1}' and Authentication '{2}'"), server, database, authenticate);
            }

        }

        public SQLConnectionInfo(string server, string database, AuthenticationMethod method, string userid, string password) :
            this(server, database, new AuthenticationCredentials(method, userid, password)) {
        }
        /// <summary>
        /// Null credentials make the chained constructor skip its authentication block. The method
        /// is then set directly, bypassing TtoM. These assignments run outside that constructor's
        /// try, so their errors are not wrapped.
        /// </summary>
        public SQLConnectionInfo(string server, string database, SqlAuthenticationMethod method, string userid, string password) :
            this(server, database, (AuthenticationCredentials)null) {
            SqlConnectionObject.UserID = userid;
            SqlConnectionObject.Password = password;
            SqlConnectionObject.Authentication = method;
        }

        /// <summary>
        /// Each SqlAuthenticationMethod value appears once, so the reverse search in Credentials is
        /// unambiguous.
        /// </summary>
        private static Dictionary<AuthenticationMethod, SqlAuthenticationMethod> TtoM = new Dictionary<AuthenticationMethod, SqlAuthenticationMethod>() {
            {AuthenticationMethod.WindowsAuthentication, SqlAuthenticationMethod.NotSpecified },
            {AuthenticationMethod.SQLPassword, SqlAuthenticationMethod.SqlPassword },
            {AuthenticationMethod.ActiveDirectoryPassword, SqlAuthenticationMethod.ActiveDirectoryPassword },
            {AuthenticationMethod.ActiveDirectoryIntegrated, SqlAuthenticationMethod.ActiveDirectoryIntegrated },
            };
        public SqlConnectionStringBuilder SqlConnectionObject { get; }

        [CompileTimeAnalysis(StringOperation.Database)]
        public string DatabaseServer {
            get { return SqlConnectionObject.DataSource; }
        }
        public string ConnectionString {
            get { return SqlConnectionObject.ConnectionString; }
        }

        public string DatabaseName {
            [CompileTimeAnalysis(StringOperation.Database)]
            get { return SqlConnectionObject.InitialCatalog; }
        }
        public string Server {
            get {
                // Takes the text before the first backslash or comma, then the part after the last
                // colon; "tcp:host\SQLEXPRESS,1434" gives "host".
                string[] s = DatabaseServer.Split(@"\,".ToCharArray());
                string[] t = s[0].Split(':');
                return t[t.Length - 1];
            }
        }
        public string Instance {
            get {
                // "host\SQLEXPRESS,1434" gives "SQLEXPRESS"; without a backslash the result is "".
                string[] s = DatabaseServer.Split('\\'); ;
                if (s.Length > 1)
                    return s[1].Split(',')[0];
                return "";
            }
        }
        public int? Port {

            get {
                string[] s = DatabaseServer.Split('\\'); ;
                // A port is read only after an instance; "host,1434" has no backslash and returns
                // null, while "host\inst,1434" returns 1434. A non-numeric port also gives null.
                if (s.Length > 1) {
                    string[] t = s[1].Split(',');
                    if (t.Length > 1) {
                        int e = 0;
                        if (int.TryParse(t[1], out e)) return e;
                    }
                }
                return null;
            }
        }

        public AuthenticationCredentials Credentials {
            get {
                // If Authentication is not in TtoM, FirstOrDefault returns a default pair, so
                // method becomes the enum's default value.
                AuthenticationMethod method = TtoM.Where(x => x.Value == SqlConnectionObject.Authentication).FirstOrDefault().Key;
                return new AuthenticationCredentials(method, SqlConnectionObject.UserID, SqlConnectionObject.Password);
            }
        }

        /// <summary>
        /// True if the Authentication is windows-based meaning we can(or do) use the current windows user as the authentication method for the database
        /// </summary>
        public bool IsWindowsAuthentication {
            // NotSpecified is what TtoM maps WindowsAuthentication to.
            get { return SqlConnectionObject.Authentication == SqlAuthenticationMethod.NotSpecified; }
        }

        public MB3Client.ConnectionDefinition DefineConnection() {
            // Credentials is rebuilt on every call, so the definition reflects the builder's
            // current state.
            return new MB3Client.ConnectionDefinition(DatabaseServer, DatabaseName, Credentials);
        }
        [CompileTimeAnalysis(StringOperation.Database)]
        public string SqlUserid {
            get {
                // Blank and missing user IDs are both reported as null.
                if (string.IsNullOrWhiteSpace(SqlConnectionObject.UserID))
                    return null;
                return SqlConnectionObject.UserID;
            }
        }
        public string SqlPassword {
            get {
                if (string.IsNullOrWhiteSpace(SqlConnectionObject.Password))
                    return null;
                return SqlConnectionObject.Password;
            }
        }

        public override string ToString() {
            // Guards the builder-based constructor, which can store a null builder.
            if (SqlConnectionObject != null)
                return SqlConnectionObject.ToString();
            return "Invalid Connection";
        }

        private static string globalName(string ds) {  //sanitize data source
            int commaIndex = ds.IndexOf(',');  // port must be proceeded by Server\Instance,Port eg server23,1434
            int instanceIndex = ds.IndexOf('\\');  // find the instance separator eg \SQLExpress
            // The server name ends at whichever of '\' and ',' comes first.
            int serverEndIndex = (instanceIndex >= 0 && (commaIndex < 0 || instanceIndex < commaIndex)) ? instanceIndex : commaIndex;//use whichever separator comes first
            serverEndIndex = serverEndIndex < 0 ? ds.Length : serverEndIndex;  //not found, so use the entire string length

            // IndexOf returns -1 when there is no colon, so serverStart becomes 0; "tcp:" prefixes
            // are skipped.
            int serverStart = ds.IndexOf(':') + 1;//Tcp is taken out of process which is expected
            // A colon after the server end does not belong to the server name, so the name starts
            // at 0 instead.
            serverStart = (serverStart > serverEndIndex) ? 0 : serverStart;

            string servername = ds.Substring(serverStart, serverEndIndex - serverStart).Trim();
            // "localhost" is compared case-insensitively. Remove uses the untrimmed range, so
            // surrounding spaces go too: "tcp:.\SQLEXPRESS,1434" becomes
            // "tcp:<MachineName>\SQLEXPRESS,1434".
            if ((servername == "") || (servername == ".") || (string.Compare(servername, "localhost", true) == 0))
                ds = ds.Remove(serverStart, serverEndIndex - serverStart).Insert(serverStart, Environment.MachineName);
            return ds;
        }
    }
}
