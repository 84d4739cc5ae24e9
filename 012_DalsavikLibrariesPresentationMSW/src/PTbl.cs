using System;
using Dalsavik.Libraries.DBILibrary;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Various directives that say something about how reports are generated.
	/// </summary>
	/// <remarks>
	/// Note that returning a Tbl for a Tbl is based on the Attribute associated with this
	/// class, because some Tbl classes are constructed programmatically and we can't put the attribute on the constructor
	/// for a specific table that way.
	/// </remarks>
	public class PTbl : Tbl.IAttr {
		#region Class methods and properties
		/// <summary>
		/// Return the Tbl associated with the current Tbl.
		/// </summary>
		public Tbl GetReportTbl() {
			// A creator-supplied table wins; otherwise one is built by reflection from the owner's
			// definition.
			return reportTblCreator != null ? (Tbl)reportTblCreator.Tbl : CreateCustomReportTbl();
		}
		/// <summary>
		/// Contructor enabling association of the PTbl attribute with the creator of a Tbl as opposed to the creator of the Tbl itself.
		/// </summary>
		/// <param name="tblCreator">The creator of the Tbl table.</param>
		public PTbl(DelayedCreateTbl tblCreator) {
			reportTblCreator = tblCreator;
		}
		/// <summary>
		/// Default construtor for the attribute when associated with the actual Tbl.
		/// </summary>
		public PTbl() {
		}
		/// <summary>
		/// Provide the type of the custom report table associated with this PTbl. If the derived class overrides it, it can specify
		/// a custom report that is associated with the PTbl instance.
		/// </summary>
		protected virtual Type CustomReportTblClass {
			// Derived attributes override this type, which must have a constructor matching
			// ReportTblClassCtorSigTypes.
			get { return typeof(Tbl); }
		}
		/// <summary>
		/// Create a Tbl instance associated with this Table.
		/// </summary>
		private Tbl CreateCustomReportTbl() {
			try {
				Type theCustomReportTblClass = CustomReportTblClass;
				// GetConstructor returns null when no constructor matches, and the Invoke would
				// then throw.
				System.Reflection.ConstructorInfo ci = theCustomReportTblClass.GetConstructor(ReportTblClassCtorSigTypes);
				// The argument order must match ReportTblClassCtorSigTypes; pOwner must have been
				// set by AssignToTbl first.
				return (Tbl)ci.Invoke(new object[] { pOwner.Schema, pOwner.Identification, pOwner.Attributes, null, new TblReportExtraNode[0] });
			}
			catch (System.Reflection.TargetInvocationException ex) {
				// Rethrows the constructor's own exception instead of the reflection wrapper, at
				// the cost of its original stack trace.
				throw ex.InnerException;
			}
		}
		/// <summary>
		/// Find an associated PTbl instance in a Tbl instance.
		/// </summary>
		/// <param name="t">The Tbl instance to look into.</param>
		/// <returns>The PTbl instance, or null.</returns>
		public static PTbl Find(Tbl t) {
			return t.GetAttr<PTbl>();
		}
		#endregion

		#region Instance methods and properties
		/// <summary>
		/// Exact signature expected of every custom Tbl class.
		/// </summary>
		internal static readonly Type[] ReportTblClassCtorSigTypes = new Type[] { typeof(DBI_Table), typeof(string), typeof(Tbl.IAttr[]), typeof(TblLayoutNodeArray), typeof(TblReportExtraNode[]) };
		public void AssignToTbl(Tbl tbl) {
			pOwner = tbl;
		}
		private DelayedCreateTbl reportTblCreator;
		private Tbl pOwner;
		#endregion
	} // class PTbl

	public class ReportFilterWithControl {
		public SqlExpression FilterExpression {
			get { return this.filterExpression; }
		}
		public XAF.UI.IInputControl Ctrl {
			get { return this.ctrl; }
		}
		private SqlExpression filterExpression;
		private XAF.UI.IInputControl ctrl;
		private ReportFieldFilter reportFieldFilter;

		public ReportFilterWithControl(ReportFieldFilter rff, XAF.UI.IInputControl c, SqlExpression expr) {
			this.reportFieldFilter = rff;
			this.ctrl = c;
			this.filterExpression = expr;
		}
		/// <summary>
		///  Retrieve the filter parameter value as defined by the Filter control
		/// </summary>
		/// <returns>The Filter parameter value as recognized by the filter control</returns>
		public object GetFilterValue() {
			try {
				object v = Ctrl.Value;
				// A blank or whitespace-only string counts as no filter value.
				if (v == null || (v is string && string.IsNullOrEmpty(((string)v).Trim())))
					return null;
				return v;
			}
			catch {
				return null;
			}
		}
	}
}
