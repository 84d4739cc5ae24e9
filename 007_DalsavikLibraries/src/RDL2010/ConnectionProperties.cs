/*
 * Holds a data provider name, a connect string expression, an optional integrated-security flag
 * and an optional prompt, and AddProperties writes them as child properties of an XML node through
 * Helpers. The provider and connect string are written as required properties, the other two as
 * optional ones.
 */
using System.Diagnostics;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {

	/// <summary>
	/// The ADO.NET ConnectionProperties describes a desired database connection.
	/// </summary>
	public class ConnectionProperties : RdlBase {
		protected override void AddProperties(System.Xml.XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "DataProvider", pDataProvider);
			Helpers.AddStringExpressionProperty(Cardinality.Required, node, "ConnectString", pConnectString);
			Helpers.AddProperty(Cardinality.Optional, node, "IntegratedSecurity", pIntegratedSecurity);
			Helpers.AddProperty(Cardinality.Optional, node, "Prompt", pPrompt);
		}

		/// <summary>
		/// Supplying both required values sets hasContent at once, while the parameterless
		/// constructor leaves it unset until a setter marks it.
		/// </summary>
		public ConnectionProperties([Invariant]string dataProvider, StringExpr connectString) {
			pDataProvider = dataProvider;
			pConnectString = connectString;
			hasContent = true;
		}

		public ConnectionProperties() { }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataProvider {
			get { return pDataProvider; }
			set { hasContent = true; pDataProvider = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StringExpr ConnectString {
			get { return pConnectString; }
			// Unlike the other setters, this one leaves hasContent as it is.
			set { pConnectString = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? IntegratedSecurity {
			// Reading this property sets hasContent, just as writing it does.
			get { hasContent = true; return pIntegratedSecurity;}
			set { hasContent = true; pIntegratedSecurity = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Prompt {
			get { return pPrompt; }
			set { hasContent = true; pPrompt = value; }
		}

		private string pDataProvider;
		private StringExpr pConnectString;
		private bool? pIntegratedSecurity;
		private string pPrompt;
	}
}
