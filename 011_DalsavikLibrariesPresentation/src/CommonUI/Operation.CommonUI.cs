using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Service;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.CommonUI {
	/// <summary>
	/// Common base logic for customizing a single form for a user
	/// </summary>
	public abstract class CommonFormCustomizationLogic : CommonLogic, ICommonFormCustomizationLogic {
		protected CommonFormCustomizationLogic(ICommonUI commonUI, XAFClient db, bool takeDBCustody, Tbl tInfo, Settings.Container settingsContainer, bool callEditorsModally = true) : base(commonUI, db, takeDBCustody, tInfo, settingsContainer, callEditorsModally) {
		}
		/// <summary>
		/// The implementation of CreateAndBindLeafNode that provides a control
		/// </summary>
		protected TblLayoutNodeInfoBase CreateAndBindControl(TblLeafNode leafNode, TraversalVisibility visibility, Key labelContext) {
			// Hidden or custom-layout fields get no customization control, so returning null
			// leaves them out of every collection below.
			if (visibility != TraversalVisibility.Normal) {
				// No UI for fields that we want hidden or those originating in custom layout specifications (which don't support layout customization)
				return null;
			}
			// Use the TblLayoutNodeInfo we already built to create the control
			CustomizationOptions customizationOptions = TblLayoutNode.GetCustomizationOptions(leafNode);
			CustomizationOptions.HidingOptions hidingOption = (customizationOptions != null) ? customizationOptions.HidingOption : CustomizationOptions.HidingOptions.Normal;
			if (hidingOption == CustomizationOptions.HidingOptions.HideableButNoUI) {
				// We don't have any UI for fields the customizer does not want users to change, except in the browser window where
				// all fields default to shown but are disabled except the ones customizers want to be able to change.
				return null;
			}
			TblValueNode vn = leafNode as TblValueNode;
			TblLayoutNodeInfo tni = null;
			// Tell the Fmt and the label control what table column they're for (need to cater for Etbl and FK values).
			// Use ECol or DCol of the leafNode if available, else use that from the Fk or Etbl
			// Note that the TblValueNode UIContext overrules all of these.
			CtorArgCollection fmtCols = (CtorArgCollection)TblLayoutNode.GetECol(leafNode) ?? TblLayoutNode.GetDCol(leafNode);
			Fmt newFmt = new Fmt(leafNode.ReferencedType, vn != null ? vn.ReferencedValue : null, new CtorArgCollection[] { leafNode, fmtCols });
			// Even those we show (because they are controllable) we don't want to have changed at runtime because they may change
			// (e.g. the current Language changing) and add a DataRequirementSource to old CommonUI Form logic that does not repopulate the control
			// and changes to any attribute Control which is cached within another such as the defaultenabled within the check box requiring corresponding changes to be made to any containing groupbox)
			// so to be safe we will just treat these controls as limited UI to avoid (or support in the future) risking adding a single form level reset callback to the attribute provider
			tni = (TblLayoutNodeInfo)CommonUI.CreateControl(leafNode, leafNode.ReferencedType, newFmt, null, SharedControlDisabler, hidingOption == CustomizationOptions.HidingOptions.NotHideable ? ReadonlySharedWriteableDisabler : null, labelContext, null);
			if (tni == null) {
				return null;
			}
			// The control must be in the collection before save and load run, because both only
			// walk this collection.
			TblLeafNodeInfoCollection.Add(tni, newFmt);
			tni.CheckedControl.Notify += delegate () { ChangesExist = true; };

			// Look for an equivalent control already created for the same layout path.
			string hidingPath = LeafNodeVisibilityIdentification(leafNode, null);
			// Only the first control for a path keeps NodeHidingPath. Later duplicates are
			// cleared, so each path is saved and loaded once, while the channels keep all copies
			// showing the same value.
			if (ControlsByPath.TryGetValue(hidingPath, out var couldBeEquivalentControl)) {
				/* DuplicateForNewInstance clones of a UI creates separate but equivalent controls for common fragments of
				 * the layout, i.e. (foreach subview of a browser UI) where the browser is all collapsed up into a single form
				 * and has all node (but not controls) mapped into it.
				 * To ensure the controls always reflect the same state (both inject and extract) we set this up such that any
				 * change to the value copies the value to the control for all the other known equivalent controls, and the
				 * first time any control injects (setting values during DuplicateForNewInstance) we arrange for the later
				 * control to copy the injected value to all the previous controls in the same way.
				 * The end effect is that they always contain the same value, regardless of any control injections or value changes.
				 */
				tni.NodeHidingPath = null;
				// There are copy channels in both directions; CopyIfDifferent stops the pair
				// notifying each other endlessly.
				var cToCTc = new CopyIfDifferentChannel(tni.CheckedControlNotifyingValue, couldBeEquivalentControl.CheckedControlNotifyingValue);
				tni.CheckedControlNotifyingValue.Notify += delegate () { cToCTc.Transfer(); };
				var cTocC = new CopyIfDifferentChannel(couldBeEquivalentControl.CheckedControlNotifyingValue, tni.CheckedControlNotifyingValue);
				couldBeEquivalentControl.CheckedControlNotifyingValue.Notify += delegate () { cTocC.Transfer(); };
			} else {
				tni.NodeHidingPath = hidingPath;
				ControlsByPath.Add(tni.NodeHidingPath, tni);
			}
			return tni;
		}

		public virtual void SaveLeafNodeVisibility() {
			var appWithCustomization = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			foreach (TblLayoutNodeInfo tni in TblLeafNodeInfoCollection) {
				// Skips duplicate controls; their value mirrors the control that owns the path.
				if (tni.NodeHidingPath != null) {
					appWithCustomization.SetTblLeafNodeVisibility(tni.NodeHidingPath, (bool)tni.CheckedControl.Value);
				}
			}
			// Inform the backstore that it needs to update its own states
			appWithCustomization.FormCustomizationChanged();
			ChangesExist = false;
		}
		public virtual void LoadLeafNodeVisibility() {
			var appWithCustomization = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			foreach (TblLayoutNodeInfo tni in TblLeafNodeInfoCollection) {
				var customizationOptions = TblLayoutNode.GetCustomizationOptions(tni.tblLayoutNode);
				var hidingOption = (customizationOptions != null) ? customizationOptions.HidingOption : CustomizationOptions.HidingOptions.Normal;
				if (tni.NodeHidingPath != null) {
					// NotHideable fields are always forced visible, whatever has been stored.
					tni.CheckedControl.Value = ((hidingOption == CustomizationOptions.HidingOptions.NotHideable) || appWithCustomization.GetTblLeafNodeVisibility(tni.NodeHidingPath));
				}
			}
			ChangesExist = false;
		}

		/// <summary>
		/// Track the existence of changes in the customization controls
		/// </summary>
		public bool ChangesExist {
			get {
				return pChangesExist;
			}
			set {
				// The two disablers are opposites: with changes pending, applying is allowed and
				// the "unapplied" state is flagged; with none, it is the reverse.
				pChangesExist = value;
				NothingToApplyDisabler.Enabled = pChangesExist;
				YouHaveChangesToApplyDisabler.Enabled = !pChangesExist;
			}
		}
		private bool pChangesExist;

		/// <summary>
		/// Shared host UI control  between the multiple instances (browsing or editing, multiple) of CommonUI, used to track the disabling of the controls we create
		/// as a group that can be dis/enabled together.
		/// </summary>
		private readonly MultiDisablerIfAllEnabled SharedControlDisabler = new MultiDisablerIfAllEnabled(new SettableDisablerProperties());
		private readonly MultiDisablerIfAllEnabled ReadonlySharedWriteableDisabler = new MultiDisablerIfAllEnabled(new SettableDisablerProperties(null, KB.K("This control cannot be hidden"), false));
		/// <summary>
		/// Only this form does visual controls that utilize these
		/// </summary>
		public SettableDisablerProperties NothingToApplyDisabler = new SettableDisablerProperties(null, KB.K("You have no customizations to apply"), false);
		public SettableDisablerProperties YouHaveChangesToApplyDisabler = new SettableDisablerProperties(null, KB.K("You have unapplied customizations"), false);

		/// <summary>
		/// Keyed by the layout hiding path; it holds the first control created for each path, which
		/// the later equivalents link to.
		/// </summary>
		private Dictionary<string, TblLayoutNodeInfo> ControlsByPath = new Dictionary<string, TblLayoutNodeInfo>();

		public new abstract class TblLayoutNodeInfo : CommonLogicBase.TblLayoutNodeInfo {
			/// <summary>
			/// Establishes a TblLayoutNodeInfo for a leaf node.
			/// </summary>
			public TblLayoutNodeInfo(TblLayoutNode definingLayoutNode) : base(definingLayoutNode) {
			}
			/// <summary>
			/// Established a TblLayoutNodeInfo for an embedded container.
			/// </summary>
			public TblLayoutNodeInfo(ContainerNodeContent rowContents) : base(rowContents) {
			}
			/// <summary>
			/// Null for duplicate controls that mirror the first control for the same path; only
			/// non-null paths are saved or loaded.
			/// </summary>
			public string NodeHidingPath;
		}
	}
}
