using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// DataSources wrap database connections.
	/// </summary>
	/// <remarks>
	/// These pull together the connection properties of a database
	/// and provide a name for the source for use by queries.  This trick
	/// helps separate the connection information from query information
	/// and eases the connection of different databases to unchanged queries.
	/// </remarks>

	public class DataSource : NamedElement {

		protected override void AddProperties(System.Xml.XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Transaction", pTransaction);
			Helpers.AddProperty(Cardinality.Optional, node, "DataSourceReference", pDataSourceReference);
			// This uses the property getter, so writing the element creates empty
			// ConnectionProperties if none were set.
			Helpers.AddProperty(Cardinality.Optional, node, ConnectionProperties);
		}
		internal override bool HasContent {
			get {
				// This is sticky. Connection properties count only when IsUsed reports them as
				// used.
				hasContent = hasContent || base.HasContent || RdlBase.IsUsed(pConnectionProperties) || pTransaction != null || pDataSourceReference != null;
				return hasContent;
			}
		}
		/// <summary>
		/// The given connection properties are kept as they are, without a copy.
		/// </summary>
		public DataSource(ConnectionProperties c) {
			pConnectionProperties = c;
		}

		public DataSource() { }

		/// <summary>
		/// Whether to guarantee report consistency across queries via a database
		/// transaction.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? Transaction {
			get { return pTransaction; }
			set { pTransaction = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ConnectionProperties ConnectionProperties {
			get {
				if (pConnectionProperties == null) {
					pConnectionProperties = new ConnectionProperties();
				}
				return pConnectionProperties;
			}
			set { pConnectionProperties = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataSourceReference {
			get { return pDataSourceReference; }
			set { pDataSourceReference = value; }
		}

		private bool? pTransaction;
		private ConnectionProperties pConnectionProperties;
		private string pDataSourceReference;
	}
}
