using System;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Drawing;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI {
	using System.ComponentModel;
	using System.Drawing;
	using System.Threading;
	using System.Threading.Tasks;

	#region "virtual" elements.
	/// <summary>
	/// A DisablerProperties interface is required for buttons, menu items, etc. 
	/// </summary>
	public interface IDisablerProperties {
		Key Tip {
			get;
		}
		bool Enabled {
			get;
		}
		/// <summary>
		/// Raised when Enabled may have changed; the handler takes no arguments, so listeners read
		/// Enabled again.
		/// </summary>
		event IEnabledChangedEvent EnabledChanged;
	}
	public delegate void IEnabledChangedEvent();
	public delegate void AddContextMenuCommandsHandler(IMenuItemContainer container);
	// BEGIN INTERFACE DEFINITIONS
	/// <summary>
	/// Defines a single containable element (a "view") that can be combined with others to form user interfaces.
	/// </summary>
	public interface IContainable : IArrangeableProvider {
		IContainer Parent {
			get;
		}
		IRawUIObject RawUIObject {
			get;
		}

	}

	/// <summary>
	/// Defines what subscribers have been observed to rely on in the implementation of IContainable elements.
	/// This can be used to describe a component interface where such subscribers are indented.
	/// </summary>
	public interface IControl : ITopLevelControl, IContainable {
		void OnParentStyleChanged();
	}

	public interface IContainableMenuItem : IDisposable {
		event ControlNotification Popup;
		IContainableMenuItem MakeAsMenuItem();
		IContainableMenuItem MakeAsToolStripMenuItem();
	}
	// These are related to SetFocus abilities
	public interface IFocusControl : IControl {
		bool CanSetFocus { get; }
		void SetFocus();
	}
	// These are related to ScreenElementContributorsContainer - the expectation being that we will no longer use *Property in the names.
	public interface IShowHiddenCapable {
		bool ShowHidden { set; }
	}
	// This is related to proposed changes to the way ControlBase interacts with XAFLayout.
	public interface ITopLevelControl : IStyledObject, IArrangeableProvider {
		IDisablerProperties DisablerProperties {
			get;
		}
		string StyleFacet {
			get;
		}
		IStyle NetStyle {
			[return: Invariant]
			get;
		}
		// Ideally, after conversion to a smart-control-node approach, no-one will be requesting the form's control's indents, style, or font for that matter.
		// For now it does seem useful to ask for this.
		UIForm ContainingForm {
			get;
		}

	}
	// These are related to ControlStateFiller clients.
	public interface ITagDataReceiptHandler {
		/// <summary>
		/// This method is called by a DataFlow Sink (<see cref="Sink.SetTagData"/>) to allow its value to influence the state of the implementor.
		/// The use is demonstrated in <see cref="ControlButtonCommand"/>.
		/// </summary>
		/// <param name="tagData">The value supplied by the Sink.</param>
		void HandleTagData([Invariant]string tagData);
	}
	// These are related to ListControl.
	public interface ISortSpecifyingControl {
		SortKey<IListSortColumn>[] SortKey {
			get;
			set;
		}
		event ControlNotification SortKeyChanged;
	}
	/// <summary>
	/// A column a sort key can name (<see cref="ISortSpecifyingControl.SortKey"/>).
	/// </summary>
	public interface IListSortColumn {
	}
	public interface IListColumn : IListSortColumn {
		Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo { get; }
		void SetValue(object val);
		// These are per-control, not per-cell, drawing properties. Cell font supports underlining links.
		// These apply only to the "value" display. The "text..." podding uses default style rendering because it is after all a hiding hack.
		int CellFontIndex { set;  }
		Color CellForeColor { set; }
		Color CellBackColor { set;  }
		// These are for the column, not the cell contents, so they can only ever be static.
		bool Visible { set;  }
		int FontIndex { set;  }
		Color ForeColor { set;  }
		Color BackColor { set;  }
	}

	// Naming matches CommandSemanticsInterfaceNamingConvention
	public interface IFilledControl {
		void Clear();
		// While Update, Remove, and Insert could have optional parameters, defaults against the current selection, they don't for now since each
		// such is not necessary for all implementors (ListControl, for now, relies completely on them being supplied).
		// Further, the new-style list control ignores the indication of what *before* the changed item and uses the current selection instead in some cases
		// and the nearest visible alternative in other cases.

		// Remove removes the id after clearing any visibility of it but there's currently no option to preserve visibility.
		void Remove(object idToBeRemoved);
		// To hide a row, Remove it first. (If we lump two cases into one, that would be confusing.)
		void Update(object id);
		// Behaviours are unclear for selection/visibility/selection-visibility when the item is not visible before it's affected
		// Presumably, Insert will scroll it into view if necessary. Similar nebulous descriptions are in the old implementation.
		void Insert(object idToInsert, object idBefore);
		// Insert at start
		void Insert(object idToInsert);
		// Append is implemented with Insert if no Id must be passed, but the code for Insert will currently fail if id passed and id not there to determine before/after.
		// so we don't have to put conditional logic in this new screen element
		void Append(object idToAppend, object idAfter);
		// Insert at end
		void Append(object idToAppend);
		void BeginBatchUpdate();
		void EndBatchUpdate();
		/// <summary>
		/// Set is the library's own collection type; the ids passed to Insert, Append and Remove
		/// are the members it tracks.
		/// </summary>
		Set<object> Contents { get; }
		event FilledControlValueChange ValueChange;
	}
	/// <summary>
	/// Use of this interface terminates IFilledControl's life when used on Singular datasources.
	/// One can only implement one of IFilledControl, IFilledDataControl, or IFilledMultiDataControl.
	/// IFilledControl is just the minimum interface to allow use of (a UI representation of) a
	/// a list of values. One may switch from IFilledControl to another when changing the datasource.
	/// </summary>
	public interface IFilledDataControl : IFilledControl {
		bool SuspendValueMembershipCheck { get; set; }
		event FilledControlSuspendValueMembershipCheckChange SuspendValueMembershipCheckChange;
	}
	public interface IControlFiller {
		/// <summary>
		/// Add a field to the control setter.
		/// </summary>
		/// <param name="target">Where the actual value passed to <see cref="Source.SetValue"/> is to go.</param>
		/// <param name="source">The source of the actual value.</param>
		void AddField(Sink target, Source source);
		/// <summary>
		/// Add a field to the control setter.
		/// </summary>
		/// <param name="target">Where the actual value passed to <see cref="Source.SetValue"/> is to go.</param>
		/// <param name="source">The source of the actual value.</param>
		/// <param name="extraRecordValue">In a multiple-record data source, this identifies the record being modified.</param>
		void AddField(Sink target, Source source, object extraRecordValue);
		void UseExtraRecord(object extraRecordId);
		/// <summary>
		/// Allows the contents of the control this is filling to be considered an expression, which if empty, allows it to be ignored.
		/// </summary>
		bool Enabled {
			set;
		}
		/// <summary>
		/// Called before updating the setter.
		/// </summary>
		void BeginBatchUpdate();
		/// <summary>
		/// Called after updating the setter.
		/// </summary>
		void EndBatchUpdate();
	}
	public interface IBasicDataControl {
		object Value { get; set; }
		System.Exception ValueWarning { get; }
		Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo { get; }
		System.Exception ValueStatus {
			get;
		}
		bool SuppressNotification { get; set; }
		event ControlNotification Notify;
	}
	/// <summary>
	/// A data control that the user can change; SuppressNotification keeps the Notify event quiet while the program sets the Value.
	/// </summary>
	public interface IBasicInputControl : IBasicDataControl {
	}
	/// <summary>
	/// A data control that is also a containable control.
	/// </summary>
	public interface IDataControl : IBasicDataControl, IControl {
	}
	public interface IInputControl : IDataControl, IBasicInputControl, IFocusControl {
	}
	public interface IControlUsingOriginalValue : IBasicDataControl {
		/// <summary>
		/// The "original" value can be set (once or multiple times depending on the value of the constant used)
		/// to some value, and then a call to ValueStatus will return the class of feedback provider (if any)
		/// which would be used were the Value of the control to be changed to a different (but also read-only-supported)
		/// value.
		/// </summary>
		object OriginalValue { set; }
	}
	public interface IControlWithSelection {
		object Selection { get; set; }
		bool SuspendSelectionMembershipCheck { set; }
		event ControlNotification SelectionChanged;
	}
	public interface IControlWithValueSuggestion {
		object ValueSuggestion { set; }
	}
	/// <summary>
	/// A list or combo control whose Value is the id (or ids) of the selected row(s).
	/// </summary>
	public interface IListComboDataControl : IListComboControl, IFilledDataControl, IFocusControl, IDataControl, UIBorder {
	}
	public interface IListComboControl : IFilledControl, IControl {
		/// <summary>
		/// Request that a column of the same data be added to all styles of visible elements of a ListComboControl (except for cells not the selected row in a dropped combo).
		/// </summary>
		/// <param name="tf">A formatter used to determine the visible text for each list value.</param>
		/// <param name="caption">Text to be used to label the column when headers are shown.</param>
		/// <param name="sortable">True if the column can be used for sorting. <note>this needs to be generalized to allow various sorting cases.</note></param>
		IListColumn AddColumn(TypeFormatter tf, Key caption = null, bool sortable = false);
		/// <summary>
		/// Request that a column of the same data be added to the dropped appearance of a ListComboControl (it does not appear in the closed style).
		/// </summary>
		/// <param name="tf">A formatter used to determine the visible text for each list value.</param>
		/// <param name="caption">Text to be used to label the column when headers are shown.</param>
		/// <param name="sortable">True if the column can be used for sorting. <note>this needs to be generalized to allow various sorting cases.</note></param>
		IListColumn AddDroppedColumn(TypeFormatter tf, Key caption = null, bool sortable = false);
		/// <summary>
		/// Request that a column of the same data be added to the closed appearance of a ListComboControl (it does not appear in the dropped style).
		/// </summary>
		/// <param name="tf">A formatter used to determine the visible text for each list value.</param>
		/// <returns>The VirtualListClosedColumnDefinition added to the style.</returns>
		IListColumn AddClosedColumn(TypeFormatter tf);
		/// <summary>
		/// The (new) default action for use of the control. Use this instead of any of the obsolete techniques.
		/// </summary>
		ICommand DoubleClick {
			set;
		}
		/// <summary>
		/// A set of images which can be used when displaying cell contents.
		/// </summary>
		ImageList ImageList {
			set;
		}
		/// <summary>
		/// The font to use when no other font has been selected.
		/// </summary>
		Font DefaultFont {
			get;
		}
		/// <summary>
		/// A separate list of fonts can be indexed by elements to indicate how their cells' values are to appear.
		/// </summary>
		Font[] FontList {
			set;
		}
		/// <summary>
		/// Request a row font, as an index into FontList (which can be overridden by individual cells).
		/// </summary>
		int RowFontIndex {
			set;
		}
		/// <summary>
		/// Request a row foreground colour (which can be overridden by individual cells).
		/// </summary>
		Color RowForeColor {
			set;
		}
		/// <summary>
		/// Request a row background shading (which can be overridden by the values of selected or focused rows (if a selected row contains the focus, that is what shows),
		/// or individual cells) or the disabled control shading if the control is not enabled and this state is not overridden on the individual cells.
		/// </summary>
		Color RowBackColor {
			set;
		}
		/// <summary>
		/// Specify a value (transferred or live) which request that whole rows be shown as disabled.
		/// </summary>
		IDisablerProperties RowEnabler {
			set;
		}
		/// <summary>
		/// Specify a object to be asked at rightclick-time about menu items to add to the command menu
		/// (intended for row-specific items).
		/// </summary>
		IContextMenuContributor RowContextMenuContributor {
			set;
		}
		/// <summary>
		/// Specify an image to display at the start of each row.
		/// </summary>
		int RowImageIndex {
			set;
		}
		/// <summary>
		/// Specify a value which states whether a row is to be shown (or hidden entirely) - a filter. The value can be constant.
		/// </summary>
		bool RowVisible {
			set;
		}

		/// <summary>
		/// The minimum number of rows to display.
		/// </summary>
		uint MinLineCount {
			set;
		}
		/// <summary>
		/// This indicates the number of lines into which the control is designed to fit. Its value reflects the non-algorithmic overhead imposed by the graphical frame hugging the control and
		/// other effects.
		/// </summary>
		uint PreferredLineCount {
			set;
		}
		/// <summary>
		/// This indicates the number of lines for which the control is designed to be expandable. This may or may not used as an algorithmic constraint and it is highly
		/// dependent on the actual container for the control.
		/// </summary>
		uint MaxLineCount {
			set;
		}
		/// <summary>
		/// AddContextMenuCommands is useful for attaching commands that apply to the control as a whole or perhaps to the selected row rather than to a (not selected) row shown at right click time.
		/// </summary>
		event AddContextMenuCommandsHandler AddContextMenuCommands;
	}
	/// <summary>
	/// UIBorder is a plain interface despite its name, so implementors of this interface must also
	/// expose a Border property.
	/// </summary>
	public interface IListComboDataControlWithExplicitMultipleRowValue : IListComboDataControl, IFilledControl, IControl, IFocusControl, IDataControl, UIBorder {
		/// <summary>
		/// Returns the number of values in the list to apply to the rows a multiple-row data source at the time the list
		/// was filled or last changed. The list, when applied may be "inverted".
		/// In the case of filling the display of the control, direct values, negative values, or boolean-with-default operators are all legitimate values.
		/// </summary>
		int ListSize {
			get;
		}
		/// <summary>
		/// Used in multiple-row data containers.
		/// This is a promise to ensure for sake of future behaviour or consistency checks.
		/// Setting it true, specifies that a list value added will remain in the list even
		/// if the datasource selection is moved to a row for which (the editor-specific)
		/// multiple-row validity rule indicates that the value is not valid.
		/// </summary>
		bool NewItemMembershipState {
			set;
		}
		/// <summary>
		/// Return a set of selected values - either a list of required (direct) values, or
		/// an openly stated inverted list of negative (non-direct)values. Naturally, boolean ops are not supported.
		/// Note also that at the end of the responding method, dataflow will assume that the list obtained, if
		/// applicable to multiple rows, can be applied to any of the rows.
		/// </summary>
		Set<object> GetInvertedListValue();
		/// <summary>
		/// Set a collection of values as an inverted list. Setting of non-inverted list (all direct/required values) is handled
		/// through the Value property on the <see cref="UVariableList{T}"/>.
		/// </summary>
		void SetInvertedListValue(Set<object> inverted);
	}
	public interface ITreeStructuredListComboControl : IListComboDataControl, ISortSpecifyingControl {
		/// <summary>
		/// This description is inadequate. Contribute better as you determine what is needed.
		/// This is used to inform the implementation of the control that it should maintain the current
		/// scroll position in a presumably changed list containing a given id as a row identifier.
		/// </summary>
		/// <param name="Id"></param>
		void PreserveScrollPosition(object Id);
		event TreeShowChangeHandler TreeShowOpen;
		event TreeShowChangeHandler TreeShowClose;


		/// <summary>
		/// This is used to describe the property of the implementation that none of the first level of nodes will ever need their
		/// children glyph.
		/// </summary>
		bool TidyFirstLevelNodes {
			set;
		}
		/// <summary>
		/// This is a constant that is added to the depth of visualization of columns.
		/// It is used to support visualization of the bars connecting nodes vertically.
		/// If the depth of a node is not greater than the extra value specified,
		/// the bars only appear above and below the glyphs (if any) with an exception
		/// that the root node may not have any bars at all. If the correction is positive,
		/// bars also appear leading up to the visualization of the top row.
		/// </summary>
		int RowExtraDepth {
			set;
		}
		/// <summary>
		/// Gets a boolean array whose elements are set to true if the corresponding
		/// depth is to have a vertical connecting bar in the row having the
		/// visualization (if any).
		/// </summary>
		System.Collections.BitArray RowBars {
			set;
		}
		/// <summary>
		/// A value specifying how child rows, if any, are to be indicated.
		/// </summary>
		TreeChildVisibility RowGlyph {
			set;
		}

		/// <summary>
		/// This value is minimum number of (leaf node) rows which needs to be visible so that all
		/// nodes in the tree are visible as the depth indicators at the leftmost side of the
		/// control.
		/// </summary>
		uint PreferredDepth {
			set;
		}
		/// <summary>
		/// This value is maximum number of (leaf node) rows which needs to be visible so that all
		/// nodes in the tree are visible as the depth indicators at the leftmost side of the
		/// control.
		/// </summary>
		uint MaximumDepth {
			set;
		}
		/// <summary>
		/// This value is minimum number of (leaf node) rows which needs to be visible so that all
		/// nodes in the tree are visible as the depth indicators at the leftmost side of the
		/// control.
		/// </summary>
		uint MinimumDepth {
			set;
		}
	}
	#endregion

	/// <summary>
	/// The toolkit's own object behind an <see cref="IContainable"/> (the control itself in the MSWindows implementation).
	/// </summary>
	public interface IRawUIObject {
	}
	/// <summary>
	/// A menu item that holds other menu items.
	/// </summary>
	public interface ISubMenu : IContainableMenuItem, IMenuItemContainer {
	}
	/// <summary>
	/// Work deferred until the UI is idle. A callback scheduled again under the same identity before it has run replaces the earlier
	/// one, so it runs once.
	/// </summary>
	public interface IIdleCallback : IApplicationInterfaceGroup {
		void ScheduleIdleCallback(object identity, Action callback);
		/// <summary>
		/// Runs the scheduled callbacks now.
		/// </summary>
		void ProcessCallbacks();
	}
	/// <summary>
	/// Marks a class whose instances a view model must use as they are rather than replace with its own.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
	public sealed class SuppressViewModelReplacementAttribute : Attribute {
	}
	/// <summary>
	/// Thrown where the program reaches a path that is not written.
	/// </summary>
	public class NotImplementedProgramErrorException : NotImplementedException {
	}
	public interface IContainer : IArrangeableProvider {
		void VisitChildren<T>(VisitDelegate<T> visitor) where T : class;
	}
	public interface IContextMenuContributor {
		void ContributeMenuItems(Point point, IMenuItemContainer menuitems);
		void ContributeMenuItems(IMenuItemContainer menuitems);
	}
	public interface IPositionDependentTipProvider {
		Key CheckSubTip(ref Point relPoint);
	}
	public interface IMenuItemContainer : IDisposable {
		void Add(IContainableMenuItem item);
		void AddAllFrom(IMenuItemContainer otherContainer);
		void CopyAllFromAsMenuItem(IMenuItemContainer otherContainer);
		void CopyAllFromAsToolStripMenuItem(IMenuItemContainer otherContainer);
		uint Count {
			get;
		}
		uint DefaultItemIndex {
			set;
		}
		void Clear();
		void RemoveAt(uint position);
		IContainableMenuItem this[int index] {
			get;
		}
	}

	public interface IMultiContainer : IContainer {
		void Add(IContainable child);
		void Add(Arrangeable child);
		void Remove(IContainable child);
		void Remove(Arrangeable child);
		void Clear();
	}
	/// <summary>
	/// Similar to <see cref="IMultiContainer"/> this interface represents a container for a set of elements. Unlike <see cref="IMultiContainer"/> the liner child cannot be removed.
	/// The common reason for such an interface is that the container itself is created as a liner and the elements are added by the creator, to make them available to a derived class.
	/// </summary>
	public interface ISingleContainer : IContainer {
		IContainable Liner {
			get;
		}
	}

	public delegate void ControlNotification();
	public delegate void ControlWithPickButton(IInputControl c);

	#region Form level
	public delegate void FilledControlSuspendValueMembershipCheckChange(bool newValue);
	public delegate void FilledControlValueChange(object newValue);
	public delegate void TreeShowChangeHandler(object sender, TreeShowChangeEventArgs ea);
	/// <summary>
	/// Several names share each value as aliases: 0 means no glyph, 1 means closed (plus), 2 means
	/// open (minus). Compare by value, not by name.
	/// </summary>
	public enum TreeChildVisibility {
		NoAction = 0,
		None = NoAction,
		NoChildren = NoAction,
		Open = 1,
		HiddenChildren = Open,
		Plus = Open,
		Close = 2,
		VisibleChildren = Close,
		Minus = Close,
		Openable = Open,
		Closed = Open,
		Hidden = Open,
		Right = Open,
		Closeable = Close,
		Visible = Close,
		Down = Close
	}
	#endregion

	#region Button Elements
	public interface UIChart : IListComboControl, IFilledControl, IControl {
		void SetAxisXCrossing(int chartArea, double v);
	}
	#endregion
	#region Labels, Textboxes, and PropertyTables
	public interface UICaptionedControl : UICommonText, UIForegroundColour, UIBackgroundColour, UIHorizontalAlignment {
		Key Caption {
			get;
			set;
		}
	}
	public interface UIBorder {
		UIBorders Border {
			get;
			set;
		}
	}
	public enum UIBorders {
		/// <summary>
		/// Normal is −1, so None (0) is not the default; treat the value as a code and not as a
		/// border width.
		/// </summary>
		Normal = -1,
		None = 0,
		Solid = 1,
		Inset = 2,
		Default = Normal,
		NoBorder = None,
		/// <summary>
		/// The line a status bar draws to set itself off (a single line, as the toolkit has no border on one edge only).
		/// </summary>
		TopBorder = Solid
	}
	public interface UICommonText : UIForegroundColour, UIBackgroundColour {
		FontStyle FontStyle {
			get;
			set;
		}
		float FontSizePoints {
			get;
			set;
		}
		FontFamily FontFamily {
			get;
			set;
		}
	}
	public interface UIBackgroundColour {
		Color BackgroundColour {
			get;
			set;
		}
	}
	#endregion
	#region Buttons
	public delegate void CancelableEventNotification(FormClosingEventArgs ea);
	public interface UIClick {
		event EventHandler Click;
	}
	public interface UIDropDownButton : UIButton {
		void AddCommand(Key caption, UIDialogResult dlgres, System.Drawing.Image icon = null);
		void AddCommand(Key caption, ICommand command, System.Drawing.Image icon = null);
		void AddSeparator();

	}
	/// <summary>
	/// Use MaxLineCount as a lower limit for resize, MaximumHeight if not zero as an upper limit for the control's actual height
	/// requested by higher-level layout,
	/// </summary>
	public struct TextSizePreference {
		/// <summary>
		/// The column width
		/// </summary>
		public uint DefaultWidthInCharacters;
		/// <summary>
		/// The number of lines when one is suggested
		/// </summary>
		public uint DefaultLineCount;
		public uint MaxPreferredWidthInCharacters;
		public uint MaxPreferredLineCount;
		public uint MinWidthInCharacters;
		public uint MinMultilineLineCount;
	}

	public delegate void StartTrackingEventHandler(object sender, StartTrackingEventArgs eventArgs);
	public delegate void TrackingEventHandler(object sender, TrackingEventArgs eventArgs);
	public delegate void EndTrackingEventHandler(object sender, EndTrackingEventArgs eventArgs);

	#endregion

	#region Dialog Elements
	/// <summary>
	/// An enumeration of results from a To-be-Executed
	/// Dialog form.
	/// </summary>
	public enum UIDialogResult {
		/// <summary>
		/// None is the first member, so it is the default value of this type.
		/// </summary>
		None, OK, Cancel, Abort, Retry, Ignore, Yes, No,
		Undefined = None,
		/// <summary>
		/// The form closed itself when its work was done.
		/// </summary>
		Close = OK
	}

	public delegate T InvokeDelegateAsync<T,P>(IProgress<P> progressIndicator, System.Threading.CancellationToken cancellationToken, params object[] p);
	public interface UIExecuteAsync<T, P> : UIForm where P: IProgressDisplay {
		System.Threading.Tasks.Task<T> ExecuteAsync(params object[] p);
	}
	#endregion
}
