using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	public sealed class IdentificationOverride : Tbl.IAttr {
		public delegate Key ReplacementIdentification(Tbl t);
		public IdentificationOverride(ReplacementIdentification replacement) {
			Replacement = replacement;
		}
		private readonly ReplacementIdentification Replacement;
		private Tbl Owner;
		public Key Identification {
			get {
				// Owner stays null until AssignToTbl runs, so the delegate gets null if this is
				// read before attachment.
				return Replacement(Owner);
			}
		}
		#region Interface IAttr
		/// <summary>
		/// Method to be invoked when the object is attached to a Tbl, after all the creation arguments have been processed.
		/// </summary>
		/// <param name="tbl">The new Tbl that has been created or copied and is now known.</param>
		public void AssignToTbl(Tbl tbl) {
			// Stores the Tbl so that Identification can pass it to the replacement delegate.
			Owner = tbl;
		}
		#endregion

		public static IdentificationOverride Find(Tbl t) {
			return t.GetAttr<IdentificationOverride>();
		}
	}
}
