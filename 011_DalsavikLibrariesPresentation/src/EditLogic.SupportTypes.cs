using System;
using System.Collections.Generic;

namespace Dalsavik.Libraries.Presentation {
	using Exception = System.Exception;
	public partial class EditLogic:CommonLogic {
		/// <summary>
		/// This struct pairs a notifying source with an alternate (default) formatter for its value.
		/// </summary>
		public struct XIDSource {
			/// <summary>
			/// This is the source of the value.
			/// </summary>
			public readonly Libraries.DataFlow.NotifyingSource Source;
			/// <summary>
			/// This is the alternate (default) formatter for the value of the source.
			/// </summary>
			public readonly TypeFormatter Formatter;
			/// <summary>
			/// constructor sets up the struct
			/// </summary>
			/// <param name="s">Source feeding into the format/mask function</param>
			/// <param name="f">alternate formatter to format the 's'</param>
			public XIDSource(Libraries.DataFlow.NotifyingSource s,TypeFormatter f) {
				Source = s;
				Formatter=f;
			}
		}
		/// <summary>
		/// This is a validator and corrector with 4 inputs of the corresponding types.
		/// </summary>
		public partial class ValidatorAndCorrector4<T1,T2,T3,T4>:ValidatorAndCorrector {
			/// <summary>
			/// This is the delegate that provides a correction when op1 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op2">The current value of the other operand</param>
			/// <param name="op3">The current value of the other operand</param>
			/// <param name="op4">The current value of the other operand</param>
			/// <returns>The correct value for the first field</returns>
			public delegate T1 Corrector1(T2 op2,T3 op3,T4 op4);
			/// <summary>
			/// This is the delegate that provides a correction when op2 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op1">The current value of the other operand</param>
			/// <param name="op3">The current value of the other operand</param>
			/// <param name="op4">The current value of the other operand</param>
			/// <returns>The correct value for the second field</returns>
			public delegate T2 Corrector2(T1 op1,T3 op3,T4 op4);
			/// <summary>
			/// This is the delegate that provides a correction when op3 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op1">The current value of the other operand</param>
			/// <param name="op2">The current value of the other operand</param>
			/// <param name="op4">The current value of the other operand</param>
			/// <returns>The correct value for the third field</returns>
			public delegate T3 Corrector3(T1 op1,T2 op2,T4 op4);
			/// <summary>
			/// This is the delegate that provides a correction when op4 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op1">The current value of the other operand</param>
			/// <param name="op2">The current value of the other operand</param>
			/// <param name="op3">The current value of the other operand</param>
			/// <returns>The correct value for the fourth field</returns>
			public delegate T4 Corrector4(T1 op1,T2 op2,T3 op3);
			/// <summary>
			/// This is the delegate that checks the result of the operation.
			/// </summary>
			/// <param name="op1">Value of the first operand</param>
			/// <param name="op2">Value of the second operand</param>
			/// <param name="op3">Value of the third operand</param>
			/// <param name="op4">Value of the fourth operand</param>
			/// <returns>Null or a constant value string indicating why this cannot be a valid combination</returns>
			public delegate ValidatorStatus Validator(T1 op1,T2 op2,T3 op3,T4 op4);
			/// <summary>
			/// This sets the first operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the first operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the first operand from the other three operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand1(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector1 correctorDelegate,params EdtMode[] enabledModes) {
				// With no corrector the operand is registered without a correction function, so
				// the EditLogic never calculates this field and the caller's bindingType is left
				// exactly as passed in.
				if (correctorDelegate == null) {
					return SetOperand(0,name,src,typeof(T1),enabledModes,null);
				} else {
					// A corrector writes back into the control, so the binding must carry values
					// in both directions; the caller receives Bidirectional through the ref
					// parameter.
					bindingType=ECol.BindingTypes.Bidirectional;
					// The wrapper receives the values of all four operands in operand order, index
					// 0 to 3, and passes on every one except this operand's own slot 0.
					return SetOperand(0,name,src,typeof(T1),enabledModes,delegate (object[] values) {
							// Each raw value is converted through the TypeInfo of its own operand
							// before the cast, so every OperandInfos slot read here must already
							// be set when the corrector runs, or the conversion has nothing to go
							// by.
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							return correctorDelegate(o2,o3,o4);
					});
				}
			}
			/// <summary>
			/// This sets the second operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the second operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the second operand from the other three operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand2(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector2 correctorDelegate,params EdtMode[] enabledModes) {
				// Same rule as SetOperand1: a null corrector leaves bindingType untouched and
				// registers no correction for slot 1.
				if (correctorDelegate == null) {
					return SetOperand(1,name,src,typeof(T2),enabledModes,null);
				} else {
					bindingType=ECol.BindingTypes.Bidirectional;
					// Slot 1 is skipped here; the values of slots 0, 2 and 3 are converted and
					// handed to the corrector in that order.
					return SetOperand(1,name,src,typeof(T2),enabledModes,delegate (object[] values) {
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							return correctorDelegate(o1,o3,o4);
					});
				}
			}
			/// <summary>
			/// This sets the third operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the third operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the third operand from the other three operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand3(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector3 correctorDelegate,params EdtMode[] enabledModes) {
				// A null corrector leaves bindingType untouched and registers no correction for
				// slot 2.
				if (correctorDelegate == null) {
					return SetOperand(2,name,src,typeof(T3),enabledModes,null);
				} else {
					bindingType=ECol.BindingTypes.Bidirectional;
					// Slot 2 is skipped here; the values of slots 0, 1 and 3 go to the corrector
					// in that order.
					return SetOperand(2,name,src,typeof(T3),enabledModes,delegate (object[] values) {
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							return correctorDelegate(o1,o2,o4);
					});
				}
			}
			/// <summary>
			/// This sets the fourth operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the fourth operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the fourth operand from the other three operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand4(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector4 correctorDelegate,params EdtMode[] enabledModes) {
				// A null corrector leaves bindingType untouched and registers no correction for
				// slot 3.
				if (correctorDelegate == null) {
					return SetOperand(3,name,src,typeof(T4),enabledModes,null);
				} else {
					bindingType=ECol.BindingTypes.Bidirectional;
					// Slot 3 is skipped here; the values of slots 0, 1 and 2 go to the corrector
					// in that order.
					return SetOperand(3,name,src,typeof(T4),enabledModes,delegate (object[] values) {
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							return correctorDelegate(o1,o2,o3);
					});
				}
			}
		}
		/// <summary>
		/// This is a validator and corrector with 5 inputs of the corresponding types.
		/// </summary>
		public class ValidatorAndCorrector5<T1,T2,T3,T4,T5>:ValidatorAndCorrector {
			/// <summary/>
			/// <param name="owner"/>
			/// <param name="checker"/>
			/// <param name="originalActionNode"/>
			public ValidatorAndCorrector5(EditLogic owner,Validator checker,TblActionNode originalActionNode):base(owner,5,null,originalActionNode) {
				// The base class is given five operands and no checker; a typed checker is wrapped
				// and installed afterwards, and only when one is supplied, so a null checker
				// leaves the validator with no check at all.
				if (checker != null)
					SetChecker (
						delegate (object[] values) {
							// Values are converted by each operand's own TypeInfo before the cast,
							// so all five OperandInfos must be set before validation runs.
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							T5 o5=(T5)OperandInfos[4].TypeInfo.GenericAsNativeType(values[4],typeof(T5));
							return checker(o1,o2,o3,o4,o5);
						}
					);
			}
			/// <summary>
			/// This is the delegate that provides a correction when op1 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op2">The current value of the other operand</param>
			/// <param name="op3">The current value of the other operand</param>
			/// <param name="op4">The current value of the other operand</param>
			/// <param name="op5">The current value of the other operand</param>
			/// <returns>The correct value for the first field</returns>
			public delegate T1 Corrector1(T2 op2,T3 op3,T4 op4,T5 op5);
			/// <summary>
			/// This is the delegate that provides a correction when op2 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op1">The current value of the other operand</param>
			/// <param name="op3">The current value of the other operand</param>
			/// <param name="op4">The current value of the other operand</param>
			/// <param name="op5">The current value of the other operand</param>
			/// <returns>The correct value for the second field</returns>
			public delegate T2 Corrector2(T1 op1,T3 op3,T4 op4,T5 op5);
			/// <summary>
			/// This is the delegate that provides a correction when op3 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op1">The current value of the other operand</param>
			/// <param name="op2">The current value of the other operand</param>
			/// <param name="op4">The current value of the other operand</param>
			/// <param name="op5">The current value of the other operand</param>
			/// <returns>The correct value for the third field</returns>
			public delegate T3 Corrector3(T1 op1,T2 op2,T4 op4,T5 op5);
			/// <summary>
			/// This is the delegate that provides a correction when op4 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op1">The current value of the other operand</param>
			/// <param name="op2">The current value of the other operand</param>
			/// <param name="op3">The current value of the other operand</param>
			/// <param name="op5">The current value of the other operand</param>
			/// <returns>The correct value for the fourth field</returns>
			public delegate T4 Corrector4(T1 op1,T2 op2,T3 op3,T5 op5);
			/// <summary>
			/// This is the delegate that provides a correction when op5 must be provided by the EditLogic.
			/// </summary>
			/// <param name="op1">The current value of the other operand</param>
			/// <param name="op2">The current value of the other operand</param>
			/// <param name="op3">The current value of the other operand</param>
			/// <param name="op4">The current value of the other operand</param>
			/// <returns>The correct value for the fifth field</returns>
			public delegate T5 Corrector5(T1 op1,T2 op2,T3 op3,T4 op4);
			/// <summary>
			/// This is the delegate that checks the result of the operation.
			/// </summary>
			/// <param name="op1">Value of the first operand</param>
			/// <param name="op2">Value of the second operand</param>
			/// <param name="op3">Value of the third operand</param>
			/// <param name="op4">Value of the fourth operand</param>
			/// <param name="op5">Value of the fifth operand</param>
			/// <returns>Null or a constant value string indicating why this cannot be a valid combination</returns>
			public delegate ValidatorStatus Validator(T1 op1,T2 op2,T3 op3,T4 op4,T5 op5);
			/// <summary>
			/// This sets the first operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the first operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the first operand from the other four operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand1(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector1 correctorDelegate,params EdtMode[] enabledModes) {
				// Five-operand version of the same rule: a null corrector leaves bindingType
				// unchanged and no correction is registered for slot 0.
				if (correctorDelegate == null) {
					return SetOperand(0,name,src,typeof(T1),enabledModes,null);
				} else {
					// A corrector writes back into the control, so it forces a Bidirectional
					// binding, which the caller receives through the ref parameter.
					bindingType=ECol.BindingTypes.Bidirectional;
					// The values array holds all five operands in order; the wrapper passes slots
					// 1 to 4 and skips slot 0.
					return SetOperand(0,name,src,typeof(T1),enabledModes,delegate (object[] values) {
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							T5 o5=(T5)OperandInfos[4].TypeInfo.GenericAsNativeType(values[4],typeof(T5));
							return correctorDelegate(o2,o3,o4,o5);
					});
				}
			}
			/// <summary>
			/// This sets the second operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the second operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the second operand from the other four operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand2(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector2 correctorDelegate,params EdtMode[] enabledModes) {
				// A null corrector leaves bindingType unchanged and registers no correction for
				// slot 1.
				if (correctorDelegate == null) {
					return SetOperand(1,name,src,typeof(T2),enabledModes,null);
				} else {
					bindingType=ECol.BindingTypes.Bidirectional;
					// Slot 1 is skipped; slots 0, 2, 3 and 4 go to the corrector in that order.
					return SetOperand(1,name,src,typeof(T2),enabledModes,delegate (object[] values) {
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							T5 o5=(T5)OperandInfos[4].TypeInfo.GenericAsNativeType(values[4],typeof(T5));
							return correctorDelegate(o1,o3,o4,o5);
					});
				}
			}
			/// <summary>
			/// This sets the third operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the third operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the third operand from the other four operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand3(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector3 correctorDelegate,params EdtMode[] enabledModes) {
				// A null corrector leaves bindingType unchanged and registers no correction for
				// slot 2.
				if (correctorDelegate == null) {
					return SetOperand(2,name,src,typeof(T3),enabledModes,null);
				} else {
					bindingType=ECol.BindingTypes.Bidirectional;
					// Slot 2 is skipped; slots 0, 1, 3 and 4 go to the corrector in that order.
					return SetOperand(2,name,src,typeof(T3),enabledModes,delegate (object[] values) {
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							T5 o5=(T5)OperandInfos[4].TypeInfo.GenericAsNativeType(values[4],typeof(T5));
							return correctorDelegate(o1,o2,o4,o5);
					});
				}
			}
			/// <summary>
			/// This sets the fourth operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the fourth operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the fourth operand from the other four operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand4(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector4 correctorDelegate,params EdtMode[] enabledModes) {
				// A null corrector leaves bindingType unchanged and registers no correction for
				// slot 3.
				if (correctorDelegate == null) {
					return SetOperand(3,name,src,typeof(T4),enabledModes,null);
				} else {
					bindingType=ECol.BindingTypes.Bidirectional;
					// Slot 3 is skipped; slots 0, 1, 2 and 4 go to the corrector in that order.
					return SetOperand(3,name,src,typeof(T4),enabledModes,delegate (object[] values) {
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							T5 o5=(T5)OperandInfos[4].TypeInfo.GenericAsNativeType(values[4],typeof(T5));
							return correctorDelegate(o1,o2,o3,o5);
					});
				}
			}
			/// <summary>
			/// This sets the fifth operand control.
			/// </summary>
			/// <param name="name">The name of the operand. Used for error messages.</param>
			/// <param name="src">The control supplying the fifth operand value</param>
			/// <param name="bindingType">if null is passed for the correctorDelegate then this is left unchanged
			/// otherwise BindingType.Bidirectional is returned.</param>
			/// <param name="correctorDelegate">A delegate that calculates the value of the fifth operand from the other four operands, or null
			/// if that value cannot be calculated.</param>
			/// <param name="enabledModes">The EdtModes for which this attribute is enabled.</param>
			/// <returns>The created Input control of the operand (mostly useful if src was null)</returns>
			public XAF.UI.IBasicDataControl SetOperand5(Dalsavik.Libraries.Translation.Key name,XAF.UI.IBasicDataControl src,ref ECol.BindingTypes bindingType,Corrector5 correctorDelegate,params EdtMode[] enabledModes) {
				// A null corrector leaves bindingType unchanged and registers no correction for
				// slot 4.
				if (correctorDelegate == null) {
					return SetOperand(4,name,src,typeof(T5),enabledModes,null);
				} else {
					bindingType=ECol.BindingTypes.Bidirectional;
					// Slot 4 is skipped; slots 0 to 3 go to the corrector in that order.
					return SetOperand(4,name,src,typeof(T5),enabledModes,delegate (object[] values) {
							T1 o1=(T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0],typeof(T1));
							T2 o2=(T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1],typeof(T2));
							T3 o3=(T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2],typeof(T3));
							T4 o4=(T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3],typeof(T4));
							return correctorDelegate(o1,o2,o3,o4);
					});
				}
			}
		}
		/// <summary/>
		/// <param name="pbv"></param>
		public delegate void HandleCheckOperand(PartiallyBuiltValidator pbv);
		/// <summary>
		/// These indicate whether the current record indicated by the CurrentId is a new record being built or an existing record.
		/// </summary>
		public enum EditRecordStates {
			/// <summary>
			/// A new record is being created.
			/// </summary>
			New,
			/// <summary>
			/// An existing record is being edited.
			/// </summary>
			Existing,
			/// <summary>
			/// We have set up defaults (new or update)
			/// </summary>
			Defaults,
			/// <summary>
			/// No record is being edited.
			/// </summary>
			NoRecord
		}
		/// <summary>
		/// This defines the signature for edit state change notification delegates.
		/// </summary>
		public delegate void EditStateChangedHandler();
		/// <summary/>
		/// <param name="sender"></param>
		/// <param name="ea"></param>
		public delegate void SavedEventHandler(object sender,SavedEventArgs ea);
		/// <summary/>
		protected class EditingHistoryEntry {
			/// <summary/>
			public readonly object[] IDs;
			/// <summary/>
			public readonly int InitListsIndex;
			/// <summary/>
			public readonly EdtMode LoadMode;
			/// <summary/>
			/// <param name="ids"/>
			/// <param name="initListsIndex"/>
			/// <param name="loadMode"/>
			public EditingHistoryEntry(object[] ids,int initListsIndex,EdtMode loadMode) {
				// The IDs array is stored as given, so the entry shares the array with whoever
				// passed it in.
				IDs=ids;
				InitListsIndex=initListsIndex;
				LoadMode=loadMode;
			}
		}
		/// <summary>
		/// This is the argument type for the Saved event.
		/// </summary>
		public class SavedEventArgs:EventArgs {
			/// <summary/>
			public object[] Ids;
			/// <summary/>
			/// <param name="ids"/>
			public SavedEventArgs(object[] ids) {
				// The Ids array is stored as given, so handlers see the same array the sender
				// built.
				Ids=ids;
			}
		}
		/// <summary>
		/// This describes the node infos that may be used in either a Browser or Editor layout of a table. XAF layout columns have node infos.
		/// </summary>
		public abstract class TblLayoutNodeInfo:CommonLogicBase.TblLayoutNodeInfo {
			/// <summary/>
			public TblLayoutNodeInfo(TblLayoutNode definingLayoutNode):base(definingLayoutNode) {
			}
			/// <summary/>
			/// <param name="rowContents"></param>
			public TblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent rowContents):base(rowContents) {
			}
			/// <summary>
			/// Written only through the set-only ValidationTypeSet and read through the
			/// ValidationType override, so the field starts at the enum's default value until
			/// something assigns it.
			/// </summary>
			private ECol.ValidationTypes pValidationType;
			/// <summary/>
			public override ECol.ValidationTypes ValidationType {
				get {
					return pValidationType;
				}
			}
			/// <summary/>
			public ECol.ValidationTypes ValidationTypeSet {
				set {
					pValidationType=value;
				}
			}
			/// <summary/>
			public virtual Exception ValidationStatus {
				get {
					// NoValidation suppresses any status, even when the checked control holds one.
					if (ValidationType==ECol.ValidationTypes.NoValidation)
						return null;
					// A column with no checked control reports no status rather than failing.
					return CheckedControl==null?null:CheckedControl.ValueStatus;
				}
			}
			/// <summary>
			/// These are MultiValueSelectors used to select between multiple column values for the UI control.
			/// The Selection control (if not null) is the MultiValueSelctor.LiveDeferral. The object implements the IInputControl (and IBasicDataControl) interfaces
			/// required.
			/// </summary>
			public MultiValueSelector MultiValueSelector;
			/// <summary>
			/// This is the ContextualStatusDataControlWrapper containing ths MultiValueSelector. This is the identification of the control in the UI to the clients of the UI.
			/// </summary>
			public Dalsavik.Libraries.XAF.UI.ContextualStatusDataControlWrapper MultiValueWrapper;
			/// <summary>
			/// Display the control for this column, including: if not visible, make visible, set focus, and/or select text.
			/// </summary>
			public virtual void HighlightControl() {
				((XAF.UI.IFocusControl)(UncheckedControl as XAF.UI.IInputControl))?.SetFocus();
			}
		}
		/// <summary/>
		protected delegate void RecordLoadAction();
		/// <summary>
		/// Defines the protocol for an object representing an action that needs something done before and/or after the
		/// database operation, which is referenced on the affected Actions list.
		/// </summary>
		public interface DataAction {
			/// <summary>
			/// Whatever needs doing to prepare for the database operation; defaults are generally set up separately due to synchronization with Init processing.
			/// </summary>
			void SuspendBeforeRecordOp();
			/// <summary>
			/// After initial and any control-triggered Inits are executed the logic enters an edit state; for most such actions there is nothing here.
			/// </summary>
			void ActivateAfterRecordOp(EdtMode mode);

			/// <summary>
			/// <see cref="EditLogic.EnterOngoingState(EditState)"/>
			/// </summary>
			void EnterOngoingState(EdtMode mode);
			/// <summary>
			/// Do not use SuspendBeforeRecordOp or ActivateAfterRecordOp for this; this function is more like
			/// UndoSuspendAction when the action cancels the editing op, but performs what would otherwise be done by the completion of the op. 
			///
			/// The idea is that an action that can be committed or rolled-back will, upon detecting the return to an edit state (without completing the
			/// editing op), call this method on all such actions.
			/// </summary>
			void UndoSuspend(EdtMode mode);
			/// <summary>
			/// Implementations which have nothing relevant to do for an op will return false to make the op thus a candidate for removal...which probably
			/// will only happen in cases UI initialization has removed/rearranged such things.
			/// 
			/// Note that colloquially "SaveAndDuplicate" is a conditional action...but its action instance is represented by a StartNewToolbarAction which
			/// is not conditional, because its part of a block of actions for the normal Insert (aka New) editing op. Note that it only activates its part
			/// of the action (but allows the current controls' inital settings status to be preserved) if its target record initialization is requested.
			/// </summary>
			bool Conditional { get; }

		}
		/// <summary>
		/// This interface is published by edit logics that change the EditorState. At the time this is written, this means a specialized Session definition
		/// </summary>
		public interface IStateTransitionOperation {
			/// <summary>
			/// This (readonly) property is a dictionary of the Transitions used from the "From" state. Note that from any given state, only one of the gate operations may
			/// be called and that operation may only be called once - once a gate operation is called then isn't called again from that state. So a Set<StateTransition> 
			/// is useless (believing that a particular state transition was valid... it would only be valid if the set contained only one element) except that we
			/// cannot use the command name as the key because multiple commands provide the same function.
			/// </summary>
			/// <value>Dictionary of (state,set of StateTransitions)</value>
			Dictionary<EditorState,Libraries.Collections.Set<StateTransition>> TransitionsByFrom { get; }
			/// <summary>
			/// This (readonly) property is a dictionary of the Transitions used from the "To" state. 
			/// </summary>
			/// <value>Dictionary of (state,set of StateTransitions)</value>
			Dictionary<EditorState,Libraries.Collections.Set<StateTransition>> TransitionsByTo { get; }
		}
	}
}
