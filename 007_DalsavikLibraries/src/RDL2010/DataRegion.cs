using System.Collections.Generic;
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// Base type that all other data region containers derive from. For example: Table, Matrix, 
    /// and List. Represents data in a tabular or free-form format.
    /// In RDL this corresponds to the DataRegion content model.
    /// </summary>
    public abstract class DataRegion : ReportItem, IScope {
        private DataSet pDataSetName;

        /// <summary>
        /// Gets or sets the DataSet to associate with this report item.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DataSet DataSet {
            get {
                // Reading DataSet creates an empty DataSet. That makes pDataSetName non-null, so
                // both HasContent and the DataSetName element are affected by a read alone.
                if (this.pDataSetName == null)
                    this.pDataSetName = new DataSet();
                return this.pDataSetName;
            }
            set {
                this.pDataSetName = value;
            }
        }

        private PageBreak pPageBreak;

        /// <summary>
        /// Gets or sets the instance of the PageBreak element that influences when a page breaks occur
        /// within this item.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public PageBreak PageBreak {
            get {
                return this.pPageBreak;
            }
            set {
                this.pPageBreak = value;
            }
        }


        private string pPageName;

        /// <summary>
        /// Gets or sets the name of the page associated with the item when applying pagination. A
        /// report may specifically set the name for the initial page as well as the ReportItem on which
        /// the initial page starts.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string PageName {
            get {
                return this.pPageName;
            }
            set {
                this.pPageName = value;
            }
        }

        private Expression pNoRowsMessage;

        /// <summary>
        /// Gets or sets an expression that evaluates to a message to be displayed if the correlated
        /// dataset contains no rows
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression NoRowsMessage {
            get {
                return this.pNoRowsMessage;
            }
            set {
                this.pNoRowsMessage = value;
            }
        }

        private List<Filter> pFilters;

        /// <summary>
        /// Gets a list of the instances of the Filter element that reduce the number of data rows
        /// supplied to the item before it is processed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List <Filter> Filters {
            get {
                // The list is created on first read so callers can add filters directly. An empty
                // list is passed to IsUsed in HasContent.
                if (this.pFilters == null)
                    this.pFilters = new List <Filter>();
                return this.pFilters;
            }
            set {
                this.pFilters = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List <SortExpression> SortExpressions {
            get {
                // The list is created on first read so callers can Add without a null check.
                if (this.pSortExpressions == null)
                    this.pSortExpressions = new List <SortExpression>();
                return this.pSortExpressions;
            }
            set {
                this.pSortExpressions = value;
            }
        }
        private List <SortExpression> pSortExpressions;

        #region Internal Methods

        protected override void AddProperties(XmlElement node) {
            // The base report item properties are appended first, so inherited elements come
            // before the data region's own elements.
            base.AddProperties(node);
            Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "NoRowsMessage", this.pNoRowsMessage);
            // The DataSet object is written under the element name "DataSetName".
            Helpers.AddProperty(Cardinality.Optional, node, "DataSetName", this.pDataSetName);
            Helpers.AddProperty(Cardinality.Optional, node, "PageBreak", this.pPageBreak);
            Helpers.AddProperty(Cardinality.Optional, node, "PageName", this.pPageName);
            // Cardinality.Any allows zero or more entries. Sort expressions are nested before
            // filters in the output.
            Helpers.AddNestedProperties <SortExpression> (Cardinality.Any, node, "SortExpressions", this.pSortExpressions);
            Helpers.AddNestedProperties <Filter> (Cardinality.Any, node, "Filters", this.pFilters);
        }

        internal override bool HasContent {
            get {
                // Base content, the data region's own fields, and any filters in use all mark the
                // region as used. The result is stored, so a true result persists.
                this.hasContent = this.hasContent || base.HasContent || this.pDataSetName != null || this.pPageBreak != null || this.pPageName != null ||
                        this.pNoRowsMessage != null || IsUsed(this.pFilters); return this.hasContent;
            }
        }

        #endregion
    }
}
