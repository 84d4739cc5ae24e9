using System.Text;
using System.Collections.Generic;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.CommonUI;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DataFlow;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Builds the column visibility checkboxes for a browse customization dialog and loads and
	/// saves their state through the application's customization store.
	/// </summary>
	public class BrowseFormCustomizationLogic : CommonFormCustomizationLogic {
		public interface IBrowseFormCustomizationUI : ICommonUI, ICommonUIBase {
			IBasicInputControl AddListColumn(Key label, BTbl.ListColumnArg.Contexts contexts);
			void AddPanelDrilldown(Set<Key> labels, Tbl referencedTbl);
		}
		protected IBrowseFormCustomizationUI BrowseUI {
			get {
				return (IBrowseFormCustomizationUI)CommonUI;
			}
		}
		protected BrowseFormCustomizationLogic(IBrowseFormCustomizationUI browseUI, Tbl tbl):base(browseUI, null, false, tbl, null, true) {
		}
		public static BrowseFormCustomizationLogic Create(IBrowseFormCustomizationUI browseUI, Tbl tbl) {
			return new BrowseFormCustomizationLogic(browseUI, tbl);
		}
		public void CreateListAndColumns() {
			BTbl btbl = BTbl.Find(this.TInfo);

			if (btbl.ListColumnArgs != null) {
				foreach (BTbl.ListColumnArg colarg in btbl.ListColumnArgs) {
					// Keeps only columns whose contexts include something beyond the context mask
					// other than the main browse.
					if ((colarg.Context & (~(BTbl.ListColumnArg.Contexts.DisplayMask & ~BTbl.ListColumnArg.Contexts.List))) != 0) {
						CustomizationOptions co = TblLayoutNode.GetCustomizationOptions(colarg);
						CustomizationOptions.HidingOptions hiding = co == null? CustomizationOptions.HidingOptions.Normal : co.HidingOption;
						// HideableButNoUI columns get no checkbox and so are never loaded or saved
						// here.
						if (hiding != CustomizationOptions.HidingOptions.HideableButNoUI) {
							ColumnInfo ci = new ColumnInfo(hiding, BrowseUI.AddListColumn(colarg.Label, colarg.Context));
							// Any checkbox change marks the dialog as having unsaved changes.
							ci.Control.Notify += delegate () { ChangesExist = true; };
							IApplicationWithCustomizations app = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
							// A listview cell value is perhaps different from a control at an input node to
							// the same database column (these can have different names on each view) because
							// their names are prefixed differently.
							// However the customizer wants to customize the same thing in both places, so
							// construct a Tbl view relative name from the values and make the Tbl the prefix
							StringBuilder b = new StringBuilder();
							b.Append(this.TInfo.Identification.VisibilityIdentification);
							// The path is the Tbl's visibility identification followed by the
							// column's Tbl relative name, so columns reached through different
							// views match when they name the same node.
							colarg.AddTblRelativeNodeName(b);
							string nodeHidingPath = b.ToString();
							ColumnInfo other;
							// Only the first column with a given path keeps it and is stored;
							// later duplicates are linked to that one and save nothing themselves.
							if (ControlsByPath.TryGetValue(nodeHidingPath, out other)) {
								// Remove the path, as we are using this one instead
								ci.NodeHidingPath = null;
								// If the value changes in one context and these are dependent, they should stay in sync anyway and only set the value of the other if they are different.
								CopyIfDifferentChannel copyToOldChannel = new CopyIfDifferentChannel(ci.CheckedControlNotifyingValue, other.CheckedControlNotifyingValue);
								// Each direction copies only when the values differ, so a change
								// echoed back finds them equal and the two notifications do not
								// loop.
								ci.CheckedControlNotifyingValue.Notify += delegate () { copyToOldChannel.Transfer(); };
								// And the opposite to ensure symmetry
								CopyIfDifferentChannel copyToNewChannel = new CopyIfDifferentChannel(other.CheckedControlNotifyingValue, ci.CheckedControlNotifyingValue);
								other.CheckedControlNotifyingValue.Notify += delegate () { copyToNewChannel.Transfer(); };
							}
							else {
								ci.NodeHidingPath = nodeHidingPath;
								bool suppressed = ci.Control.SuppressNotification;
								// Dictionary.Add throws on a duplicate key; the TryGetValue check
								// above keeps it from being reached twice with one path.
								ControlsByPath.Add(nodeHidingPath, ci);
							}
						}
					}
				}
				// Loads the saved state only after every column exists, so linked duplicates take
				// the value through their copy channels.
				LoadLeafNodeVisibility();
			}
		}

		private Dictionary<string, ColumnInfo> ControlsByPath = new Dictionary<string, ColumnInfo>();
		private class ColumnInfo {
			public readonly CustomizationOptions.HidingOptions Hiding;
			public readonly IBasicInputControl Control;
			public string NodeHidingPath;
			public ColumnInfo(CustomizationOptions.HidingOptions hiding, IBasicInputControl control) {
				this.Control = control;
				this.Hiding = hiding;
			}
			private NotifyingValue pCheckedControlNotifyingValue;
			public NotifyingValue CheckedControlNotifyingValue {
				get {
					// Created on first use and then reused, so both copy channels of a linked pair
					// subscribe to the same value object.
					if (pCheckedControlNotifyingValue == null)
						pCheckedControlNotifyingValue = new ControlNotifyingValue(Control);
					return pCheckedControlNotifyingValue;
				}
			}
		}

		public void CreatePanelDrilldownButtons() {
			CompositeTbl compositeTbl = TInfo as CompositeTbl;
			if (compositeTbl != null) {
				// We need to generate one drilldown button per Tbl used.
				// Note that even though we do not know whether the simple tbl views have Edit linkage to the composite tbl views (and in fact it is possible that
				// some of the complex ones do and not others) this does not matter for the customization dialog since it alters customization of everything to
				// which it is linked.
				Dictionary<Tbl, Set<Key>> TblViews = new Dictionary<Tbl, Set<Key>>();
				// Collect up the compositetbls, and the simple Tbl labels they contain
				foreach (CompositeView tv in compositeTbl.TblViews) {
					// Views without identification or Edit linkage get no button; composite views
					// sharing an EditTbl share one button with several labels.
					if (tv.Identification != null && tv.HasEditLinkage) {
						Set<Key> s;
						if (!TblViews.TryGetValue(tv.EditTbl, out s))
							TblViews.Add(tv.EditTbl, s = new Set<Key>());
						s.Add(tv.Identification.Compose("Customize {0}"));
					}
				}
				// Generate a UI for each one found.
				foreach (KeyValuePair<Tbl, Set<Key>> p in TblViews)
					BrowseUI.AddPanelDrilldown(p.Value, p.Key);
			}
			else {
				Set<Key> labels = new Set<Key>();
				labels.Add(TInfo.Identification.Compose("Customize {0}"));
				BrowseUI.AddPanelDrilldown(labels, TInfo);
			}
		}

		public override void SaveLeafNodeVisibility() {
			IApplicationWithCustomizations app = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			foreach (ColumnInfo ci in ControlsByPath.Values) {
				// A null path marks a linked duplicate, whose value is saved through the first
				// column holding that path.
				if (ci.NodeHidingPath != null)
					app.SetListColumnVisibility(ci.NodeHidingPath, (bool)ci.Control.Value);
			}
			base.SaveLeafNodeVisibility();
		}

		public override void LoadLeafNodeVisibility() {
			IApplicationWithCustomizations app = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
			foreach (ColumnInfo ci in ControlsByPath.Values) {
				if (ci.NodeHidingPath != null)
					ci.Control.Value = ci.Hiding == CustomizationOptions.HidingOptions.NotHideable || app.GetListColumnVisibility(ci.NodeHidingPath);
			}
			base.LoadLeafNodeVisibility();
		}
	}
}
