using XAF=Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// An RTbl that knows what P-Tbl it was created from, and can be asked for it later, if any specific use for this is found.
	/// </summary>
	public class SelfPTblRTbl : RTbl, IPTbl {
		/// <summary>
		/// Discard Tbl-oriented knowledge of the RTbl and return an equivalent Tbl to use for another purpose.
		/// </summary>
		public Tbl GetReportTbl() {
			// Returns null until AssignToTbl has been called.
			return pOwner;
		}
		/// <summary>
		/// Overriden to remember the Tbl (which may be an RTbl if clone - just in case it is current, and then we
		/// clone from it inside constructor of target of CloneConstructor
		/// </summary>
		override public void AssignToTbl(Tbl tbl) {
			base.AssignToTbl(tbl);
			// Remembers the Tbl it was assigned to, which may itself be an RTbl when cloning.
			pOwner = tbl;
		}

		/// <summary>
		/// Constructs from the given constructor arguments
		/// </summary>
		/// <param name="others"></param>
		public SelfPTblRTbl(params ICtorArg[] others)
			: base(others) {
		}
		/// <summary>
		/// Required to make sharing of TblCtorArgs possible, generally makes a new object that is previously configured with the attributes of this one 
		/// </summary>
		/// <returns>Returns a new SelfPTblRTbl</returns>
		protected override CtorArgCollection MakeNewCloneTarget() {
			// Clones must stay SelfPTblRTbl so they keep remembering their source Tbl.
			return new SelfPTblRTbl();
		}
		private Tbl pOwner;
	}
}
