/*
 * Exposes the host machine's cultures as a read-only pseudo-database that follows the
 * dsCultureInfo schema. Connection.CreateServer makes a CultureInfoServer, whose OpenSession
 * builds a CultureInfoSession. The session's GetItemEnumerable supplies the CultureInfo objects,
 * and GetEvaluators maps each schema column to a lambda that reads one value from each object.
 * During type initialization the class reads that table back through its own Connection to build
 * LCIDProvider. It also builds a fixed CultureInfoTypeProvider from two parallel arrays.
 */
using System;
using System.Collections.Generic;
using Dalsavik.Libraries.DBILibrary;
using System.Data.SqlTypes;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.Translation;
using System.Globalization;

namespace Dalsavik.Libraries.DBAccess {
	using global::System;
	using STS=global::System.Type;
    using CultureInfo = System.Globalization.CultureInfo;

    /// <summary>
    /// Class to provide DBISession-based response to columns for Culture Information dataset
    /// </summary>
    public class CultureInfoSession : EnumerableDrivenSession<CultureInfo, CultureInfo> {

        /// <summary>
        /// Build an EnumValueTextRepresentation object for LCID
        /// </summary>
        /// <returns></returns>
        static EnumValueTextRepresentations BuildLCIDProvider() {
            // The client is built on this class's own Connection, whose CreateServer returns a
            // CultureInfoServer. This runs while the static field LCIDProvider is being
            // initialized.
            var db = new DBClient(new DBClient.Connection(new Connection(), DBAccess.dsCultureInfo.Schema.T.CultureInfo.Database));
            using (var ds = new DBAccess.dsCultureInfo(db.Session.Server)) {
                db.ViewOnlyRows(ds, DBAccess.dsCultureInfo.Schema.T.CultureInfo, null, null, null);
                var t = (DBAccess.dsCultureInfo.CultureInfoDataTable)dsCultureInfo.Schema.T.CultureInfo.GetDataTable(ds);
                // keys and values are parallel arrays: index i pairs the key built from row i's
                // DisplayName with that row's LCID. For example, a row with LCID 1033 gives the
                // value 1033 under the key of its display name.
                var keys = new Key[t.Rows.Count];
                var values = new object[t.Rows.Count];
                for (int i = 0; i < t.Rows.Count; i++) {
                    var p = (DBAccess.dsCultureInfo.CultureInfoRow)t.Rows[i];
                    keys[i] = GeneralKeyBuilder.T(p.F.DisplayName);
                    values[i] = p.F.LCID; // Use numeric value
                }
                return new EnumValueTextRepresentations(keys, null, values);
            }
        }
        /// <summary>
        /// Construct a session object representing a specific Server object
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="server">The IServer object through which to interact with the database</param>
        public CultureInfoSession(IConnectionInformation connection, IServer server)
            : base(connection, server) {
        }

        /// <summary>
        /// The schema is fixed to the shared dsCultureInfo.Schema singleton, and assigning it
        /// throws.
        /// </summary>
        public override DBI_Database Schema { get => dsCultureInfo.Schema; set { throw new System.NotImplementedException(); } }

        /// <summary>
        /// Hides the base member with a typed view; the cast throws InvalidCastException if the
        /// session was built with another IConnectionInformation.
        /// </summary>
        protected new Connection ConnectionObject { get => (Connection)base.ConnectionInformation; }
        /// <summary>
        /// Items reach the evaluators unchanged in both directions.
        /// </summary>
        protected override CultureInfo PrepareItemForRead(CultureInfo item) {
            return item;
        }
        protected override CultureInfo PrepareItemForWrite(CultureInfo item) {
            return item;
        }
        /// <summary>
        /// Provide the string identification of the kind of database
        /// </summary>
        public override string ServerIdentification => GeneralKeyBuilder.I("Culture Information Server");

        /// <summary>
        /// Static instance of provider for Language
        /// </summary>
        public static EnumValueTextRepresentations LCIDProvider = BuildLCIDProvider();

