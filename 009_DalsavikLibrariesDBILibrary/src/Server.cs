using System;
using System.Data;
using System.Reflection;

using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBILibrary {

	public static class Server {
		/// <summary>
		/// Create a columns suitable for data storage as <paramref name="columnType"/> on this server.
		/// </summary>
		// This is an extension method for use in the client environment which uses this class.
		public static DataColumn CreateDataColumn(this IServer Server, [Invariant]string columnName, Dalsavik.Libraries.TypeInfo.TypeInfo columnType) {
			// The column's storage type comes from the server, not from columnType directly, so
			// the same TypeInfo may map to different CLR types on different servers.
			var c = new DataColumn(columnName, Server.DataColumnType(columnType));
			SetColumnProperties(Server, c, columnType);
			return c;
		}
		/// <summary>
		/// Semi-public: this is the implementation that the Client library interfaces use
		/// </summary>
		// This is an extension method for use in the client environment which uses this class.
		public static void SetColumnProperties(this IServer Server, DataColumn c, Dalsavik.Libraries.TypeInfo.TypeInfo columnType) {
			// ExtendedProperties.Add throws on a duplicate key, so calling this twice on the same
			// column fails rather than overwriting the stored type and converters.
			c.ExtendedProperties.Add(GeneralKeyBuilder.I("Type"), columnType);
			// The converters are fetched once here and cached on the column, so readers and
			// writers of the column use them without asking the server again.
			Server.DataColumnConverters(columnType, out FromDSType fromD, out ToDSType toD);
			c.ExtendedProperties.Add(GeneralKeyBuilder.I("FromDSType"), fromD);
			c.ExtendedProperties.Add(GeneralKeyBuilder.I("ToDSType"), toD);
		}
		/// <summary>
		/// This common code is used to help undo partially-created organizations.
		/// </summary>
		public static void DeleteDatabaseAfterFailedCompletion(IServer server, IConnectionInformation connection, System.Exception creationException) {
			// A failed delete must not replace the original creation failure, so the deletion
			// error is only attached as context to creationException.
			try {
				server.DeleteDatabase(connection);
			} catch (System.Exception deletionException) {
				// The caller is expected to rethrow creationException; this method never throws
				// for a failed delete.
				Exception.AddContext(creationException, new MessageExceptionContext(KB.K("Unable to delete partially-created organization '{0}' with error '{1}' after failure during creation"), connection.DisplayName, deletionException.FullMessage()));
			}
		}

		/// <summary>
		/// A delegate defining what a client-provided callback for conducting a transaction must look like.
		/// </summary>
		public delegate void Transaction();

		/// <summary>
		/// Make these bits enumerable
		/// </summary>
		public enum UpdateOptions {
			/// <summary>
			/// Flags are distinct bits, so options can be combined, e.g. NoConcurrencyCheck |
			/// InitialDefaults == 3.
			/// </summary>
			Normal = 0,
			NoConcurrencyCheck = 1 << 0,
			InitialDefaults = 1 << 1
		}
	}
}
