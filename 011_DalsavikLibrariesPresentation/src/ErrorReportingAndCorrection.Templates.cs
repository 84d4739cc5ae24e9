/*
 * Defines the concrete check classes. Check1 to Check5 each have a fixed number of operands, one
 * to five, and each operand has its own type parameter. CheckN has any number of operands, all of
 * the single type T. The numbered classes follow one pattern. MakeBareChecker builds the
 * ValidatorAndCorrector variant with the matching arity, handing it the EditLogic, the validator
 * delegate kept by the base class and the check itself. SetupNodeOperand then maps a zero-based
 * operand index to the matching typed SetOperandK call on that checker. It forwards the configured
 * operand's corrector delegate and edit modes, plus the label, source control and binding type
 * supplied by the caller. The operand instances it reads are the protected fields that the base
 * classes' fluent OperandK methods fill in, so those methods must run before setup.
 */
namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Define a typed (strongly-typed by "T1") Check class with a single operand of type "T1".
	/// </summary>
	/// <typeparam name="T1"></typeparam>
	public class Check1<T1> : Check1I<Check1<T1>, EditLogic.ValidatorAndCorrector1<T1>.Validator, EditLogic.ValidatorAndCorrector1<T1>.Corrector1> {
		/// <summary>
		/// Passes null as the validator delegate to the base, so ValidatorDelegate stays null
		/// unless the base sets it elsewhere; the args are forwarded unchanged.
		/// </summary>
		public Check1(params TblActionNode.IArg[] args) : base(null, args) {
		}
		/// <summary>
		/// Same as the constructor above, but also forwards a default activity to the base.
		/// </summary>
		public Check1(TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args) : base(null, defaultActivity, args) {
		}
		/// <summary>
		/// Supplies a typed validator delegate, which MakeBareChecker later hands to the
		/// ValidatorAndCorrector1 it builds.
		/// </summary>
		public Check1(EditLogic.ValidatorAndCorrector1<T1>.Validator validatorDelegate, params TblActionNode.IArg[] args)
			: base(validatorDelegate, args) {
		}
		public Check1(EditLogic.ValidatorAndCorrector1<T1>.Validator validatorDelegate, TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args)
			: base(validatorDelegate, defaultActivity, args) {
		}

		/// <summary>
		/// Builds the single-operand checker and passes the current ValidatorDelegate, so a
		/// delegate fixed at construction is what the checker receives.
		/// </summary>
		protected override EditLogic.ValidatorAndCorrector MakeBareChecker(EditLogic ec) {
			return new EditLogic.ValidatorAndCorrector1<T1>(ec, ValidatorDelegate, this);
		}

		/// <summary>
		/// Here n is a zero-based operand index. The vnc argument must be the
		/// ValidatorAndCorrector1&lt;T1&gt; that this class's MakeBareChecker produced; any other
		/// runtime type makes the cast below throw InvalidCastException.
		/// </summary>
		internal override Dalsavik.Libraries.XAF.UI.IBasicDataControl SetupNodeOperand(int n, EditLogic.ValidatorAndCorrector vnc, Dalsavik.Libraries.Translation.Key label, Dalsavik.Libraries.XAF.UI.IBasicDataControl src, ref ECol.BindingTypes bindingType) {
			EditLogic.ValidatorAndCorrector1<T1> vnc1 = (EditLogic.ValidatorAndCorrector1<T1>)vnc;
			switch (n) {
				case 0: {
					// Operand1Instance must hold a NodeOperand of the Corrector1 type at this
					// point; any other runtime type fails this cast.
					NodeOperand<EditLogic.ValidatorAndCorrector1<T1>.Corrector1> nd = (NodeOperand<EditLogic.ValidatorAndCorrector1<T1>.Corrector1>)Operand1Instance;
					// The binding type is passed by reference, so SetOperand1 may change what the
					// caller sees afterwards. The control it returns becomes this method's result.
					return vnc1.SetOperand1(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				// Any index other than 0, including negative ones, yields no control, because this
				// check has only one operand.
				default:
					return null;
			}
		}
	}
	/// <summary>
	/// Define a typed (strongly-typed by "T1" and "T2") Check class with two operands.
	/// </summary>
	/// <typeparam name="T1"></typeparam>
	/// <typeparam name="T2"></typeparam>
	public class Check2<T1, T2> : Check2I<Check2<T1, T2>, EditLogic.ValidatorAndCorrector2<T1, T2>.Validator, EditLogic.ValidatorAndCorrector2<T1, T2>.Corrector1, EditLogic.ValidatorAndCorrector2<T1, T2>.Corrector2> {
		/// <summary>
		/// Forwards a null validator delegate and the args to the two-operand base.
		/// </summary>
		public Check2(params TblActionNode.IArg[] args) : base(null, args) {
		}
		public Check2(TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args) : base(null, defaultActivity, args) {
		}
		public Check2(EditLogic.ValidatorAndCorrector2<T1, T2>.Validator validatorDelegate, params TblActionNode.IArg[] args)
			: base(validatorDelegate, args) {
		}
		public Check2(EditLogic.ValidatorAndCorrector2<T1, T2>.Validator validatorDelegate, TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args)
			: base(validatorDelegate, defaultActivity, args) {
		}

		/// <summary>
		/// Builds the two-operand checker with the current ValidatorDelegate and this check.
		/// </summary>
		protected override EditLogic.ValidatorAndCorrector MakeBareChecker(EditLogic ec) {
			return new EditLogic.ValidatorAndCorrector2<T1, T2>(ec, ValidatorDelegate, this);
		}

		/// <summary>
		/// Same contract as Check1's version, extended to two operands: index 0 reads
		/// Operand1Instance and index 1 reads Operand2Instance.
		/// </summary>
		internal override Dalsavik.Libraries.XAF.UI.IBasicDataControl SetupNodeOperand(int n, EditLogic.ValidatorAndCorrector vnc, Dalsavik.Libraries.Translation.Key label, Dalsavik.Libraries.XAF.UI.IBasicDataControl src, ref ECol.BindingTypes bindingType) {
			EditLogic.ValidatorAndCorrector2<T1, T2> vnc1 = (EditLogic.ValidatorAndCorrector2<T1, T2>)vnc;
			switch (n) {
				case 0: {
					NodeOperand<EditLogic.ValidatorAndCorrector2<T1, T2>.Corrector1> nd = (NodeOperand<EditLogic.ValidatorAndCorrector2<T1, T2>.Corrector1>)Operand1Instance;
					return vnc1.SetOperand1(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 1: {
					// Index 1 is the second operand, so Operand2Instance must be a NodeOperand of
					// the Corrector2 type here.
					NodeOperand<EditLogic.ValidatorAndCorrector2<T1, T2>.Corrector2> nd = (NodeOperand<EditLogic.ValidatorAndCorrector2<T1, T2>.Corrector2>)Operand2Instance;
					return vnc1.SetOperand2(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				// Indexes of 2 or more, or below 0, return null.
				default:
					return null;
			}
		}
	}
	/// <summary>
	/// Define a typed (strongly-typed by "T1", "T2" and "T3") Check class with three operands.
	/// </summary>
	/// <typeparam name="T1"></typeparam>
	/// <typeparam name="T2"></typeparam>
	/// <typeparam name="T3"></typeparam>
	public class Check3<T1, T2, T3> : Check3I<Check3<T1, T2, T3>, EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Validator, EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector1, EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector2, EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector3> {
		/// <summary>
		/// Three-operand variant; these constructors differ only in whether a validator delegate
		/// and a default activity are given.
		/// </summary>
		public Check3(params TblActionNode.IArg[] args) : base(null, args) {
		}
		public Check3(TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args) : base(null, defaultActivity, args) {
		}
		public Check3(EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Validator validatorDelegate, params TblActionNode.IArg[] args)
			: base(validatorDelegate, args) {
		}
		public Check3(EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Validator validatorDelegate, TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args)
			: base(validatorDelegate, defaultActivity, args) {
		}

		/// <summary>
		/// Builds the three-operand checker; its generic arguments must match those of the check,
		/// or the cast in SetupNodeOperand fails.
		/// </summary>
		protected override EditLogic.ValidatorAndCorrector MakeBareChecker(EditLogic ec) {
			return new EditLogic.ValidatorAndCorrector3<T1, T2, T3>(ec, ValidatorDelegate, this);
		}

		/// <summary>
		/// Maps n = 0, 1 and 2 to SetOperand1, SetOperand2 and SetOperand3 respectively. Each case
		/// casts its own operand field to the NodeOperand type for its own corrector delegate type.
		/// </summary>
		internal override Dalsavik.Libraries.XAF.UI.IBasicDataControl SetupNodeOperand(int n, EditLogic.ValidatorAndCorrector vnc, Dalsavik.Libraries.Translation.Key label, Dalsavik.Libraries.XAF.UI.IBasicDataControl src, ref ECol.BindingTypes bindingType) {
			EditLogic.ValidatorAndCorrector3<T1, T2, T3> vnc1 = (EditLogic.ValidatorAndCorrector3<T1, T2, T3>)vnc;
			switch (n) {
				case 0: {
					NodeOperand<EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector1> nd = (NodeOperand<EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector1>)Operand1Instance;
					return vnc1.SetOperand1(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 1: {
					NodeOperand<EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector2> nd = (NodeOperand<EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector2>)Operand2Instance;
					return vnc1.SetOperand2(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 2: {
					// The third operand (n = 2) uses the Corrector3 delegate type; mixing up the
					// field or the delegate type between cases would throw at the cast.
					NodeOperand<EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector3> nd = (NodeOperand<EditLogic.ValidatorAndCorrector3<T1, T2, T3>.Corrector3>)Operand3Instance;
					return vnc1.SetOperand3(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				// An index outside 0 to 2 returns null.
				default:
					return null;
			}
		}
	}
	/// <summary>
	/// Define a typed (strongly-typed by "T1", "T2", "T3" and "T4") Check class with four operands.
	/// </summary>
	/// <typeparam name="T1"></typeparam>
	/// <typeparam name="T2"></typeparam>
	/// <typeparam name="T3"></typeparam>
	/// <typeparam name="T4"></typeparam>
	public class Check4<T1, T2, T3, T4> : Check4I<Check4<T1, T2, T3, T4>, EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Validator, EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector1, EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector2, EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector3, EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector4> {
		/// <summary>
		/// Four-operand variant; Check4I keeps Operand4Instance and reports four operands through
		/// GetOperandCount.
		/// </summary>
		public Check4(params TblActionNode.IArg[] args) : base(null, args) {
		}
		public Check4(TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args) : base(null, defaultActivity, args) {
		}
		public Check4(EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Validator validatorDelegate, params TblActionNode.IArg[] args)
			: base(validatorDelegate, args) {
		}
		public Check4(EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Validator validatorDelegate, TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args)
			: base(validatorDelegate, defaultActivity, args) {
		}

		/// <summary>
		/// Builds the four-operand checker that SetupNodeOperand below casts back to its typed
		/// form.
		/// </summary>
		protected override EditLogic.ValidatorAndCorrector MakeBareChecker(EditLogic ec) {
			return new EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>(ec, ValidatorDelegate, this);
		}

		/// <summary>
		/// Maps each index from 0 to 3 to the matching SetOperandK call. Check4I.GetOperandNode
		/// uses the same indexing, returning Operand4Instance for n = 3 and asking its base for
		/// lower indexes.
		/// </summary>
		internal override Dalsavik.Libraries.XAF.UI.IBasicDataControl SetupNodeOperand(int n, EditLogic.ValidatorAndCorrector vnc, Dalsavik.Libraries.Translation.Key label, Dalsavik.Libraries.XAF.UI.IBasicDataControl src, ref ECol.BindingTypes bindingType) {
			EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4> vnc1 = (EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>)vnc;
			switch (n) {
				case 0: {
					NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector1> nd = (NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector1>)Operand1Instance;
					return vnc1.SetOperand1(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 1: {
					NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector2> nd = (NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector2>)Operand2Instance;
					return vnc1.SetOperand2(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 2: {
					NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector3> nd = (NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector3>)Operand3Instance;
					return vnc1.SetOperand3(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 3: {
					// For n = 3, Operand4Instance must have been set through one of the Operand4
					// overloads that take a tblLayoutNodeId, because those are the overloads that
					// create a NodeOperand.
					NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector4> nd = (NodeOperand<EditLogic.ValidatorAndCorrector4<T1, T2, T3, T4>.Corrector4>)Operand4Instance;
					return vnc1.SetOperand4(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				// An index outside 0 to 3 returns null.
				default:
					return null;
			}
		}
	}
	/// <summary>
	/// Define a typed (strongly-typed by "T1", "T2", "T3", "T4" and "T5") Check class with five operands.
	/// </summary>
	/// <typeparam name="T1"></typeparam>
	/// <typeparam name="T2"></typeparam>
	/// <typeparam name="T3"></typeparam>
	/// <typeparam name="T4"></typeparam>
	/// <typeparam name="T5"></typeparam>
	public class Check5<T1, T2, T3, T4, T5> : Check5I<Check5<T1, T2, T3, T4, T5>, EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Validator, EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector1, EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector2, EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector3, EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector4, EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector5> {
		/// <summary>
		/// Five-operand variant; Check5I adds Operand5Instance and reports an operand count of 5.
		/// </summary>
		public Check5(params TblActionNode.IArg[] args) : base(null, args) {
		}
		public Check5(TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args) : base(null, defaultActivity, args) {
		}
		public Check5(EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Validator validatorDelegate, params TblActionNode.IArg[] args)
			: base(validatorDelegate, args) {
		}
		public Check5(EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Validator validatorDelegate, TblActionNode.Activity defaultActivity, params TblActionNode.IArg[] args)
			: base(validatorDelegate, defaultActivity, args) {
		}

		/// <summary>
		/// Builds the five-operand checker with the current ValidatorDelegate and this check.
		/// </summary>
		protected override EditLogic.ValidatorAndCorrector MakeBareChecker(EditLogic ec) {
			return new EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>(ec, ValidatorDelegate, this);
		}

		/// <summary>
		/// Maps each index from 0 to 4 to the matching SetOperandK call. This matches
		/// Check5I.GetOperandNode, which returns Operand5Instance for n = 4 and asks its base for
		/// lower indexes.
		/// </summary>
		internal override Dalsavik.Libraries.XAF.UI.IBasicDataControl SetupNodeOperand(int n, EditLogic.ValidatorAndCorrector vnc, Dalsavik.Libraries.Translation.Key label, Dalsavik.Libraries.XAF.UI.IBasicDataControl src, ref ECol.BindingTypes bindingType) {
			EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5> vnc1 = (EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>)vnc;
			switch (n) {
				case 0: {
					NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector1> nd = (NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector1>)Operand1Instance;
					return vnc1.SetOperand1(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 1: {
					NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector2> nd = (NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector2>)Operand2Instance;
					return vnc1.SetOperand2(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 2: {
					NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector3> nd = (NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector3>)Operand3Instance;
					return vnc1.SetOperand3(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 3: {
					NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector4> nd = (NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector4>)Operand4Instance;
					return vnc1.SetOperand4(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				case 4: {
					// For n = 4, Operand5Instance must have been set through one of the Operand5
					// overloads that take a tblLayoutNodeId, because those create a NodeOperand.
					NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector5> nd = (NodeOperand<EditLogic.ValidatorAndCorrector5<T1, T2, T3, T4, T5>.Corrector5>)Operand5Instance;
					return vnc1.SetOperand5(label, src, ref bindingType, nd.CorrectorDelegate, nd.Modes);
				}
				// An index outside 0 to 4 returns null.
				default:
					return null;
			}
		}
	}
	/// <summary>
	/// Define a check with an arbitrary number of operands of the same type, e.g. when we need to compare the layout for the same data in three nodes to see that they are the same.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public abstract class CheckN<T> : Check {
		/// <summary>
		/// Holds one node operand per constructor argument, in argument order. All of them use the
		/// untyped Corrector delegate type, because every operand has the same data type T.
		/// </summary>
		private NodeOperand<EditLogic.ValidatorAndCorrector.Corrector>[] operands;
		/// <summary>
		/// Each argument becomes a NodeOperand built from that argument alone, so no corrector
		/// delegate or modes are passed here. For example, three node ids give operands at indexes
		/// 0, 1 and 2.
		/// </summary>
		public CheckN(params object[] args)
			: base() {
			operands = new NodeOperand<EditLogic.ValidatorAndCorrector.Corrector>[args.Length];
			for (int i = 0; i < args.Length; ++i) {
				operands[i] = new NodeOperand<EditLogic.ValidatorAndCorrector.Corrector>(args[i]);
			}
		}

		/// <summary>
		/// The count equals the number of constructor arguments; with no arguments it is 0.
		/// </summary>
		internal override int GetOperandCount() {
			return this.operands.Length;
		}

		/// <summary>
		/// The index is not checked, so an n outside 0 to count-1 throws IndexOutOfRangeException.
		/// </summary>
		internal override IOperand GetOperandNode(int n) {
			return this.operands[n];
		}
		internal override Dalsavik.Libraries.XAF.UI.IBasicDataControl SetupNodeOperand(int n, EditLogic.ValidatorAndCorrector vnc, Dalsavik.Libraries.Translation.Key label, Dalsavik.Libraries.XAF.UI.IBasicDataControl src, ref ECol.BindingTypes bindingType) {
			NodeOperand<EditLogic.ValidatorAndCorrector.Corrector> nd = this.operands[n];
			// When a corrector delegate is present, the binding is forced to Bidirectional,
			// overriding whatever the caller passed. Without a corrector, the caller's binding
			// type goes through unchanged.
			if (nd.CorrectorDelegate != null) {
				bindingType = ECol.BindingTypes.Bidirectional;
			}
			// Unlike the typed classes, this passes the index and typeof(T) to a single generic
			// SetOperand, since every operand shares T. It also gives the modes before the
			// corrector delegate.
			return vnc.SetOperand(n, label, src, typeof(T), nd.Modes, nd.CorrectorDelegate);
		}
	}
}
