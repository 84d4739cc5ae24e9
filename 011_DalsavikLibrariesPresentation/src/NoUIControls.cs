using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// Drives a logic object with no visible controls: every layout node gets a hidden control (or none), and the form,
	/// factory and concurrency-error handling are those of uiProxyTo (if any).
	/// </summary>
	public abstract class NoUICommonControl : ICommonUI, IDisposable {
		protected readonly ICommonUI UIProxyTo;
		protected NoUICommonControl(ICommonUI uiProxyTo) {
			UIProxyTo = uiProxyTo;
		}
		public CommonLogic LogicObject { get; protected set; }
		public UIForm Form {
			get {
				return UIProxyTo?.Form;
			}
		}
		public UIFactory UIFactory {
			get {
				return UIProxyTo?.UIFactory;
			}
		}
		public bool HandleConcurrencyError(XAFClient db, DBConcurrencyException e) {
			return UIProxyTo != null && UIProxyTo.HandleConcurrencyError(db, e);
		}
		public NotifyingSource GetControlNotifyingSource(object Id, out bool needsContext) {
			var n = (CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id);
			needsContext = n.NeedsContext;
			return n.CheckedControlNotifyingValue;
		}
		public NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needsContext) {
			var n = (CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id);
			needsContext = n.NeedsContext;
			return n.UncheckedControlNotifyingSource;
		}
		public Sink GetSubBrowserSink(object Id, BrowserInitTarget valInSubBrowser) {
			return ((CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id)).BrowserLogic.GetSinkForInit(valInSubBrowser);
		}
		public Sink GetControlSink(object Id) {
			return ((CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id)).CheckedControlNotifyingValue;
		}
		/// <summary>
		/// No visible control is made; the logic falls back on a hidden or an empty one.
		/// </summary>
		public CommonLogicBase.TblLayoutNodeInfoBase CreateControl(TblLeafNode leafNode, TypeInfo.TypeInfo controlType, Fmt fmt, Settings.Container settingsContainer, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler, Key labelContext, Key labelSuffix = null) {
			return null;
		}
		public abstract CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForHiddenControl(TblLeafNode leafNode, IBasicDataControl dummyControl);
		public CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForEmptyControl(TblLeafNode leafNode) {
			return new ControlInfo(leafNode);
		}
		protected sealed class ControlInfo : CommonLogicBase.TblLayoutNodeInfo {
			public ControlInfo(TblLeafNode node) : base(node) {
			}
			public override bool HasUI => false;
			public override ECol.ValidationTypes ValidationType => ECol.ValidationTypes.NoWrapper;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForContainer(TblContainerNode lnode, IControl geometricControl) {
			return null;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateTabControl(List<CommonLogicBase.ContainerNodeContent> tabList, Key labelContext) {
			return null;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateSplitterGroup(List<CommonLogicBase.ContainerNodeContent> pageList) {
			return null;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateGroupBox(CommonLogicBase.ContainerNodeContent contents, Key labelContext) {
			return null;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateGroup(CommonLogicBase.ContainerNodeContent contents) {
			return null;
		}
		public CommonLogicBase.TblLayoutNodeInfoBase CreateRow(CommonLogicBase.ContainerNodeContent contents, Key labelContext) {
			return null;
		}
		public void Dispose() {
			LogicObject?.Dispose();
		}
	}
	/// <summary>
	/// A browser with no visible list: its logic can be positioned and its commands run from code.
	/// </summary>
	public class NoUIBrowseControl : NoUICommonControl, IBrowseUI {
		/// <param name="containingLogic">The logic the browser serves (null if none); the browser keeps its own session and settings.</param>
		public NoUIBrowseControl(Tbl tbl, XAFClient db, bool takeDBCustody, CommonLogic containingLogic, ICommonUI uiProxyTo) : base(uiProxyTo) {
			LogicObject = BrowseLogic.Create(this, db, takeDBCustody, tbl, null, BrowseLogic.BrowseOptions.CallModelessEditors);
			BrowserLogic.CreateTblCodedFilters();
		}
		public BrowseLogic BrowserLogic => (BrowseLogic)LogicObject;
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForHiddenControl(TblLeafNode leafNode, IBasicDataControl dummyControl) {
			return new ControlInfo(leafNode) {
				UncheckedControl = dummyControl,
				CheckedControl = dummyControl
			};
		}
		public void SetInitialSortKey(params SortKey<IListSortColumn>[] keys) {
		}
		/// <summary>
		/// There is no list, so no column can be sorted.
		/// </summary>
		public IListSortColumn AddListColumn(Key label, Fmt fmt, Source colSource, Source colHiddenSource, BTbl.ListColumnArg.Contexts contexts, DBI_Path boundPath, int viewIndex) {
			return null;
		}
		public Key GetLabelForColumn(DBI_Column column, object rowId) {
			return null;
		}
		public void CreateUserFilterEnablerControl(BrowseLogic.DisableableFilter filter, Key classDescription, bool initiallyEnabled) {
		}
		public Bitmap DeleteBitmap => null;
		public Bitmap PrintBitmap => null;
		public Bitmap SearchBitmap => null;
		public Bitmap SearchNextBitmap => null;
		public Bitmap SearchPreviousBitmap => null;
		public Bitmap EditBitmap => null;
		public Bitmap RestoreBitmap => null;
		public Bitmap ViewBitmap => null;
		public Bitmap RefreshBitmap => null;
		public Bitmap ImportBitmap => null;
		public Bitmap ExportBitmap => null;
	}
}
