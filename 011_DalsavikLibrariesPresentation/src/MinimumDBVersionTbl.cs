using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
    /// <summary>
    /// <para>MinimumDBVersionTbl is an ICtorArg for whatever constructor takes one as an argument.</para>
    /// <para>MinimumDBVersionTbl is a visibility controller that determines the visibility of an attached node based on the application DBVersion.</para>
	/// <para>It is also an IHidingAttr, which once attached to a specific table, node or action makes it disappear from all views in contexts where it appears
	/// if the database version is too low.</para>
	/// </summary>
	/// <param name="minimumVersion">The minimum version that must be present for items tagged with this attribute to be visible.</param>
	public class MinimumDBVersionTbl : HideNode, BTbl.ListColumnArg.IAttr, Tbl.IAttr {
        /// <summary>
        /// Compared against the current database version on every query, so a version change is
        /// reflected without rebuilding the attribute.
        /// </summary>
        readonly System.Version MinimumVersion;

        /// <summary>
        /// MinimumDBVersionTbl is an ICtorArg for whatever constructor takes one as an argument.
        /// MinimumDBVersionTbl is a visibility controller that determines the visibility of an attached node based on the application DBVersion.
		/// It is also an IHidingAttr, which once attached to a specific table, node or action makes it disappear from all views in contexts where it appears
		/// if the database version is too low.
        /// </summary>
        /// <param name="minimumVersion">The minimum version that must be present for items tagged with this attribute to be visible.</param>
        public MinimumDBVersionTbl(System.Version minimumVersion) {
            MinimumVersion = minimumVersion;
        }
        #region IHidingAttr Members

        public Tbl.Visibilities Visibility(Tbl ownerTbl) {
            // Visible when the current version is equal to or newer than the minimum; an older
            // database yields Disabled rather than Hidden.
            return MinimumVersion.CompareTo(Application.Instance.GetInterface<DBAccess.IApplicationWithSingleDatabaseConnection>().VersionHandler.CurrentVersion) <= 0 ? Tbl.Visibilities.Visible : Tbl.Visibilities.Disabled;
        }

        /// <summary>
        /// Recomputed on each read so the message always reports the version in effect at that
        /// moment alongside the required one.
        /// </summary>
        public override Key TipWhenNotVisible {
            get {
                return GeneralKeyBuilder.T(Strings.Format(KB.K("Your database which is version {0} must be upgraded to version {1}"), Application.Instance.GetInterface<DBAccess.IApplicationWithSingleDatabaseConnection>().VersionHandler.CurrentVersion, MinimumVersion));
            }
        }
        #endregion
        #region IAttr Members

        /// <summary>
        /// Do nothing, just to avoid inappropriate use of this attribute.
        /// </summary>
        /// <param name="tbl"></param>
        public void AssignToTbl(Tbl tbl) {
            // There is no need to save the AssignToTbl value because all we really need it for down below is already passed in to the visibility controller.
        }
        #endregion
        #region IHidingAttr Members


        /// <summary>
        /// Same rule as the Tbl overload, applied when the attribute is attached to a layout node
        /// instead of a table.
        /// </summary>
        public override Tbl.Visibilities Visibility(TblLayoutNode ownerNode) {
            return MinimumVersion.CompareTo(Application.Instance.GetInterface<DBAccess.IApplicationWithSingleDatabaseConnection>().VersionHandler.CurrentVersion) <= 0 ? Tbl.Visibilities.Visible : Tbl.Visibilities.Disabled;
        }

        /// <summary>
        /// Node-independent form of the same check, for callers with neither a Tbl nor a node at
        /// hand.
        /// </summary>
        public Tbl.Visibilities GeneralVisibility {
            get { return MinimumVersion.CompareTo(Application.Instance.GetInterface<DBAccess.IApplicationWithSingleDatabaseConnection>().VersionHandler.CurrentVersion) <= 0 ? Tbl.Visibilities.Visible : Tbl.Visibilities.Disabled; }
        }
        #endregion
    }
}
