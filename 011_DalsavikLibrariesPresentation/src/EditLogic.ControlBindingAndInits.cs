using System;
using System.Collections.Generic;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.Presentation.RecordManager;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	public partial class EditLogic : CommonLogic {
		/// <summary>
		/// Lazily computed on first read and cached, so the result reflects
		/// RecordManager.RowInfoIndices as they stand at that time. A null result means no unique
		/// constraint was found to decide on; callers treat null as allowing a multi-picker, while
		/// an empty set allows none.
		/// </summary>
		Set<RowInfoKey> AllowedMultiPickers {
			get {
				if (!AllowedMultiPickersCalculated) {
					// The flag is set before the calculation so an early return below still leaves
					// the result cached.
					AllowedMultiPickersCalculated = true;

					// This code calculates the set of rows which are allowed to be picked in a 1-many relationship
					// For a table Y reachable from table X by a column or path to X satisfying certain conditions:
					// we can safely pick many
					int j = TInfo.RootTables.Length;
					// Root tables are walked from last to first. Only roots with no row info, or
					// whose root node edit type is Normal or Unspecified, take part in the
					// calculation.
					while (--j >= 0) {
						if (j >= RecordManager.RowInfoIndices.Count	// Set up by EditLogic but not DisplayFragment (presumably because actions can be triggered by Delete but not by view-browse)
							|| RecordManager.RowInfoIndices[j] == null	// Set up by EditLogic but not DisplayFragment (presumably because actions can be triggered by Delete but not by view-browse)
							|| RecordManager.RowInfoIndices[j].RootNode.RowEditType == RowInfo.RowEditTypes.Normal
							|| RecordManager.RowInfoIndices[j].RootNode.RowEditType == RowInfo.RowEditTypes.Unspecified
							) {
							DBI_Table referencedTable = TInfo.RootTables[j];
							// A single qualifying root table that cannot be deleted makes the
							// whole result an empty set, so no path anywhere gets a multi-picker.
							if (referencedTable.DeleteMethod == DBI_Table.DeleteMethods.None) {
								pAllowedMultiPickers = new Set<RowInfoKey>();
								return pAllowedMultiPickers;
							}
							DBI_PathToRow path = new DBI_PathToRow(referencedTable);
							// Loop through all its variant baseclasses too, and that for the referencedTable alone.
							while (true) {
								// First we find on what columns there is a uniqueness constraint
								foreach (Constraint c in path.ReferencedTable.Constraints) {
									UniqueConstraint u = c as UniqueConstraint;
									// Only unconditional unique constraints count; a constraint
									// with a WhereAttribute is ignored here.
									if (u != null && u.WhereAttribute == null) {
										Boolean ok = false;
										foreach (DBI_Column f in u.ConstrainedFields) {
											// If the table has an immutable identifier, that field doesn't count, since no other edit could use the same value after we delete.
											// Likewise, a foreign key that is not settable (which might be the way to refer between tables using something other than an immutable unique key),
											// cannot take on other values and therefore let other edits use our values, so it also does not count.
											if (f == path.ReferencedTable.Id || f.LinkageType == DBI_Relation.LinkageTypes.Base) {
												// One exempt column is enough to exempt the whole
												// constraint, so the remaining columns need not be
												// checked.
												ok = true;
												break;
											}
										}
										// Note that if there is a unique constraint on the table including the ID then we cannot delete the last row, since other-edits would recreate the row
										if (!ok) {
											// Every column of a constraint that is not exempt
											// becomes a candidate key for this root index j.
											Set<RowInfoKey> s = new Set<RowInfoKey>();
											foreach (DBI_Column f in u.ConstrainedFields) {
												s.Add(new RowInfoKey(new DBI_Path(path, f), j));
											}
											if (pAllowedMultiPickers == null) {
												pAllowedMultiPickers = s;
											} else {
												// The running result is the intersection across all
												// such constraints. For example, constraints on
												// {A,B} and {B,C} leave only {B}.
												pAllowedMultiPickers.IntersectWith(s);
												// Once the intersection is empty it cannot grow
												// again, so the search stops early. The stored empty
												// set stays cached.
												if (pAllowedMultiPickers.Count == 0) {
													return pAllowedMultiPickers;
												}
											}
										}
									}
								}
								if (path.ReferencedTable.VariantBaseRecordIDColumn == null)
									break;
								// The walk continues through the variant base record chain until a
								// table has no VariantBaseRecordIDColumn. It would not end if that
								// chain looped back on itself.
								path = new DBI_Path(path, path.ReferencedTable.VariantBaseRecordIDColumn).PathToReferencedRow;
							}
						}
					}
				}
				return pAllowedMultiPickers;
			}
		}
		/// <summary>
		/// Builds the control for one leaf node, works out its per-mode access and binds it to its
		/// path, variable or init source. When nothing needs to be shown or held, it returns an
		/// empty-control info instead of a TblLayoutNodeInfo.
		/// </summary>
		TblLayoutNodeInfoBase CreateAndBindControl(TblLeafNode leafNode, TraversalVisibility visibility, Key labelContext) {
			ECol colE = TblLayoutNode.GetECol(leafNode);
			DBI_Path path = null;
			Int32 recordSet = -1;
			DBI_Variable variable = null;
			bool constrained = false;
			ECol.BindingTypes bindingType = ECol.BindingTypes.Readonly;
			Boolean[] initListValid = null;
			ETbl.MultiSelectNewModeBehaviours multiSelectNewModeBehaviour;
			TblValueNode valueNode = leafNode as TblValueNode;
			TblInitSourceNode initSourceNode = leafNode as TblInitSourceNode;
			TblColumnNode colNode = leafNode as TblColumnNode;
			Fmt valueType = new Fmt(leafNode.ReferencedType, valueNode != null ? valueNode.ReferencedValue : null, colE, leafNode);
			Boolean showReferences = Fmt.GetShowReferences(valueType) != null;
			// Nodes that are init sources, show references, or lack edit permission start out
			// read-only in every mode.
			Boolean readOnly = initSourceNode != null || showReferences || !PermissionToEdit.CanEdit(leafNode);
			if (valueNode != null) {
				if (colNode != null) {
					path = colNode.Path;
					recordSet = colNode.RecordSet;
					if (valueNode.ReferencedValue.LinkageType == DBI_Relation.LinkageTypes.Derived) {
						// Handling writes to these columns is complicated (though doable) because it means
						// creating a new row in another table that needs this value before we dump the row we
						// are currently editing.
						constrained = true;

						// Look through this list to see if the path and recordset are equated to a different path/recordset
						// that is settable in this EditLogic so that we don't need to completely bar the target for being readonly.
						for (int iniLi = InitLists.Length; --iniLi >= -1 && !readOnly; ) {
							List<TblActionNode> iniList = iniLi < 0 ? InitList : InitLists[iniLi];
							int ini = iniList.Count;
							while (--ini >= 0) {
								Init init = iniList[ini] as Init;
								if (init != null) {
									PathOrFilterTarget pofT = init.InitTarget as PathOrFilterTarget;
									// Init targets are matched on recordset and path equality with
									// this node's path.
									if (pofT != null && pofT.RecordSet == recordSet && pofT.PathInEditBuffer == path) {
										if (iniLi >= 0) {
											if (initListValid == null)
												initListValid = new Boolean[InitLists.Length];
											initListValid[iniLi] = true;
											break;
										}
										// A match in the common InitList makes the field read-only
										// outright and discards any per-mode flags found so far.
										readOnly = true;
										initListValid = null;
										break;
									}
								}
							}
						}
					}
				} else {
					variable = ((TblVariableNode)leafNode).Variable;
				}
				// When every per-mode init list targets this path, the field is treated the same
				// as a common-list match: read-only, with no per-mode disabler.
				if (initListValid != null && !Array.Exists(initListValid, delegate(Boolean element) { return !element; })) {
					readOnly = true;
					initListValid = null;
				}
				if (!valueNode.ReferencedValue.IsWriteable)
					readOnly = true;
			}
			// Cloned so that the per-mode changes below do not alter the ECol's own Access array.
			TblLeafNode.Access[] controlAccess = (TblLeafNode.Access[])colE.Access.Clone();
			TblLeafNode.Access controlAccessOverall = TblLeafNode.Access.Omit;
			// After this loop, controlAccessOverall holds the most permissive access across all
			// modes. It relies on Omit < Readable < Writeable ordering in the enum.
			for (int i = (int)EdtMode.Max; --i >= 0; ) {
				// Here we translate the read-only flag to an access mode value of TblLeafNode.Access.Readable
				// unless the mode currently being evaluated is itself unwriteable. We have to evaluate things 'per mode'
				// because e.g. we cannot write to "tax table" rows on an 'edit' but we can on an 'insert/new/recalculate'
				// If the node is not reachable, we cannot write to it obviously
				if (!ReachableModes[i] || visibility != TraversalVisibility.Normal) {
					controlAccess[i] = TblLeafNode.Access.Omit;
				} else {
					if (controlAccess[i] == TblLeafNode.Access.Writeable) {
						switch ((EdtMode)i) {
						case EdtMode.Edit:
						case EdtMode.UnDelete:
							// In Edit and UnDelete, a constrained linkage column also becomes
							// read-only even when readOnly is false. In other modes only readOnly
							// applies.
							if (constrained || readOnly) {
								// This means that on the "edit" of an existing record, fields whose values are set by the
								// contents of the current record become read-only
								controlAccess[i] = TblLeafNode.Access.Readable;
							}
							break;
						default:
							// otherwise readOnly means it is readOnly - CannotModifyBecauseOfNULLs does not apply
							if (readOnly) {  // the column is always readonly and therefore we don't need to apply anything per-edt-mode
								controlAccess[i] = TblLeafNode.Access.Readable;
							}
							break;
						}
					}
				}
				if (controlAccess[i] > controlAccessOverall) {
					controlAccessOverall = controlAccess[i];
				}
			}
			MultiDisablerIfAllEnabled controlEnable = null;
			MultiDisablerIfAllEnabled controlWriteable = null;
			if (controlAccessOverall > TblLeafNode.Access.Omit) {	// If the control is used in any mode at all, disable it in modes it does not allow to be readable
				controlEnable = new MultiDisablerIfAllEnabled();
				controlEnable.Add(new LeafNodeAccessPerEdtModeDisabler(controlAccess, TblLeafNode.Access.Readable, KB.K("This value is not meaningful in this Edit mode"), this));
			}
			// Bidirectional binding is chosen only when some mode is writeable. Otherwise the
			// default Readonly binding stays.
			if (controlAccessOverall > TblLeafNode.Access.Readable) {	// If the control is used in any mode at all, make it read-only in modes it does not allow to be writeable
				bindingType = ECol.BindingTypes.Bidirectional;
				controlWriteable = new MultiDisablerIfAllEnabled();
				if (initListValid != null) {
					// This is a disabler to make the transfer-to-linked rows eneabled only when the Init source is eneabled (that means is valid)
					controlWriteable.Add(new PerCurrentInitListsIndexWriteableDisabler(initListValid, this));
				}
				// if this control is readable in any mode, disable it in modes it is not allowed to be writeable
				// (NOT readable because it might show up readable due to the UI design, though that would be a UI design error)
				controlWriteable.Add(new LeafNodeAccessPerEdtModeDisabler(controlAccess, TblLeafNode.Access.Writeable, KB.K("This value cannot be changed in this Edit mode"), this));

				if (path != null) {
					RestrictControlWriteabilityPerGivenPath(controlWriteable, path, recordSet);
				}
				if (colE.RestrictPerGivenPaths != null) {
					foreach (ECol.RestrictPerGivenPathArg ppp in colE.RestrictPerGivenPaths)
						RestrictControlWriteabilityPerGivenPath(controlWriteable, ppp.Path, ppp.RecordSet);
				}
                colE.AddChangeEnablers(this, controlWriteable);
			}

			// A multi-picker applies if explicitly specified, or otherwise either it is explicitly allowed or the simpler picker not explicitly specified.
			ETbl.MultiSelectNewModeBehaviours? localMultiSelectNewModeBehaviour = ETbl.MultiSelectNewModeBehaviour(colE);
			// A column-level setting overrides the table-level one, which defaults to Automatic.
			multiSelectNewModeBehaviour = localMultiSelectNewModeBehaviour.HasValue ? localMultiSelectNewModeBehaviour.GetValueOrDefault() : ETbl.MultiSelectNewModeBehaviour(ETbl).GetValueOrDefault(ETbl.MultiSelectNewModeBehaviours.Automatic);

			if (multiSelectNewModeBehaviour == ETbl.MultiSelectNewModeBehaviours.Automatic) {
				multiSelectNewModeBehaviour = ETbl.MultiSelectNewModeBehaviours.Single;
				// Automatic resolves to Multi only when Insert or Edit can be both reached and
				// entered, the control is writeable, the column is a link, and AllowedMultiPickers
				// is null or contains this path and recordset.
				if (ReachableModes[(Int32)EdtMode.New] && TransitionToModeAllowed[(Int32)EdtMode.New]
					|| ReachableModes[(Int32)EdtMode.Edit] && TransitionToModeAllowed[(Int32)EdtMode.Edit]) {
					// Only applies for writeable objects since it is pointless otherwise.
					// Create a MultiValue widget only if not showing references; we treat (show references, allow-empty) as a request to replace the widget - shouldn't happen by accident anyway.
					// We wrap as MultiValueSelector so allow-empty indicates crosshairs are to say (empty)
					if (controlWriteable != null && colNode != null && colNode.ReferencedValue.EffectiveType is LinkedTypeInfo) {
						// assume allow-multi-picker if no known unique constraints and cannot-be-known to be an id+holdings type thing (AllowedMultiPickers == null indicates uncertainty, not that we cannot allow)
						if (AllowedMultiPickers == null || AllowedMultiPickers.Contains(new RowInfoKey(path, recordSet))) {
							multiSelectNewModeBehaviour = ETbl.MultiSelectNewModeBehaviours.Multi;
						}
					}
				}
			}
			Settings.TblLayoutNodeContainer tblLayoutNodeSettings = new Settings.TblLayoutNodeContainer(SettingsContainer, leafNode);
			TblLayoutNodeInfo colInfo = null;
			if (controlAccessOverall > TblLeafNode.Access.Omit) {
				TypeInfo.TypeInfo constraintType = ECol.AdjustTypeNullability(valueType, leafNode.ReferencedType);
				if (multiSelectNewModeBehaviour == ETbl.MultiSelectNewModeBehaviours.Multi) {
					// Force result with allow-empty result type if not there already.
					constraintType = new SetTypeInfo(false, constraintType.IntersectCompatible(ObjectTypeInfo.NonNullUniverse), (!constraintType.AllowNull) ? 1UL : 0UL, default(ulong?));
				}
				colInfo = (TblLayoutNodeInfo)EditUI.CreateControl(
					leafNode,
					constraintType,
					valueType,
					tblLayoutNodeSettings,
					controlWriteable,
					controlEnable,
					labelContext,
					null
				);
			}
			if (colInfo == null) {	// nothing for a custom type - we can't create as others may already have passed the error down (if there were any)
									// If we aren't collecting data, we can't make an error by creating a hidden control or a readonly label depending on how the data is handled
									// Obviously if we are also validating, then we should have created something in the Controls slot to Validate against, thus this Controls() == null only applies to Load
				multiSelectNewModeBehaviour = ETbl.MultiSelectNewModeBehaviours.Single;
				// With no visible control, a hidden one is still needed when the value carries ids
				// or has validator initers. Otherwise an empty-control info is returned and the
				// rest of the setup is skipped.
				if (Fmt.HasIds(valueType) || validatorIniters.ContainsKey(leafNode))
					// We need some control to hold the data for Fmt validation and loading, butdon't bothe with EditIniters
					colInfo = (TblLayoutNodeInfo)EditUI.CreateInfoForHiddenControl(leafNode, new NotifyingValueControl(new NotifyingStoredValue(leafNode.ReferencedType)));
				else
					// We don't need any control at all, we can't validate it and we are not loading or saving the data
					return EditUI.CreateInfoForEmptyControl(leafNode);
			}

			// Adding colInfo here makes it visible to TestPathOrFilterTarget, which scans
			// TblLeafNodeInfoCollection. Equates set up later therefore see this picker.
			TblLeafNodeInfoCollection.Add(colInfo, valueType); // record we were created (by our parent as we can't know who we are?)

			// Ok, now its created. Let's read metadata

			if (leafNode.Label != null) {
				// allow "sequenced" links between this label and the prior labels till a new label is specified.
				// (e.g. if the above wizards were to create several panels and several labels of which the first had the
				// specific column in context and the second had the visible field, this second unlabeled 'detail' would
				// continue to work like this.
				LastLabelForNodeIdAssignment = leafNode.Label;
			}
			// An unlabeled node inherits the most recent label, so it depends on the order in
			// which nodes are created.
			colInfo.UniqueLabel = LastLabelForNodeIdAssignment;

			// Create data control wrapper if needed - subsequent wrappers will always "wrap" the control
			// and therefore can set the checkedrtl to the wrapper
			IBasicDataControl valueCtrl = colInfo.UncheckedControl;
			if (multiSelectNewModeBehaviour == ETbl.MultiSelectNewModeBehaviours.Multi) {
				colInfo.MultiValueSelector = new MultiValueSelector(this, leafNode.ReferencedType, valueCtrl);
				colInfo.MultiValueWrapper = new ContextualStatusDataControlWrapper(colInfo.MultiValueSelector);
				// Validators below wrap whatever valueCtrl is at this point, so the multi-value
				// wrapper must be applied first.
				valueCtrl = colInfo.MultiValueWrapper;
			}

			FindCheckOperands(leafNode, valueType,
				delegate(PartiallyBuiltValidator pbv) {
					// Each validator operand may replace valueCtrl with its own wrapper and may
					// change bindingType, so the order of wrapping follows FindCheckOperands.
					valueCtrl = pbv.origin.SetupNodeOperand(pbv.operandNumber, pbv.validator, colInfo.UniqueLabel, valueCtrl, ref bindingType);
				}
			);

			colInfo.CheckedControl = valueCtrl;
			// Regardless of whether indicates there is a checked control, we probably have to create one if something refers to it (current tax code ....)
			if (valueCtrl != null) { // only do this for controls which are not read-only
				// Runs after wrapping so that a default value is applied to the outermost checked
				// control.
				Fmt.InitializeValue(valueType, this, valueCtrl, tblLayoutNodeSettings); // give it the magic extras last - in particular this can reset the control to some default value which we want.
				Fmt.NotifyCreateHandlers(valueType, this, valueCtrl);	// Allow control by the notifications
				NotifyingValue checkedRtl = colInfo.CheckedControlNotifyingValue;
				// Figure out from the binding type if we need to set up an edit data path.
				ECol.BindingTypes tblBindingType = colE.GetBindingType(bindingType);
				colInfo.ValidationTypeSet = colE.GetValidationType(valueNode != null && tblBindingType == ECol.BindingTypes.Bidirectional ? ECol.ValidationTypes.WarningsFatal : ECol.ValidationTypes.ErrorsFatal);
				if (valueNode != null) {
					TblCustomTypedColumnNode colCustomNode = valueNode as TblCustomTypedColumnNode;
					switch (tblBindingType) {
					case ECol.BindingTypes.Bidirectional: {
							NotifyingValue varBindValueSrc = null; // either link it to the path or the variable directly
							if (path != null) {
								varBindValueSrc = RecordManager.GetPathNotifyingValue(path, recordSet);
							} else if (variable != null) {
								varBindValueSrc = RecordManager.GetVariableNotifyingValue(variable);
							}
							// If custom column, translate the RM's DataType to the display type that the UI control will see
							if (colCustomNode != null)
								varBindValueSrc = new TransformingNotifyingValue(colCustomNode.ReferencedType, varBindValueSrc, colCustomNode.ConvertToControlValue, colCustomNode.ConvertFromControlValue);
							// The change handler is attached before the transfers are registered,
							// so edits made through the control mark the data as changed.
							checkedRtl.Notify += DataChangedHandler; // set the flag anytime the transfer from this stuff to the DataBuffer
							colInfo.BoundSource = varBindValueSrc; // GetValidationValue uses this to refer to our "bound source"is for validation
							colInfo.BoundSink = varBindValueSrc;
							// Create buffer-to-edited-value transfer
							AddDynamicInit(new BindingOrInitDataAction(this, varBindValueSrc, checkedRtl, null, null, -1));
							// Create edited-value to buffer transfer
							AddDynamicInit(new BindingOrInitDataAction(this, checkedRtl, varBindValueSrc, null, null, -1, Init.WhenToCopy.WhenNull));
							break;
						}
					case ECol.BindingTypes.Readonly: {
							NotifyingSource varBindValueSrc = null; // either link it to the path or the variable directly
							if (path != null) {
								varBindValueSrc = RecordManager.GetPathNotifyingSource(path, recordSet);
							} else if (variable != null) {
								varBindValueSrc = RecordManager.GetVariableNotifyingSource(variable);
							}
							// If custom column, translate the RM's DataType to the display type that the UI control will see
							if (colCustomNode != null)
								varBindValueSrc = new TransformingNotifyingSource(colCustomNode.ReferencedType, varBindValueSrc, colCustomNode.ConvertToControlValue);
							colInfo.BoundSource = varBindValueSrc;
							AddDynamicInit(new BindingOrInitDataAction(this, varBindValueSrc, (Sink)checkedRtl, null, null, -1));
							break;
						}
					case ECol.BindingTypes.OriginalValue: {
							NotifyingSource varBindValueSrc = null; // either link it to the path or the variable directly
							if (path != null) {
								varBindValueSrc = RecordManager.GetPathOriginalNotifyingSource(path, recordSet);
							} else if (variable != null) {
								varBindValueSrc = RecordManager.GetVariableOriginalNotifyingSource(variable);
							}
							// If custom column, translate the RM's DataType to the display type that the UI control will see
							if (colCustomNode != null)
								varBindValueSrc = new TransformingNotifyingSource(colCustomNode.ReferencedType, varBindValueSrc, colCustomNode.ConvertToControlValue);
							colInfo.BoundSource = varBindValueSrc;
							AddDynamicInit(new BindingOrInitDataAction(this, varBindValueSrc, (Sink)checkedRtl, null, null, -1));
							break;
						}
					}
					if (colInfo.UncheckedControl is IControlUsingOriginalValue) {
						// Assumes path or variable is set for a value node. A variable node always
						// supplies variable.
						NotifyingSource varOriginalBindValueSrc = path == null ? RecordManager.GetVariableOriginalNotifyingSource(variable) : RecordManager.GetPathOriginalNotifyingSource(path, recordSet);
						Sink controlasSink = new ControlOriginalValueSink((IControlUsingOriginalValue)colInfo.UncheckedControl);
						AddDynamicInit(new BindingOrInitDataAction(this, varOriginalBindValueSrc, controlasSink, null, null, -1));
					}
				} else if (initSourceNode != null) {
					// initialize from Fmt
					colInfo.BoundSource = initSourceNode.CreateSource(this);
					AddDynamicInit(new BindingOrInitDataAction(this, (NotifyingSource)colInfo.BoundSource, (Sink)checkedRtl, null, null, -1));
				}

			}
			// If it has a browser logic and we're not doing ShowReferences on the status area, set up its browsing stuff
			if (colInfo.BrowserLogic != null) {
				// Picker filters tied to the row's own paths are skipped when showing references.
				// Global browser filters and browsette bindings are still applied.
				if (!showReferences) {
					// Set up the equality of the IDPath of the lookup's foreign key back to the FK column in our row, if there is one. Handle the different path sets
					// usages: TblColumnNode, Path fields from Columns or Fmt.SingleInstanceAggregate()
					if (path != null)
						RestrictPickerFilterPerGivenPath(colInfo.BrowserLogic, path, recordSet);
					if (colE.RestrictPerGivenPaths != null) {
						// This case is from the ECol.AddEqualityRestriction() which may include an ECol that is showing the SelectorInstance of a ForeignKey field
						foreach (ECol.RestrictPerGivenPathArg ppp in colE.RestrictPerGivenPaths)
							RestrictPickerFilterPerGivenPath(colInfo.BrowserLogic, ppp.Path, ppp.RecordSet);
					}
				}
				List<Fmt.BrowserFilterArg> filters = Fmt.GetBrowserFilters(valueType);
				if (filters != null) {
					for (int i = filters.Count; --i >= 0; ) {
						BrowseLogic.Filter filter = filters[i].FilterSpec.CreateBrowserFilter(colInfo.BrowserLogic, this);
						colInfo.BrowserLogic.AddGlobalFilter(filter);
					}
				}
				SetupAdditionalBrowsetteBindings(colInfo.BrowserLogic, leafNode);
			}

			return colInfo;
		}
		void SetupAdditionalBrowsetteBindings(BrowseLogic browsette, TblLayoutNode node) {
			// Go through the lists of value and filter bindings setting them up here without any error checking (BrowseLogic already did it)
			foreach (BrowsetteValueBind valBind in TblLayoutNode.GetBrowsetteValueBinds(node)) {
				// Value binds whose layout node id is not found in the browsette are silently
				// skipped.
				CommonLogicBase.TblLayoutNodeInfo control = (CommonLogicBase.TblLayoutNodeInfo)browsette.TblLeafNodeInfoCollection.FindById(valBind.LayoutNodeId);
				if (control != null) {
					NotifyingSource source = valBind.EditSource.GetNotifyingSource(this);
					// notify on the single instance of that control, transfer immediately
					DataAction binding = new BindingOrInitDataAction(this, source, control.CheckedControlNotifyingValue, null, null, -1);
					AddDynamicInit(binding);
				}
			}
			foreach (BrowsetteFilterBind filterBind in TblLayoutNode.GetBrowsetteFilterBinds(node)) {
				BrowseLogic.FilterParameter control = browsette.TaggedFilters[filterBind.FilterId];
				if (control != null) {
					NotifyingSource source = filterBind.EditSource.GetNotifyingSource(this);
					DataAction binding = new BindingOrInitDataAction(this, source, control, null, null, -1);
					AddDynamicInit(binding);
				}
			}
		}
		/// <summary>
		/// On return, targetedPath is unchanged when it is modifiable directly, with both outs
		/// null. It is replaced by the picker column's path when the target lies behind an
		/// editable, constrained picker, with filterPath holding the remainder. It is set to null
		/// when neither case applies.
		/// </summary>
		void TestPathOrFilterTarget(ref DBI_Path targetedPath, Int32 recordSet, out DBI_Path filterPath, out BrowseLogic pickerLogic) {
			// See if the init target is an edit buffer column, which can be changed if the user wants to
			filterPath = null;
			pickerLogic = null;
			if (RecordManager.IsPathModifiable(targetedPath, recordSet)) {
				return;
			}
			// See if the init target path exists as function of some other editable picker path, i.e. the target is not editable, but something that determines the target is.
			foreach (TblLayoutNodeInfo pi in TblLeafNodeInfoCollection) {
				TblColumnNode pc = pi.tblLayoutNode as TblColumnNode;
				// Only pickers in the same recordset whose column is constrained, and that do not
				// show references either by node or by ECol, are considered. The first matching
				// picker in collection order wins.
				if (pc != null && pc.RecordSet == recordSet && pc.Path.ReferencedColumn.IsConstrained && pi.BrowserLogic != null && Fmt.GetShowReferences(pi.tblLayoutNode) == null && Fmt.GetShowReferences(TblLayoutNode.GetECol(pi.tblLayoutNode)) == null) {
					filterPath = targetedPath.AnotherTryStripPrefix(pc.Path.PathToReferencedRow);
					if (filterPath != null) {
						targetedPath = pc.Path;
						pickerLogic = pi.BrowserLogic;
						break;
					}
				}
			}

			if (filterPath == null) {
				targetedPath = null;
				return;
			}
		}
		void SetupNewEquates() {
			// Set up all the init values that have to be set before we set up any values.

			if (TInfo.Schema == null) {
				// Without a table there is absolutely nothing meaningful you can ask for on the context of a new record of this
				// table, so we don't do any equates. The presumption is that the row/target is being ignored.
				return; // There are no new values maningful in this case
			}
			// Equates always use recordset 0.
			Int32 recordSet = 0;
			// Equates are applied for the table and then for each variant base table, and every
			// equate is set up in both directions.
			for (DBI_PathToRow prefixPath = new DBI_PathToRow(TInfo.Schema); ; ) {
				if (prefixPath.ReferencedTable.PathEquates != null) {
					foreach (DBI_Table.PathEquate e in prefixPath.ReferencedTable.PathEquates) {
						SetupSingleNewEquate(e.Left, e.Right, prefixPath, recordSet);
						SetupSingleNewEquate(e.Right, e.Left, prefixPath, recordSet);
					}
				}
				DBI_Column vbi = prefixPath.ReferencedTable.VariantBaseRecordIDColumn;
				if (vbi == null)
					break;
				prefixPath = new DBI_Path(prefixPath, vbi).PathToReferencedRow;
			}
		}
		void SetupSingleNewEquate(DBI_Path from, DBI_Path to, DBI_PathToRow prefixPath, int recordSet) {
			// The prefixPath is only provided for variant baseclasses so that we can account for the pathflips
			// as we record the from/to/recordSet in the Init()

			// Add the prefix to the From and To paths
			if (prefixPath != null) {
				from = new DBI_Path(prefixPath, from);
				to = new DBI_Path(prefixPath, to);
			}
			// for setting, we can set this row's path only if it is in the edit buffer
			DBI_Path filterPath;
			BrowseLogic pickerLogic;
			DBI_Path targeted = to;
			TestPathOrFilterTarget(ref targeted, recordSet, out filterPath, out pickerLogic);
			if (targeted != null) {
				if (filterPath == null) {
					// If the target cannot be changed, then setting one is pointless. if the source is always null,
					// then setting the target when we copy from the source amounts to setting the target always, which
					// is pointless.
					if (!to.ReferencedColumn.WriteType.SubtypeOf(NullTypeInfo.NonNullUniverse)) {
						// From doesn't change when in view-detail form (which it must in order to be meaningful since this
						// is one column we can see and this is the one referred to in the brackets) but they can change if
						// in new/recalculate mode.
						Init tb = Init.New(new PathTarget(to), new EditorPathValue(from, recordSet), null, TblActionNode.Activity.Continuous);
						// The predicate keeps a null source from clearing a value already in the
						// target.
						tb.Predicate = delegate(object o) { return o != null; }; // Don't overwirte their values with nulls
						AddDynamicInit(new BindingOrInitDataAction(this, RecordManager.GetPathNotifyingSource(from, recordSet), RecordManager.GetPathValue(to, recordSet), null, tb, -1));
					}
				} else {
					BrowseLogic.PathValueFilter[] f = pickerLogic.CreatePickerFiltersForEditor(filterPath);
					if (f != null) {
						for (int j = f.Length; --j >= 0; ) {
							AddDynamicInit(new BindingOrInitDataAction(this, RecordManager.GetPathNotifyingSource(from, recordSet), f[j].ComparisonValueParameter, null, null, -1));
						}
					}
				}
			}
		}
		void SetupRegularInits() {
			// Index -1 stands for the common InitList and is processed after all per-mode lists.
			for (int mode = InitLists.Length; --mode >= -1; ) {
				foreach (TblActionNode ia in mode >= 0 ? InitLists[mode] : InitList) {
					if (ia != null) {
						Init init = ia as Init;
						if (init != null) {
							// Path and filter targets are left to SetupPathOrFilterInits.
							// Dependent inits with such targets are likewise left out here.
							// Dependent inits are created before their parent init.
							if (!(init.InitTarget is PathOrFilterTarget)) {
								if (init.DependentInits != null) {
									foreach (Init de in init.DependentInits) {
										if (!(de.InitTarget is PathOrFilterTarget)) {
											CreateDynamicInit(de, mode);
										}
									}
								}
								CreateDynamicInit(init, mode);
							}
						} else if (!(ia is Check))
							throw new System.Exception(GeneralKeyBuilder.I("Unknown TblActionNode type"));
					}
				}
			}
		}
		void SetupPathOrFilterInits() {
			// Set up the regular initialization, building a list of the filter operand values we are initializing
			Set<BrowseLogic.FilterParameter> filterList = new Set<BrowseLogic.FilterParameter>();
			for (int mode = InitLists.Length; --mode >= -1; ) {
				foreach (TblActionNode ia in mode >= 0 ? InitLists[mode] : InitList) {
					if (ia != null) {
						Init init = ia as Init;
						if (init != null) {
							PathOrFilterTarget targetPath = init.InitTarget as PathOrFilterTarget;
							if (targetPath != null) {
								DBI_Path targeted = targetPath.PathInEditBuffer;
								DBI_Path filterPath;
								BrowseLogic pickerLogic;
								// Identify the "base path" and BrowseLogic (ie picker) involved if there is one, otherwise targeted will be set to null.
								TestPathOrFilterTarget(ref targeted, targetPath.RecordSet, out filterPath, out pickerLogic);
								if (targeted != null) {
									if (filterPath == null) {
										CreateDynamicInit(init, mode);
									} else {
										BrowseLogic.PathValueFilter[] f = pickerLogic.CreatePickerFiltersForEditor(filterPath);
										if (f != null) {
											NotifyingSource e = null;
											if (init.EnablerValue != null) {
												e = init.EnablerValue.GetNotifyingSource(this);
											}
											for (int j = f.Length; --j >= 0; ) {
												AddDynamicInit(new BindingOrInitDataAction(this, init.InitValue.GetNotifyingSource(this), f[j].ComparisonValueParameter, e, ia, mode));
												// We build an OnLoad and OnNew operation to initialize the picker filters to null
												_ = filterList.Add(f[j].ComparisonValueParameter);
											}
										}
									}
								}
							}
						} else if (!(ia is Check))
							throw new System.Exception(GeneralKeyBuilder.I("Unknown TblActionNode type"));
					}
				}
			}

			// Create the null sources that will be used with the OnLoad transfers. We must do these last as we have to not overwrite anything that we set up above when they match up
			foreach (BrowseLogic.FilterParameter control in filterList) {
				InsertDynamicInit(new BindingOrInitDataAction(this, new ConstantValue(null).GetNotifyingSource(this), control, null, OnLoadActivity, -1));
			}
		}
	}
}
