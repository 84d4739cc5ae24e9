/*
 * Describes a named data source and writes its transaction flag, shared-source reference and
 * connection settings as optional XML children after the base element's own properties. HasContent
 * reads the stored fields to decide whether anything was set.
 */
using System.Xml;

namespace Dalsavik.Libraries.RDL {
	public class DataSource : NamedElement {
		private bool? pTransaction;
		private ConnectionProperties pConnectionProperties;
		private string pDataSourceReference;
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Transaction", pTransaction);
			Helpers.AddProperty(Cardinality.Optional, node, "DataSourceReference", pDataSourceReference);
			// This uses the property rather than the field, so writing a DataSource that never had
			// connection settings creates an empty ConnectionProperties here.
			Helpers.AddProperty(Cardinality.Optional, node, this.ConnectionProperties);
		}

		internal override bool HasContent {
			get {
				// The cached flag is or-ed in first, so once it is true it stays true.
				hasContent = hasContent || base.HasContent || IsUsed(pConnectionProperties) || pTransaction != null || pDataSourceReference != null;
				return hasContent;
			}
		}
		public DataSource(ConnectionProperties c) {
			pConnectionProperties = c;
		}
		public DataSource() {
		}
		public bool? Transaction {
			get {
				return pTransaction;
			}
			set {
				pTransaction = value;
			}
		}
		public ConnectionProperties ConnectionProperties {
			get {
				if (pConnectionProperties == null) {
					pConnectionProperties = new ConnectionProperties();
				}
				return pConnectionProperties;
			}
			set {
				pConnectionProperties = value;
			}
		}
		public string DataSourceReference {
			get {
				return pDataSourceReference;
			}
			set {
				pDataSourceReference = value;
			}
		}
	} //End of class DataSource
}
