using System.Windows.Forms;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// Provide a simple control collection that will only contain one item.
	/// </summary>
	internal class SingletonControlCollection : ArrangedControlCollection {
		public SingletonControlCollection(System.Windows.Forms.Control theControl)
			: base(theControl) {
		}

		/// <summary>
		/// Adds a new child Control to the control collection
		/// </summary>
		/// <param name="child">The new Control to add to the collection</param>
		public override void Add(System.Windows.Forms.Control child) {
			// The child is added before the count check, so after the exception a second child is
			// still in the collection.
			base.Add(child);
			if (Count > 1)
				throw new GeneralException(KB.K("SingletonControlCollection only allows one child."));
		}
	}
}
