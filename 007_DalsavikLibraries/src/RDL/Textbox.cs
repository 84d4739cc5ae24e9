namespace Dalsavik.Libraries.RDL {
	using System.Xml;
	using Expression = Dalsavik.Libraries.RDL2010.Expression;

	///<summary>
	///Displays a single data field or a combination of text and data fields.
	///You define a textbox in XAF.ReportItems
	///You can place textboxes relative to the Report or containing element. 
	///You can set textboxes apart by using borders and filling in the background.
	///You can also assign data placeholders to be populated when the result set is retrieved, for output of data.
	///</summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class Textbox : ReportItem {
		#region Class data

		private Expression pValue;

		private bool? pCanGrow;

		private bool? pCanShrink;

		private NamedElement pHideDuplicates;

		private UserSort pUserSort;

		private ToggleImage pToggleImage;

		private DataElementStyle? pDataElementStyle;

		#endregion Class data
		
		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// The base ReportItem properties are written first. The textbox elements then follow
			// in a fixed order: Value, CanGrow, CanShrink, HideDuplicates, UserSort, ToggleImage,
			// DataElementStyle.
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, "Value", pValue);
			Helpers.AddProperty(Cardinality.Optional, node, "CanGrow", pCanGrow);
			Helpers.AddProperty(Cardinality.Optional, node, "CanShrink", pCanShrink);
			Helpers.AddProperty(Cardinality.Optional, node, "HideDuplicates", pHideDuplicates);
			Helpers.AddProperty(Cardinality.Optional, node, pUserSort);
			Helpers.AddProperty(Cardinality.Optional, node, pToggleImage);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementStyle", pDataElementStyle);
		}

		internal override bool HasContent {
			get {
				// HasContent is sticky and includes the base report item's state. The nested
				// UserSort and ToggleImage count only if IsUsed accepts them, so an empty
				// ToggleImage created by the getter does not mark the textbox.
				hasContent = hasContent || base.HasContent || pValue != null || pCanGrow != null || pCanShrink != null || pHideDuplicates != null
					|| IsUsed(pUserSort) || IsUsed(pToggleImage) || pDataElementStyle != null;
				return hasContent;
			}
		}

		#endregion RdlBase members

		#region Constructors

		///<summary>
		///Creates an empty textbox; no properties are set
		///</summary>
		public Textbox() {}

		///<summary>
		///Creates a text box per the properties established in all parent classes that place the
		///box in a report.
		///</summary>
		///<param name="value">Text or expression to be displayed</param>
		public Textbox(Expression value) {
			// Only Value is set here. The plain setters in this class do not touch hasContent;
			// HasContent finds the value by its null checks instead.
			pValue = value;
		}

		#endregion Constructors

		///<summary>
		///Value that is to be displayed in the text box at this position
		///Display only one expression per text box
		///Converts the value to a text string and displays the converted string
		///</summary>
		///<remarks>Required. String</remarks>
		public Expression Value {
			get { return pValue; }
			set { pValue = value; }
		}

		///<summary>
		///Indicate whether contents of text box should be altered to fit reported values,
		///such that if text is too long to be contained in the width of the text box,
		///the system expands the text, which increases the height of the text box.
		///</summary>
		/// <remarks>Optional. Boolean</remarks>
		public bool? CanGrow {
			get { return pCanGrow; }
			set { pCanGrow = value; }
		}

		///<summary>
		///Indicate whether contents of text box should be altered to fit reported values.
		///If the content is smaller than the defined size of the text box,
		///the system reduces the height of the text box by the amount of empty space.
		///</summary>
		/// <remarks>Optional. Boolean</remarks>
		public bool? CanShrink {
			get { return pCanShrink; }
			set { pCanShrink = value; }
		}

		///<summary>
		///Hide instances of repeated values. 
		///Do not show value when the report next follows exactly when the data is in sequence
		///</summary>
		/// <remarks>Optional. Name of a data field in the data source, see XAF.NamedElement</remarks>
		public NamedElement HideDuplicates {
			get { return pHideDuplicates; }
			set { pHideDuplicates = value; }
		}

		///<summary>
		///Sort can be applied by the end-users
		///This property can be set on the text box to indicate the expression.
		///The expression can be specified on data fields, to be evaluated at runtime.
		///And a scope to apply it to.
		///</summary>
		/// <remarks>Optional. See XAF.UserSort</remarks>
		public UserSort UserSort {
			get { return pUserSort; }
			set { pUserSort = value; }
		}

		///<summary>
		///Hide or Show details.
		///if this element is present, the report is formated for Toggle Display
		///</summary>
		/// <remarks>Optional. XAF.ToggleImage</remarks>
		public ToggleImage ToggleImage {
			// The getter creates an empty ToggleImage on first read, so it never returns null.
			// Reading it does not by itself make the textbox count as used.
			get {
				if (pToggleImage == null){
					pToggleImage = new ToggleImage();
				}
				return pToggleImage;
			}
			set { pToggleImage = value; }
		}

		///<summary>
		///Indicates how the text box value is rendered in data renderings.
		///</summary>
		/// <remarks>Optional. DataElementStyle</remarks>
		public DataElementStyle? DataElementStyle {
			get { return pDataElementStyle; }
			set { pDataElementStyle = value; }
		}
	}

	///<summary>
	///Sorting the value for a field with a dialog box and an icon, rather than in the query statement itself.
	///Hover over "UserSort" of Textbox
	///</summary>
	/// <remarks>Based on v1.6 RDL specification as of 11/24/2003</remarks>
	public class UserSort : RdlBase {
		#region Class data

		private Expression pSortExpression;

		private IScope pSortExpressionScope;

		private IScope pSortTarget;
				
		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// UserSort has no HasContent override; it relies on the hasContent flag, which each
			// setter and constructor with arguments turns on.
			Helpers.AddProperty(Cardinality.Required, node, "SortExpression", pSortExpression);
			Helpers.AddProperty(Cardinality.Optional, node, "SortExpressionScope", pSortExpressionScope);
			Helpers.AddProperty(Cardinality.Optional, node, "SortTarget", pSortTarget);
		}
		#endregion RdlBase members

		#region Constructors

		///<summary>
		///Create an empty UserSort
		///</summary>
		public UserSort() { }

		///<summary>
		///Create a UserSort with only a SortExpression
		///</summary>
		///<param name="SortExpression">expression to evaluate</param>
		public UserSort(Expression SortExpression) {
			// Giving a SortExpression marks the sort as having content. The longer constructors
			// chain through this one, so they do the same.
			pSortExpression = SortExpression;
			hasContent = true;
		}

		///<summary>
		///Create a UserSort with a SortExpression and a Scope that the sort should be applied in 
		///</summary>
		///<param name="SortExpression">expression to evaluate</param>
		///<param name="Scope">Scope target to limit sorting in</param>
		public UserSort(Expression SortExpression, IScope Scope) : this(SortExpression) {
			pSortExpressionScope = Scope;
		}

		///<summary>
		///Create a UserSort with a SortExpression, a Scope that the sort should be applied in,
		///and a SortTarget to identify the the data element to be sorted.
		///</summary>
		///<param name="SortExpression">expression to evaluate</param>
		///<param name="Scope">Scope to limit sorting to</param>
		///<param name="SortTarget">Data element from the query to be sorted</param>
		public UserSort(Expression SortExpression, IScope Scope, IScope SortTarget) : this(SortExpression,Scope) {
			pSortTarget = SortTarget;
		}

		#endregion Constructors

		///<summary>
		///Expression to evaluate at runtime.
		///Typically a report parameter, database field, or math combination of the two.
		///</summary>
		/// <remarks>Required. Expression, see XAF.Expression</remarks>
		public Expression SortExpression {
			get { return pSortExpression; }
			set {
				// Every setter here marks content, even when the value assigned is null.
				hasContent = true;
				pSortExpression = value;
			}
		}
		///<summary>
		///Restrict the sort to a specific scope
		///Default scope is current data set and scope
		///</summary>
		/// <remarks>Optional. Textual data, a data set name</remarks>
		public IScope SortExpressionScope {
			get { return pSortExpressionScope; }
			set {
				hasContent = true;
				pSortExpressionScope = value;
			}
		}
		///<summary>
		///Set the target of the sort.
		///Use "SortTarget" if the value you are sorting on is different than the Value you are displaying
		///</summary>
		/// <remarks>Optional. See XAF.IScope</remarks>
		public IScope SortTarget {
			get { return pSortTarget; }
			set {
				hasContent = true;
				pSortTarget = value;
			}
		}
	}

	///<summary>
	///Specifies the initial state of a toggle image
	///shown in a text box, i.e. its appearance when the report is initially rendered.
	///</summary>
	/// <remarks> Based on v1.6 RDL specification as of 11/24/2003 </remarks>
	public class ToggleImage : RdlBase {
		#region Class data

		private Expression pInitialState;

		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// This reads through the InitialState property rather than the field; the getter
			// returns the field unchanged.
			Helpers.AddProperty(Cardinality.Required, node, "InitialState", InitialState);
		}

		#endregion RdlBase members

        ///<summary>
        /// Indicates if the textbox is hidden or displayed.
        ///</summary>
        /// <remarks>Required. Expression, see XAF.Expression</remarks>
        public Expression InitialState {
            get { return pInitialState; }
            set {
                // A ToggleImage counts as used only after InitialState has been assigned, even if
                // it was assigned null.
                hasContent = true;
                pInitialState = value;
            }
        }
    }
}
