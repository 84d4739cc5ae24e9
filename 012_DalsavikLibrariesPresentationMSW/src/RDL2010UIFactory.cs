using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;
	/// <summary>
	/// An instance of a <see cref="UIFactory"/> hierarchy that is used to create controls to host RDL definitions.
	/// </summary>
	public class RDL2010UIFactory : UIFactory, IApplicationInterfaceGroup, InterfaceGroup<IApplicationInterfaceGroup> {
		public RDL2010UIFactory() {
			this.FixedPitchControlFontFamily = new FontFamily("Courier New");
		}

		public XAF.UI.UIFormParameters FormParameters {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Create an object that can validate clipping to values of a given type.
		/// </summary>
		/// <typeparam name="T">The type to create a clipboard for.</typeparam>
		/// <returns>A clipboard for the type.</returns>
		public XAF.UI.UIClipboard<T> CreateClipboard<T>() { throw new NotImplementedException(); }

		/// <inheritdoc/>
		public UISelectedFileInformation? SelectFileToOpen(string initialDirectory = null, UIFileSelectorPattern[] filePatterns = null) { throw new NotImplementedException(); }

		/// <inheritdoc/>
		public UISelectedFileInformation? SelectFileToSaveTo(string initialDirectory = null, UIFileSelectorPattern[] filePatterns = null) { throw new NotImplementedException(); }

		/// <inheritdoc/>
		public List<UserDirectoryObject> SelectUsersFromSystemDirectory(IEnumerable<string> attributesToFetch, bool multiSelect) { throw new NotImplementedException(); }

		FontFamily pProportionalControlFontFamily;
		public FontFamily ProportionalControlFontFamily {
			set { pProportionalControlFontFamily = value; }

		}
		FontFamily pFixedPitchControlFontFamily;
		public FontFamily FixedPitchControlFontFamily {
			set { pFixedPitchControlFontFamily = value; }
		}

		public void SetControlFixedPitchFont(UICommonText c, bool fixedPitch) {
			FontFamily f = fixedPitch ? pFixedPitchControlFontFamily : pProportionalControlFontFamily;
			if (f != null)
				c.FontFamily = f;
		}


		/// <summary>
		/// Create a SwapPanel that allows its contents to determine its size.
		/// </summary>
		/// <returns>A SwapPanel.</returns>
		public UISwapPanel CreateFixedSizeSwapPanel() { throw new NotImplementedException(); }

		/// <summary>
		/// Create a SwapPanel.
		/// </summary>
		/// <returns>A SwapPanel.</returns>
		public UISwapPanel CreateSwapPanel() { throw new NotImplementedException(); }

		public IControl CreateGroupBox(Translation.Key caption, IContainable contents) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a panel.
		/// </summary>
		/// <param name="enabler">Makes panel appear grayed when false.</param>
		/// <returns></returns>
		public UIPanel CreatePanel(IDisablerProperties enabler = null) { throw new NotImplementedException(); }
		public UITabControl CreateTabControl() { throw new NotImplementedException(); }
		/// <summary>
		/// Create a panel optimised for its use as a splitter between a left and a right panel.
		/// </summary>
		/// <returns></returns>
		public UIPanel CreateSplitterColumnPanel() { throw new NotImplementedException(); }

		public UIPanel CreateSplitterRowPanel() { throw new NotImplementedException(); }

		/// <summary>
		/// Creates a basic two-valued display for form or report layouts.
		/// </summary>
		/// <param name="t">Must be the RepresentationType for a bool.</param>
		/// <param name="changeEnabler">The data control should not be modified when false.</param>
		/// <param name="caption"></param>
		/// <returns></returns>
		public XAF.UI.UIInputControl CreateBoolDisplay(BoolTypeInfo t, IDisablerProperties changeEnabler, Translation.Key caption) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a simple display of discrete boolean values as bars or lines.
		/// </summary>
		/// <param name="t">Must be a RepresentationType for a Bool</param>
		/// <param name="enabler"></param>
		/// <param name="style">Must be one of the supported styles understood by the factory.</param>
		/// <returns></returns>
		public XAF.UI.UIChart CreateChart(TypeInfo t, IDisablerProperties enabler, UIListStyles style) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a single-line control that works like a normal combobox but does not trigger a dialog for managing the contents, and refuses to take focus.
		/// </summary>
		/// <param name="t"></param>
		/// <remarks>This data control requires that the associated <see cref="IDisablerProperties"/> update its dependents in a timely fashion, or the control will not work as
		/// expected (it may be disabled when it should be enabled).</remarks>
		/// <returns></returns>
		public UIChoiceDisplay CreateChoiceDisplay(TypeInfo t) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a control to display an image such as Png, Jpeg, Gif or Bitmap.
		/// </summary>
		/// <returns></returns>
		public UIImageDisplay CreateImageDisplay() { throw new NotImplementedException(); }

		/// <summary>
		/// Create a simple control to display a string in a read-only context, using a formatter as the means of determining the exact displayed text.
		/// </summary>
		/// <param name="tf"></param>
		/// <param name="disablerProperties"></param>
		/// <param name="passwordHiding"></param>
		/// <param name="textPreferences"></param>
		/// <returns></returns>
		public UITextDisplay CreateTextDisplay(TypeFormatter tf, IDisablerProperties disablerProperties, bool passwordHiding = false, TextSizePreference? textPreferences = null) { throw new NotImplementedException(); }

		/// <summary>
		/// This creates a form label that is NOT within a container that centers/right/justifies them based on absolute position
		/// across a row of labels.
		/// The label only controls its width, its absolute position is not controlled
		/// </summary>
		/// <param name="caption"></param>
		/// <returns></returns>
		public UILabel CreateLabel(Translation.Key caption = null) { throw new NotImplementedException(); }

		public UILinkDisplay CreateLinkDisplay(TypeFormatter tf, UrlConstructor makeurl = null) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a model for displaying color values.
		/// </summary>
		/// <param name="disablerProperties">If provided, the control will disable editing when it is inactive.</param>
		/// <returns></returns>
		public IDataControl CreateColourDisplay(IDisablerProperties disablerProperties) { throw new NotImplementedException(); }

	[ExcludeFromCodeCoverage]
		public IDataControl CreateFontDisplay(IDisablerProperties disablerProperties) { throw new NotImplementedException(); }

		public IDisposable CreateBarcodeScanner(int minLength, int maxLength, UIKeys initiationKey) { throw new NotImplementedException(); }

		#region Main Menu Support

		/// <summary>
		/// Creates a menu item that is a check box. Note that the menu's command semantics are not supported in grandparent menu items (desktop) 
		/// or sub-menu items (mobile) 
		/// </summary>
		/// <param name="menuText"></param>
		/// <param name="disabler"></param>
		/// <param name="shortcut"></param>
		/// <returns></returns>
		public UICheckBoxMenu CreateBoolCheckMenuItem(Translation.Key menuText, IDisablerProperties disabler, UIKeys shortcut = 0) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a simple button for use in forms that closes the form with a particular generic dialog result code.
		/// </summary>
		/// <param name="caption"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public UIButton CreateButton(Translation.Key caption, UIDialogResult result) { throw new NotImplementedException(); }
		/// <summary>
		/// Create a simple button for use in forms, toolbars, or status bars that executes a command.
		/// </summary>
		/// <param name="caption"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public UIButton CreateButton(Translation.Key caption, ICommand command) { throw new NotImplementedException(); }
		/// <summary>
		/// Create a simple image-based button for use in forms that closes the form with a particular generic dialog result code.
		/// </summary>
		/// <param name="image"></param>
		/// <param name="accessibleCaption"></param>
		/// <param name="result"></param>
		/// <returns></returns>
		public UIButton CreateButton(Image image, Translation.Key accessibleCaption, UIDialogResult result) { throw new NotImplementedException(); }
		/// <summary>
		/// Create a simple image-based button for use in forms that executes a command.
		/// </summary>
		/// <param name="image"></param>
		/// <param name="accessibleCaption"></param>
		/// <param name="command"></param>
		/// <returns></returns>
		public UIButton CreateButton(Image image, Translation.Key accessibleCaption, ICommand command) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a control to indicate/set a boolean state as a CheckBox.
		/// </summary>
		/// <param name="t"></param>
		/// <param name="changeEnabler"></param>
		/// <param name="enabler"></param>
		/// <param name="caption"></param>
		/// <returns></returns>
		/// Note: caption is provided in case the factory determines the need to place the label in an specific place, typically to the left of the control. If not known, the contained text is used.
		public UIInputControl CreateCheckBoxControl(BoolTypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, Translation.Key caption) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a simple control that works like a normal combobox but does not trigger a dialog for managing the contents.
		/// </summary>
		/// <param name="t"></param>
		/// <param name="enabler"></param>
		/// <param name="changeEnabler"></param>
		/// <param name="ncolumns"></param>
		/// <returns></returns>
		public UIChoiceControl CreateChoiceControl(TypeInfo t, IDisablerProperties enabler = null, IDisablerProperties changeEnabler = null, uint ncolumns = 1) { throw new NotImplementedException(); }

		public IInputControl CreateColourPicker(Translation.Key buttonCaption, IDisablerProperties disablerProperties, bool solidColorOnly, bool anyColor) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a menu item that represents a command.
		/// </summary>
		/// <param name="menuText"></param>
		/// <param name="command"></param>
		/// <param name="shortcut"></param>
		/// <param name="image"></param>
		/// <returns></returns>
		public IContainableMenuItem CreateCommandMenuItem(Translation.Key menuText, ICommand command, UIKeys shortcut = 0, Image image = null) { throw new NotImplementedException(); }

	[ExcludeFromCodeCoverage]
		public IInputControl CreateDateTimePicker(DateTimeTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a button that will execute one of several commands, as determined by menu selection, but always expose the current
		/// commands for immediate execution without having to open a secondary menu.
		/// </summary>
		/// <remarks>
		/// Implementations on platforms that don't support this UI convention will attempt to come as close to expressing the
		/// operation within the available conventions. eg. On platforms that offer two different actions, one programmed via a user event,
		/// the other via a simple menu with a bound command, the UIDropDownButton selection will be constrained to one or the other.
		/// </remarks>
		/// <param name="autoSelectClosedCommand">If true, when a command is added to a closed DropDownButton then that command is
		/// shifted to be the visible (top-level) command. If false, the command is not shifted to be visible.</param>
		/// <returns></returns>
		public UIDropDownButton CreateDropDownButton(bool autoSelectClosedCommand = true) { throw new NotImplementedException(); }

	[ExcludeFromCodeCoverage]
		public IInputControl CreateFontPicker(TypeInfo t, Translation.Key buttonCaption, IDisablerProperties disablerProperties, bool fixedPitchOnly) { throw new NotImplementedException(); }

		public UIForm CreateForm(IContainable initialContents) { throw new NotImplementedException(); }
		/// <summary>
		/// Creates and empty header. Content may be added by calling AddColumn on the control.
		/// </summary>
		/// <param name="disablerProperties"></param>
		/// <param name="autoArrangeColumns">true if the ColumnHeader will auto arrange its columns, which is the norm. May be false if auto arranging columns is undesirable."></param>
		/// <returns></returns>
		public UIHeader CreateHeader(IDisablerProperties disablerProperties, bool autoArrangeColumns = true) { throw new NotImplementedException(); }

		public IDataControl CreateHtmlDisplay(HtmlDisplaySettings settings) { throw new NotImplementedException(); }

		public IInputControl CreateImageControl() { throw new NotImplementedException(); }

	[ExcludeFromCodeCoverage]
		public IInputControl CreateImagePicker(BlobTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a collection chooser that allows the user to pick several elements of a collection for inclusion.
		/// </summary>
		/// <param name="t"></param>
		/// <param name="enabler"></param>
		/// <param name="style"></param>
		/// <param name="changeEnabler"></param>
		/// <returns></returns>
		public IListComboDataControlWithExplicitMultipleRowValue CreateList(SetTypeInfo t, IDisablerProperties enabler, UIListStyles style, IDisablerProperties changeEnabler = null) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a single-line control that allows the user to choose from a related table, or optionally add to the table
		/// using that same control and select from that which is added, without leaving the current context.
		/// </summary>
		/// <param name="t"></param>
		/// <param name="enabler"></param>
		/// <param name="style"></param>
		/// <param name="changeEnabler"></param>
		/// <returns></returns>
		public IListComboDataControl CreateList(TypeInfo t, IDisablerProperties enabler, UIListStyles style, IDisablerProperties changeEnabler = null) { throw new NotImplementedException(); }

		/// <summary>
		/// Create a peer of a Menu that can be used as a container for the Desktop main menu.
		/// </summary>
		/// <param name="menuItems"></param>
		/// <returns></returns>
		public IMenuItemContainer CreateMainMenu(params IContainableMenuItem[] menuItems) { throw new NotImplementedException(); }
		/// <summary>
		/// Creates a menu item that is a simple separator
		/// </summary>
		public IContainableMenuItem CreateMenuSeparator() { throw new NotImplementedException(); }

		public UIMultiRenderingButton CreateMultiRenderingButton() { throw new NotImplementedException(); }

		public UIInputControl CreateNamePicker(StringTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler, UINamePickerOptions options) { throw new NotImplementedException(); }
		/// <summary>
		/// Creates an empty ParkingArea.
		/// </summary>
		/// <returns></returns>
		public UIParkingArea CreateParkingArea() { throw new NotImplementedException(); }
		/// <summary>
		/// Create an object that remains within the current context but accepts progress report events over a timeline/steps.
		/// </summary>
		/// <param name="title"></param>
		/// <param name="nsteps"></param>
		/// <param name="cancellable"></param>
		/// <returns></returns>
		public IProgressDisplay CreateProgressDisplay(Translation.Key title, int nsteps, bool cancellable = false) { throw new NotImplementedException(); }

		/// <summary>
		/// Always asynchronous
		/// </summary>
		/// <param name="title"></param>
		/// <param name="canCancel"></param>
		/// <param name="modal"></param>
		/// <param name="toRun"></param>
		/// <returns></returns>
		public UIExecuteAsync<T, P> CreateProgressDisplayAsync<T, P>(Translation.Key title, bool canCancel, bool modal, InvokeDelegateAsync<T, P> toRun) where P : IProgressDisplay { throw new NotImplementedException(); }

		#endregion Main Menu Support

		/// <summary>
		/// Create a control to show report results.
		/// </summary>
		/// <returns></returns>
		public UIReportViewer CreateReportViewer() { throw new NotImplementedException(); }

		public UIStatusBar CreateStatusBar() { throw new NotImplementedException(); }

		public ISubMenu CreateSubMenu(Translation.Key menuText, IDisablerProperties props, params IContainableMenuItem[] items) { throw new NotImplementedException(); }

		[ExcludeFromCodeCoverage]
		public UIInputControl CreateTextEdit(TypeEditTextHandler tf, IDisablerProperties disablerProperties, IDisablerProperties changeEnable, bool passwordHiding = false, TextSizePreference? textPreferences = null) { throw new NotImplementedException(); }

		/// <summary>
		/// Created a picker button for use in an RDL Report parameter block but not in forms.
		/// </summary>
		/// <param name="typeInfo"></param>
		/// <param name="dp"></param>
		/// <param name="cp"></param>
		/// <param name="caption"></param>
		/// <param name="action"></param>
		/// <returns></returns>
		public UIInputControl CreateTextEditWithPickButton(StringTypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties cp, Translation.Key caption, ControlWithPickButton action) { throw new NotImplementedException(); }

		public UIInputControl CreateTogglePushButton(Image trueImage, Translation.Key trueTip, Image falseImage, Translation.Key falseTip, IDisablerProperties writeableDisabler, IDisablerProperties enabler) { throw new NotImplementedException(); }

		public UIInputControl CreateTogglePushButton(Translation.Key trueCaption, Translation.Key trueTip, Translation.Key falseCaption, Translation.Key falseTip, IDisablerProperties writeableDisabler, IDisablerProperties enabler) { throw new NotImplementedException(); }

		#region Outside GUI support
		/// <summary>
		/// Compose an Icon to be displayed by a window [and not necessarily its system plumbing], using a seed icon for overlay.
		/// This is used to generate the icon used to identify a Win32 window's identity in the task bar but not its Alt-Tab list or its title bar.
		/// </summary>
		public Icon ComposeFormIcon(Icon primaryIcon) { throw new NotImplementedException(); }

		public Bitmap PickWithBrowserImage {
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Make up a wrapper around a control so that the wrapper knows how to deliver the "feedback" to
		/// the control when we are doing it the "Other" way.
		/// Note that the feedback is generally given to the FIRST DataControl in the logic unit and the
		/// remainder are considered dependents.
		/// </summary>
		/// <returns></returns>
		public UIFeedbackProviderWrapper WrapFeedbackProvider(IControl geometricCtrl, IBasicDataControl valueCtrl) { throw new NotImplementedException(); }
		#endregion

		public SI QueryInterface<SI>() where SI : InterfaceGroup<IApplicationInterfaceGroup> { throw new NotImplementedException(); }

		public SI GetInterface<SI>() where SI : InterfaceGroup<IApplicationInterfaceGroup> { throw new NotImplementedException(); }
	}
}
