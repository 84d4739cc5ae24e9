using System.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// A CompositeTbl is a specialized type of Tbl which contains an array of CompositeViews. 
	/// A CompositeTbl can contain multiple views over tables in the same database which point to links that all point to the same record in the same specific underlying table or table collection used to construct the CompositeTbl.
	/// </summary>
	public class CompositeTbl : Tbl {
		/// <summary>
		/// Returns the array of views that this CompositeTbl contains.
		/// </summary>
		public CompositeView[] TblViews {
			get {
				return tblViews;
			}
		}
		/// <summary>
		/// An array of CompositeViews each with its defining details.
		/// </summary>
		private CompositeView[] tblViews;

		/// <summary>
		/// A path to a common column in the underlying tables all Record Types in this Tbl support. 
		/// For instance could be used to find the name of an asset that is both assets or work orders that record corresponds to. 
		/// </summary>
		public DBI_Path RecordType {
			get {
				return recordType;
			}
		}
		/// <summary>
		/// The path that describes the common column that tells us which of our TblViews corresponds to any particular record.
		/// </summary>
		private DBI_Path recordType;
		/// <summary>
		/// Constructor for how most external programmers would use this 
		/// </summary>
		/// <param name="schema"></param>
		/// <param name="identification"></param>
		/// <param name="attrs"></param>
		/// <param name="recordType">A path present in all of the views given that describes which view is the appropriate one to use in which scenario</param>
		/// <param name="tblViews"></param>
		public CompositeTbl(DBI_Table schema, TblIdentification identification, Tbl.IAttr[] attrs, DBI_Path recordType, params CompositeView[] tblViews) :
			base(schema, identification, attrs, null) {
			// Passes null layout nodes to the base, since the views supply the columns.
			this.recordType = recordType;
			this.tblViews = tblViews;
			var AdditionalAttributes = Attributes.OfType<AddTblLayoutNodeAttributesTbl>();
			// Make sure each view is assigned to this tbl, so it can see this tbls column list, and that
			// the tbl attribute hidden columns are handled
			for (int i = this.tblViews.Length; --i >= 0; ) {
				var TheView = tblViews[i];
				if (TheView == null) {
					tblViews[i] = CompositeView.ImpossibleView;
					continue;
				}
				// Attaching each view to this table lets it see this table's column list.
				TheView.AssignToTbl(this);
				// Every AddTblLayoutNodeAttributesTbl on the table is offered every list column of
				// every view, and each one that accepts the column adds its attributes.
				foreach (var ListColumn in TheView.ListColumnArgs) {
					foreach (var AddColAttrs in AdditionalAttributes) {
						if (AddColAttrs.ShouldAdd(ListColumn))
							ListColumn.AddAttributes(AddColAttrs.Attributes);
					}
				}
			}
		}
		/// <summary>
		/// With no views the base visibility applies; otherwise the table is Hidden unless some
		/// view has an edit linkage, a filter that is not constant false, and an edit table that is
		/// not Hidden.
		/// </summary>
		public override Visibilities Visibility {
			get {
				// We assume that having a set of views means that the tables is not fully hidden.
				if (tblViews.Length == 0)
					return base.Visibility;
				foreach (var View in tblViews) {
					if (View.HasEditLinkage && !View.FilterIsConstantFalse && View.EditTblVisibility != Visibilities.Hidden)
						return base.Visibility;
				}
				return Visibilities.Hidden;
			}
		}
		/// <summary>
		/// Explains a hidden table: the base tip comes first, then the tip of the first reachable
		/// view whose edit table is hidden, and otherwise a note that no records could ever appear.
		/// </summary>
		public override Key TipWhenNotVisible {
			get {
				if (base.Visibility != Visibilities.Visible)
					return base.TipWhenNotVisible;
				foreach (var View in tblViews) {
					if (View.HasEditLinkage && !View.FilterIsConstantFalse && View.EditTblVisibility == Visibilities.Hidden)
						return View.EditTblTipWhenNotVisible;
				}
				return KB.K("This view could never find any records to display");
			}
		}
	}
}
