/*
 * Builds one multi-select tree list that lets the user choose which report columns are visible,
 * and stores and restores those choices through the application's customization interface.
 * SetupControls walks the table's layout nodes and creates the list control on the first eligible
 * column. It adds one tree node per column, placed by the column's label, and records each
 * column-to-node pair in the control's NodeHidingDictionary. LoadLeafNodeVisibility then turns the
 * saved per-column flags into the set of node Ids that the checked control holds, and
 * SaveLeafNodeVisibility does the reverse. The state they share is TblLeafNodeInfoCollection,
 * filled by CreateControl, and ChangesExist, which any edit of a recorded control sets and which a
 * load or save clears.
 */
namespace Dalsavik.Libraries.Presentation {
    using System.Collections.Generic;
    using System.Linq;

    using Dalsavik.Libraries.Collections;
    using Dalsavik.Libraries.TypeInfo;
    using Dalsavik.Libraries.Translation;
    using Dalsavik.Libraries.XAF.UI;

    /// <summary>
    /// Contains the controls that manage all customization data
    /// </summary>
    public class ReportFormCustomizationLogic : CommonUI.CommonFormCustomizationLogic {
        /// <summary>
        /// Protected, so callers obtain instances through Create.
        /// </summary>
        protected ReportFormCustomizationLogic(ICommonUI browseUI, Tbl tbl)
            : base(browseUI, null, false, tbl, null, true) {
        }
        /// <summary>
        /// used to create a new ReportFormCustomizationLogic
        /// </summary>
        /// <param name="reportUI">The CommonUI of the dialog that contains this logic (needed to publish errors)</param>
        public static ReportFormCustomizationLogic Create(ICommonUI reportUI, Tbl tbl) {
            return new ReportFormCustomizationLogic(reportUI, tbl);
        }
        readonly MultiDisablerIfAllEnabled SharedControlDisabler = new MultiDisablerIfAllEnabled(new SettableDisablerProperties());
        readonly MultiDisablerIfAllEnabled ReadonlySharedWriteableDisabler = new MultiDisablerIfAllEnabled(new SettableDisablerProperties(null, KB.K("This control cannot be hidden"), false));
        Dictionary<string, TblLayoutNodeInfo> ControlsByPath = new Dictionary<string, TblLayoutNodeInfo>();

        public ContainerNodeContent SetupControls() {
            var ciContents = new ContainerNodeContent(null);
            TblLayoutNodeInfo ci = null;
            KeyTreeViewManager<Node> mgr = null;
            IApplicationWithCustomizations application = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
            // The first callback decides whether a node and its children are visited. It always
            // returns true, so every node reaches the second callback, and all filtering happens
            // there.
            TInfo.Columns.TraverseLayoutNodes(n => {
                // We can make hiding of stuff one by one or by containers, either way, if you don't want a node to appear in the list,
                // make it invisible and the returns in this cause this node and its children to not appear in the list
                return true;
            }, f => {
                TblColumnNode cn = f as TblColumnNode;
                // Only visible column nodes that carry a label get a tree entry. Variable nodes
                // are skipped as well.
                if (f.Visibility != Tbl.Visibilities.Visible || cn == null || f is TblVariableNode || cn.Label == null)
                    return;
                CustomizationOptions customizationOptions = TblLayoutNode.GetCustomizationOptions(cn);
                // Columns marked HideableButNoUI never enter NodeHidingDictionary, so load and
                // save never read or write their stored visibility.
                if (customizationOptions != null && customizationOptions.HidingOption == CustomizationOptions.HidingOptions.HideableButNoUI)
                    return;

                // The list control is created only when the first column passes the filters. A
                // table with no such column yields an empty ContainerNodeContent and no control,
                // and mgr stays null.
                if (ci == null) {
                    // The creator builds a multiple-row list over the unbound node's set type. The
                    // checked control's Value is therefore a Set<object>, which load fills with
                    // node Ids and save reads back.
                    ci = CreateControl(TblUnboundControlNode.New(KB.K("Report Fields"), new SetTypeInfo(false, ObjectTypeInfo.NonNullUniverse, 0), new TblLayoutNode.ICtorArg[] { Fmt.SetCreator((CommonLogic logicObject, TblLeafNode leafNode, TypeInfo typeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) => logicObject.CommonUI.UIFactory.CreateList(((TblUnboundControlNode)leafNode).ReferencedType, writeableDisabler, UIListStyles.MultipleRowValue, enabledDisabler))
                    }), null, null);

                    ciContents.Add(ci);
                    // The tree manager drives the same control that ci wraps. Because mgr and ci
                    // are assigned together, later iterations can rely on both being non-null.
                    mgr = new KeyTreeViewManager<Node>(CommonUI.UIFactory, (ITreeStructuredListComboControl)ci.UncheckedControl, false);
                    mgr.UseDistinctListIdDictionary(ObjectTypeInfo.NonNullUniverse);
                    // Root Nodes are for display purposes and don't represent some part of the data being customized
                    mgr.ExpandableRootNodes = true;
                }
                // The node is placed by the column's label. The factory supplies each new Node
                // collapsed.
                Node newNode = mgr.MakeNode(f.Label, (Key text, Key fulltext) => {
                    Node result = new Node(text, fulltext);
                    result.Expanded = false;
                    return result;
                });
                // Linking the column makes the node enabled, gives it no tip and marks it
                // significant. Nodes that never get a SearchValue report the opposite.
                newNode.SearchValue = cn;                
                // Dictionary.Add throws if the same column node is met twice. This map is the only
                // link that load and save use between columns and tree entries.
                ci.NodeHidingDictionary.Add(cn, newNode);
            });

            if (ci != null) {
                ITreeStructuredListComboControl tlcc = (ITreeStructuredListComboControl)ci.UncheckedControl;
                // The count returned by CleanRows becomes the preferred height in lines, and at
                // least one line is always shown.
                tlcc.PreferredLineCount = mgr.CleanRows();
                tlcc.MinLineCount = 1;
            }
            // Loading runs after the control exists, so its checked set is seeded from saved
            // settings. Because ChangesExist is cleared afterwards, setting the value here does
            // not count as a user change.
            LoadLeafNodeVisibility();
            return ciContents;
        }


