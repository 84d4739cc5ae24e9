using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.DBILibrary;
using System.IO;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// The unification of specific UI building/display elements into a uniform interface. All of our currently supported UIs (Dotnet/Windows Forms, XUI/XtraXYZ)
	/// are implementable through this interface.
	/// </summary>
	public interface UIFactory : IApplicationInterfaceGroup, InterfaceGroup<IApplicationInterfaceGroup> {
		#region CreateDerivedObject -- this is the publically exposed factory methods to create UIObjects
		/// <summary>
		/// Constructs a UIButton control that is not associated with a specific result value, but
		/// is capable of carrying an enabling/disabling handler, tooltip, command function,
		/// and image (in which case the caption is just attached as tooltip and accessibility object).
		/// </summary>
		UIButton CreateButton(System.Drawing.Image image, Key accessibleCaption, ICommand command);
		/// <summary>
		/// Constructs a UIButton control that when clicked will transfer the result value to the hosting form.
		/// </summary>
		UIButton CreateButton(System.Drawing.Image image, Key accessibleCaption, UIDialogResult result);
		/// <summary>
		/// Constructs a UIButton control that is not associated with a specific result value, but
		/// is capable of carrying an enabling/disabling handler, tooltip, command function,
		/// and image (if given).
		/// </summary>
		UIButton CreateButton(Key caption, ICommand command);
		/// <summary>
		/// Constructs a UIButton control that when clicked will transfer the result value to the hosting form.
		/// </summary>
		UIButton CreateButton(Key caption, UIDialogResult result);
		/// <summary>
		/// Constructs a button with the ability to render based on the currently given rendering rule provider.
		/// </summary>
		UIMultiRenderingButton CreateMultiRenderingButton();
		/// <summary>
		/// Constructs a button that offers the ability to pick commands from a list, with special.
		/// treatment for the commands categorized as "NavigationClosed" (the navigation command close
		/// the window)
		/// </summary>
		/// <param name="autoSelectClosedCommand">false means additional command invocations require picking from the dropdown choices, true allows subsequent clicks on the button itself to perform the last command picked from the dropdown if it is of category "NavigationClosedCategory"</param>
		UIDropDownButton CreateDropDownButton(bool autoSelectClosedCommand = true);

		/// <summary>
		/// Constructs a UIPanel capable of holding other UI and positioning it. the UIPanel can also
		/// be conditionally enabled/disabled.
		/// </summary>
		UIPanel CreatePanel(IDisablerProperties enabler = null);
		/// <summary>
		/// Creates a UI panel that can be made to display one of its children, selected by index or name.
		/// </summary>
		UISwapPanel CreateSwapPanel();
		/// <summary>
		/// Creates a UI panel to swap a child that has a definite size at manipulation time (as opposed to one that
		/// determines its size from what is to be displayed).
		/// </summary>
		UISwapPanel CreateFixedSizeSwapPanel();
		/// <summary>
		/// A special panel that can take specification for proportional row heights
		/// </summary>
		UIPanel CreateSplitterRowPanel();
		/// <summary>
		/// A special panel that can take specification for proportional column widths
		/// </summary>
		UIPanel CreateSplitterColumnPanel();
		/// <summary>
		/// A control panel that can flexibly arrange its contents in two columns, one for labels and
		/// one for data control elements, row at a time.
		/// </summary>
		UIParkingArea CreateParkingArea();

		/// <summary>
		/// Creates a control to contain another UI element and label it as a group
		/// </summary>
		IControl CreateGroupBox(Key caption, IContainable contents);

		/// <summary>
		/// Constructs a control capable of presenting the set of possible values in a list and then choosing
		/// among them, for a single value.
		/// </summary>
		/// <param name="t">the TypeInfo for the type to be presented</param>
		/// <param name="enabler">Enables/disables the list</param>
		/// <param name="style">Uses UIListStyles values to fine-tune the behaviour</param>
		/// <param name="changeEnabler">If given, defines the set of allowed changes to the list contents (add/remove/discard) but not to the selected item(s). Null implies the list is never changed by the user.</param>
		IListComboDataControl CreateList(TypeInfo.TypeInfo t, IDisablerProperties enabler, UIListStyles style, IDisablerProperties changeEnabler = null);
		/// <summary>
		/// Constructs a control capable of presenting the set of possible values in a list and then choosing
		/// among them, for a multi-value.
		/// </summary>
		/// <param name="t">the TypeInfo for the type to be presented</param>
		/// <param name="enabler">Enables/disables the list</param>
		/// <param name="style">Uses UIListStyles values to fine-tune the behaviour</param>
		/// <param name="changeEnabler">If given, specifies when the list may be changed. Null= never</param>
		IListComboDataControlWithExplicitMultipleRowValue CreateList(SetTypeInfo t, IDisablerProperties enabler, UIListStyles style, IDisablerProperties changeEnabler = null);
		/// <summary>
		/// Presents a series of radio-button like controls (as a list of single-value elements), describing the
		/// presentation of 
		/// possible values as radio-button/checkbox choices.
		/// </summary>
		/// <param name="t">Values to present</param>
		/// <param name="enabler">Enabler for the controls as a whole.</param>
		/// <param name="changeEnabler">Defines the controls that can change a value into another value (when acting on entries with null value copies, when possible, set the value to null for those entries)</param>
		/// <param name="ncolumns">How many columns to operate the radio-buttons in (radio-buttons will be arranged left-to-right but will wrap around top-down as necessary if the number of items won't fit the given column count evenly.</param>
		UIChoiceControl CreateChoiceControl(TypeInfo.TypeInfo t, IDisablerProperties enabler = null, IDisablerProperties changeEnabler = null, uint ncolumns=1);
		/// <summary>
		/// Constructs a control capable of dealing with an image input
		/// </summary>
		IInputControl CreateImageControl();
		/// <summary>
		/// Creates the UIChart and adds controls to specify
		/// the category, series, and/or group columns
		/// </summary>
		UIChart CreateChart(TypeInfo.TypeInfo t, IDisablerProperties enabler, UIListStyles style);
		/// <summary>
		/// Constructs a control capable of dealing with a Boolean input expressed as a true/false selection, which also
		/// adds a caption to the control
		/// </summary>
		/// <param name="t">The type information for the boolean property being edited/displayed</param>
		/// <param name="enabler">Whether the control is currently enabled for editing or not</param>
		/// <param name="changeEnabler">Additional enabling/disabling terms that relate specifically to changing values (as implied by the name) [without changing it calling .ChangeEnabler(...)]</param>
		/// <param name="caption">the caption to attach to the control</param>
		UIInputControl CreateCheckBoxControl(BoolTypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, Key caption);
		/// <summary>
		/// Constructs a push-button control capable of dealing with a Boolean input expressed as a 2-state button that exhibits one
		/// face when the value is False and another face when the value is True, and clicking the button alternates the value.
		/// The control will use an appropriate display component of the active UI to present a flat appearance representing one of two states:
		/// 	a) = the active UI does not have buttons that display multiple captions or images, display a flat image showing the switch in one
		/// 	   of two positions
		/// 	b) = the active UI has buttons that display multiple captions, display a captioned flat 'switch' that contains the current caption.
		/// 	   Clicking the 'switch' will toggle it and change the caption to the complement.
		/// <param name="trueCaption">A caption used to describe the button when it represents a 'true' value.</param>
		/// <param name="trueTip">A tip to display when the cursor hovers over the button when it represents a 'true' value.</param>
		/// <param name="falseCaption">A caption used to describe the button when it represents a 'false' value.</param>
		/// <param name="falseTip">A tip to display when the cursor hovers over the button when it represents a 'false' value.</param>
		/// <param name="writeableDisabler">If not null, decides when non-displayed elements of the displayed typeinfo may be changed</param>
		/// <param name="enabler">If not null, decides when displayed elements of the displayed typeinfo may be changed</param>
		/// </summary>
		UIInputControl CreateTogglePushButton(Key trueCaption, Key trueTip, Key falseCaption, Key falseTip, IDisablerProperties writeableDisabler, IDisablerProperties enabler);
		/// <summary>
		/// Constructs a push-button control capable of dealing with a Boolean input expressed as a 2-state button that exhibits one
		/// face when the value is False and another face when the value is True, and clicking the button alternates the value.
		/// The control will use an appropriate display component of the active UI to present a flat appearance representing one of two states:
		/// 	a) = the active UI does not have buttons that display multiple images, display a flat image showing the switch in one
		/// 	   of two positions
		/// 	b) = the active UI has buttons that display multiple images, display a captioned flat 'switch' that contains the current image.
		/// 	   Clicking the 'switch' will toggle it and change the image to the complement.
		/// <param name="trueImage">An image used to present the button when it represents a 'true' value.</param>
		/// <param name="trueTip">A tip to display when the cursor hovers over the button when it represents a 'true' value.</param>
		/// <param name="falseImage">An image used to present the button when it represents a 'false' value.</param>
		/// <param name="falseTip">A tip to display when the cursor hovers over the button when it represents a 'false' value.</param>
		/// <param name="writeableDisabler">If not null, decides when non-displayed elements of the displayed typeinfo may be changed</param>
		/// <param name="enabler">If not null, decides when displayed elements of the displayed typeinfo may be changed</param>
		/// </summary>
		UIInputControl CreateTogglePushButton(Image trueImage, Key trueTip, Image falseImage, Key falseTip, IDisablerProperties writeableDisabler, IDisablerProperties enabler);
		/// <summary>
		/// Constructs text input/edit control with a factory determined look and feel.
		/// NOT a substitute for multi-line input/edit since the Windows.Forms.TextBox control itself is not (entirely) capable of supporting such a use properly.
		/// The "enabler" argument lets the control be forced to be Disabled (not editable) under circumstances that have no bearing on the filter/formatting choices.
		/// </summary>
		/// <param name="changeEnable">Specifies when null is to be entered regardless of text content</param>
		/// <param name="textPreferences">If given, specifies the preferences for minimum/maximum width in characters, otherwise the type-info is used to determine the limit</param>
		UIInputControl CreateTextEdit(TypeEditTextHandler tf, IDisablerProperties disablerProperties, IDisablerProperties changeEnable, bool passwordHiding = false, TextSizePreference? textPreferences = null);
		/// <summary>
		/// Constructs a control with a font picker as the primary element, and a static text showing a sample of the font picked.
		/// </summary>
		/// <param name="t">Must be derived from either StringTypeInfo (for user or non-DB source strings) or DBStringTypeInfo
		/// (for DB source strings)</param>
		/// <param name="buttonCaption">What to show on the button that is used to change the font</param>
		IInputControl CreateFontPicker(TypeInfo.TypeInfo t, Key buttonCaption, IDisablerProperties disablerProperties, bool fixedPitchOnly);
		/// <summary>
		/// Constructs a control with a colour picker as the primary element, and a static text showing a sample of the colour in use.
		/// </summary>
		IInputControl CreateColourPicker(Key buttonCaption, IDisablerProperties disablerProperties, bool solidColorOnly, bool anyColor);
		/// <summary>
		/// Creates a date/time control with the appropriate date/time element editors (if available)
		/// </summary>
		IInputControl CreateDateTimePicker(DateTimeTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler);
		/// <summary>
		/// Create a control comprised of a string input with a choice of ways to invoke the string as a command. Used
		/// for file and URL paths.
		/// </summary>
		UIInputControl CreateNamePicker(StringTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler, UINamePickerOptions options);
		/// <summary>
		/// For a blob with an image inside, create a control comprised of a picture display and an opportunity to browse/upload
		/// another image.
		/// </summary>
		IInputControl CreateImagePicker(BlobTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler);
		/// <summary>
		/// Constructs a text edit control with an optional button used to populate the contents using some kind of automated function (like
		/// selecting a file, or generating a password).
		/// </summary>
		UIInputControl CreateTextEditWithPickButton(StringTypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties cp, Key caption, ControlWithPickButton action);
		/// <summary>
		/// Constructs a display component capable of presenting the set of possible values in a simple static text.
		/// </summary>
		/// <param name="t">the TypeInfo for the type to be presented</param>
		UIChoiceDisplay CreateChoiceDisplay(TypeInfo.TypeInfo t);
		/// <summary>
		/// Constructs a component capable of displaying an image.
		/// </summary>
		UIImageDisplay CreateImageDisplay();
		/// <summary>
		/// Constructs a control capable of dealing with a Boolean input expressed as a true/false selection, which also
		/// adds a caption to the control
		/// </summary>
		/// <param name="t">The type information for the boolean property being edited/displayed</param>
		/// <param name="caption">the caption to attach</param>
		UIInputControl CreateBoolDisplay(BoolTypeInfo t, IDisablerProperties changeEnabler, Key caption);
		/// <summary>
		/// Constructs a display component capable of displaying/editing a string as a link that can be activated.
		/// </summary>
		/// <param name="makeurl">If non-null, can carry out customized URL generation from a typical text free form value (usually when the URL is based on some other input value). The value passed is a DB value, not the formatted in place version</param>
		UILinkDisplay CreateLinkDisplay(TypeFormatter tf, UrlConstructor makeurl = null);
		/// <summary>
		/// Constructs a static display control to which a string could be altered via the API. This component uses the given type as well as certain extra arguments to perform its task.
		/// </summary>
		/// <param name="tf">Specifies the formatting to be used for this specific display element</param>
		/// <param name="disablerProperties">sets the enabling parameters for this object (as opposed to those of a change to the named value, which is not possible through this UI element)</param>
		/// <param name="textPreferences">If given, specifies the preferences for minimum/maximum width in characters, otherwise the type-info is used to determine the limit</param>
		UITextDisplay CreateTextDisplay(TypeFormatter tf, IDisablerProperties disablerProperties, bool passwordHiding = false, TextSizePreference? textPreferences = null);
		/// <summary>
		/// Constructs a control displaying a font.
		/// </summary>
		IDataControl CreateFontDisplay(IDisablerProperties disablerProperties);
		/// <summary>
		/// Constructs a control displaying a colour.
		/// </summary>
		IDataControl CreateColourDisplay(IDisablerProperties disablerProperties);
		/// <summary>
		/// Builds a text display component that can include HTML& JavaScript elements
		/// </summary>
		IDataControl CreateHtmlDisplay(HtmlDisplaySettings settings);
		/// <summary>
		/// Constructs a simple non-interactive label, usually meant for placement alongside other data controls (no data elements)
		/// </summary>
		UILabel CreateLabel(Key caption = null);
		/// <summary>
		/// Returns an element capable of display of XAF report definitions
		/// </summary>
		UIReportViewer CreateReportViewer();
		/// <summary>
		/// Constructs a managed command menu item to use within a menu. Items using the same command with differing captions may exhibit some kind of hierarchical structure for presentation as a group.
		/// </summary>
		/// <param name="image">An image for display</param>
		IContainableMenuItem CreateCommandMenuItem(Key menuText, ICommand command, UIKeys shortcut = UIKeys.None, Image image = null);
		/// <summary>
		/// Constructs an on/off menu item which is managed by a single disabler for both enablment and toggle state
		/// </summary>
		UICheckBoxMenu CreateBoolCheckMenuItem(Key menuText, IDisablerProperties disabler, UIKeys shortcut = UIKeys.None);
		/// <summary>
		/// Constructs the main menu of a form, with the constituent menu items.
		/// </summary>
		IMenuItemContainer CreateMainMenu(params IContainableMenuItem[] menuItems); //top level menu item section like "file"
		/// <summary>
		/// Returns the object that can hold any number of sub-menu items residing in th main-menu bar of a form.
		/// </summary>
		ISubMenu CreateSubMenu(Key menuText, IDisablerProperties props, params IContainableMenuItem[] items); // section in top level menu item section like [file]->"open file"
		/// <summary>
		/// Returns an item meant to be placed among the other items of a menu container.
		/// </summary>
		IContainableMenuItem CreateMenuSeparator();
		/// <summary>
		/// The result is nullable, so every caller must handle the case where no file information
		/// comes back. A null pattern array is allowed by the signature.
		/// </summary>
		UISelectedFileInformation? SelectFileToOpen(string initialDirectory = null, UIFileSelectorPattern[] filePatterns = null);
		/// <summary>
		/// Same contract as SelectFileToOpen: the result is nullable and must be checked before
		/// use.
		/// </summary>
		UISelectedFileInformation? SelectFileToSaveTo(string initialDirectory = null, UIFileSelectorPattern[] filePatterns = null);
		/// <summary>
		/// attributesToFetch names the directory attributes to read for each user. When multiSelect
		/// is false, the returned list is expected to hold at most one user.
		/// </summary>
		List<UserDirectoryObject> SelectUsersFromSystemDirectory(IEnumerable<string> attributesToFetch, bool multiSelect);
		/// <summary>
		/// Creates a feedback provider through the stylized interface. Most UI impls just give you the IControl as the FeedbackProvider.
		/// </summary>
		UIFeedbackProviderWrapper WrapFeedbackProvider(IControl geometricCtrl, IBasicDataControl valueCtrl);
		/// <summary>
		/// Constructs tab control capable of presenting multiple IContainable child trees
		/// </summary>
		UITabControl CreateTabControl();
		/// <summary>
		/// Constructs a form to hold a basic containable hierarchy (surrounded by a border) so that its width/height can be managed through forced sizes.
		/// </summary>
		UIForm CreateForm(IContainable initialContents);
		/// <summary>
		/// Constructs a panel that can display columnar list headers for showing and sorting an underlying list
		/// </summary>
		UIHeader CreateHeader(IDisablerProperties disablerProperties, bool autoArrangeColumns = true);
		/// <summary>
		/// Constructs a status bar
		/// </summary>
		UIStatusBar CreateStatusBar();
		/// <summary>
		/// nsteps sets the number of progress steps. Pass cancellable = true only when the caller
		/// handles a cancel request.
		/// </summary>
		IProgressDisplay CreateProgressDisplay(Key title, int nsteps, bool cancellable = false);
		#endregion
		#region API methods callable from a main app program without reference to a UI.control
		/// <summary>
		/// Assigns a font to be used with controls that are not explicitly fixed-pitch.
		/// </summary>
		FontFamily ProportionalControlFontFamily { set; }
		/// <summary>
		/// Assigns a font to be used with controls that are left to the UI to choose what font to display (which will be fixed or proportional-pitched as
		/// the property SystemParameter.FixedPitch)
		/// </summary>
		FontFamily FixedPitchControlFontFamily { set; }
		/// <summary>
		/// Given a textual control reference, manipulates its font to be of the fixed/proportional controls
		/// </summary>
		void SetControlFixedPitchFont(UICommonText c, bool fixedPitch);
		/// <summary>
		/// Builds the form icon from the given primary icon. Callers should use the returned icon.
		/// </summary>
		Icon ComposeFormIcon(Icon primaryIcon);
		/// <summary>
		/// Read-only parameters that form factories use for sizing and placement, such as
		/// WorkingArea.
		/// </summary>
		UIFormParameters FormParameters { get; }
		/// <summary>
		/// The scanner is returned only as IDisposable, so disposing it is the only way to end it.
		/// minLength and maxLength bound the input length, and initiationKey is the key that starts
		/// it.
		/// </summary>
		IDisposable CreateBarcodeScanner(int minLength, int maxLength, UIKeys initiationKey);
		/// <summary>
		/// Creates a typed clipboard, one per element type T.
		/// </summary>
		UIClipboard<T> CreateClipboard<T>();
		#endregion
		#region Common/Useful images
		/// <summary>
		/// An image for buttons that pick a value by browsing.
		/// </summary>
		Bitmap PickWithBrowserImage { get; }
		#endregion
		#region Collaborative processing

		/// <summary>
		/// Returns an object used to control and communicate with the thread running the given delegate
		/// </summary>
		/// <param name="modal">Whether the caller is willing to wait for the window to close on its own before they return</param>
		UIExecuteAsync<T, P> CreateProgressDisplayAsync<T, P>(Key title, bool canCancel, bool modal, InvokeDelegateAsync<T, P> toRun) where P : IProgressDisplay;

		#endregion Collaborative processing

	}
	#region objects created by CreateDerivedObject and related objects

	/// <summary>
	/// An element of the UI that can give feedback to the user (Confirm, Error, Warning, Info).
	/// </summary>
	public interface UIButton : IFocusControl {
	}
	public interface UICheckBoxMenu : IContainableMenuItem, UISavedSetting {
		object Value { get; set; }
		event ControlNotification Notify;
	}
	public interface UIChoiceControl : IInputControl, UIHasChoices, UIForegroundColour {
	}
	public interface UIChoiceDisplay : IDataControl, UIHasChoices {
	}
	/// <summary>
	/// The system clipboard seen as a value of type T: reading gives its contents (default when it holds no T), setting puts the
	/// value there.
	/// </summary>
	public interface UIClipboard<T> {
		T Value { get; set; }
	}
	public interface UIFeedbackProvider {
		/// <summary>
		/// Each call sets a classified message (Confirm, Error, Warning or Info), and ClearFeedback
		/// removes it.
		/// </summary>
		void SetFeedback(FeedbackProviderClassifications cls, Key message);
		void ClearFeedback();
	}
	/// <summary>
	/// This interface is essentially for controlling the dynamic presence of a feedback display within a grouping/path arrangement.
	/// </summary>
	public interface UIFeedbackProviderWrapper : IContainable, IArrangeableProvider {
		/// <summary>
		/// When the wrapper becomes visible, it presumably 'wraps' an element of the UI that can give some feedback to the user
		/// about similar entities (Confirm, Error, Warning, Info). This property is the element the rest of the application
		/// that knows how to make use of the provider (and the associated control that was wrapped) can make use of.
		/// </summary>
		UIFeedbackProvider FeedbackProvider { get; }

	}
	/// <summary>
	/// Implemented by controls whose text or foreground colour can be read and changed.
	/// </summary>
	public interface UIForegroundColour {
		Color ForegroundColour {
			get;
			set;
		}
	}
	/// <summary>
	/// Sizes a form computes from this are bounded by WorkingArea, not by the full screen.
	/// </summary>
	public interface UIFormParameters {
		/// <summary>
		/// Returns the dimensums of the available display space to form factories.
		/// </summary>
		Rectangle WorkingArea { get; }
	}
	/// <summary>
	/// This interface is implemented by objects capable of presenting a form-like UI surface. That normally means a top-level
	/// element for desktop/non-browser-based applications.
	/// </summary>
	public interface UIForm : ISingleContainer, ITopLevelControl {
		/// <summary>
		/// Given the form's own console size and the size of another form, moves the form to be
		/// located alongside the other form. If space permits it initially prefers the upper right corner
		/// before trying other positions. Prefers to completely overlap the two forms if possible, which
		/// means the main form will be in the back at least partially.
		/// </summary>
		void PositionNearOtherForm(UIForm owner);
		/// <summary>
		/// Re-adjusts the form size so that it is 'happy' by comparison to the space surronding its location
		/// and the sizes of the elements contained within it.
		/// </summary>
		void ResizeToPreferredSize();
		/// <summary>
		/// Shows the form as not modal, i.e the control is returned to the caller while the form display is still available after
		/// transferring control to other forms since they do not need it.
		/// </summary>
		void ShowForm();
		/// <summary>
		/// Shows the form as modal, i.e. no content control occurs to the calling element until the form exits. The caller is 
		/// expected to discover the result of the form interaction (e.g. Abort, Confirm, Ignore, etc).
		/// Which implies any use of AsynchronousFetchOfPossibleValueRows probably relies on the const IDisablerProperties.True.
		/// </summary>
		/// <param name="owner">The new form will be made modal to the (specified, but ignored) owner form</param>
		void ShowModal(UIForm owner);
		/// <summary>
		/// Shows the form as modal, i.e. no content control occurs to the calling element until the form exits. The caller is
		/// expected to discover the result of the form interaction (e.g. Abort, Confirm, Ignore, etc)
		/// Which implies any use of AsynchronousFetchOfPossibleValueRows probably relies on the const IDisablerProperties.True.
		/// </summary>
		void ShowModal();
		/// <summary>
		/// Use this instead of ShowModal for the case where a UI disable action would be harmful unless the domain
		/// itself disabled the UI (in that case using ShowModal is proper).
		/// </summary>
		UIDialogResult ShowAppModalAndWait();
		/// <summary>
		/// A normal way to get a form to display its closing event and not the closed.
		/// If a form is to be to be closed (but leaked, not re-used, because nobody ever bothered to dispose it) then this is appropriate.
		/// </summary>
		void CloseForm(UIDialogResult result);
		/// <summary>
		/// Queries the form for the most recent result. Used when the form was presented via ShowModal as a means
		/// of conveying the result of the form.
		/// </summary>
		UIDialogResult DialogResult { get; }
		/// <summary>
		/// Connector for the clicking of a button on the form via the Enter key to the activation thereof.
		/// </summary>
		UIButton AcceptButton { set; }
		/// <summary>
		/// Connector for the clicking of a button on the form via the Escape key to the activation thereof.
		/// </summary>
		UIButton CancelButton { set; }
		/// <summary>
		/// Cause the Form to get focus
		/// </summary>
		void Activate();
		/// <summary>
		/// Caption and Icon can only be set, so callers that need the current value must keep it
		/// themselves.
		/// </summary>
		Key Caption { set; }
		Icon Icon { set; }
		/// <summary>
		/// Check this before calling into a form that may already have been closed and disposed.
		/// </summary>
		bool IsDisposed { get; }
		/// <summary>
		/// Each IFormContainable implementation must have a proxy interface object permanently associated with it to be used for external
		/// purposes to orchestrate the behaviour of the element. The actual instance is only known to the implementation. An implementation
		/// which shells another facility must arrange for the shell and proxy to communicate [or have the proxy simply change around properties
		/// of the shell interface of the shell (i.e. not forbidden for the method to be a property get/set]).
		/// </summary>
		FormProxy Proxy { get; set; }
		/// <summary>
		/// Returns the top level element the UI form part contains at the moment.
		/// </summary>
		IContainable FormContents { get; }
		/// <summary>
		/// Raised when the form becomes visible to the user/active.
		/// </summary>
		event ControlNotification Shown;
		/// <summary>
		/// Raised when the form is closed for any reason
		/// </summary>
		event ControlNotification FormClosed;
		/// <summary>
		/// Raised when the form is closed for any reason or the form is disposed
		/// </summary>
		event ControlNotification Closed;
		/// <summary>
		/// Raised the first time that a permanent display handle is created for this form
		/// </summary>
		event ControlNotification HandleCreated;
		/// <summary>
		/// Raised when the form is about to close, but might refuse
		/// </summary>
		event CancelableEventNotification Closing;
		/// <summary>
		/// Assigns an existing value control to the form so that it can be used to display pop-up tips
		/// </summary>
		IBasicDataControl MenuTipLocation { set; }
		/// <summary>
		/// Returns an object that allows accessibility to imbedded obects
		/// </summary>
		IRawUIObject RawUIObject { get; }
		/// <summary>
		/// The top-level menu hierarchy for the form, both for display and reassignment.
		/// </summary>
		IMenuItemContainer Menu { get; set; }
		/// <summary>
		/// Gets the size of the form.
		/// </summary>
		Size Size { get; }
		/// <summary>
		/// Returns the command to show the context help panel
		/// </summary>
		ICommand ContextHelpCommand { get; }
		/// <summary>
		/// Returns the owner form of this form
		/// </summary>
		UIForm Owner { get; }

	}
	/// <summary>
	/// Implemented by controls that present a fixed set of caption/value choices. A per-choice
	/// disabler may enable or disable one choice on its own.
	/// </summary>
	public interface UIHasChoices {
		/// <summary>
		/// Adds a caption/tip/value element to the displayed set of of choices
		/// </summary>
		void AddChoice(Key caption, object value, Key tip = null, IDisablerProperties choiceDisabler = null);
		/// <summary>
		/// Adds a set of choices corresponding to the enumeration.
		/// </summary>
		void AddChoices(EnumValueTextRepresentations e);
	}
	/// <summary>
	/// This is a header component, whereby you prepare to add a number of columns, each of which can be configured for behaviour and resized.
	/// The object determines the left-right and top-bottom dimesions for its space on the basis of its containing layout.
	/// </summary>
	public interface UIHeader : IControl, ITopLevelControl, UIBorder, UICommonText, UIForegroundColour, UIBackgroundColour, ISortSpecifyingControl {
		/// <summary>
		/// Registers a new column within the header
		/// </summary>
		UIHeaderColumn AddColumn(Key caption, bool sortable);
		/// <summary>
		/// These three events come as a set for dragging a column edge: StartTracking first, then
		/// any number of Tracking events, then EndTracking.
		/// </summary>
		event StartTrackingEventHandler StartTracking;
		event TrackingEventHandler Tracking;
		event EndTrackingEventHandler EndTracking;
		/// <summary>
		/// Returns the column of that index or null, if none.
		/// </summary>
		UIHeaderColumn ColumnFromIndex(int index);
	}
	/// <summary>
	/// A header column. Visible lets the column be hidden without removing it, which keeps the
	/// indexes used by ColumnFromIndex stable.
	/// </summary>
	public interface UIHeaderColumn : UIHorizontalAlignment, IListSortColumn {
		bool Visible { get; set; }
	}
	public interface UIHorizontalAlignment {
		/// <summary>
		/// Apllies to setting of horizontal alignment as a stringalignment.
		/// </summary>
		StringAlignment HorizontalAlignment {
			get;
			set;
		}
	}
	/// <summary>
	/// Implemented by controls that show an image and let callers choose how it is placed in the
	/// available rectangle.
	/// </summary>
	public interface UIImagePositioning {
		UIImagePosition ImagePosition { get; set; }
	}
	/// <summary>
	/// The value 2 is not assigned. Casting the integer 2 to this type gives an unnamed value that
	/// matches none of the members, so stored or serialized integers must avoid it.
	/// </summary>
	public enum UIImagePosition {
		UpperLeftClipped = 0,
		StretchToFitRectangle = 1,
		/// <summary>
		/// Keep the explicit numbers when adding members, since existing values may be stored as
		/// integers.
		/// </summary>
		CenterClipped = 3,
		CenterZoomed = 4,
		Centered = CenterClipped,
		Center = CenterClipped,
	}
	/// <summary>
	/// A link display. ClickLink performs the same activation as a user click.
	/// </summary>
	public interface UIImageDisplay : IDataControl, UIImagePositioning, UIClick {
	}
	public interface UIInputControl : IInputControl, UISavedSetting, UIHorizontalAlignment {
	}
	/// <summary>
	/// Keystrokes: the key code in the low bits and the modifier flags above, with the values System.Windows.Forms.Keys has.
	/// </summary>
	[Flags]
	public enum UIKeys {
		None = 0,
		Enter = 0x0D,
		/// <summary>
		/// The application (context menu) key.
		/// </summary>
		ShowMenu = 0x5D,
		F = 0x46,
		F2 = 0x71,
		F3 = 0x72,
		F5 = 0x74,
		Shift = 0x10000,
		Control = 0x20000,
		Alt = 0x40000
	}
	public interface UILabel : IControl, UICaptionedControl, UIVerticalAlignment, UIBorder {
	}
	public interface UILinkDisplay : IDataControl, UICaptionedControl, UICommonText, UIForegroundColour, UIBackgroundColour, UIHorizontalAlignment, UIVerticalAlignment {
		void ClickLink();
		/// <summary>
		/// Replaces the URL constructor given at creation. Null leaves the URL to come from the
		/// formatted value.
		/// </summary>
		UrlConstructor MakeUrl { get; set; }
	}
	[Flags]
	public enum UIListStyles {
		NoValue = 0x1, // only may display current value, no-(External-)value is displayed elsewhere
		SingleRowValue = 0x2,	// single choice
		/// <summary>
		/// 0x3 is the bit union of NoValue and SingleRowValue, so the value choice is a small
		/// number held in the low three bits, not a set of flags. Test it as (style &amp;
		/// ValueChoiceMask) == MultipleRowValue, because HasFlag(SingleRowValue) is also true for
		/// MultipleRowValue.
		/// </summary>
		MultipleRowValue = 0x3, // Multiples + None
		ExplicitMultipleRowValue = 0x4, //values should be displayed with non-value in addition to multiple-selected values
		/// <summary>
		/// 0x7 spans the choice values 1 to 4. A fifth choice (0x5 to 0x7) still fits, but anything
		/// above 0x7 would collide with the option bits starting at 0x10.
		/// </summary>
		ValueChoiceMask = 0x7,	// updated when another *RowValue is added (needs to be identical to the highest value)

		ShowColumnNames = 0x10,		// show column names of the list (e.g. when matching a collection of choices to choose one	or more)
		ExcludeDisabledRowsFromValue = 0x20,	// e.g. disabled list items may be unavailable for user to select
		ListPresentation = 0x40,	// Suppress the overhead of giving a drop-down capability to a list. No downside to the user.
		ComboPresentation = 0x80,	// Drop-down values - only one can be shown at a time.
		/// <summary>
		/// 0xC0 is ListPresentation | ComboPresentation, so HasFlag(ComboPresentation) or
		/// HasFlag(ListPresentation) is also true for this style. Mask with 0xC0 and compare the
		/// result to tell the three presentations apart.
		/// </summary>
		ClosedDisplayPresentation = 0xC0,	// Read-only drop-down which can be toggled opened and which looks the same as a TextDisplay except it has a drop-down capability.

		/// <summary>
		/// The chart bits lie inside PresentationMask, so masking a style for presentation also
		/// keeps them.
		/// </summary>
		ChartStackedColumn = 0x100,
		ChartStackedBar = 0x200,


		/// <summary>
		/// This evaluates to ~0x37, so it keeps every bit outside the value-choice field and the
		/// two list options: ListPresentation, ComboPresentation, both chart bits and the unused
		/// 0x8 bit. A new option flag must be added to this exclusion, or it will be counted as
		/// presentation.
		/// </summary>
		PresentationMask = ~(ValueChoiceMask | ShowColumnNames | ExcludeDisabledRowsFromValue),	// all bits not used by the value choice and the list options

		// The names the MSWindows factory picks its controls by
		Line = ListPresentation,
		Showing = ComboPresentation,
		DisplaySingleSelect = SingleRowValue,
		DisplayMultiSelect = MultipleRowValue,
		DisplayMultiValues = ExplicitMultipleRowValue,
		VerticalBars = ChartStackedColumn,
		HorizontalBars = ChartStackedBar,
		ChangesChoicesColumn = 0x400,
		DisplayFitHeight = 0x800,	// the list is as high as its rows need
		DisplayIncludeExtraBlankLines = 0x1000,
		// Chart names the TelvaLix screens use; the chart always draws its axes and legend
		ChartUnattributedColumn = VerticalBars,
		ChartUnattributedRow = HorizontalBars,
		GroupAll = VerticalBars,
		GroupSeries = VerticalBars,
		ShowXAxis = 0,
		ShowLegend = 0,
		LegendShowSeries = 0
	}
	public interface UIMultiRenderingButton : UIButton {
		/// <summary>
		/// Adds a potential rendition... the content (hard-coded) must be the same for both parameter sets - data-dependent inputs
		/// need to be ignored when generating a rendition.
		/// </summary>
		void AddRendition(Image image, Key accessibleCaption, ICommand command);
		/// <summary>
		/// Adds a potential rendition... the content (hard-coded) must be the same for both parameter sets - data-dependent inputs
		/// need to be ignored when generating a rendition.
		/// </summary>
		void AddRendition(Image image, Key accessibleCaption, UIDialogResult result);
		/// <summary>
		/// Adds a potential rendition... the content (hard-coded) must be the same for both parameter sets - data-dependent inputs
		/// need to be ignored when generating a rendition.
		/// </summary>
		void AddRendition(Key caption, ICommand command);
		/// <summary>
		/// Adds a potential rendition... the content (hard-coded) must be the same for both parameter sets - data-dependent inputs
		/// need to be ignored when generating a rendition.
		/// </summary>
		void AddRendition(Key caption, UIDialogResult result);
		/// <summary>
		/// Selects a potential rendition as the one to rebuild/apply future events to. Returns changes
		/// to the displayed object or its disabling enablement, otherwise is SILENT.
		/// NOT PART of AIM/ST InterfaceGroup, since it really is tied to the manner op rendering is done
		/// whereby a target/selection criteria are/is picked based on a preset list of rendering targets.
		/// </summary>
		uint CurrentRenditionIndex { set; }
	}
	/// <summary>
	/// Options on pattern matching for an picker control - applies to all UI of all types.
	/// </summary>
	[Flags]
	public enum UINamePickerOptions {
		/// <summary>
		/// Verify that the file exists by surrounding with a condition tester.
		/// </summary>
		ClassExistingFile = 0x1,
		/// <summary>
		/// Each mask covers one field of the options. ClassExistingFile | FormatFilePath |
		/// CommandsOpenDocument is 0xB; masking it with ClassMask gives 0x1, with FormatMask gives
		/// 0x2, and with CommandsMask gives 0x8.
		/// </summary>
		ClassMask = 0x1,	// updated when another class is added - set to highest/last class value

		/// <summary>
		/// A file path format is to be applied to pick action.
		/// </summary>
		FormatFilePath = 0x2,	// Invoke uses input as a path to be opened
		/// <summary>
		/// A URL type is to be applied via pick.
		/// </summary>
		FormatURI = 0x4,		// Invoke uses input to build a URI, then opens it
		/// <summary>
		/// 0x6 is FormatFilePath | FormatURI. A value that masks to 0x6 has both formats set at
		/// once, and a value that masks to 0 has neither.
		/// </summary>
		FormatMask = 0x6,	// updated when another format is added - set to highest/last class value

		/// <summary>
		/// Apply an open command for a pick.
		/// </summary>
		CommandsOpenDocument = 0x8,	// Invoking performs the command "Open" (all UIs),
		/// <summary>
		/// A new command must take a bit above 0x8, and this mask must grow to cover it. Otherwise
		/// code testing against the mask will not see the new command.
		/// </summary>
		CommandsMask = 0x8,	// updated when another command is added - set to highest/last class value

		/// <summary>
		/// Picking an existing file by its path and opening it.
		/// </summary>
		FileOptions = ClassExistingFile | FormatFilePath | CommandsOpenDocument,
		FolderNameOnly = 0x10,
		AllowNewFolderNames = 0x20,
		FolderOptions = FolderNameOnly | AllowNewFolderNames,
	}
	/// <summary>
	/// This interface is intended to be used for simple panels that need to exhibit a background color.
	/// </summary>
	public interface UIPanel : IMultiContainer, IControl, IContainable, UIBackgroundColour, UIBorder {
		/// <summary>
		/// Queries the panel about whether it is displayed (as in visible) when the reactions are loaded and about to be displayed.
		/// In the default case we don't really know whether it is to be visible until it has loaded its reactions. Until then
		/// there is no value returned.
		/// </summary>
		bool Visible { get; }
		/// <summary>
		/// Raised at most once after the panel has loaded reactions. The system queries the Visible property at the time of the event.
		/// </summary>
		event ControlNotification VisibleChanged;
		/// <summary>
		/// Queries the panel to determine if a system object has come into being that may be displayed.
		/// </summary>
		bool Created { get; }
		/// <summary>
		/// Raised when a system object has come into being that may be displayed.
		/// </summary>
		event ControlNotification CreatedChanged;
		/// <summary>
		/// Each IFormContainable implementation must have a proxy interface object permanently associated with it to be used for external
		/// purposes to orchestrate the behaviour of the element. The actual instance is only known to the implementation. An implementation
		/// which shells another facility must arrange for the shell and proxy to communicate [or have the proxy simply change around properties
		/// of the shell interface of the shell (i.e. not forbidden for the method to be a property get/set]).
		/// </summary>
		PanelProxy Proxy { get; set; }
		/// <summary>
		/// Cause the ICommand handler object to be attached to the panel as a handler of the given keystroke.
		/// </summary>
		void RegisterKeystrokeHandler(UIKeys keystroke, ICommand handler);
	}
	/// <summary>
	/// A report preview. PageSettingsChanged is raised so the caller can adjust margins and page
	/// size before printing.
	/// </summary>
	/// <summary>
	/// A hidden container where controls are kept while they are not shown.
	/// </summary>
	public interface UIParkingArea : IMultiContainer, IContainable {
	}
	public interface UIReportViewer : IContainable {
		/// <summary>
		/// Notification that the report page settings must be applied.  This gives the caller a chance to
		/// modify the page settings, such as the page size and margins to be used when printing.
		/// </summary>
		event Notification PageSettingsChanged;

		/// <summary>
		/// Returns a disabler that is True when the report is being rendered or reloaded, and False otherwise
		/// </summary>
		IDisablerProperties DuringRenderingDisabler { get; }

		/// <summary>
		/// A command that allows the report rendering/regenerating process to be canceled
		/// </summary>
		ICommand CancelRenderingCommand { get; }

		/// <summary>
		/// Returns True if printing is possible/supported in this implementation; False otherwise.
		/// </summary>
		bool CanPrint { get; }

		/// <summary>
		/// Display a dialog to allow the print settings to be adjusted and to perform the print action,
		/// and process the events that did it. Not to be used for background processing/shell programming.
		/// </summary>
		UIDialogResult PrintDialog();
		/// <summary>
		/// Given a display name for the report (this overrides whatever display name was stored in the report definition)
		/// and a Notification to call to get ready for the
		/// submission of the report definition, initiate a render of the report.
		/// </summary>
		void RenderReport(
			[Translated]
			string displayName,
			Notification loadReport,
			Notification successfulRenderHandler,
			Notification failedRenderHandler
		);
		/// <summary>
		/// Load the definition and data into the preview control
		/// </summary>
		void Load(Stream definitionStream, DataSet data, SqlExpression filter=null, [Invariant] string subReportName=null);

		/// <summary>
		/// The height and width of the current report
		/// </summary>
		SizeF PageSize { get; }

		/// <summary>
		/// Sets the page margins and the orientation preference for the report.
		/// </summary>
		void SetPagePreferences(Margins pageMargins, bool? preferLandscape);

		/// <summary>
		/// Returns the most recently set page margin
		/// </summary>
		Margins PageMargins { get; }
	}
	/// <summary>
	/// Implemented by controls that can show that their current value has been saved as a setting.
	/// </summary>
	public interface UISavedSetting {
		void IndicateSavedSetting();
	}
	/// <summary>
	/// Never is 0, so a field of this type that is never assigned means no scrollbar.
	/// </summary>
	public enum UIScollbarVisibility {
		Never,
		None = Never,
		/// <summary>
		/// If the content exceeds the available screen area, provide the scrollbar, otherwise not.
		/// </summary>
		AsNeeded,
		Always
	}
	/// <summary>
	/// A content element may ignore a requested visibility it does not support.
	/// </summary>
	public interface UIScrollbars {
		/// <summary>
		/// Sets the scrollbar type on the content (if allowed by the content, if not then false).
		/// </summary>
		UIScollbarVisibility VerticalScrollbar { get; set; }
		/// <summary>
		/// Sets the scrollbar type on the content (if allowed by the content, if not then false).
		/// </summary>
		UIScollbarVisibility HorizontalScrollbar { get; set; }
	}
	/// <summary>
	/// Specializes UIPanel as a labelled row 0 of column width 1 holder.
	/// </summary>
	public interface UIStatusBar : UIPanel {
		/// <summary>
		/// Creates a text string display that can have its content repaired whenever a system object or message is configured.
		/// </summary>
		IDataControl CreateStringDisplay();
		/// <summary>
		/// Creates a multiple choice display that can have its content repaired according to some algorithm/condition.
		/// </summary>
		UIStatusBarChoiceDisplay CreateChoiceDisplay(TypeInfo.TypeInfo t, params object[] CaptionTipValueTuples);
		/// <summary>
		/// Returns an element that when clicked presents a digital help display element.
		/// </summary>
		IContainable CreateHelpButton();
	}
	/// <summary>
	/// Used as a special component within the UIStatusBar ContextStatusDisplay group in event parameter reporting, it is also used to display
	/// a report page count. This object keeps track of the events 
	/// handle a few extra nuances which are default set up by the UIFactory interface theoretically, one for the severity change of a parameter
	/// of an event being reported, and one for missing logging arguments to display.
	/// </summary>
	public interface UIStatusBarChoiceDisplay : UIChoiceDisplay {
		/// <summary>
		/// Displays the value indicating a severity change in response to a new event being reported.
		/// </summary>
		void SetTransition(object from, object to);
	}
	/// <summary>
	/// Facilitates the display of an element in one of its children through control of the displayed child.
	/// </summary>
	public interface UISwapPanel : IControl {
		/// <summary>
		/// During initial composition of the panel containment, registers a container as displayable if requested by system mechanisms.
		/// The order that registered children can be swapped is the same as the registration order.
		/// </summary>
		void RegisterChild(IContainable child);
		/// <summary>
		/// To be paired with registration operations, but may not be implemented at all in some implementations.
		/// </summary>
		void DeregisterChild(IContainable child);
		/// <summary>
		/// Selects a child element (by reference, it must have been previously registered) to be displayed. Reloads reactions if any and
		/// returns any outgoing changes to the internal state of the control resulting thereof.
		/// </summary>
		IContainable SelectedChild { get; set; }
		/// <summary>
		/// Selects a child element (by reference, it must have been previously registered) to be displayed. Reloads reactions if any and
		/// returns any outgoing changes to the internal state of the control resulting thereof.
		/// </summary>
		int SelectedIndex { get; set; }
		/// <summary>
		/// Returns the count of children that have been registered for swapping.
		/// </summary>
		int ChildCount { get; }
	}
	/// <summary>
	/// A tab control. Pages keep the order in which AddPage was called. PageCount is unsigned, so
	/// it is never negative.
	/// </summary>
	public interface UITabControl : IInputControl, IFocusControl {
		/// <summary>
		/// Adds a tab/page/tabsheet to the UI panel.
		/// </summary>
		void AddPage(Key caption, IContainable contents, IDisablerProperties pageDisabler = null);
		/// <summary>
		/// Returns the count of pages/tabsheets currently in the control.
		/// </summary>
		uint PageCount { get; }
	}
	/// <summary>
	/// Vertical alignment uses StringAlignment, so Near means top and Far means bottom.
	/// </summary>
	public interface UITextDisplay : IDataControl, UICommonText, UIHorizontalAlignment, UIBorder {
	}
	public interface UIVerticalAlignment {
		/// <summary>
		/// Applies to setting of vertical alignment as a StringAlignment" property.
		/// </summary>
		StringAlignment VerticalAlignment {
			get;
			set;
		}
	}
	/// <summary>
	/// The delegate is used to construct a specific URL - specifically, make up a URL from an actual item, not just
	/// in the context of a object, since the same object might apply to many different actual items. The URL
	/// generated can be the same among all of them, or different depending upon the value  of the actual item.
	/// The display is narrowed to either case from the object type so that the domain of the value passed
	/// can be identified (often a notion of when the strings are similar vs. otherwise)
	/// </summary>
	public delegate string UrlConstructor(TypeFormatter tf, object value);
	/// <summary>
	/// The stylized form of an algorithm to visit a node that can be carried inside an IContainable tree.
	/// </summary>
	public delegate void VisitDelegate<T>(T toVisit);

	#endregion
	#region Arranger Zone
	namespace Arranger {
		using Dalsavik.Libraries.Drawing;

		/// <summary>
		/// A delegate to track events indicating that the arranger may have information that is different from what
		/// it previously notified the using code about.
		/// </summary>
		public delegate void ArrangerInformationChangedEvent();
		/// <summary>
		/// Obtains an arrangeable instance from an object that supports arranging.
		/// </summary>
		public interface IArrangeableProvider {
			/// <summary>
			/// The arrangement object that the layout engine uses for this element.
			/// </summary>
			Arrangeable Arranger { get; }
		}

		/// <summary>
		/// An Indexable object that provides access to a readably modifiable object that also
		/// references other objects.
		/// </summary>
		public interface IArrayElementProvider<T> {
			/// <summary>
			/// Raised when the element at an index may have changed, so the arranger can
			/// recalculate.
			/// </summary>
			T this[int index] { get; }
			event ArrangerInformationChangedEvent InfoChanged;
		}

		/// <summary>
		/// Provides access to an array of distances that is indexable by index.
		/// </summary>
		public interface IChildSizeProvider {
			/// <summary>
			/// The size in one dimension of the child at the given index.
			/// </summary>
			Distance this[int index] { get; }
		}

		/// <summary>
		/// This interface is for containers for elements managed by a particular arranger, which manages these elements
		/// as a linear sequence. Since this arranger supports two dimensions it is a composite arrangement of linear arrangements.
		/// </summary>
		public interface IContainerArrangerEngine {
			/// <summary>
			/// Generates a structure used to manage positioning for the object.
			/// </summary>
			ArrangerInformation CalculateArrangerInformation();

			/// <summary>
			/// Portioning the space among the children is done here.
			/// </summary>
			void ArrangeChildren();
			/// <summary>
			/// Fired when arrangement information may have changed.
			/// </summary>
			event ArrangerInformationChangedEvent InfoChanged;
		}

		/// <summary>
		/// Obtains the integer number of a countable entity, e.g. number of entries in a file/list/drop-down.
		/// </summary>
		public interface ICountProvider {
			/// <summary>
			/// The count is unsigned, so an empty list has a count of zero.
			/// </summary>
			uint Count {
				get;
			}
			/// <summary>
			/// Raised when the count may have changed and the layout should be recalculated.
			/// </summary>
			event ArrangerInformationChangedEvent InfoChanged;
		}

		/// <summary>
		/// A single size in a single dimension.
		/// </summary>
		public interface IDistanceProvider {
			/// <summary>
			/// property Distance is here to satisfy IAssemblyArrangerChildInformation.
			/// </summary>
			Distance Distance {
				// A size in one dimension that the arranger reads for a single element.
				get;
			}
		}

		/// <summary>
		/// This interface supports a component of a collaborative arrangement capable of calculating the comprehensive arrangement from the
		/// sequence of arrangement objects that control it. This is the arrangement envelope, an assignment of relative sizes to the arrangements
		/// involved are outcomes of the process.
		/// </summary>
		public interface IOneDimensionalArrangerEngine {
			/// <summary>
			/// The functionso fthe arranger are to measure itself in the active dimension and the covering dimension.
			/// </summary>
			OneDimensionalArrangerInformation CalculateArrangerInformation(OneDimensionalArrangerInformation[] childInformation, OneDimensionalArrangerInformation[] childCrossInformation);

			/// <summary>
			/// This arranger is supposed to take the total space, used to construct its count, and do the apportionments among its children
			/// according to some set of rules. Special rules may apply to the shape of the envelope, e.g. incorporate constraint information.
			/// </summary>
			Position[] CalculateChildArrangement(Distance totalSpace, OneDimensionalArrangerInformation[] childInformation);

			/// <summary>
			/// Raised when this engine's information may no longer match what it last reported, so
			/// cached results must be recalculated.
			/// </summary>
			event ArrangerInformationChangedEvent InfoChanged;
		}
	}
	#endregion
}
