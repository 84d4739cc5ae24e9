/*
 * Holds a report data source's connection settings and writes them as XML child elements in
 * AddProperties, passing DataProvider and ConnectString as required and IntegratedSecurity and
 * Prompt as optional. The two-argument constructor and every setter set the inherited hasContent
 * flag. An object built with the parameterless constructor therefore counts as empty until a
 * property is assigned.
 */
using System.Xml;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries;
using Expression = Dalsavik.Libraries.RDL2010.Expression;

namespace Dalsavik.Libraries.RDL {
	public class ConnectionProperties : RdlBase {
		private string pDataProvider;
		private Expression pConnectString;
		private bool? pIntegratedSecurity;
		private string pPrompt;
		/// <summary>
		/// Elements are added in this fixed order. The Expression connect string goes to the same
		/// helper as the plain string values.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "DataProvider", pDataProvider);
			Helpers.AddProperty(Cardinality.Required, node, "ConnectString", pConnectString);
			Helpers.AddProperty(Cardinality.Optional, node, "IntegratedSecurity", pIntegratedSecurity);
			Helpers.AddProperty(Cardinality.Optional, node, "Prompt", pPrompt);
		}
		public ConnectionProperties([Invariant]string dataProvider, Expression connectString) {
			pDataProvider = dataProvider;
			pConnectString = connectString;
			hasContent = true;
		}
		public ConnectionProperties() {
		}
		public string DataProvider {
			get {
				return pDataProvider;
			}
			set {
				hasContent = true;
				pDataProvider = value;
			}
		}
		public Expression ConnectString {
			get {
				return pConnectString;
			}
			set {
				hasContent = true;
				pConnectString = value;
			}
		}
		public bool? IntegratedSecurity {
			get {
				hasContent = true;
				return pIntegratedSecurity;
			}
			set {
				hasContent = true;
				pIntegratedSecurity = value;
			}
		}
		public string Prompt {
			get {
				return pPrompt;
			}
			set {
				hasContent = true;
				pPrompt = value;
			}
		}
	} //End of class ConnectionProperties
}
