using System.Collections.Generic;
using System.Linq;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.Transactions;
using System.Data.SqlClient;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Collections;
using System.Data;

namespace Dalsavik.Libraries.Presentation {
	public interface ICommonUI : ICommonUIBase {
		/// <summary>
		/// All UI forms must be able to deliver a pointer to their UIForm. The interface is defined here to allow
		/// alternate views for the same data in some applications.
		/// </summary>
		UIForm Form { get; }
		/// <summary>
		/// This pointer will not change for the lifetime of the UIForm returned by Form.
		/// </summary>
		CommonLogic LogicObject { get; }

		/// <summary>
		/// Return false if the error should be passed on as is, true if the condition is handled by the UI.
		/// </summary>
		/// <param name="db"></param>
		/// <param name="e"></param>
		/// <returns></returns>
		bool HandleConcurrencyError(XAFClient db, DBConcurrencyException e);
		/// <summary>
		/// needsContext reports whether the source has to be evaluated in a row context.
		/// </summary>
		NotifyingSource GetControlNotifyingSource(object Id, out bool needsContext);
		/// <summary>
		/// Like GetControlNotifyingSource, but without the checks the checked variant applies.
		/// </summary>
		NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needsContext);
		/// <summary>
		/// Feeds valInSubBrowser into the sub-browser identified by Id.
		/// </summary>
		Sink GetSubBrowserSink(object Id, BrowserInitTarget valInSubBrowser);
		/// <summary>
		/// Return a sink that will update the operator display control in edits (not browsers)
		/// </summary>
		/// <param name="Id"></param>
		/// <returns></returns>
		Sink GetControlSink(object Id);
	}

	public interface ICommonUIBase {

		/// <summary>
		/// Create a composite control for the given node. The control returned takes a string in its constructor context that is passed to the ValueTranslator at layout, but the config code can't give it the string
		/// to customize the value_description at the time the control group is created because if the control is saved, we can't restore it. Instead we
		/// provide for the possibility of modifying the label object through the ControlInfo to specify any value and to specify the sorting/filtering behaviors
		/// in the case that the control is a group of controls.
		/// </summary>
		/// <param name="leafNode"></param>
		/// <param name="controlType">a control type for a control</param>
		/// <param name="fmt">Overall format of this control - should define all the realities about labelling - see Fmt.LabelArg.</param>
		/// <param name="settingsContainer">The container that settings get associated with. Value nodes should be created within it.</param>
		/// <param name="writeableDisabler">The overall aggregate writeability rule to apply to the control. The object will have values
		/// appended to its list of events (and typically one or more disablers) to control the control's (and the label's) enabled state.</param>
		/// <param name="enabledDisabler">The overall aggregate enabled rule to apply to the control. The object will have values
		/// appended to its list of events (and typically one or more disablers) to control the control's enabled state.</param>
		/// <param name="labelContext">The context to apply to the label or generated label of the control, which is assumed to be displayed
		/// in ReadWrite mode. This differs from the labelSuffix in that the suffix is added only if the control lacks another label.
		/// It is passed to the control's Translation at construction.</param>
		/// <param name="labelSuffix">Any suffix to be associated with a generated label provided by this method.</param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateControl(TblLeafNode leafNode, TypeInfo.TypeInfo controlType, Fmt fmt, Settings.Container settingsContainer, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler, Key labelContext, Key labelSuffix = null);

		/// <summary>
		/// Create a "control" for a schema-free (or otherwise unwanted)
		/// field within a ControlGroup.
		/// </summary>
		/// <param name="leafNode">The leaf node in the schema whose value/displaycode/contents is not represented</param>
		/// <param name="dummyControl">An instance of the control (from leafNode.controlInfo) used for travel.</param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForHiddenControl(TblLeafNode leafNode, IBasicDataControl dummyControl);

		/// <summary>
		/// Create a tagging control for a display control for a 0-cost setting because the schema controlInfo had no data
		/// control expressed. (Gets rid of warning bit in the expression itself for the leaf).
		/// </summary>
		/// <param name="leafNode"></param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForEmptyControl(TblLeafNode leafNode);

		/// <summary>
		/// Create a CommonLogicBase.TblLayoutNodeInfoBase for a container. Provides the CommonLogic geometric interface to the "content" container
		/// of the LogicObject the caller has created. Will call GetData and SetData as appropriate.
		/// Note that the object returned may implement the CommonLogicBase.IContainer interface.
		/// </summary>
		/// <param name="lnode"></param>
		/// <param name="geometricControl"></param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateInfoForContainer(TblContainerNode lnode, IControl geometricControl);

		/// <summary>
		/// Create a "control" that represents a tab control in which each tab contains one of the entries in the list.
		/// </summary>
		/// <param name="tabList"></param>
		/// <param name="labelContext">And information about the label (a label suffix for context usage in group cases)</param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateTabControl(List<CommonLogicBase.ContainerNodeContent> tabList, Key labelContext);

		/// <summary>
		/// Create a "control" that takes each of the pagelist (list of 2 element containers) entries and places them in a splitter control, with
		/// a splitter between them. (The splitter is movable.)
		/// </summary>
		/// <param name="pageList"></param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateSplitterGroup(List<CommonLogicBase.ContainerNodeContent> pageList);

		/// <summary>
		/// Create a "control" that takes the given content and assigns it to a group control (i.e. a PI control group control)
		/// This requires a different query method because edit logic allows data modifications, browse forms have no such concept.
		/// </summary>
		/// <param name="contents"></param>
		/// <param name="labelContext">Information about a group label</param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateGroupBox(CommonLogicBase.ContainerNodeContent contents, Key labelContext);

		/// <summary>
		/// Create a "control" that takes the given content and assigns it to a container if it is not already done.
		/// </summary>
		/// <param name="contents"></param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateGroup(CommonLogicBase.ContainerNodeContent contents);

		/// <summary>
		/// Create a "control" that takes the given content and assigns it to a row container.
		/// This requires a different query method because edit logic allows data modifications, browse forms have no such concept.
		/// </summary>
		/// <param name="contents"></param>
		/// <param name="labelContext">Information about a group label</param>
		/// <returns></returns>
		CommonLogicBase.TblLayoutNodeInfoBase CreateRow(CommonLogicBase.ContainerNodeContent contents, Key labelContext);

		/// <summary>
		/// gets the instance of a UIFactory for this form.
		/// </summary>
		UIFactory UIFactory { get; }
	}
}
