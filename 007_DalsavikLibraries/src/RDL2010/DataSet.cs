using System.Collections.Generic;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010 {

	/// <summary>
	/// DataSets wrap queries that are used by the report.
	/// </summary>
	/// <remarks>
	/// Coincidentally, with this constructor, it is quite acceptable to not
	/// set a name for the DataSet (in which case the DataRegions 
	/// that use this set will have a DataDSName reference on their contents).
	/// DataSets define a list of Fields that are available to DataRegions for 
	/// input and has properties that determine how the query sorts/filters/
	/// collates the data for the data regions.
	/// </remarks>

	public class DataSet : NamedElement, IScope {
		/// <summary>
		/// Query is written before fields and filters, which fixes the order of the child elements.
		/// </summary>
		protected override void AddProperties(System.Xml.XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, pQuery);
			Helpers.AddNestedProperties(Cardinality.Any, node, "Fields", pFields);
			Helpers.AddNestedProperties(Cardinality.Any, node, "Filters", pFilters);
			Helpers.AddProperty(Cardinality.Optional, node, "WidthSensitivity", pWidthSensitivity);
			Helpers.AddProperty(Cardinality.Optional, node, "CaseSensitivity", pCaseSensitivity);
			Helpers.AddProperty(Cardinality.Optional, node, "AccentSensitivity", pAccentSensitivity);
			Helpers.AddProperty(Cardinality.Optional, node, "Collation", pCollation);
			Helpers.AddProperty(Cardinality.Optional, node, "InterpretSubtotalsAsDetails", pInterpretSubtotalsAsDetails);
		}

		internal override bool HasContent {
			get {
				// This is sticky like the other elements. Collation and
				// InterpretSubtotalsAsDetails are written out but never by themselves make the
				// dataset count as content.
				hasContent = hasContent || base.HasContent || RdlBase.IsUsed(pQuery) || RdlBase.IsUsed(pFields) || RdlBase.IsUsed(pFilters)
					|| pWidthSensitivity != null || pAccentSensitivity != null || pCaseSensitivity != null;
				return hasContent;
			}
		}

		/// <summary>
		/// Construct a dataset with the given query.
		/// </summary>
		/// <param name="q">the query</param>
		public DataSet(Query q) {
			// Only this constructor creates the field list eagerly; the parameterless one leaves
			// it to the Fields getter.
			pFields = new List<Field>();
			pQuery = q;
		}

		public DataSet() { }

		/// <summary>
		/// Available DataFields and their group variable values.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<Field> Fields {
			get {
				if (pFields == null) {
					pFields = new List<Field>();
				}
				return pFields;
			}
			set { pFields = value; }
		}

		/// <summary>
		/// the Query associated with this dataset.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Query Query {
			// Reading Query creates an empty query if none is set, so a read alone can make the
			// required Query element appear.
			get {
				if (pQuery == null) {
					pQuery = new Query();
				}
				return pQuery;
			}
			set { pQuery = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<Filter> Filters {
			get {
				if (pFilters == null) {
					pFilters = new List<Filter>();
				}
				return pFilters;
			}
			set { pFilters = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DefaultedBool? WidthSensitivity {
			get { return pWidthSensitivity; }
			set { pWidthSensitivity = value; }
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DefaultedBool? CaseSensitivity {
			get { return pCaseSensitivity; }
			set { pCaseSensitivity = value; }
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DefaultedBool? AccentSensitivity {
			get { return pAccentSensitivity; }
			set { pAccentSensitivity = value; }
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Collation {
			get { return pCollation; }
			set { pCollation = value; }
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DefaultedBool? InterpretSubtotalsAsDetails {
			get { return pInterpretSubtotalsAsDetails; }
			set { pInterpretSubtotalsAsDetails = value; }
		}


		private List<Field> pFields;
		private Query pQuery;
		private List<Filter> pFilters;
		private DefaultedBool? pWidthSensitivity;
		private DefaultedBool? pCaseSensitivity;
		private DefaultedBool? pAccentSensitivity;
		private string pCollation;
		private DefaultedBool? pInterpretSubtotalsAsDetails;
	}
}
