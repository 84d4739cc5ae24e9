using System.Collections.Generic;
using System.Diagnostics;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {

	/// <summary>
	/// Query describes a command to run in a database and its query
	/// parameters.
	/// </summary>
	public class Query : RdlBase {
		protected override void AddProperties(System.Xml.XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "DataSourceName", pDataSourceName);
			Helpers.AddStringExpressionProperty(Cardinality.Required, node, "CommandText", pCommandText);
			Helpers.AddProperty(Cardinality.Optional, node, "CommandType", pCommandType);
			Helpers.AddNestedProperties(Cardinality.Optional, node, "QueryParameters", pQueryParameters);
			Helpers.AddProperty(Cardinality.Optional, node, "Timeout", pTimeout);
		}
		internal override bool HasContent {
			get {
				// Query parameters count toward content.
				hasContent = hasContent || pDataSourceName != null || pCommandType != null || pCommandText != null || RdlBase.IsUsed(pQueryParameters) || pTimeout != null;
				return hasContent;
			}
		}
		/// <summary>
		/// The empty-string default is not null, so HasContent is always true for a Query.
		/// </summary>
		private string pDataSourceName = "";	// Silence messages about never assigned - we set a default in the alternate use.

		/// <summary>
		/// Construct a query with the data source given and empty command text.
		/// </summary>
		/// <param name="s">the data source</param>
		public Query(DataSource s) {
			pDataSourceName = s.Name;
			// The command text starts empty rather than null, so the required CommandText element
			// is present from the start.
			pCommandText = "";
		}

		public Query() { }

		/// <summary>
		/// the name of the data source associated with the query.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataSourceName {
			get { return pDataSourceName; }
			set { pDataSourceName = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public CommandType? CommandType {
			get { return pCommandType; }
			set { pCommandType = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StringExpr CommandText {
			get { return pCommandText; }
			set { pCommandText = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<QueryParameter> QueryParameters {
			get {
				if (pQueryParameters == null) {
					pQueryParameters = new List<QueryParameter>();
				}
				return pQueryParameters;
			}
			set { pQueryParameters = value; }
		}

		/// <summary>
		/// Timeout after a specific number of seconds. Default is no timeout.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? Timeout {
			get { return pTimeout; }
			// Setting Timeout to null still marks the query as having content.
			set { hasContent = true; pTimeout = value; }
		}

		private CommandType? pCommandType;
		private StringExpr pCommandText;
		private List<QueryParameter> pQueryParameters;
		private int? pTimeout;
	}
}