        /// <summary>
        /// Creates the control for a leaf node and records it so changes to it mark the customization as changed
        /// </summary>
        /// <param name="leafNode">The <see cref="TblLeafNode"/> which is the definition for the current control.</param>
        /// <param name="settingsContainer">The <see cref="Settings.Container"/> associated with this control.</param>
        /// <param name="labelContext"> A <see cref="Key"/> that specifies the context for the columns e.g. foreign key reference</param>
        /// <returns>A <see cref="TblLayoutNodeInfo"/> containing information about the newly-created control.</returns>
        public TblLayoutNodeInfo CreateControl(TblLeafNode leafNode, Settings.Container settingsContainer, Key labelContext = null) {
            TypeInfo typeInfo = leafNode.ReferencedType;
            Fmt fmt = new Fmt(typeInfo, null, new CtorArgCollection[] { leafNode });
            // This control gets its own new MultiDisablerIfAllEnabled rather than one of the
            // shared disablers.
            var result = (TblLayoutNodeInfo)CommonUI.CreateControl(leafNode, typeInfo, fmt, null, new MultiDisablerIfAllEnabled(), null, labelContext);
            // When no control can be built, an empty-control info is returned. It is neither added
            // to TblLeafNodeInfoCollection nor given a change handler, so load and save ignore it.
            if (result == null)
                return (TblLayoutNodeInfo)CommonUI.CreateInfoForEmptyControl(leafNode);
            // Registering the control here is what makes it visible to LoadLeafNodeVisibility and
            // SaveLeafNodeVisibility.
            TblLeafNodeInfoCollection.Add(result, fmt);
            result.CheckedControl.Notify += () => { ChangesExist = true; };
            return result;
        }

        /// <summary>
        /// This abstract class provides logic for manipulating controls that represent layout controls for the purposes of settings customization
        /// </summary>
        public abstract class TblLayoutNodeInfo : CommonLogicBase.TblLayoutNodeInfo {
            /// <summary>    
            /// Used to store a <see cref="Node"/> as the value corresponding to a <see cref="TblLeafNode"/> index     
            /// The control keeps track of its own state which is associated with the node which is hidden or not.
            /// </summary>
            public Dictionary<TblLeafNode, Node> NodeHidingDictionary = new Dictionary<TblLeafNode, Node>();

            /// <summary>
            /// Standard constructor for a TblLayoutNodeInfo
            /// </summary>
            /// <param name="definingLayoutNode">The <see cref="TblLayoutNode"/> associated with this <see cref="TblLayoutNodeInfo"/></param>
            public TblLayoutNodeInfo(TblLayoutNode definingLayoutNode) : base(definingLayoutNode) {
            }
            /// <summary>
            /// Constructor for TblLayoutNodeInfo that is primarily used for Combine
            /// </summary>
            /// <param name="rowContents">The <see cref="TblLayoutNodeInfo"/> associated with this <see cref="TblLayoutNodeInfo"/></param>
            public TblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent rowContents) : base(rowContents) {
            }
        }
        /// <summary>
        /// A tree node representing a report column whose visibility can be customized
        /// </summary>
        public class Node : KeyTreeViewManager<Node>.Node, IDisablerProperties {
            /// <summary>
            /// key which is the descriptive text which we're hiding/showing
            /// </summary>
            public readonly string Id;

