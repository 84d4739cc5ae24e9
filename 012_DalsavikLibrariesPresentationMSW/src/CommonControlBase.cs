using System;
using System.Collections.Generic;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// This abstract class defines the functionality underlying any CommonControl
	/// </summary>
	public abstract class CommonControlBase : PanelProxy, ICommonUIBase {
		#region IDisposable Members

		/// <summary>
		/// Every object added here is disposed with this control, after the base panel has closed;
		/// the logic object is added whenever LogicObject is assigned.
		/// </summary>
		protected List<IDisposable> ObjectsToDispose = new List<IDisposable>();

		// Allow extended finalization when we know there is something to cleanup
		protected override void Dispose(bool disposing) {
			if (disposing) {
				base.Dispose(true); // must do this first for an orderly close (we depend on the MSWindows object's item being present whilst
				// disposing of our own contents.
				foreach (IDisposable iDisposable in ObjectsToDispose)
					iDisposable.Dispose();
			}
			else
				base.Dispose(false);
		}

		#endregion
		/// <summary>
		/// The panel is created by the factory before the base constructor runs, so UIFactory is
		/// set only after the panel exists.
		/// </summary>
		protected CommonControlBase(UIFactory uiFactory, IDisablerProperties enabler)
			: base(uiFactory.CreatePanel(enabler)) {
			UIFactory = uiFactory;
		}
		public CommonLogicBase LogicObject {
			get {
				return pLogicObject;
			}
			set {
				pLogicObject = value;
				// Each assignment adds the value to the dispose list, so assigning the same logic
				// object twice disposes it twice, and a replaced one is still disposed.
				ObjectsToDispose.Add(value);
			}
		}
		private CommonLogicBase pLogicObject;
		/// <summary>
		/// Requires LogicObject to be set; there is no fallback session.
		/// </summary>
		protected XAFClient DB {
			get {
				return LogicObject.DB;
			}
		}
		public UIFactory UIFactory {
			get;
			private set;
		}
		#region ICommonUI Members

		/// <summary>
		/// Create a UI control from the specification of the leafnode
		/// </summary>
		/// <param name="leafNode">The TblLeafNode that we want to create a control for</param>
		/// <param name="fmt">The Fmt object for the leaf node</param>
		/// <param name="settingsContainer">The Container for our isolated settings item.</param>
		/// <param name="labelContext">The context for labels that serves to resolve labels that are "relative".</param>
		public virtual CommonLogicBase.TblLayoutNodeInfoBase CreateControl(TblLeafNode leafNode, TypeInfo.TypeInfo referencedType, Fmt fmt, Settings.Container settingsContainer, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler, Key labelContext, Key labelSuffix = null) {
			// The suffix is prefixed before the context is stripped, so the stripping sees the
			// combined key.
			Key label = leafNode.Label;
			if (labelSuffix != null)
				label = XKey.New(labelSuffix, label);
			label = XKey.StripContext(label, labelContext);
			IControl geometricControl = null;
			// Starts as the control's own session and is replaced only when a custom session table
			// applies to a browsette.
			XAFClient xSN = DB;
			if (Fmt.HasCreator(fmt))
				geometricControl = Fmt.Create(UIFactory, LogicObject, leafNode, referencedType, enabledDisabler, writeableDisabler, ref label, fmt, settingsContainer);
			else {
				Fmt.ShowReferencesArg showReferences = Fmt.GetShowReferences(fmt);
				if (showReferences != null) {
					Tbl browsetteTbl = showReferences.BasisTbl;
					// A browsette is built only for an available table the session may read;
					// otherwise no control results and null is returned.
					if (browsetteTbl.Visibility == Tbl.Visibilities.Visible && browsetteTbl.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View).Enabled) {
						CustomSessionTbl customSessionTbl = CustomSessionTbl.Find(browsetteTbl);
						bool takeCustody = false;
						if (customSessionTbl != null)
							xSN = customSessionTbl.CreateCustomSession(xSN, (browsetteTbl.Schema == null) ? null : browsetteTbl.Schema.Database, out takeCustody);
						geometricControl = CreateBrowsette(leafNode, showReferences, ref label, browsetteTbl, settingsContainer, xSN, takeCustody, enabledDisabler, Fmt.GetExport(fmt));
					}
				}
				else {
					// We specifically use referencedType rather than allowedtypes[0] so we can have formatted types
					// passed to ourselves, but generate "normal' controls for their display without trying to look
					// them up in the not-finished-loading collection of formatted types.
					if (writeableDisabler != null)
						geometricControl = XAFControls.CreateXAFControl(UIFactory, xSN, referencedType, enabledDisabler, writeableDisabler, ref label, fmt, settingsContainer);
					else
						geometricControl = XAFControls.CreateXAFDisplayControl(UIFactory, xSN, referencedType, enabledDisabler, fmt, settingsContainer, ref label);
				}
			}
			// Null means nothing could be shown, such as an unreadable browsette, so no layout
			// info is produced.
			if (geometricControl == null)
				return null;
			CommonLogicBase.TblLayoutNodeInfoBase info = CreateTblLayoutNodeInfo(leafNode, fmt, geometricControl, writeableDisabler, enabledDisabler);
			info.BareControl = geometricControl;
			// An unset positioning counts as LabelOnSide; BlankOnSide and ExtendControlNoLabel drop the label, and Extend...
			// variants place the control on its own line outside the labelled columns.
			switch (Fmt.GetLabelPositioning(fmt) ?? Fmt.LabelPositioning.LabelOnSide) {
				case Fmt.LabelPositioning.LabelOnSide:
					info.Label = label;
					info.InLine = false;
					break;
				case Fmt.LabelPositioning.BlankOnSide:
					info.Label = null;
					info.InLine = false;
					break;
				case Fmt.LabelPositioning.ExtendControlNoLabel:
					info.Label = null;
					info.InLine = true;
					break;
				case Fmt.LabelPositioning.ExtendControlLabelAbove:
					info.Label = label;
					info.InLine = true;
					break;
			}
			return info;
		}
		protected abstract IControl CreateBrowsette(TblLeafNode leafNode, Fmt.ShowReferencesArg browsetteArg, ref Key label, Tbl tbl, Settings.Container settingsContainer, DBAccess.XAFClient db, bool takeDBCustody, IDisablerProperties disabler, bool doExport);
		/// <summary>
		/// Container info is always in-line, so CreateGroupContent adds it directly rather than to
		/// a labelled column panel.
		/// </summary>
		public CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForContainer(TblContainerNode lnode, IControl geometricControl) {
			CommonLogicBase.TblLayoutNodeInfoBase v = CreateTblLayoutNodeInfo(lnode, null, geometricControl, null, null);
			v.BareControl = geometricControl;
			v.InLine = true;
			return v;
		}

		/// <summary>
		/// The hidden control stands in as both the checked and unchecked control so value lookups
		/// by id still find something.
		/// </summary>
		public CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForHiddenControl(TblLeafNode leafNode, IBasicDataControl dummyControl) {
			// The cast assumes CreateTblLayoutNodeInfo returns a TblLayoutNodeInfo for leaf nodes.
			var info = (CommonLogicBase.TblLayoutNodeInfo)CreateInfoForEmptyControl(leafNode);
			info.UncheckedControl = info.CheckedControl = dummyControl;
			return info;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForEmptyControl(TblLeafNode leafNode) {
			CommonLogicBase.TblLayoutNodeInfoBase v = CreateTblLayoutNodeInfo(leafNode, null, null, null, null);
			v.Label = leafNode.Label;
			v.InLine = false;
			v.BareControl = null;
			return v;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateGroupBox(CommonLogicBase.ContainerNodeContent contents, Key labelContext) {
			return CreateInfoForContainer(contents.Node, UIFactory.CreateGroupBox(XKey.StripContext(contents.Node.Label, labelContext), CreateGroupContent(contents)));
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateTabControl(List<CommonLogicBase.ContainerNodeContent> tabList, Key labelContext) {
			UITabControl tabControl = UIFactory.CreateTabControl();
			foreach (CommonLogicBase.ContainerNodeContent tab in tabList)
				tabControl.AddPage(XKey.StripContext(tab.Node.Label, labelContext), CreateGroupContent(tab), new SettableDisablerProperties(((TblTabNode)tab.Node).Tooltip));
			// Tab and splitter infos have no node, so they carry no label of their own.
			return CreateInfoForContainer(null, tabControl);
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateSplitterGroup(List<CommonLogicBase.ContainerNodeContent> pageList) {
			UIPanel parent = UIFactory.CreateSplitterRowPanel();
			foreach (CommonLogicBase.ContainerNodeContent page in pageList)
				parent.Add(CreateGroupContent(page));
			return CreateInfoForContainer(null, parent);
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateGroup(CommonLogicBase.ContainerNodeContent contents) {
			return CreateInfoForContainer(contents.Node, CreateGroupContent(contents));
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateRow(CommonLogicBase.ContainerNodeContent contents, Key labelContext) {
			CommonLogicBase.TblLayoutNodeInfoBase info = CreateRowTblLayoutNodeInfo(contents);
			switch (Fmt.GetLabelPositioning(contents.Node) ?? Fmt.LabelPositioning.LabelOnSide) {
				case Fmt.LabelPositioning.LabelOnSide:
					info.Label = XKey.StripContext(contents.Node.Label, labelContext);
					info.InLine = false;
					break;
				case Fmt.LabelPositioning.BlankOnSide:
					info.Label = null;
					info.InLine = false;
					break;
				case Fmt.LabelPositioning.ExtendControlNoLabel:
					info.Label = null;
					info.InLine = true;
					break;
				case Fmt.LabelPositioning.ExtendControlLabelAbove:
					info.Label = XKey.StripContext(contents.Node.Label, labelContext);
					info.InLine = true;
					break;
			}
			return info;
		}
		/// <summary>
		/// Consecutive non-in-line items share one labelled column panel; an in-line item closes
		/// that panel, and later labelled items start a new one. Returns null when contents is
		/// empty.
		/// </summary>
		protected UIPanel CreateGroupContent(CommonLogicBase.ContainerNodeContent contents) {
			UIPanel result = null;
			Presentation.LabelledControlPanel currentControlPanel = null;
			foreach (CommonLogicBase.TblLayoutNodeInfoBase info in contents) {
				// A null entry adds an empty cell to the labelled columns.
				if (info == null) {
					if (currentControlPanel == null)
						currentControlPanel = new Presentation.LabelledControlPanel(UIFactory, true, contents.NonEmptyColumnHeaders);
					currentControlPanel.AddControl(null, null);
					continue;
				}
				if (info.RowContents != null) {
					if (currentControlPanel == null)
						currentControlPanel = new Presentation.LabelledControlPanel(UIFactory, true, contents.NonEmptyColumnHeaders);
					// Flushing before and after keeps a row's cells apart from any partial row
					// around it.
					currentControlPanel.FlushRow();
					Key rowLabel = info.Label;
					// Only non-empty columns are laid out; NonEmptyColumnIndices maps each one to
					// its position in RowContents.
					for (int columnIndex = 0; columnIndex < contents.NonEmptyColumnCount; ++columnIndex) {
						var controlum = (CommonLogicBase.TblLayoutNodeInfo)info.RowContents[contents.NonEmptyColumnIndices[columnIndex]];
						if (controlum == null)
							currentControlPanel.AddControl(rowLabel, null);
						else
							currentControlPanel.AddControl(rowLabel, controlum.WrappedControl(UIFactory));
						// The row label goes only with the first cell.
						rowLabel = null;
					}
					currentControlPanel.FlushRow();
					continue;
				}
				if (!info.InLine) {
					// Columnar format with labels on the left
					if (currentControlPanel == null)
						currentControlPanel = new Presentation.LabelledControlPanel(UIFactory, true, contents.NonEmptyColumnHeaders);
					currentControlPanel.AddControl(info.Label, info.WrappedControl(UIFactory));
				}
				else {
					if (result == null)
						result = PanelHelper.NewCenterColumnPanel(UIFactory, null);
					if (currentControlPanel != null) {
						result.Add(currentControlPanel);
						// If we are still the first panel, this will mean that we don't take up any space when none
						// of our parent controls choose to take expansion space. If we are not the first panel
						// (we have an empty panel with the same style above it so the first panel generally does
						// not expand we'll note use up the space
						currentControlPanel = null;
					}
					if (info.Label != null) {
						var label = UIFactory.CreateLabel(info.Label);
						label.HorizontalAlignment = System.Drawing.StringAlignment.Far;
						result.Add(label); // no initial disablers
					}
					// In-line controls stretch across the whole panel width.
					info.BareControl.Arranger.HorizontalInfiniteGrowth = true;
					result.Add(info.BareControl);
				}
			}
			if (currentControlPanel != null) {
				if (result == null)
					result = PanelHelper.NewCenterColumnPanel(UIFactory, null);
				result.Add(currentControlPanel);
			}
			return result;
		}

		#endregion

		protected abstract CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, IControl geometricControl, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler);
		protected abstract CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents);
	}
}
