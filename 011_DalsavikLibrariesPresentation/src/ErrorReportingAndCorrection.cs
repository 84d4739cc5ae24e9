using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Adds a fourth operand slot on top of Check3I; OAT is the concrete derived type so each
	/// fluent Operand4 call returns it and chaining keeps the full type.
	/// </summary>
	public abstract class Check4I<OAT, VDT, C1DT, C2DT, C3DT, C4DT> : Check3I<OAT, VDT, C1DT, C2DT, C3DT> where OAT : Check4I<OAT, VDT, C1DT, C2DT, C3DT, C4DT> where VDT : class where C1DT : class where C2DT : class where C3DT : class where C4DT : class {
		#region Protected members
		/// <summary>
		/// Stays null until one of the Operand4 overloads is called; GetOperandNode(3) then returns
		/// null.
		/// </summary>
		protected Operand<C4DT> Operand4Instance = null;
		#endregion

		protected Check4I(VDT validatorDelegate, params TblActionNode.IArg[] args) : base(validatorDelegate, args) {
		}

		protected Check4I(VDT validatorDelegate, TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args) : base(validatorDelegate, defaultActivity, args) {
		}

		#region Operand Configuration Methods
		public OAT Operand4(Translation.Key label, DBI_Path path) {
			Operand4Instance = new PathOperand<C4DT>(label, path);
			// This cast holds because the OAT constraint requires the concrete class to derive
			// from this one.
			return (OAT)this;
		}
		public OAT Operand4(DBI_Path path) {
			// The label defaults to the path's own key.
			return Operand4(path.Key(), path);
		}
		/// <summary>
		/// In this form, you want to specify the recordset (first=0) from which the path is to be calculated. The Reformatter/Consistency Checker will run for each value of the first path element in
		/// the recordset being examined by the Reformatter/Consistency Checker, i.e. the check will be run for no more values that the normal behavior and be bound to the value in the path for
		/// the recordset you specify.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="path"></param>
		/// <param name="recordSet"></param>
		public OAT Operand4(Translation.Key label, DBI_Path path, int recordSet) {
			Operand4Instance = new PathOperand<C4DT>(label, path, recordSet);
			return (OAT)this;
		}
		public OAT Operand4(DBI_Path path, int recordSet) {
			return Operand4(path.Key(), path, recordSet);
		}
		public OAT Operand4(Translation.Key label, DBI_Variable var) {
			Operand4Instance = new VarOperand<C4DT>(label, var);
			return (OAT)this;
		}
		public OAT Operand4(DBI_Variable var) {
			// The label defaults to the variable's LabelKey.
			return Operand4(var.LabelKey, var);
		}
		public OAT Operand4(object tblLayoutNodeId) {
			Operand4Instance = new NodeOperand<C4DT>(tblLayoutNodeId);
			return (OAT)this;
		}
		/// <summary>
		/// Only node operands take a corrector; path and variable operands are read-only here.
		/// </summary>
		public OAT Operand4(object tblLayoutNodeId, C4DT correctorDelegate) {
			Operand4Instance = new NodeOperand<C4DT>(tblLayoutNodeId, correctorDelegate);
			return (OAT)this;
		}
		public OAT Operand4(object tblLayoutNodeId, C4DT correctorDelegate, params EdtMode[] modes) {
			Operand4Instance = new NodeOperand<C4DT>(tblLayoutNodeId, correctorDelegate, modes);
			return (OAT)this;
		}
		#endregion
		internal override int GetOperandCount() {
			// Reports 4 even when Operand4 was never configured.
			return 4;
		}

		internal override IOperand GetOperandNode(int n) {
			if (n == 3)
				return Operand4Instance;
			return base.GetOperandNode(n);
		}
	}
	/// <summary>
	/// Same pattern as Check4I, adding the fifth slot.
	/// </summary>
	public abstract class Check5I<OAT, VDT, C1DT, C2DT, C3DT, C4DT, C5DT> : Check4I<OAT, VDT, C1DT, C2DT, C3DT, C4DT> where OAT : Check5I<OAT, VDT, C1DT, C2DT, C3DT, C4DT, C5DT> where VDT : class where C1DT : class where C2DT : class where C3DT : class where C4DT : class where C5DT : class {
		#region Protected members
		protected Operand<C5DT> Operand5Instance = null;
		#endregion

		protected Check5I(VDT validatorDelegate, params TblActionNode.IArg[] args) : base(validatorDelegate, args) {
		}

		protected Check5I(VDT validatorDelegate, TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args) : base(validatorDelegate, defaultActivity, args) {
		}

		#region Operand Configuration Methods
		/// <summary>
		/// Calling any Operand5 overload again replaces the earlier operand; only the last call
		/// counts.
		/// </summary>
		public OAT Operand5(Translation.Key label, DBI_Path path) {
			Operand5Instance = new PathOperand<C5DT>(label, path);
			return (OAT)this;
		}
		public OAT Operand5(DBI_Path path) {
			return Operand5(path.Key(), path);
		}
		/// <summary>
		/// In this form, you want to specify the recordset (first=0) from which the path is to be calculated. The Reformatter/Consistency Checker will run for each value of the first path element in
		/// the recordset being examined by the Reformatter/Consistency Checker, i.e. the check will be run for no more values that the normal behavior and be bound to the value in the path for
		/// the recordset you specify.
		/// </summary>
		/// <param name="label"></param>
		/// <param name="path"></param>
		/// <param name="recordSet"></param>
		public OAT Operand5(Translation.Key label, DBI_Path path, int recordSet) {
			Operand5Instance = new PathOperand<C5DT>(label, path, recordSet);
			return (OAT)this;
		}
		public OAT Operand5(DBI_Path path, int recordSet) {
			return Operand5(path.Key(), path, recordSet);
		}
		public OAT Operand5(Translation.Key label, DBI_Variable var) {
			Operand5Instance = new VarOperand<C5DT>(label, var);
			return (OAT)this;
		}
		public OAT Operand5(DBI_Variable var) {
			return Operand5(var.LabelKey, var);
		}
		public OAT Operand5(object tblLayoutNodeId) {
			Operand5Instance = new NodeOperand<C5DT>(tblLayoutNodeId);
			return (OAT)this;
		}
		public OAT Operand5(object tblLayoutNodeId, C5DT correctorDelegate) {
			Operand5Instance = new NodeOperand<C5DT>(tblLayoutNodeId, correctorDelegate);
			return (OAT)this;
		}
		public OAT Operand5(object tblLayoutNodeId, C5DT correctorDelegate, params EdtMode[] modes) {
			Operand5Instance = new NodeOperand<C5DT>(tblLayoutNodeId, correctorDelegate, modes);
			return (OAT)this;
		}
		#endregion
		internal override int GetOperandCount() {
			// Overrides the count of 4, so the checker asks for indices 0 to 4.
			return 5;
		}

		internal override IOperand GetOperandNode(int n) {
			if (n == 4)
				return Operand5Instance;
			return base.GetOperandNode(n);
		}
	}
}