            /// <summary>
            /// Stores a corresponding leaf node for an instance of customization
            /// </summary>
            public TblLeafNode SearchValue;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="text"><see cref="Key"/>text in this case the path of the node which is an opaque string</param>
            /// <param name="fullText">A <see cref="Key"/> used to uniquely identify this node</param>
            public Node(Key text, Key fullText)
                : base(text, fullText) {
                // By default all nodes are to be visible in the customization control, but this flag is used to indicate the on/off state of the non-contained item
                Expanded = false;
                // Remember that text here is the text that will be seen by the user, fullText is what we use to refer to the node
                // Hint: Don't change either after the Node is given to the tree view manager
                Id = fullText.IdentifyingName;
            }
            /// <summary>
            /// The tip shown when no column is associated with this node.
            /// </summary>
            public Key Tip {
                get {
                    // A node linked to a column has no tip. Only unlinked nodes explain
                    // themselves.
                    if (SearchValue != null)
                        return null;

                    return KB.K("There is no value associated with this entry");
                }
            }
            /// <summary>
            /// The Enabled state is encapsulated within the search context (the corresponding column) but is used to set the tip.
            /// </summary>
            public bool Enabled {
                get {
                    return SearchValue != null;
                }
            }
            /// <summary>
            /// we don't use this aspect of the Node and so don't make it live.
            /// </summary>
            public event IEnabledChangedEvent EnabledChanged {
                add {
                }
                remove {
                }
            }
            /// <summary>
            /// returns true when a column has been assigned
            /// </summary>
            public override bool IsSignificant {
                get {
                    return SearchValue != null;
                }
            }
            /// <summary>
            /// Returns a value ready for comparison to ones already in the tree
            /// </summary>
            protected override object ListId {
                // Because ListId is the Id, the checked control's value holds these Id strings,
                // not Node objects. Both load and save therefore compare by Id.
                get {
                    return Id;
                }
            }
        }

        /// <summary>
        /// Saves the visibility of each column as chosen in the customization control.
        /// </summary>
        public override void SaveLeafNodeVisibility() {
            // When the application lacks the customization interface nothing is stored, but
            // ChangesExist is still cleared.
            IApplicationWithCustomizations application = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
            if (application != null) {
                foreach (TblLayoutNodeInfo tlni in TblLeafNodeInfoCollection) {
                    // Get the value of the checked control to determine which controls should be "visible"
                    Set<object> visibleNodes = ((Set<object>)tlni.CheckedControl.Value).Clone();
                    // Each column's flag is true exactly when its node's Id is in the checked set.
                    // Every column in the map is written, including ones the user did not touch.
                    foreach (TblLeafNode column in tlni.NodeHidingDictionary.Keys) {
                        // Record the visibility of this column
                        application.SetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(column), visibleNodes.Contains(tlni.NodeHidingDictionary[column].Id));
                    }
                }
                // Tell the application that the customizations changed
                application.FormCustomizationChanged();
            }
            // Nothing left to save
            ChangesExist = false;
        }

        /// <summary>
        /// Loads the saved visibility of each column into the customization control.
        /// </summary>
        public override void LoadLeafNodeVisibility() {
            // When the customization interface is missing, the control keeps whatever value it
            // already has.
            IApplicationWithCustomizations application = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
            if (application != null) {
                foreach (TblLayoutNodeInfo tlni in TblLeafNodeInfoCollection) {
                    // Start with all nodes visible
                    Set<object> visibleNodes = new Set<object>(tlni.NodeHidingDictionary.Values.Select(o => o.Id));
                    // Example: with columns A, B and C, where B and C are stored as hidden and C
                    // is NotHideable, the set starts as {A,B,C}. It loses B and keeps C, giving
                    // {A,C}.
                    foreach (TblLeafNode column in tlni.NodeHidingDictionary.Keys) {
                        CustomizationOptions customizationOptions = (TblLayoutNode.GetCustomizationOptions(column));
                        // always make non-hideable things visible
                        if (customizationOptions != null && customizationOptions.HidingOption == CustomizationOptions.HidingOptions.NotHideable)
                            continue;
                        // the default visibility is visible so we don't need to explicitly set the customized control
                        if (application.GetReportLeafNodeVisibility(LeafNodeVisibilityIdentification(column)))
                            continue;
                        // Only columns stored as hidden and allowed to hide are removed from the
                        // all-visible starting set.
                        visibleNodes.Remove(tlni.NodeHidingDictionary[column].Id);
                    }
                    // Use the visible Nodes to set the value on the node checking control 
                    tlni.CheckedControl.Value = visibleNodes;
                }
            }
            // This is cleared after the value is assigned, so any Notify raised by that assignment
            // is not left behind as a pending change.
            ChangesExist = false;
        }
    }

}
