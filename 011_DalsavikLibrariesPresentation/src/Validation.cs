/*
 * Describes checks that become EditLogic.ValidatorAndCorrector objects, with up to three operands
 * each taken from a data path, a variable or a layout node. Check1I, Check2I and Check3I each add
 * one operand slot with fluent OperandN setters that return the concrete checker type, so calls
 * chain. Each level overrides GetOperandCount and answers its own index in GetOperandNode, passing
 * the others to its base until Check throws. MakeChecker asks the subclass for a bare checker,
 * then binds each path or variable operand to the RecordManager's notifying source; node operands
 * are skipped there and exposed through GetOperandNodeId.
 */
using System;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
    /// <summary>
    /// Base for validators whose operands are taken from paths, variables or layout nodes.
    /// </summary>

    public abstract class Check : TblActionNode {
        /// <summary>
        /// Common base of the three operand kinds; CT is the corrector delegate type, reported as a
        /// Type so MakeChecker can pass it on even for operands that hold no delegate.
        /// </summary>
        public abstract class Operand<CT> : IOperand where CT : class {
            public Type CorrectorDelegateType { get { return typeof(CT); } }
        }

        public class PathOperand<CT> : Operand<CT>, IPathOperand where CT : class {
            #region Constructor
            /// <summary>
            /// Defaults the record set to 0.
            /// </summary>
            public PathOperand(Key label, DBI_Path path) : this(label, path, 0) {
            }
            public PathOperand(Key label, DBI_Path path, int recordSet) {
                pLabel = label;
                pPath = path;
                pRecordSet = recordSet;
            }
            #endregion

            #region IPathOperand Members
            public Key Label { get { return pLabel; } }
            public DBI_Path Path { get { return pPath; } }
            public int RecordSet { get { return pRecordSet; } }
            #endregion

            #region Data Members
            private readonly Key pLabel;
            private readonly DBI_Path pPath;
            private readonly int pRecordSet;
            #endregion
        }

        /// <summary>
        /// Binds to a DBI_Variable instead of a path, so it has no record set.
        /// </summary>
        public class VarOperand<CT> : Operand<CT>, IVarOperand where CT : class {
            #region Constructor
            public VarOperand(Key label, DBI_Variable var) {
                pLabel = label;
                pVar = var;
            }
            #endregion

            #region IVarOperand Members
            public Key Label { get { return pLabel; } }
            public DBI_Variable Var { get { return pVar; } }
            #endregion

            #region Data Members
            private readonly Key pLabel;
            private readonly DBI_Variable pVar;
            #endregion
        }

        public class NodeOperand<CT> : Operand<CT>, INodeOperand where CT : class {
            /// <summary>
            /// Only node operands carry a corrector delegate; it is null when a constructor without
            /// one is used.
            /// </summary>
            public CT CorrectorDelegate;

            #region Constructor
            public NodeOperand(object tblLayoutNodeId) : this(tblLayoutNodeId, null) { }
            /// <summary>
            /// Passing null here binds to the params array itself, so Modes ends up null rather
            /// than an array holding one element.
            /// </summary>
            public NodeOperand(object tblLayoutNodeId, CT correctorDelegate) : this(tblLayoutNodeId, correctorDelegate, null) { }
            public NodeOperand(object tblLayoutNodeId, CT correctorDelegate, params EdtMode[] modes) {
                pTblLayoutNodeId = tblLayoutNodeId;
                CorrectorDelegate = correctorDelegate;
                pModes = modes;
            }
            #endregion

            #region INodeOperand Members
            public object TblLayoutNodeId { get { return pTblLayoutNodeId; } }
            public EdtMode[] Modes { get { return pModes; } }
            #endregion

            #region Data Members
            private readonly object pTblLayoutNodeId;
            private readonly EdtMode[] pModes;
            #endregion
        }

        public interface IOperand
        {
            Type CorrectorDelegateType { get; }
        }

        public interface IPathOperand : IOperand
        {
            #region Data Members
            Key Label { get; }
            DBI_Path Path { get; }
            int RecordSet { get; }
            #endregion
        }

        public interface IVarOperand : IOperand
        {
            #region Data Members
            Key Label { get; }
            DBI_Variable Var { get; }
            #endregion
        }

        /// <summary>
        /// Unlike path and variable operands, this kind carries no label; MakeChecker skips it and
        /// GetOperandNodeId exposes its id.
        /// </summary>
        public interface INodeOperand : IOperand {
            /// <summary>
            /// The id of the node whose value will be the operand.
            /// </summary>
            object TblLayoutNodeId { get; }
            EdtMode[] Modes { get; }
        }
        /// <summary>
        /// Subclasses build the checker without operands bound; MakeChecker fills in path and
        /// variable operands afterwards.
        /// </summary>
        protected abstract EditLogic.ValidatorAndCorrector MakeBareChecker(EditLogic ec);

        #region Constructors
        /// <summary>
        /// Both constructors pass the IArg list, and optionally a default Activity, straight to
        /// TblActionNode.
        /// </summary>
        protected Check(params IArg[] args) : base(args) { }
        protected Check(Activity defaultActivity, params IArg[] args) : base(defaultActivity, args) { }
        #endregion

        /// <summary>
        /// Basically
        /// 1) Make the bare checker.
        /// 2) Set its path and variable operands to the record manager's notifying sources for them.
        /// </summary>
        internal EditLogic.ValidatorAndCorrector MakeChecker(EditLogic ec, RecordManager rm) {
            EditLogic.ValidatorAndCorrector vc = MakeBareChecker(ec);
            // Walks operand indices from the highest down to 0; e.g. for Check3I, c becomes 2, 1,
            // 0 and the loop ends when the predecrement reaches -1.
            int c = GetOperandCount();
            while (--c >= 0) {
                var op = GetOperandNode(c);
                // An unset slot gives null here, matches neither branch below and is left unbound.
                Type correctorDelegateType = op?.CorrectorDelegateType;
                if (op is IPathOperand p) {
                    // The operand's record set, 0 unless given, is passed with the path when
                    // asking for the source.
                    vc.SetOperand(c, p.Label, rm.GetPathNotifyingSource(p.Path, p.RecordSet), correctorDelegateType);
                } else if (op is IVarOperand v) {
                    vc.SetOperand(c, v.Label, rm.GetVariableNotifyingSource(v.Var), correctorDelegateType);
                }
            }
            return vc;
        }

        /// <summary>
        /// Finds the operand node at n and returns it's TblLayoutNodeId or null if there isn't one.
        /// </summary>
        internal object GetOperandNodeId(int n) {
            // For a CheckNI level, an index outside 0 to N-1 throws from Check.GetOperandNode
            // instead of returning null; null means the slot is unset or holds a path or variable
            // operand.
            if (GetOperandNode(n) is INodeOperand o)
            {
                return o.TblLayoutNodeId;
            }
            return null;
        }

        /// <summary>
        /// Each CheckNI level returns its own N; MakeChecker relies on it to visit every index
        /// GetOperandNode answers.
        /// </summary>
        internal abstract int GetOperandCount();

        /// <summary>
        /// Bottom of the override chain: each level answers its own index and defers the rest here,
        /// so unknown indices throw.
        /// </summary>
        internal virtual IOperand GetOperandNode(int n) {
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Abstract hook for the node operand at index n; each concrete checker decides the
        /// returned control and may change bindingType through the ref parameter.
        /// </summary>
        internal abstract IBasicDataControl SetupNodeOperand(int n, EditLogic.ValidatorAndCorrector vnc, Key label, IBasicDataControl src, ref ECol.BindingTypes bindingType);
    }

    /// <summary>
    /// Holds the validator delegate of type VDT at the zero-operand level; it adds no operand slot
    /// and leaves GetOperandCount to subclasses.
    /// </summary>
    public abstract class Check0I<VDT> : Check where VDT : class {
        #region Constructors
        protected Check0I(VDT validatorDelegate, params IArg[] args) : base(args) {
            ValidatorDelegate = validatorDelegate;
        }
        protected Check0I(VDT validatorDelegate, Activity defaultActivity, params IArg[] args) : base(defaultActivity, args) {
            ValidatorDelegate = validatorDelegate;
        }
        #endregion

        #region Data Members
        public readonly VDT ValidatorDelegate;
        #endregion
    }
    /// <summary>
    /// OAT is the concrete checker type itself, so each Operand1 overload returns this cast to OAT
    /// and calls like Operand1(a).Operand2(b) keep the full type. C1DT is the corrector delegate
    /// type of the first operand.
    /// </summary>
    public abstract class Check1I<OAT, VDT, C1DT> : Check0I<VDT>
        where OAT : Check1I<OAT, VDT, C1DT>
        where VDT : class
        where C1DT : class
    {
        #region Constructors
        protected Check1I(VDT validatorDelegate, params IArg[] args) : base(validatorDelegate, args) { }
        protected Check1I(VDT validatorDelegate, Activity defaultActivity, params IArg[] args) : base(validatorDelegate, defaultActivity, args) { }
        #endregion

        #region OperandN<CorrectorDelegater>
        /// <summary>
        /// Each Operand1 call replaces any earlier first operand; the last call wins.
        /// </summary>
        public OAT Operand1(Key label, DBI_Path path) {
            Operand1Instance = new PathOperand<C1DT>(label, path);
            // The cast succeeds only when the object really is an OAT, which holds when the
            // concrete class passes itself as OAT.
            return (OAT)this;
        }
        /// <summary>
        /// Uses the path's own Key() as the label.
        /// </summary>
        public OAT Operand1(DBI_Path path) {
            return Operand1(path.Key(), path);
        }
        public OAT Operand1(Key label, DBI_Path path, int recordSet) {
            Operand1Instance = new PathOperand<C1DT>(label, path, recordSet);
            return (OAT)this;
        }
        public OAT Operand1(DBI_Path path, int recordSet) {
            return Operand1(path.Key(), path, recordSet);
        }
        /// <summary>
        /// Variable operands have no record set and, like path operands, hold no corrector delegate
        /// instance.
        /// </summary>
        public OAT Operand1(Key label, DBI_Variable var) {
            Operand1Instance = new VarOperand<C1DT>(label, var);
            return (OAT)this;
        }
        /// <summary>
        /// Labels the operand with the variable's LabelKey.
        /// </summary>
        public OAT Operand1(DBI_Variable var) {
            return Operand1(var.LabelKey, var);
        }
        public OAT Operand1(object tblLayoutNodeId) {
            Operand1Instance = new NodeOperand<C1DT>(tblLayoutNodeId);
            return (OAT)this;
        }
        public OAT Operand1(object tblLayoutNodeId, C1DT correctorDelegate) {
            Operand1Instance = new NodeOperand<C1DT>(tblLayoutNodeId, correctorDelegate);
            return (OAT)this;
        }
        /// <summary>
        /// Calling this with no modes gives an empty Modes array, whereas the two-argument overload
        /// leaves Modes null.
        /// </summary>
        public OAT Operand1(object tblLayoutNodeId, C1DT correctorDelegate, params EdtMode[] modes) {
            Operand1Instance = new NodeOperand<C1DT>(tblLayoutNodeId, correctorDelegate, modes);
            return (OAT)this;
        }
        #endregion

        #region Overrides
        internal override int GetOperandCount() {
            return 1;
        }
        /// <summary>
        /// Answers index 0, the first operand, and sends every other index to Check, which throws.
        /// </summary>
        internal override IOperand GetOperandNode(int n) {
            return n == 0 ? Operand1Instance : base.GetOperandNode(n);
        }
        #endregion

        #region Data Members
        /// <summary>
        /// Null until an Operand1 overload is called.
        /// </summary>
        protected Operand<C1DT> Operand1Instance;
        #endregion

    }
    /// <summary>
    /// Adds the second operand slot at index 1, with the same Operand2 overloads as Operand1 but
    /// typed by C2DT.
    /// </summary>
    public abstract class Check2I<OAT, VDT, C1DT, C2DT> : Check1I<OAT, VDT, C1DT>
        where OAT : Check2I<OAT, VDT, C1DT, C2DT>
        where VDT : class
        where C1DT : class
        where C2DT : class
    {
        #region Constructors
        protected Check2I(VDT validatorDelegate, params IArg[] args) : base(validatorDelegate, args) { }
        protected Check2I(VDT validatorDelegate, Activity defaultActivity, params IArg[] args) : base(validatorDelegate, defaultActivity, args) { }
        #endregion

        #region OperandN<CorrectorDelegater>
        public OAT Operand2(Key label, DBI_Path path) {
            Operand2Instance = new PathOperand<C2DT>(label, path);
            return (OAT)this;
        }
        public OAT Operand2(DBI_Path path) {
            return Operand2(path.Key(), path);
        }
        public OAT Operand2(Key label, DBI_Path path, int recordSet) {
            Operand2Instance = new PathOperand<C2DT>(label, path, recordSet);
            return (OAT)this;
        }
        public OAT Operand2(DBI_Path path, int recordSet) {
            return Operand2(path.Key(), path, recordSet);
        }
        public OAT Operand2(Key label, DBI_Variable var) {
            Operand2Instance = new VarOperand<C2DT>(label, var);
            return (OAT)this;
        }
        public OAT Operand2(DBI_Variable var) {
            return Operand2(var.LabelKey, var);
        }
        public OAT Operand2(object tblLayoutNodeId) {
            Operand2Instance = new NodeOperand<C2DT>(tblLayoutNodeId);
            return (OAT)this;
        }
        public OAT Operand2(object tblLayoutNodeId, C2DT correctorDelegate) {
            Operand2Instance = new NodeOperand<C2DT>(tblLayoutNodeId, correctorDelegate);
            return (OAT)this;
        }
        public OAT Operand2(object tblLayoutNodeId, C2DT correctorDelegate, params EdtMode[] modes) {
            Operand2Instance = new NodeOperand<C2DT>(tblLayoutNodeId, correctorDelegate, modes);
            return (OAT)this;
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Counts the inherited first operand too, so MakeChecker visits indices 1 and 0.
        /// </summary>
        internal override int GetOperandCount() {
            return 2;
        }
        internal override IOperand GetOperandNode(int n) {
            // Index 1 is answered here and other indices fall through to Check1I, so 0 still
            // reaches Operand1Instance.
            return n == 1 ? Operand2Instance : base.GetOperandNode(n);
        }
        #endregion

        #region Data Members
        protected Operand<C2DT> Operand2Instance;
        #endregion
    }
    /// <summary>
    /// Third slot at index 2, typed by C3DT; it ends the chain, so index 3 or above throws.
    /// </summary>
    public abstract class Check3I<OAT, VDT, C1DT, C2DT, C3DT> : Check2I<OAT, VDT, C1DT, C2DT>
        where OAT : Check3I<OAT, VDT, C1DT, C2DT, C3DT>
        where VDT : class
        where C1DT : class
        where C2DT : class
        where C3DT : class
    {
        #region Constructors
        protected Check3I(VDT validatorDelegate, params IArg[] args) : base(validatorDelegate, args) { }
        protected Check3I(VDT validatorDelegate, Activity defaultActivity, params IArg[] args) : base(validatorDelegate, defaultActivity, args) { }
        #endregion

        #region OperandN<CorrectorDelegater>
        public OAT Operand3(Key label, DBI_Path path) {
            Operand3Instance = new PathOperand<C3DT>(label, path);
            return (OAT)this;
        }
        public OAT Operand3(DBI_Path path) {
            return Operand3(path.Key(), path);
        }
        public OAT Operand3(Key label, DBI_Path path, int recordSet) {
            Operand3Instance = new PathOperand<C3DT>(label, path, recordSet);
            return (OAT)this;
        }
        public OAT Operand3(DBI_Path path, int recordSet) {
            return Operand3(path.Key(), path, recordSet);
        }
        public OAT Operand3(Key label, DBI_Variable var) {
            Operand3Instance = new VarOperand<C3DT>(label, var);
            return (OAT)this;
        }
        public OAT Operand3(DBI_Variable var) {
            return Operand3(var.LabelKey, var);
        }
        public OAT Operand3(object tblLayoutNodeId) {
            Operand3Instance = new NodeOperand<C3DT>(tblLayoutNodeId);
            return (OAT)this;
        }
        public OAT Operand3(object tblLayoutNodeId, C3DT correctorDelegate) {
            Operand3Instance = new NodeOperand<C3DT>(tblLayoutNodeId, correctorDelegate);
            return (OAT)this;
        }
        public OAT Operand3(object tblLayoutNodeId, C3DT correctorDelegate, params EdtMode[] modes) {
            Operand3Instance = new NodeOperand<C3DT>(tblLayoutNodeId, correctorDelegate, modes);
            return (OAT)this;
        }
        #endregion

        #region Overrides
        internal override int GetOperandCount() {
            return 3;
        }
        internal override IOperand GetOperandNode(int n) {
            // E.g. n = 0 passes through Check2I and Check1I to reach Operand1Instance, while n = 3
            // reaches Check and throws.
            return n == 2 ? Operand3Instance : base.GetOperandNode(n);
        }
        #endregion

        #region Data Members
        protected Operand<C3DT> Operand3Instance;
        #endregion
    }


}
