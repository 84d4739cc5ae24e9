#nullable enable
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// This code is an extension of the EditLogic class that deals with setting up the visible control layout based on permissions.
	/// </summary>
	public partial class EditLogic {
		// This is an editor which allows options to vetotry to prevent multi-record changes from going through.
		void ValueCountChanged() {
			// In New mode, when a second field holds more than one value, both that field and the
			// earlier one are flagged. In any other mode, every multi-valued field is flagged.
			// CurrentMultiValueInfo ends as the last field with a value count other than 1, or
			// null if there is none.
			CurrentMultiValueInfo = null;
			foreach (TblLayoutNodeInfo ni in TblLeafNodeInfoCollection) {
				// We only vet nodes that participate in MultiRecordMultipleValueData
				if (ni.MultiValueSelector != null) {
					// Each field's status is cleared first, so a flag from an earlier call never
					// stays on.
					ni.MultiValueWrapper!.SetContextualValueStatus(null);
					if (ni.MultiValueSelector.ValueCount != 1) {
						if (EditMode != EdtMode.New) {
							ni.MultiValueWrapper!.SetContextualValueStatus(MultiValueNotAllowedInMode);
						} else if (CurrentMultiValueInfo != null) {
							CurrentMultiValueInfo.MultiValueWrapper!.SetContextualValueStatus(OnlyOneMultiValueAllowed);
							ni.MultiValueWrapper!.SetContextualValueStatus(OnlyOneMultiValueAllowed);
						}
						CurrentMultiValueInfo = ni;
					}
				}
			}
		}
		public void DiscardMultipleValues() {
			foreach (TblLayoutNodeInfo ni in TblLeafNodeInfoCollection) {
				// We only vet nodes that participate in MultiRecordMultipleValueData
				if (ni.MultiValueSelector != null) {
					ni.MultiValueSelector.DiscardOtherValues();
				}
			}
		}

		public CommonLogicBase.ContainerNodeContent SetupControls() {
			var applc = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			return TraverseLayoutNodesCreatingControls(null, TInfo.Columns, delegate (TblLayoutNode node, CommonLogicBase.TraversalVisibility visibility) {
				// Nodes with no column collection are left out. A leaf that the enabled
				// customization turns off is hidden. Otherwise a node stays normal only if its
				// parent is normal and its own flags are NormalVisibility.
				return TblLayoutNode.GetECol(node) == null
					? CommonLogicBase.TraversalVisibility.Omit
					: node is TblLeafNode leaf && applc != null && applc.Enabler.Enabled && !applc.GetTblLeafNodeVisibility(LeafNodeVisibilityIdentification(node, null)) ? CommonLogicBase.TraversalVisibility.Hide
					: visibility == CommonLogicBase.TraversalVisibility.Normal && node.Visibility == Tbl.Visibilities.Visible ? CommonLogicBase.TraversalVisibility.Normal
					: CommonLogicBase.TraversalVisibility.Hide;
			}, delegate (TblLeafNode leafNode, CommonLogicBase.TraversalVisibility nodeVisibility, Key labelContext) {
				return CreateAndBindControl(leafNode, nodeVisibility, labelContext);
			}, CommonLogicBase.TraversalVisibility.Normal, null);
		}

		// changeEnabler.Add stuff for each Write restriction on referencePath (and pathToValue is referencePath.ReferencedColumn
		// NOTE: the paths from path have been provided as contextual overrides to the path clients should use to descend to
		// referencePath to get to desired rows.
		void RestrictControlWriteabilityPerGivenPath(MultiDisablerIfAllEnabled changeEnabler, DBI_Path referencePath, int referenceRecordSet) {
			// No write restrictions on the column means no disablers are added.
			var wrests = referencePath.ReferencedColumn.WriteRestrictions;
			if (wrests == null)
				return;
			for (int i = wrests.Count; --i >= 0;) {
				var wrestI = wrests[i];
				if (wrestI.IsRestrictionApplicableBasedOnDerivation(referencePath)) {
					DBI_Path pathToFlag = new DBI_Path(referencePath.PathToContainingRow, wrestI.PathToFlag);
					// There are potentially different disablers for the different 'flags' that might turn off writing.
					// RestrictionBasedDisablers might be null if we're not actually creating controls (e.g. XML generation)
					if (RestrictionBasedDisablers == null) {
						RestrictionBasedDisablers = new();
					}
					if (!RestrictionBasedDisablers.TryGetValue(pathToFlag, out IDisablerProperties? restrictionBasedDisabler)) {
						restrictionBasedDisabler = new RestrictionBasedDisabler(this, wrestI, pathToFlag, referenceRecordSet);
						RestrictionBasedDisablers[pathToFlag] = restrictionBasedDisabler;
					}
					changeEnabler.Add(restrictionBasedDisabler);
				}
			}
		}

		/// <summary>
		/// Given a path in a table with it's filter pickerData,
		/// add filters to the picker to apply restrictions of the form
		/// if (referencePath.ReferencedColumn==column-mentioned-in-pathToValue-of-wrest) applyfilter/>
		/// to pickerData. The effects of this function are not undone by anything other than forgetting this EditLogic instance.
		/// </summary>
		static void RestrictPickerFilterPerGivenPath(BrowseLogic pickerData, DBI_Path referencePath, int referenceRecordSet) {
			var wrests = referencePath.ReferencedColumn.WriteRestrictions;
			if (wrests == null)
				return;
			for (int i = wrests.Count; --i >= 0;) {
				var wrestI = wrests[i];
				// Only restrictions whose flag column is the referenced column itself filter the
				// picker, which differs from the control case above.
				if (wrestI.PathToFlag.Column == referencePath.ReferencedColumn && wrestI.IsRestrictionApplicableBasedOnDerivation(referencePath)) {
					pickerData.CreatePickerRestrictionsForEditor(wrestI);
				}
			}
		}
	}
}
