namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Use this abstract class to get the corresponding IPTbl attribute tagged with any Tbl.
	/// </summary>
	public abstract class PTbl : IPTbl {
		/// <summary>
		/// Creates a PTbl with reference to Tbl.
		/// </summary>
		public PTbl() {
		}

		/// <summary>
		/// Returns the PTbl of the Tbl passed in.
		/// </summary>
		/// <param name="t"></param>
		/// <returns></returns>
		public static IPTbl Find(Tbl t) {
			// Returns whichever IPTbl attribute the table was tagged with, so a table should carry
			// at most one.
			return t.GetAttr<IPTbl>();
		}

		#region IPTbl Members
		/// <summary>
		/// Must be implemented by each class deriving from PTbl.
		/// Return the report table to use.
		/// </summary>
		/// <returns></returns>
		public abstract Tbl GetReportTbl();
		#endregion
		#region IAttr Members

		public void AssignToTbl(Tbl tbl) {
			// Records the owning table so that subclasses that derive the report table from the
			// owner can reach it later.
			pOwner = tbl;
		}

		#endregion
		/// <summary>
		/// Currently this AsssignToTbls a Tbl as its owner.
		/// </summary>
		protected Tbl pOwner;
	}
	/// <summary>
	/// Use this class to specify a specific distinct Tbl to be used for reporting.
	/// </summary>
	public class SpecificPTbl : PTbl {
		/// <summary>
		/// Create a new SpecificPTbl with a specific Report Tbl.
		/// </summary>
		/// <param name="tbl"></param>
		public SpecificPTbl(Tbl tbl) {
			Tbl = tbl;
		}
		/// <summary>
		/// In case a self reference is required, use the SelfPTbl.
		/// Do not create a SpecificPTbl with self reference as it won't work.
		/// </summary>
		private readonly Tbl Tbl;

		#region IPTbl Members

		/// <summary>
		/// Return the report table specified in the constructor.
		/// </summary>
		/// <returns></returns>
		public override Tbl GetReportTbl() {
			return Tbl;
		}
		#endregion
	}
	/// <summary>
	/// Use this class to specify that each Record in the associated tbl becomes its own report.
	/// </summary>
	public class SelfPTbl : PTbl {
		/// <summary>
		/// Returns this reference.
		/// </summary>
		/// <returns></returns>
		public override Tbl GetReportTbl() {
			// pOwner is set only by AssignToTbl, so this returns null if the attribute was never
			// attached to a table.
			return pOwner;
		}
	}
	/// <summary>
	/// Use this class to specify a later created report Tbl.
	/// </summary>
	public class DelayedCreatePTbl : PTbl {
		/// <summary>
		/// Assigns a DelayedCreateTbl object to call back to, to associate with a later created Tbl as a report Tbl.
		/// </summary>
		/// <param name="tblCreator"></param>
		public DelayedCreatePTbl(DelayedCreateTbl tblCreator) {
			reportTblCreator = tblCreator;
		}
		/// <summary>
		/// Read on each call rather than copied at construction, so the report table may be built
		/// after this attribute is.
		/// </summary>
		private readonly DelayedCreateTbl reportTblCreator;

		#region IPTbl Members

		/// <summary>
		/// Returns the report Tbl associated with this reference that can be created at a later stage.
		/// </summary>
		/// <returns></returns>
		public override Tbl GetReportTbl() {
			// Defers to the creator every time, so the result reflects whatever table the creator
			// holds at the moment of the call.
			return reportTblCreator.Tbl;
		}
		#endregion
	}
	/// <summary>
	/// Use this tyope of TblPickerTbl when you want to specify a custom reporting Tbl type that has fewer or different fields than the pickertbl.
	/// </summary>
	public class TblClassPTbl : PTbl {
		/// <summary>
		/// And create a report table of the type specified using the constrcuctor used to make reports out of PickerTbls.
		/// </summary>
		/// <param name="customReportTblClass"></param>
		public TblClassPTbl(System.Type customReportTblClass) {
			CustomReportTblClass = customReportTblClass;
		}
		/// <summary>
		/// The Type of the subclass of Tbl
		/// </summary>
		private readonly System.Type CustomReportTblClass;
		/// <summary>
		/// The report class must declare a public constructor with exactly these parameter types in
		/// this order, or GetConstructor returns null.
		/// </summary>
		internal static readonly System.Type[] ReportTblClassCtorSigTypes = { typeof(Dalsavik.Libraries.DBILibrary.DBI_Table), typeof(Tbl.TblIdentification), typeof(Tbl.IAttr[]), typeof(TblLayoutNodeArray), typeof(TblActionNode[]) };

		/// <summary>
		/// Private member to store the report Tbl between calls. 
		/// </summary>
		private Tbl pReportTbl;

		#region IPTbl Members
		/// <summary>
		/// Create and returns a new report Tbl of the type specified during construction.
		/// </summary>
		/// <returns></returns>
		public override Tbl GetReportTbl() {
			// Built on first request and then cached, so every later call returns the same
			// instance.
			try {
				// The new report table takes the owner's schema, identification and attributes,
				// with no layout nodes and an empty action list.
				if (pReportTbl == null)
					pReportTbl = (Tbl)CustomReportTblClass.GetConstructor(ReportTblClassCtorSigTypes).Invoke(new object[] { pOwner.Schema, pOwner.Identification, pOwner.Attributes, null, new TblActionNode[] { } });
				return pReportTbl;
			}
			catch (System.Reflection.TargetInvocationException r1) {
				// Rethrows the constructor's own exception so callers see the real failure rather
				// than the reflection wrapper.
				throw r1.InnerException;
			}
		}
		#endregion
	}
}
