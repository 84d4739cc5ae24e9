namespace Dalsavik.Libraries.RDL {
	using System.Collections.Generic;
	using System.Xml;

	///<summary>
	///Links to other reports.
	///Sends report parameters to other reports.
	///You can create a child of DrillthroughReport and specify drilldown reports and
	///parameters based on the values of a specific record.
	///</summary>
	/// <remarks> Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class Drillthrough : RdlBase {
		#region Class data

		private string pReportName;

		private List<Parameter> pParameters;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "ReportName", pReportName);
			Helpers.AddNestedProperties(Cardinality.Optional, node, "Parameters", pParameters);
		}

		internal override bool HasContent {
			get {
				// HasContent is sticky: once true it stays true, because the result is written
				// back into hasContent. A non-null ReportName, or a parameter list that IsUsed
				// accepts, is enough to mark the drillthrough as having content.
				hasContent = hasContent || pReportName != null || IsUsed(pParameters);
				return hasContent;
			}
		}

		#endregion RdlBase members
		///<summary>
		///Specifies the name of the drilldown report
		///This is the "name" of this report from XAF.Report::Report(report)
		///</summary>
		///<remarks>Required if Action is Drillthrough. Used if Action is Drillthrough. String</remarks>
		public string ReportName {
			get { return pReportName; }
			set { pReportName = value; }
		}

		///<summary>
		///A collection of parameters that the drilldown report uses
		///to produce a report.
		///See XAF.Parameter
		///</summary>
		///<remarks>Optional. Collection of Parameter (page 48)</remarks>
		public List<Parameter> Parameters {
			// Reading Parameters creates an empty list on first access. Callers can add to it
			// without a null check; the list itself only counts toward HasContent through IsUsed.
			get {
				if (pParameters == null) {
					pParameters = new List<Parameter>();
				}
				return pParameters;
			}
			set { pParameters = value; }
		}
	}

	///<summary>
	///Allows you to pass parameters to other reports 
	///in a drilldown scenario.
	///The report that is called by the drilldown report must have same :
	///1) Parameter NAME
	///2) Data TYPE
	///3) Prompt (text box) NAME
	///4) QUERY
	///Makes use of properties in XAF.NamedValue
	///</summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class Parameter : NamedValue {
		#region Class data

		private bool? pOmit;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// The base NamedValue writes its properties first, so Omit always comes after them in
			// the element.
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Omit", pOmit);
		}

		#endregion RdlBase members

		///<summary>
		///True, then Omit the parameter for the report being passed to.
		///Use this to perform detail/detail drilldown scenarios
		///which require literals in subsequent queries.
		///Subordinate reports associated with the PREVIOUS report will contain the literal from them.
		///False = Use the current value of the containing report item, DEFAULT is False
		///</summary>
		/// <remarks>Optional. Boolean</remarks>
		public bool? Omit {
			get { return pOmit; }
			set {
				// Setting Omit marks the parameter as having content even when the value is null.
				// The Omit element itself is still written only through the Optional rule.
				hasContent = true;
				pOmit = value;
			}
		}
	}
}
