using System;
using System.Collections;
using System.Text;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	using Exception = System.Exception;
	public partial class EditLogic : CommonLogic {
		/// <summary>
		/// To provide more generalized support for "cross checking" between related data, and for auto-completion
		/// applications, we maintain a list of Validator/Corrector delgates, and a list of the "data sources" those
		/// delegates depend on for cross-checking and/or completion. Validator/Corrector objects can have as
		/// many "operands" as is needed to perform the checking/completing. These operands can be taken from
		/// a data source or a "UI control". A data source consists of a "getter function" for the value, and optionally
		/// a notification function that will be called whenever the value has changed. A UI control can be any object
		/// that implements the IBasicDataControl interface.
		/// </summary>
		public class ValidatorAndCorrector : DataAction {
			public delegate ValidatorStatus Validator(object[] operands);

			public delegate object Corrector(object[] operands);

			public enum Handlings {
				Normal,
				Defer,
				Inhibit
			}

			/// <summary>
			/// Construct an object to check and correct using the supplied delegate.
			/// </summary>
			/// <param name="owner">The EditLogic instance that owns this object</param>
			public ValidatorAndCorrector(EditLogic owner, int operandCount, Validator checker, TblActionNode originalActionNode) {
				// The operand slots start as null and must all be filled by SetOperand before
				// DoCheck runs, because DoCheck dereferences every entry.
				OperandInfos = new OperandInfo[operandCount];
				checkerDelegate = checker;
				OriginalActionNode = originalActionNode;
				Owner = owner;
				Owner.AddDynamicInit(this);
				// Priority is taken from a counter on the owner that increases with each
				// construction, so it reflects creation order within that EditLogic.
				Priority = Owner.ValidatorAndCorrectorCount++;
			}

			/// <summary>
			/// Set checkerDelegate to <paramref name="checker"/>
			/// </summary>
			protected void SetChecker(Validator checker) {
				checkerDelegate = checker;
			}

			public void SetOperand(int operand, Key name, Source src, Type nativeType) {
				// If the caller specifies a method as the Type, we pick up the function's type signature as the type
				if (nativeType.IsSubclassOf(typeof(Delegate))) {
					// A delegate type is replaced by the return type of its EndInvoke method,
					// which is the same as the return type of Invoke.
					nativeType = nativeType.GetMethod(KB.I("EndInvoke")).ReturnType;
				}
				OperandInfos[operand] = new SourceOperandInfo(this, name, src, nativeType);
			}

			/// <summary>
			/// Returns the wrapper rather than src. Status and warning are posted to the wrapper,
			/// and change notification comes from it, so callers should place the wrapper on the
			/// page.
			/// </summary>
			public IBasicDataControl SetOperand(int operand, Key name, IBasicDataControl src, Type nativeType, EdtMode[] enabledModes, Corrector correctorDelegate) {
				ControlOperandInfo x = new ControlOperandInfo(this, name, src, nativeType, correctorDelegate, enabledModes);
				OperandInfos[operand] = x;
				return x.Wrapper;
			}

			/// <summary>
			/// Reads every operand, runs the checker, and may correct one operand and check again
			/// until no further correction applies. The final result is then posted to every
			/// operand.
			/// </summary>
			public void DoCheck() {
				object[] vals = new object[OperandInfos.Length];
				BitArray errors = new BitArray(OperandInfos.Length);
				ValidatorStatus check_status = null;
				for (; ; ) {
					Exception ex;
					int ers = 0;
					int er = -1;
					int i = OperandInfos.Length;
					// Operands are read from the highest index down, so er ends up holding the
					// lowest index that failed.
					while (--i >= 0) {
						vals[i] = OperandInfos[i].GetValue(out ex);
						if (ex != null) {
							++ers;
							errors[i] = true;
							er = i;
						}
					}
					if (checkerDelegate != null) {
						switch (ers) {
						case 0:
							try {
								// An exception thrown by the checker is turned into an error on
								// every operand instead of escaping from DoCheck.
								check_status = checkerDelegate.Invoke(vals);
							} catch (Exception ex2) {
								check_status = ValidatorStatus.NewErrorAll(new GeneralException(ex2, KB.K("Validation Failed")));
							}
							break;
						case 1:
							// There is only 1 error.
							check_status = ValidatorStatus.NewErrorAll(new GeneralException(KB.K("Need a valid value for {0}"), OperandInfos[er].Name));
							break;
						case 2:
							// There are 2 errors - find the highest- and lowest-indexed errors
							int er2 = OperandInfos.Length;
							// Exactly two bits are set and er already holds the lowest one, so
							// scanning down from the end stops at the highest; er2 is then always
							// greater than er.
							while (!errors[--er2])
								;
							check_status = ValidatorStatus.NewErrorAll(new GeneralException(KB.K("Need valid values for {0} and {1}"), OperandInfos[er].Name, OperandInfos[er2].Name));
							break;
						default:
							StringBuilder sb = new StringBuilder();
							// With three or more missing operands, the names are listed from the
							// highest index down, separated by a translated ", ".
							for (int j = OperandInfos.Length; --j >= 0;)
								if (errors[j]) {
									if (sb.Length > 0)
										sb.Append(KB.T(", "));
									sb.Append(OperandInfos[j].Name.Translate());
								}
							check_status = ValidatorStatus.NewErrorAll(new GeneralException(KB.K("Need valid values for: {0}"), sb.ToString()));
							break;
						}
					}

					// If the checker found no error, or more than one operand has no valid value, we are done. Otherwise
					// we want to early-correct (if allowed) and only go around again if we did some correcting.
					if ((check_status != null && check_status.HasError || checkerDelegate == null) && ers <= 1) {
						// If one operand has no valid value, that is the only one we will consider changing.
						int cn = -1;

						// See if we can change the operand with the error
						if (ers > 0) {
							// The operand without a valid value is the only candidate. If it
							// cannot be corrected, cn stays -1 and the loop ends.
							if (OperandInfos[er].EligibleForCorrection)
								cn = er;
						} else {
							// Find the highest index entry which is eligible for correction, then look further down
							// for a better candidate: one the checker reported an error for, and best of all one that
							// also has no value.
							int index;
							// The first pass picks the highest-indexed correctable operand as a
							// fallback. Each later pass carries on downward from where the
							// previous one stopped, so a candidate found later always has a lower
							// index.
							for (index = OperandInfos.Length - 1; index >= 0; index--)
								if (OperandInfos[index].EligibleForCorrection) {
									cn = index;
									break;
								}
							// A null check_status means there is no checker, so every operand
							// counts as in error.
							for (; index >= 0; index--)
								if ((check_status == null || check_status.GetError(index) != null) && OperandInfos[index].EligibleForCorrection) {
									cn = index;
									break;
								}
							// Best choice: an operand that is in error and also currently null.
							// For example, with operands 0..2 all correctable, 2 error-free, 1 in
							// error with a value and 0 in error and null, cn ends up as 0.
							for (; index >= 0; index--)
								if (vals[index] == null && (check_status == null || check_status.GetError(index) != null) && OperandInfos[index].EligibleForCorrection) {
									cn = index;
									break;
								}
						}
						if (cn < 0)
							break;
						OperandInfo operand = OperandInfos[cn];
						// It is necessary to prevent re-entrant notification, since we will eventually notify
						// and cause the state of the screen to change and a new check to be performed, that
						// would likely ask us to perform exactly the same correction.
						try {
							// Marking the operand Changed makes EligibleForCorrection false on the
							// next pass. Without it the loop could pick the same operand and
							// correct it again without end.
							operand.Changed = true;
							Handling = Handlings.Inhibit;
							operand.SetValueFromCorrectorInputs(vals);
							// With no checker there is nothing to recheck against, so one
							// correction is all that is done.
							if (checkerDelegate == null)
								break;
						} catch (Exception ex3) {
							check_status = ValidatorStatus.NewErrorAll(ex3);
							break;
						} finally {
							// Handling is restored even if the corrector throws. Otherwise this
							// object would stay inhibited and ignore all later operand changes.
							Handling = Handlings.Normal;
						}
						// Go around again to recheck with the correct value.
						continue;
					}
					// No correcting was done, break out of the revalidation loop.
					break;
				}
				// Reset the Changed flags set by the early correction.
				foreach (OperandInfo operand in OperandInfos)
					operand.Changed = false;

				// show the final result of the validation
				if (check_status == null) {
					// Apparently no error: clear the status
					foreach (OperandInfo operand in OperandInfos)
						operand.SetPostedStatus(null, null);
				} else {
					// Set the status fields to the current result
					int v = OperandInfos.Length;
					// The status for each operand falls back to the error or warning that applies
					// to all operands when none was given for that index.
					while (--v >= 0)
						OperandInfos[v].SetPostedStatus(check_status.GetError(v), check_status.GetWarning(v));
				}
			}

			public class ValidatorStatus {
				private readonly Exception pError;
				private readonly Exception[] pSpecificErrors;
				private readonly Exception pWarning;
				private readonly Exception[] pSpecificWarnings;

				private ValidatorStatus(Exception error, Exception warning) {
					pError = error;
					pWarning = warning;
				}

				/// <summary>
				/// Arguments are pairs: a non-negative index with an error, or a bit-inverted index
				/// (~n) with a warning. For example, (1, e, ~0, w) sets error e on operand 1 and
				/// warning w on operand 0. An odd trailing argument is ignored, and a non-int index
				/// throws InvalidCastException.
				/// </summary>
				public ValidatorStatus(params object[] info) {
					// The parameter list consists of a sequence of (int operandnr, Exception error) or (int operandnr bit-inverted, Exception warning) pairs
					int maxPositive = 0;
					int maxNegative = 0;
					// The first pass only sizes the two arrays. ~index is negative for positive
					// indices, so each index affects only one of the two maxima.
					for (int i = info.Length - 2; i >= 0; i -= 2) {
						int index = (int)info[i];
						if (index >= maxPositive)
							maxPositive = index + 1;
						if (~index >= maxNegative)
							maxNegative = ~index + 1;
					}
					// Allocate them so we have a complementatry indexing on +int and -(int+1)
					if (maxPositive > 0)
						pSpecificErrors = new Exception[maxPositive];
					if (maxNegative > 0)
						pSpecificWarnings = new Exception[maxNegative];
					for (int i = info.Length - 2; i >= 0; i -= 2) {
						int index = (int)info[i];
						if (index >= 0)
							pSpecificErrors[index] = (Exception)info[i + 1];
						else
							pSpecificWarnings[~index] = (Exception)info[i + 1];
					}
				}

				public Exception GetError(int opNumber) {
					// A null entry, or an index past the end of the array, falls back to the error
					// for all operands. The same rule applies to warnings below.
					return pSpecificErrors == null || opNumber >= pSpecificErrors.Length || pSpecificErrors[opNumber] == null  ? pError : pSpecificErrors[opNumber];
				}

				public Exception GetWarning(int opNumber) {
					return pSpecificWarnings == null || opNumber >= pSpecificWarnings.Length || pSpecificWarnings[opNumber] == null  ? pWarning : pSpecificWarnings[opNumber];
				}

				public bool HasError {
					get {
						return pError != null || pSpecificErrors != null && Array.Exists(pSpecificErrors, e => e != null);
					}
				}

				public static ValidatorStatus NewErrorAll(Exception error) {
					return new ValidatorStatus(error, null);
				}

				public static ValidatorStatus NewWarningAll(Exception warning) {
					return new ValidatorStatus(null, warning);
				}
			}
			protected abstract class OperandInfo {
				protected readonly ValidatorAndCorrector Owner;
				/// <summary>
				/// Flag for EligibleForCorrect to reject an operand that was changed by a Corrector.
				/// </summary>
				public bool Changed;

				public readonly Key Name;
				protected readonly bool NullAllowed;

				public abstract TypeInfo.TypeInfo TypeInfo {
					get;
				}

				public abstract Exception OperandStatus {
					get;
				}

				public abstract object OperandValue {
					get;
				}

				public abstract void SetValueFromCorrectorInputs(object[] vals);

				public abstract bool EligibleForCorrection {
					get;
				}

				public abstract void SetPostedStatus(Exception status, Exception warning);

				protected OperandInfo(ValidatorAndCorrector owner, Key name, Type nativeType) {
					Owner = owner;
					Name = name;
					// Calculate whether this source can return a null value.
					NullAllowed = !nativeType.IsSubclassOf(typeof(ValueType)) && nativeType != typeof(ValueType) || (nativeType.IsGenericType && nativeType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)));
				}

				/// <summary>
				/// Get the current value of the operand and return either null (meaning use the return result) or an exception.
				/// </summary>
				/// <param name="status">Nonnull to receive fatal exceptions encountered during the evaluation, if any.</param>
				/// <returns>The evaluated expression, only if valueException is null.</returns>
				public object GetValue(out Exception status) {
					// we set defaults for status and ret since the trap could be a fatal exception that
					// does not derive from Exception
					status = OperandStatus;
					// ret stays null whenever status is set, so the caller must use the value only
					// when status is null.
					object ret = null;
					if (status == null) {
						try {
							ret = OperandValue;
							// A null value for an operand that does not allow it is reported as an
							// error, so it counts as a missing value in DoCheck.
							if (ret == null && !NullAllowed)
								status = new NullReferenceException();
						} catch (Exception ex) {
							status = ex;
						}
					}
					return ret;
				}

				/// <summary>
				/// Called when an operand's value changes. It marks the operand and queues this
				/// object for a check by the owning EditLogic.
				/// </summary>
				protected void HandleOperandChange() {
					// If inhibit is set, runaway re-entrant validation is occuring (eg. correction causes notification that again corrects, recursing til StackOverflow!)
					if (Owner.Handling == Handlings.Inhibit)
						return;
					// Changed is set before queuing, so that operand cannot be picked for
					// correction in the check it triggered.
					Changed = true;
					Owner.Owner.AddPendingCheck(Owner);
				}
			}

			protected class SourceOperandInfo : OperandInfo {
				private readonly Source Source;

				public SourceOperandInfo(ValidatorAndCorrector owner, Key name, Source src, Type nativeType) : base(owner, name, nativeType) {
					Source = src;
					// Register for change notification if the source provides it.
					if (src is NotifyingSource)
						((NotifyingSource)src).Notify += HandleOperandChange;
				}

				public override TypeInfo.TypeInfo TypeInfo {
					get {
						return Source.TypeInfo;
					}
				}

				public override Exception OperandStatus {
					get {
						return null;
					}
				}

				public override object OperandValue {
					get {
						return Source.GetValue();
					}
				}

				/// <summary>
				/// Never reached from DoCheck, because EligibleForCorrection is always false for a
				/// source operand.
				/// </summary>
				public override void SetValueFromCorrectorInputs(object[] vals) {
					throw new NotSupportedException();
				}

				public override bool EligibleForCorrection {
					get {
						return false;
					}
				}

				public override void SetPostedStatus(Exception status, Exception warning) {
					// There is no "status" qualifer to put on a Source's page control, so we just ignore this.
				}
			}

			protected class ControlOperandInfo : OperandInfo {
				public readonly ContextualStatusDataControlWrapper Wrapper;
				/// <summary>
				/// We require the UI "control" to implement the IBasicDataControl interface.
				/// To give us more flexibility with what kind of value we can store on the
				/// controls (eg. if it is a List of some sort as for a DropDownBox) we store
				/// the control and retrieve the values as needed, rather than copying the values
				/// around (and requiring a more complicated set of notifications for changes).
				/// </summary>
				private readonly IBasicDataControl Control;
				private readonly Corrector correctorDelegate;
				/// <summary>
				/// The modes in which we are allowed to correct this.
				/// </summary>
				private readonly EdtMode[] correctionEnabledModes;

				public ControlOperandInfo(ValidatorAndCorrector owner, Key name, IBasicDataControl src, Type nativeType, Corrector correctorDelegate, EdtMode[] enabledModes) : base(owner, name, nativeType) {
					Control = src;
					this.correctorDelegate = correctorDelegate;
					correctionEnabledModes = enabledModes;
					Wrapper = new ContextualStatusDataControlWrapper(src);
					Wrapper.UnderlyingControlEarlyNotify += HandleOperandChange;
				}

				public override TypeInfo.TypeInfo TypeInfo {
					get {
						return Control.TypeInfo;
					}
				}

				public override Exception OperandStatus {
					get {
						return Control.ValueStatus;
					}
				}

				public override object OperandValue {
					get {
						return Control.Value;
					}
				}

				public override void SetValueFromCorrectorInputs(object[] vals) {
					// A value we obtain from our standard corrector delegate is stored into the control.
					object crv = correctorDelegate.Invoke(vals);
					// When the control holds a valid value, an equal corrected value is skipped,
					// which avoids a change notification that would loop.
					if (Control.ValueStatus == null) {
						// We want no change if the two already have the same value
						object cv = Control.Value;
						if (TypeInfo.GenericEquals(crv, cv))
							return;
					} else {
						// We want no change if the value they suggest is still not a perfectly acceptable value for our control.
						if (TypeInfo.CheckClosestMembership(crv) != null)
							return;
					}
					Control.Value = crv;
				}

				public override bool EligibleForCorrection {
					get {
						// If we are not in the middle of correcting a different operand that we depend on
						// and we have a Corrector, we are ok
						if (correctorDelegate == null || Changed)
							return false;
						// A null mode list allows correction in every mode, but an empty list
						// allows it in none.
						if (correctionEnabledModes != null) {
							// See if the current mode is an allowable one for correcting
							int i = correctionEnabledModes.Length;
							while (--i >= 0 && correctionEnabledModes[i] != Owner.Owner.EditMode)
								;
							if (i < 0)
								return false;
						}
						return true;
					}
				}

				public override void SetPostedStatus(Exception status, Exception warning) {
					Wrapper.SetContextualValueStatus(status);
					Wrapper.SetContextualValueWarning(warning);
				}
			}

			public readonly TblActionNode OriginalActionNode;

			private readonly EditLogic Owner;

			/// <summary>
			/// A new object starts out deferring. It becomes Normal only after
			/// ActivateAfterRecordOp or UndoSuspend activates it.
			/// </summary>
			public Handlings Handling = Handlings.Defer;

			/// <summary>
			/// The checker delegate we want to call in DoCheck, or null if not being used.
			/// </summary>
			private Validator checkerDelegate;

			/// <summary>
			/// The information about the thingies (source or control) that provides us operands.
			/// </summary>
			protected readonly OperandInfo[] OperandInfos;

			public readonly int Priority;

			public void SuspendBeforeRecordOp() {
				Handling = Handlings.Defer;
			}

			/// <summary>
			/// After a record operation the object is activated and queued for a check if its
			/// action node is active in this mode. Otherwise it is inhibited and any shown statuses
			/// are cleared.
			/// </summary>
			public void ActivateAfterRecordOp(EdtMode mode) {
				if (ActiveInMode(mode))
					Activate();
				else {
					Handling = Handlings.Inhibit;
					ClearStatuses();
				}
			}

			public void EnterOngoingState(EdtMode mode) {
				// We become inhibited for the duration of a continuous interaction. Validation is performed when the
				// interaction ends with an undo
				if (ActiveInMode(mode) && !ContinuousInMode(mode)) {
					Handling = Handlings.Inhibit;
					ClearStatuses();
				}
			}

			/// <summary>
			/// Always inhibits and clears first. The object is reactivated, with a fresh check
			/// queued, only if it is continuous in this mode.
			/// </summary>
			public void UndoSuspend(EdtMode mode) {
				Handling = Handlings.Inhibit;
				ClearStatuses();
				if (ContinuousInMode(mode))
					Activate();
			}

			private void Activate() {
				Handling = Handlings.Normal;
				Owner.AddPendingCheck(this);
			}

			private void ClearStatuses() {
				foreach (OperandInfo operand in OperandInfos)
					operand.SetPostedStatus(null, null);

			}

			private bool ActiveInMode(EdtMode mode) {
				// With no action node, the object is active and continuous in every mode.
				return OriginalActionNode == null || OriginalActionNode.GetActivity(mode) != TblActionNode.Activity.None;
			}

			private bool ContinuousInMode(EdtMode mode) {
				return OriginalActionNode == null || OriginalActionNode.GetActivity(mode) == TblActionNode.Activity.Continuous;
			}

			public bool Conditional {
				get {
					// always active if the TblAction had no explicit options set. Validator/correctors have no AND-EnableBit
					return false;
				}
			}

		}

		/// <summary>
		/// Implement a ValidatorAndCorrector for a single operand. No specialization of GetValue or SetValue is required.
		/// </summary>
		/// <typeparam name="T1">The type of the operand, corresponding to the type of the data from the input source(s)</typeparam>
		public class ValidatorAndCorrector1<T1> : ValidatorAndCorrector {
			public delegate ValidatorStatus Validator(T1 op1);

			public ValidatorAndCorrector1(EditLogic owner, Validator checker, TblActionNode originalActionNode) : base(owner, 1, null, originalActionNode) {
				if (checker != null)
					SetChecker(delegate(object[] values) {
						// The value is converted from the operand's TypeInfo representation to T1
						// before the typed checker is called. The other arity variants below do
						// the same for each operand.
						T1 op1 = (T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0], typeof(T1));
						return checker(op1);
					});
			}

			public delegate T1 Corrector1();

			/// <summary>
			/// Be sure to verify that the correctorDelegate is non-null BEFORE returning the UI control if you use
			/// it in the creation of the visible "Edit/DataShow page"!
			/// </summary>
			public IBasicDataControl SetOperand1(Key name, IBasicDataControl src, ref ECol.BindingTypes bindingType, Corrector1 correctorDelegate, params EdtMode[] enabledModes) {
				if (correctorDelegate == null)
					return SetOperand(0, name, src, typeof(T1), enabledModes, null);
				else {
					// A corrector writes back into the control, so the caller's binding is forced
					// to be bidirectional.
					bindingType = ECol.BindingTypes.Bidirectional;
					return SetOperand(0, name, src, typeof(T1), enabledModes,
						delegate(object[] values) {
							return correctorDelegate();
						});
				}
			}
		}

		/// <summary>
		/// Implement a ValidatorAndCorrector for two operands. No specialization of GetValue or SetValue is required.
		/// </summary>
		/// <typeparam name="T1">The native data type of the first operand</typeparam>
		/// <typeparam name="T2">The native data type of the second operand</typeparam>
		public class ValidatorAndCorrector2<T1, T2> : ValidatorAndCorrector {
			public delegate ValidatorStatus Validator(T1 op1, T2 op2);

			public ValidatorAndCorrector2(EditLogic owner, Validator checker, TblActionNode originalActionNode) : base(owner, 2, null, originalActionNode) {
				if (checker != null)
					SetChecker(delegate(object[] values) {
						T1 op1 = (T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0], typeof(T1));
						T2 op2 = (T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1], typeof(T2));
						return checker(op1, op2);
					});
			}

			public delegate T1 Corrector1(T2 op2);

			/// <summary>
			/// Set operand 1 to be the input to the validator - to have a valid value set
			/// based on operand 2.
			/// Also supports early correcting of the data value shown beside name 1 - based on the value of operand 2!
			/// Be sure to verify that the correctorDelegate is non-null BEFORE returning the UI control if you use
			/// it in the creation of the visible "Edit/DataShow page"!
			/// </summary>
			/// <param name="correctorDelegate">non-null means we want this forward-valued operand UI always enabled</param>
			public IBasicDataControl SetOperand1(Key name, IBasicDataControl src, ref ECol.BindingTypes bindingType, Corrector1 correctorDelegate, params EdtMode[] enabledModes) {
				if (correctorDelegate == null)
					return SetOperand(0, name, src, typeof(T1), enabledModes, null);
				else {
					bindingType = ECol.BindingTypes.Bidirectional;
					return SetOperand(0, name, src, typeof(T1), enabledModes,
						delegate(object[] values) {
							T2 op2 = (T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1], typeof(T2));
							return correctorDelegate(op2);
						});
				}
			}

			public delegate T2 Corrector2(T1 op1);

			/// <summary>
			/// Set operand 2 to be the input to the validator - to have a valid value set
			/// based on operand 1.
			/// Also supports early correcting of the data value shown beside name 2 - based on the value of operand 1!
			/// Be sure to verify that the correctorDelegate is non-null BEFORE returning the UI control if you use
			/// it in the creation of the visible "Edit/DataShow page"!
			/// </summary>
			public IBasicDataControl SetOperand2(Key name, IBasicDataControl src, ref ECol.BindingTypes bindingType, Corrector2 correctorDelegate, params EdtMode[] enabledModes) {
				if (correctorDelegate == null)
					return SetOperand(1, name, src, typeof(T2), enabledModes, null);
				else {
					bindingType = ECol.BindingTypes.Bidirectional;
					return SetOperand(1, name, src, typeof(T2), enabledModes,
						delegate(object[] values) {
							T1 op1 = (T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0], typeof(T1));
							return correctorDelegate(op1);
						});

				}
			}
		}

		/// <summary>
		/// Implement a ValidatorAndCorrector for three operands. No specialization of GetValue or SetValue is required.
		/// </summary>
		/// <typeparam name="T1">The native data type of the first operand</typeparam>
		/// <typeparam name="T2">The native data type of the second operand</typeparam>
		/// <typeparam name="T3">The native data type of the third operand</typeparam>
		public class ValidatorAndCorrector3<T1, T2, T3> : ValidatorAndCorrector {
			public delegate ValidatorStatus Validator(T1 op1, T2 op2, T3 op3);

			public ValidatorAndCorrector3(EditLogic owner, Validator checker, TblActionNode originalActionNode) : base(owner, 3, null, originalActionNode) {
				if (checker != null)
					SetChecker(delegate(object[] values) {
						T1 op1 = (T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0], typeof(T1));
						T2 op2 = (T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1], typeof(T2));
						T3 op3 = (T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2], typeof(T3));
						return checker(op1, op2, op3);
					});
			}

			public delegate T1 Corrector1(T2 op2, T3 op3);

			/// <summary>
			/// Set operand 1 to be the input to the validator - to have a valid value set
			/// based on operands 2,3.
			/// Also supports early correcting of the data value shown beside name 1 - based on operands 2,3!
			/// Be sure to verify that the correctorDelegate is non-null BEFORE returning the UI control if you use
			/// it in the creation of the visible "Edit/DataShow page"!
			/// </summary>
			/// <param name="correctorDelegate">non-null means we want this forward-valued operand UI always
			/// enabled</param>
			public IBasicDataControl SetOperand1(Key name, IBasicDataControl src, ref ECol.BindingTypes bindingType, Corrector1 correctorDelegate, params EdtMode[] enabledModes) {
				if (correctorDelegate == null)
					return SetOperand(0, name, src, typeof(T1), enabledModes, null);
				else {
					bindingType = ECol.BindingTypes.Bidirectional;
					return SetOperand(0, name, src, typeof(T1), enabledModes,
						delegate(object[] values) {
							T2 op2 = (T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1], typeof(T2));
							T3 op3 = (T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2], typeof(T3));
							return correctorDelegate(op2, op3);
						});
				}
			}

			public delegate T2 Corrector2(T1 op1, T3 op3);

			/// <summary>
			/// Set operand 2 to be the input to the validator - to have a valid value set
			/// based on operands 1,3.
			/// Also supports early correcting of the data value shown beside name 2 - based on operands 1,3!
			/// Be sure to verify that the correctorDelegate is non-null BEFORE returning the UI control if you use
			/// it in the creation of the visible "Edit/DataShow page"!
			/// </summary>
			public IBasicDataControl SetOperand2(Key name, IBasicDataControl src, ref ECol.BindingTypes bindingType, Corrector2 correctorDelegate, params EdtMode[] enabledModes) {
				if (correctorDelegate == null)
					return SetOperand(1, name, src, typeof(T2), enabledModes, null);
				else {
					bindingType = ECol.BindingTypes.Bidirectional;
					return SetOperand(1, name, src, typeof(T2), enabledModes,
						delegate(object[] values) {
							T1 op1 = (T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0], typeof(T1));
							T3 op3 = (T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2], typeof(T3));
							return correctorDelegate(op1, op3);
						});
				}
			}

			public delegate T3 Corrector3(T1 op1, T2 op2);

			/// <summary>
			/// Set operand 3 to be the input to the validator - to have a valid value set
			/// based on operands 1,2.
			/// Also supports early correcting of the data value shown besines name 3 - based on operands 1,2!
			/// Be sure to verify that the correctorDelegate is non-null BEFORE returning the UI control if you use
			/// it in the creation of the visible "Edit/DataShow page"!
			/// </summary>
			public IBasicDataControl SetOperand3(Key name, IBasicDataControl src, ref ECol.BindingTypes bindingType, Corrector3 correctorDelegate, params EdtMode[] enabledModes) {
				if (correctorDelegate == null)
					return SetOperand(2, name, src, typeof(T3), enabledModes, null);
				else {
					bindingType = ECol.BindingTypes.Bidirectional;
					return SetOperand(2, name, src, typeof(T3), enabledModes,
						delegate(object[] values) {
							T1 op1 = (T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0], typeof(T1));
							T2 op2 = (T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1], typeof(T2));
							return correctorDelegate(op1, op2);
						});

				}
			}
		}

		/// <summary>
		/// Implement a ValidatorAndCorrector for four operands. No specialization of GetValue or SetValue is required.
		/// </summary>
		/// <typeparam name="T1">The native data type of the first operand</typeparam>
		/// <typeparam name="T2">The native data type of the second operand</typeparam>
		/// <typeparam name="T3">The native data type of the third operand</typeparam>
		/// <typeparam name="T4">The native data type of the fourth operand</typeparam>
		public partial class ValidatorAndCorrector4<T1, T2, T3, T4> : ValidatorAndCorrector {
			public ValidatorAndCorrector4(EditLogic owner, Validator checker, TblActionNode originalActionNode) : base(owner, 4, null, originalActionNode) {
				if (checker != null)
					SetChecker(delegate(object[] values) {
						T1 op1 = (T1)OperandInfos[0].TypeInfo.GenericAsNativeType(values[0], typeof(T1));
						T2 op2 = (T2)OperandInfos[1].TypeInfo.GenericAsNativeType(values[1], typeof(T2));
						T3 op3 = (T3)OperandInfos[2].TypeInfo.GenericAsNativeType(values[2], typeof(T3));
						T4 op4 = (T4)OperandInfos[3].TypeInfo.GenericAsNativeType(values[3], typeof(T4));
						return checker(op1, op2, op3, op4);
					});
			}
		}

		public partial class BindingOrInitDataAction : CopyIfDifferentChannel, DataAction, IDisposable {
			private Init.ConditionalPredicate Condition {
				get {
					// A condition and a value mapper exist only when the action node is an Init.
					// Otherwise values pass through unconditionally and unchanged.
					return OriginalActionNode as Init == null ? null : ((Init)OriginalActionNode).Predicate;
				}
			}

			private object MapValue(object o) {
				return OriginalActionNode as Init == null || ((Init)OriginalActionNode).ValueMapper == null ? o : ((Init)OriginalActionNode).ValueMapper(o);
			}

			private void EnablerChanged() {
				// A null or non-bool-convertible enabler value counts as disabled.
				Enabled = ((bool?)Enabler.GetValue()).GetValueOrDefault();
				SetActualState();
			}

			private enum States {
				Deferring,
				Active,
				Inhibited
			}

			private void SetActualState() {
				States s = StateIfEnabled;
				// A disabled action that would otherwise be active is treated as deferring.
				if (!Enabled && StateIfEnabled == States.Active)
					s = States.Deferring;
				switch (s) {
				case States.Active:
					Enable();
					break;
				case States.Deferring:
					Defer();
					// Deferring also performs a transfer right away.
					Transfer();
					break;
				case States.Inhibited:
					Inhibit();
					break;
				}
			}

			public BindingOrInitDataAction(EditLogic owner, NotifyingSource source, Value destination, NotifyingSource enabler, TblActionNode originalInit, int initListsIndex)
			: base(source, destination) {
				// Only Init nodes choose how illegal source values are copied. Any other node
				// never copies them.
				CopyIllegalValues = originalInit is Init ? ((Init)originalInit).CopyIllegalNullValue : Init.WhenToCopy.Never;
				CommonCtor(owner, enabler, originalInit, initListsIndex);
			}

			private NotifyingSource Input {
				get {
					return (NotifyingSource)base.Input;
				}
			}

			protected override void SetOutputValue(object o) {
				// handle the conditional initializer
				if (Condition == null || Condition(o))
					base.SetOutputValue(MapValue(o));
			}

			public override void HandleTransferSourceException(Dalsavik.Libraries.Exception ex) {
				switch (CopyIllegalValues) {
				case Init.WhenToCopy.Never:
					return; // keep old value
				case Init.WhenToCopy.WhenNull:
					// WhenNull copies null only when the failure was a missing required value.
					// Other exceptions leave the destination unchanged.
					if (!(ex is NonnullValueRequiredException))
						break;
					goto case Init.WhenToCopy.Always;
				case Init.WhenToCopy.Always:
					// This goes through the condition and mapper, so a null may still be filtered
					// out or mapped to something else.
					SetOutputValue(null);
					break;				}
			}

			public void Dispose() {
				Dispose(true);
				GC.SuppressFinalize(this);
			}

			public void SuspendBeforeRecordOp() {
				StateIfEnabled = States.Deferring;
				SetActualState();
			}

			public void ActivateAfterRecordOp(EdtMode mode) {
				if (ActiveInMode(mode)) {
					StateIfEnabled = States.Active;
					SetActualState();
				} else {
					StateIfEnabled = States.Inhibited;
					SetActualState();
				}
			}

			public void EnterOngoingState(EdtMode mode) {
				// We become inhibited for the duration of a continuous interaction. The initialization is done at the
				// end of the continuous interaction (and on undo)
				if (ActiveInMode(mode) && !ContinuousInMode(mode)) {
					StateIfEnabled = States.Inhibited;
					SetActualState();
				}
			}

			public void UndoSuspend(EdtMode mode) {
				// Inhibit first, then reactivate if continuous, so that a continuous action goes
				// through Active again and re-runs its transfer.
				StateIfEnabled = States.Inhibited;
				SetActualState();
				if (ContinuousInMode(mode)) {
					StateIfEnabled = States.Active;
					SetActualState();
				}
			}

			private bool ActiveInMode(EdtMode mode) {
				// A negative InitListsIndex belongs to every init list. Otherwise the action is
				// active only while the owner's current init list index matches it.
				return (InitListsIndex < 0 || Owner.CurrentInitListsIndex == InitListsIndex) && (OriginalActionNode == null || OriginalActionNode.GetActivity(mode) != TblActionNode.Activity.None);
			}

			private bool ContinuousInMode(EdtMode mode) {
				return (InitListsIndex < 0 || Owner.CurrentInitListsIndex == InitListsIndex) && (OriginalActionNode == null || OriginalActionNode.GetActivity(mode) == TblActionNode.Activity.Continuous);
			}

			public bool Conditional {
				get {
					// conditional if we use an Init condition or an enabler
					return Condition != null || Enabler != null;
				}
			}
		}

	}
}