        /// <summary>
        /// CultureInfoTypeLabels and CultureInfoTypeValues are parallel, so the label at index i
        /// names the value at index i. For example, index 1, Neutral Culture, maps to
        /// CultureTypes.NeutralCultures, so both arrays must keep the same length and order. Static
        /// initializers run in textual order, which is why both arrays are declared above
        /// CultureInfoTypeProvider.
        /// </summary>
        private static readonly Key[] CultureInfoTypeLabels = new Key[] {
            KB.K("Installed Culture"),
            KB.K("Neutral Culture"),
            KB.K("Specific Culture"),
            KB.K("User Custom Culture"),
            KB.K("All Cultures"),
        };
        private static readonly object[] CultureInfoTypeValues = new object[] {
            CultureTypes.InstalledWin32Cultures,
            CultureTypes.NeutralCultures,
            CultureTypes.SpecificCultures,
            CultureTypes.UserCustomCulture,
            CultureTypes.AllCultures
        };
        /// <summary>
        /// Static instance of provider for culture types
        /// </summary>
        public static EnumValueTextRepresentations CultureInfoTypeProvider = new EnumValueTextRepresentations(CultureInfoTypeLabels, null, CultureInfoTypeValues);
        /// <summary>
        /// Chooses the reader by reference comparison against the singleton schema's columns, so
        /// the column passed in must be the object from dsCultureInfo.Schema. An unmatched column
        /// throws GeneralException. Each exception evaluator returns the same property of
        /// ErrorCultureInfo.
        /// </summary>
        protected override void GetEvaluators(DBI_Column sourceColumnSchema, out GetNormalColumnValue normalEvaluator, out SetNormalColumnValue normalUpdater, out GetExceptionColumnValue exceptionEvaluator) {
            // Nothing is updatable in this dataset
            normalUpdater = (CultureInfo c, object v) => { throw new System.NotImplementedException(); };
            if (sourceColumnSchema == dsCultureInfo.Schema.T.CultureInfo.F.CultureTypes) {
                normalEvaluator = (CultureInfo c) => { return c.CultureTypes; };
                exceptionEvaluator = (Exception e) => { return ErrorCultureInfo.CultureTypes; };
                return;
            }
            if (sourceColumnSchema == dsCultureInfo.Schema.T.CultureInfo.F.DisplayName) {
                normalEvaluator = (CultureInfo c) => 
                { 
                    // The invariant culture (LCID 127) gets a null DisplayName instead of its own.
                    if (c.LCID != CultureInfo.InvariantCulture.LCID) {
                        return c.DisplayName;
                    }
                    return null;
                };
                exceptionEvaluator = (Exception e) => { return ErrorCultureInfo.DisplayName; };
                return;
            }
            if (sourceColumnSchema == dsCultureInfo.Schema.T.CultureInfo.F.LCID) {
                normalEvaluator = (CultureInfo c) => { return c.LCID; };
                exceptionEvaluator = (Exception e) => { return ErrorCultureInfo.LCID; };
                return;
            }
            if (sourceColumnSchema == dsCultureInfo.Schema.T.CultureInfo.F.Name) {
                normalEvaluator = (CultureInfo c) => 
                {
                    // Same invariant-culture rule as DisplayName: its Name is reported as null.
                    if (c.LCID != CultureInfo.InvariantCulture.LCID) {
                        return c.Name;
                    }
                    return null;
                };
                exceptionEvaluator = (Exception e) => { return ErrorCultureInfo.Name; };
                return;
            }
            throw new GeneralException(KB.K("Unknown source column in ColumnEvaluator"));
        }
        /// <summary>
        /// Ignores the table argument. Items are the cultures from
        /// CultureInfo.GetCultures(AllCultures) minus right-to-left ones, with Distinct keeping the
        /// first culture seen for each LCID.
        /// </summary>
        protected override IEnumerable<CultureInfo> GetItemEnumerable(DBI_Table dbit) {
            return CultureInfoEnumerator.GetEnumerable();
        }
        /// <summary>
        /// Convenience descendant for Connection
        /// </summary>
        public class Connection : IConnectionInformation {
            public IServer CreateServer() {
                return new CultureInfoServer();
            }
            /// <summary>
            /// What the user sees as representing the connection
            /// </summary>
            public string DisplayName => KB.K("Culture Information").Translate();
            /// <summary>
            /// What the user sees as representing the database (for prompts)
            /// </summary>
            public string DisplayNameLowercase => DisplayName.ToLower();
            public AuthenticationCredentials Credentials => throw new NotImplementedException();
            public string UserIdentification => throw new NotImplementedException();
        }
        /// <summary>
        /// Descendant for accessing CultureInfo server objects
        /// </summary>
        public class CultureInfoServer : EnumerableDrivenServer {
            /// <summary>
            /// The cast means only a CultureInfoSession.Connection can open a session. The schema
            /// argument goes unused, because the session's Schema returns dsCultureInfo.Schema.
            /// </summary>
            public override ISession OpenSession(IConnectionInformation connectInfo, DBI_Database schema) {
                return new CultureInfoSession((Connection)connectInfo, this);
            }
        }
        /// <summary>
        /// Supplies the values reported when reading a column throws; it is read once, during type
        /// initialization.
        /// </summary>
        private static CultureInfo ErrorCultureInfo = CultureInfo.DefaultThreadCurrentUICulture;
    }
}
