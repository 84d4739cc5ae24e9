/*
 * Implements the UI factory on Windows Forms: the constructor registers the object as the
 * UIFactory service of the group it attaches to, and each Create method then returns the matching
 * Windows Forms based control, menu item, dialog helper or service object. Several text-bearing
 * controls get their font family through SetControlFixedPitchFont, which reads two fields filled
 * through write-only properties; only the fixed-pitch family gets a value in the constructor.
 * CreateList and CreateChart turn UIListStyles flag combinations into one concrete control. The
 * file and directory pickers show modal dialogs and return null when the user does not confirm.
 */
using System;
using System.Windows.Forms;

using System.Drawing;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using System.ComponentModel;
using Dalsavik.Libraries.MSWindows;
using System.Resources;
using System.Collections.Generic;
using System.IO;
using CubicOrange.Windows.Forms.ActiveDirectory;
using Dalsavik.Libraries.Drawing;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public class MSWindowsUIFactory
		: GroupedInterface<IApplicationInterfaceGroup>
		, UIFactory
	{
		/// <summary>
		/// The client should add necessary MWM items to the server for accessing the GUI stuff.
		/// </summary>
		/// <param name="attachTo"></param>
		public MSWindowsUIFactory(GroupedInterface<IApplicationInterfaceGroup> attachTo)
			: base(attachTo)
		{
			// Called before this factory builds any control, so controls created later draw with
			// the system's visual styles.
			System.Windows.Forms.Application.EnableVisualStyles();
			// Clients of the attached group find this factory by asking for the UIFactory service,
			// not by naming this class.
			RegisterService<UIFactory>(this);
			// The proportional family stays null until ProportionalControlFontFamily is set, so
			// until then SetControlFixedPitchFont(c, false) leaves a control's font as it is.
			FixedPitchControlFontFamily = new FontFamily("Courier New");
		}


		/// <summary>
		/// This class contains hard-wired constants regarding form and placements from SystemInformation.
		/// If the UIFactory has some other way of determining these values it should implement its own
		/// UIFormParameters with those other constants.
		/// </summary>
		private class MSWindowsFormParameters : UIFormParameters
		{
			/// <summary>
			/// Reads SystemInformation on every call, so it follows changes to the primary
			/// display's working area instead of keeping an old size.
			/// </summary>
			public Rectangle WorkingArea
			{
				get { return SystemInformation.WorkingArea; }
			}
		}

		public UIFormParameters FormParameters
		{
			get
			{
				// Created on first use and then reused, so every caller gets the same parameters
				// object.
				if (pFormParameters == null)
					pFormParameters = new MSWindowsFormParameters();
				return pFormParameters;
			}
		}
		private UIFormParameters pFormParameters;

		/// <summary>
		/// Only the exact types string and Image are supported; typeof(Bitmap) is not equal to
		/// typeof(Image), so CreateClipboard&lt;Bitmap&gt;() throws NotImplementedException. The
		/// cast goes through object because a generic T cannot be cast directly to a concrete
		/// clipboard class.
		/// </summary>
		public UIClipboard<T> CreateClipboard<T>()
		{
			var t = typeof(T);
			if (t == typeof(string))
				return (UIClipboard<T>)(object)new TextClipboardControl();
			else if (t == typeof(Image))
				return (UIClipboard<T>)(object)new ImageClipboardControl();
			else
				throw new NotImplementedException();
		}

		/// <summary>
		/// Used only when a caller gives null patterns, so a dialog without a filter still shows
		/// one entry matching every file.
		/// </summary>
		private static UIFileSelectorPattern AllFilesPattern = new UIFileSelectorPattern(KB.K("All files"), "*.*");

		/// <summary>
		/// Builds the Windows Forms filter string as display-name|pattern pairs joined by '|'. For
		/// example, the patterns ("Text", "*.txt") and ("All files", "*.*") give "Text|*.txt|All
		/// files|*.*". An empty array, unlike null, gives an empty string.
		/// </summary>
		private string FileDialogFilter(UIFileSelectorPattern[] patterns)
		{
			if (patterns == null) { patterns = new[] { AllFilesPattern }; }
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < patterns.Length; i++) {
				if (i > 0)
					sb.Append('|');
				sb.AppendFormat("{0}|{1}", patterns[i].DisplayName, patterns[i].FilePattern);
			}
			return sb.ToString();
		}
		/// <summary>
		/// The returned FilterIndex tells the caller which pattern was active, in the same order as
		/// filePatterns; Windows Forms counts it from 1. Cancel or any result other than OK gives
		/// null, and a null initialDirectory leaves the dialog at its own start folder.
		/// </summary>
		public UISelectedFileInformation? SelectFileToOpen(string initialDirectory, UIFileSelectorPattern[] filePatterns)
		{
			// The using declaration disposes the dialog when the method returns, after FileName
			// and FilterIndex have been read.
			using var fd = new OpenFileDialog();
			fd.Filter = FileDialogFilter(filePatterns);
			if (initialDirectory != null)
				fd.InitialDirectory = initialDirectory;
			return fd.ShowDialog() == DialogResult.OK ? new UISelectedFileInformation(fd.FileName, fd.FilterIndex) : null;
		}

		/// <summary>
		/// Works the same as SelectFileToOpen but with a save dialog, so the same filter and
		/// null-on-cancel rules apply.
		/// </summary>
		public UISelectedFileInformation? SelectFileToSaveTo(string initialDirectory, UIFileSelectorPattern[] filePatterns)
		{
			using var fd = new SaveFileDialog();
			fd.Filter = FileDialogFilter(filePatterns);
			if (initialDirectory != null)
				fd.InitialDirectory = initialDirectory;
			return fd.ShowDialog() == DialogResult.OK ? new UISelectedFileInformation(fd.FileName, fd.FilterIndex) : null;
		}
		/// <summary>
		/// Shows the directory object picker for users and contacts and returns one
		/// UserDirectoryObject per selected object, or null when the dialog is not confirmed.
		/// attributesToFetch must not contain "objectGuid": it is always added below, and dop.Add
		/// throws ArgumentException on the duplicate key.
		/// </summary>
		public List<UserDirectoryObject>? SelectUsersFromSystemDirectory(IEnumerable<string> attributesToFetch, bool multiSelect)
		{
			using var fd = new DirectoryObjectPickerDialog();
			fd.MultiSelect = multiSelect;
			fd.AllowedObjectTypes = ObjectTypes.Users|ObjectTypes.Contacts;
			fd.AllowedLocations = Locations.LocalComputer|Locations.JoinedDomain|Locations.EnterpriseDomain|Locations.GlobalCatalog|Locations.ExternalDomain|Locations.UserEntered;
			fd.DefaultLocations = Locations.JoinedDomain;
			fd.DefaultObjectTypes = ObjectTypes.Users|ObjectTypes.Contacts;
			fd.SkipDomainControllerCheck = true;
			foreach (string attributeName in attributesToFetch)
				fd.AttributesToFetch.Add(attributeName);
			// Appended last so the GUID is fetched whatever the caller asked for; it fills the
			// GUID argument of each UserDirectoryObject.
			fd.AttributesToFetch.Add("objectGuid");
			if (fd.ShowDialog() == DialogResult.OK) {
				List<UserDirectoryObject> result = new List<UserDirectoryObject>();
				foreach (DirectoryObject o in fd.SelectedObjects) {
					Dictionary<string, object?[]?> dop = new Dictionary<string, object?[]?>();
					int i = 0;
					Guid? objGuid = default;
					// FetchedAttributes is read by position, so index i pairs each value with the
					// attribute name at the same position in AttributesToFetch.
					foreach (string attribName in fd.AttributesToFetch) {
						object o2 = o.FetchedAttributes[i++];
						// byte[] and string are IEnumerable but each holds one value, so they are
						// wrapped into a one-element array together with plain scalars; after this
						// every attribute is walked as a list of values.
						if (o2 is not System.Collections.IEnumerable || o2 is byte[] || o2 is string)
							o2 = new[] { o2 };
						var vals = new List<object?> ();
						foreach (object? val in (System.Collections.IEnumerable)o2) {
							if (val == null) {
								vals = null;
								break; // Listeral nulls cause the result ENTIRELY to be null
							} else if (val is byte[] ba) {
								try {
									Guid g = new Guid(ba);
									vals.Add(g);
									// For a multi-valued objectGuid the last 16-byte value wins.
									// objGuid stays null if the value is null or not 16 bytes
									// long.
									if (attribName == "objectGuid")
										objGuid = g;
								} catch (System.ArgumentException) {	
									string s = BitConverter.ToString(ba);
									s = s.Replace('-', ' ');
									vals.Add($"0x{s}");
									// Absorb the exception and just store the string representation
								}
							} else
								vals.Add(Strings.IFormat("{0}", val));
						}
						// A null list, set when a null value was found, is stored as a null entry,
						// so the attribute name is still present as a key.
						dop.Add(attribName, vals?.ToArray());
					}
					result.Add(new UserDirectoryObject(o.Name, objGuid, o.Upn, o.Path, dop));
				}
				return result;
			}
			return null;
		}
		/// <summary>
		/// Write-only; the value is read only through SetControlFixedPitchFont.
		/// </summary>
		public FontFamily ProportionalControlFontFamily
		{
			set
			{
				pProportionalControlFontFamily = value;
			}
		}
		private FontFamily? pProportionalControlFontFamily;
		public FontFamily FixedPitchControlFontFamily
		{
			set
			{
				pFixedPitchControlFontFamily = value;
			}
		}
		private FontFamily? pFixedPitchControlFontFamily;
		/// <summary>
		/// Chooses the family by fixedPitch; when that family was never set the control keeps its
		/// own font instead of getting null.
		/// </summary>
		public void SetControlFixedPitchFont(UICommonText c, bool fixedPitch)
		{
			var fam = fixedPitch ? pFixedPitchControlFontFamily : pProportionalControlFontFamily;
			if (fam != null)
				c.FontFamily = fam;
		}
		public UIPanel CreatePanel(IDisablerProperties enabler)
		{
			return new Panel(enabler);
		}
		public UISwapPanel CreateSwapPanel()
		{
			return new SwapPanel();
		}
		public UISwapPanel CreateFixedSizeSwapPanel()
		{
			return new FixedSizeSwapPanel();
		}
		public UIPanel CreateSplitterRowPanel()
		{
			return new SplitterRowPanel();
		}
		public UIPanel CreateSplitterColumnPanel()
		{
			return new SplitterColumnPanel();
		}
		public UIParkingArea CreateParkingArea()
		{
			return new HiddenParkingPanel(null);
		}

		public UIChoiceDisplay CreateChoiceDisplay(TypeInfo.TypeInfo t)
		{
			var retVal = new ChoiceDisplay(t);
			// Choice displays, labels, check boxes and links are always given the proportional
			// family, not the fixed-pitch one.
			SetControlFixedPitchFont(retVal, false);
			return retVal;
		}
		public UIChoiceControl CreateChoiceControl(TypeInfo.TypeInfo t, IDisablerProperties? enabler = null, IDisablerProperties? changeEnabler = null, uint ncolumns = 1)
		{
			return new ChoiceControl(t, enabler, changeEnabler, ncolumns);
		}
		public UIImageDisplay CreateImageDisplay()
		{
			return new PictureBox();
		}
		public UIInputControl CreateBoolDisplay(BoolTypeInfo t, IDisablerProperties enabler, Key caption)
		{
			var retVal = new BoolDisplay(t, enabler, caption);
			SetControlFixedPitchFont(retVal, false);
			return retVal;
		}
		public IListComboDataControl CreateList(TypeInfo.TypeInfo t, IDisablerProperties? enabler, UIListStyles style, IDisablerProperties? changeEnabler)
		{
			// FitHeight and IncludeExtraBlankLines are removed before matching and passed on as
			// booleans, so they may be combined with any supported style. A style naming no presentation is a plain list.
			// ShowColumnNames gives a list box its header, where the columns' captions show.
			if ((style & UIListStyles.ClosedDisplayPresentation) == 0)
				style |= UIListStyles.Line;
			// Example: Showing | DisplayMultiSelect | ShowColumnNames has ShowColumnNames removed
			// for matching and becomes a MultipleSelectionComboBox. That constructor gets the
			// FitHeight and blank-line flags but not ShowColumnNames, so column names only matter
			// for the list boxes, and FitHeight only for the combo boxes.
			switch (style & ~(UIListStyles.DisplayFitHeight | UIListStyles.DisplayIncludeExtraBlankLines | UIListStyles.ShowColumnNames)) {
			case UIListStyles.Line | UIListStyles.DisplaySingleSelect: return new SingleSelectionListBox(t, enabler, changeEnabler, (style & UIListStyles.ShowColumnNames) != 0, (style & UIListStyles.DisplayIncludeExtraBlankLines) != 0);
			case UIListStyles.Line | UIListStyles.DisplayMultiSelect: return new MultipleSelectionListBox(t, enabler, changeEnabler, (style & UIListStyles.ShowColumnNames) != 0, (style & UIListStyles.DisplayIncludeExtraBlankLines) != 0);

			case UIListStyles.Line | UIListStyles.DisplayMultiValues: return new CheckedListBox(t, enabler, changeEnabler, (style & UIListStyles.ShowColumnNames) != 0, (style & UIListStyles.DisplayIncludeExtraBlankLines) != 0);
			case UIListStyles.Showing | UIListStyles.DisplaySingleSelect: return new ComboBox(t, enabler, changeEnabler, (style & UIListStyles.DisplayFitHeight) != 0, (style & UIListStyles.DisplayIncludeExtraBlankLines) != 0);

			case UIListStyles.Showing | UIListStyles.DisplayMultiSelect: return new MultipleSelectionComboBox(t, enabler, changeEnabler, (style & UIListStyles.DisplayFitHeight) != 0, (style & UIListStyles.DisplayIncludeExtraBlankLines) != 0);
			case UIListStyles.Showing | UIListStyles.DisplayMultiValues: return new CheckedComboBox(t, enabler, changeEnabler, (style & UIListStyles.DisplayFitHeight) != 0, (style & UIListStyles.DisplayIncludeExtraBlankLines) != 0);

			// Showing together with Line gives display-only line views; these get only the
			// enabler, and MultiSelect and MultiValues share one display class.
			case UIListStyles.Showing | UIListStyles.Line | UIListStyles.DisplaySingleSelect: return new ListLineDisplay(t, enabler);
			case UIListStyles.Showing | UIListStyles.Line | UIListStyles.DisplayMultiSelect:
			case UIListStyles.Showing | UIListStyles.Line | UIListStyles.DisplayMultiValues: return new MultipleSelectionListLineDisplay(t, enabler);

			// Any other combination, such as a style with two selection modes set, throws.
			default:
				throw new NotImplementedException("MSWindowsUIFactory.CreateList: Unsupported style combination");
			}
		}
		public UIChart CreateChart(TypeInfo.TypeInfo t, IDisablerProperties? enabler, UIListStyles style)
		{
			// Added so that the case labels, which all include ChangesChoicesColumn, match whether
			// or not the caller set it.
			style |= UIListStyles.ChangesChoicesColumn; // Special-case
			Chart chart;
			// Only FitHeight and the blank-line flag are removed before matching, so any other bit
			// left in style, such as ShowColumnNames, falls to the default case and throws.
			switch (style & ~(UIListStyles.DisplayFitHeight | UIListStyles.DisplayIncludeExtraBlankLines)) {
			case UIListStyles.VerticalBars | UIListStyles.ChangesChoicesColumn: chart = new Chart(t, enabler, (style & UIListStyles.DisplayFitHeight) != 0, System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn); break;
			case UIListStyles.HorizontalBars | UIListStyles.ChangesChoicesColumn: chart = new Chart(t, enabler, (style & UIListStyles.DisplayFitHeight) != 0, System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedBar); break;
			default: throw new NotImplementedException("MSWindowsUIFactory.CreateList: Unsupported style combination");
			}
			// With FitHeight, the first legend is docked at the top; this needs the Chart
			// constructor to have created at least one legend.
			if ((style & UIListStyles.DisplayFitHeight) != 0)
				chart.Legends[0].Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
			return chart;
		}
#pragma warning disable CA1801 // Review in future .NET versions; or we refactor to support the different create call
		/// <summary>
		/// For set types the presentation bits of style are ignored and a checked list box is
		/// always returned. Only the FitHeight and blank-line flags are read from style.
		/// </summary>
		public IListComboDataControlWithExplicitMultipleRowValue CreateList(SetTypeInfo t, IDisablerProperties? enabler, UIListStyles style, IDisablerProperties? changeEnabler)
		{
			return new CheckedListBox(t, enabler, changeEnabler, (style & UIListStyles.DisplayFitHeight) != 0, (style & UIListStyles.DisplayIncludeExtraBlankLines) != 0);
		}
		
		public IInputControl CreateImageControl()
		{
			throw new NotImplementedException();
		}
		public UIInputControl CreateCheckBoxControl(BoolTypeInfo t, IDisablerProperties? enabler, IDisablerProperties? changeEnabler, Key caption)
		{
			var retVal = new CheckBox(t, enabler, changeEnabler, caption);
			SetControlFixedPitchFont(retVal, false);
			return retVal;
		}
#pragma warning restore CA1801
		public UILabel CreateLabel(Key caption)
		{
			var retVal = new Label(caption);
			SetControlFixedPitchFont(retVal, false);
			return retVal;
		}

		public UILinkDisplay CreateLinkDisplay(TypeFormatter tf, UrlConstructor? urlConstructor = null)
		{
			var retVal = new LinkDisplay(tf, urlConstructor);
			SetControlFixedPitchFont(retVal, false);
			return retVal;
		}

		public UIButton CreateButton(System.Drawing.Image image, Key accessibleCaption, ICommand command)
		{
			return new Button(image, accessibleCaption, command);
		}
		public UIButton CreateButton(System.Drawing.Image image, Key accessibleCaption, UIDialogResult result)
		{
			return new Button(image, accessibleCaption, result);
		}

		public UIButton CreateButton(Key caption, ICommand command)
		{
			return new Button(caption, command);
		}
		public UIButton CreateButton(Key caption, UIDialogResult result)
		{
			return new Button (caption, result);
		}
		public UIMultiRenderingButton CreateMultiRenderingButton()
		{
			return new Button() { AutoSelectRendering = true };
		}

		public UIDropDownButton CreateDropDownButton(bool autoSelectClosedCommand)
		{
			return new DropDownButton(autoSelectClosedCommand);
		}
		
		public UIInputControl CreateTogglePushButton(Key trueCaption, Key trueTip, Key falseCaption, Key falseTip, IDisablerProperties? writeableDisabler, IDisablerProperties? enabler)
		{
			return new TogglePushButton(trueCaption, trueTip, falseCaption, falseTip, writeableDisabler, enabler);
		}
		public UIInputControl CreateTogglePushButton(System.Drawing.Image trueImage, Key trueTip, System.Drawing.Image falseImage, Key falseTip, IDisablerProperties? writeableDisabler, IDisablerProperties? enabler)
		{
			return new TogglePushButton(trueImage, trueTip, falseImage, falseTip, writeableDisabler, enabler);
		}
		
		public UIInputControl CreateTextEdit(TypeEditTextHandler tf, IDisablerProperties? disablerProperties, IDisablerProperties? changeEnable, bool passwordHiding, TextSizePreference? textPreferences)
		{
			var retVal = new TextEdit(tf, disablerProperties, changeEnable);
			SetCommonTextProperties(retVal, passwordHiding, textPreferences);
			return retVal;
		}
		public UITextDisplay CreateTextDisplay(TypeFormatter tf, IDisablerProperties? disablerProperties, bool passwordHiding, TextSizePreference? textPreferences)
		{
			var retVal = new TextDisplay(tf, disablerProperties);
			SetCommonTextProperties(retVal, passwordHiding, textPreferences);
			return retVal;
		}
		/// <summary>
		/// Non-positive values in textPreferences leave the calculator's current values unchanged.
		/// ctrl.Arranger must be a LayoutTextBaseArranger, or the cast throws InvalidCastException.
		/// </summary>
		private void SetCommonTextProperties(LayoutTextBase ctrl, bool passwordHiding, TextSizePreference? textPreferences)
		{
			// Only the displayed character changes; the control's text itself is not altered.
			if (passwordHiding)
				ctrl.PasswordChar = '*';
			if (textPreferences != null) {
				VariableTextCalculator c = ((LayoutTextBase.LayoutTextBaseArranger)ctrl.Arranger).Calculator;
				if (textPreferences.Value.DefaultLineCount > 0)
					c.DefaultLineCount = textPreferences.Value.DefaultLineCount;
				if (textPreferences.Value.MaxPreferredLineCount > 0)
					c.MaxPreferredLineCount = textPreferences.Value.MaxPreferredLineCount;
				if (textPreferences.Value.MinMultilineLineCount > 0)
					c.MinMultilineLineCount = textPreferences.Value.MinMultilineLineCount;
				// The clamp runs after both values are updated, so a minimum above the maximum is
				// corrected whichever of them the caller supplied. For example,
				// MinMultilineLineCount 5 with MaxPreferredLineCount 3 ends as 3 and 3.
				if (c.MinMultilineLineCount > c.MaxPreferredLineCount)
					c.MinMultilineLineCount = c.MaxPreferredLineCount;

				if (textPreferences.Value.DefaultWidthInCharacters > 0)
					c.DefaultWidthInCharacters = textPreferences.Value.DefaultWidthInCharacters;
				if (textPreferences.Value.MinWidthInCharacters > 0)
					c.MinWidthInCharacters = textPreferences.Value.MinWidthInCharacters;
				if (textPreferences.Value.MaxPreferredWidthInCharacters > 0)
					c.MaxPreferredWidthInCharacters = textPreferences.Value.MaxPreferredWidthInCharacters;
				// Width uses the same rule: MinWidthInCharacters never ends above
				// MaxPreferredWidthInCharacters.
				if (c.MinWidthInCharacters > c.MaxPreferredWidthInCharacters)
					c.MinWidthInCharacters = c.MaxPreferredWidthInCharacters;
			}
		}
		public IInputControl CreateFontPicker(TypeInfo.TypeInfo t, Key buttonCaption, IDisablerProperties? disablerProperties, bool fixedPitchOnly)
		{
			// A type info that is not an ObjectTypeInfo is passed on as null by the as-cast.
			return new FontPicker(t as ObjectTypeInfo, buttonCaption, disablerProperties, fixedPitchOnly);
		}
		public IDataControl CreateFontDisplay(IDisablerProperties? disablerProperties)
		{
			return new FontDisplay(disablerProperties);
		}
		public IInputControl CreateColourPicker(Key buttonCaption, IDisablerProperties? disablerProperties, bool solidColorOnly, bool anyColor)
		{
			return new ColourPicker(buttonCaption, disablerProperties, solidColorOnly, anyColor);
		}
		public IDataControl CreateColourDisplay(IDisablerProperties? disablerProperties)
		{
			return new ColourDisplay(disablerProperties);
		}
		public IInputControl CreateDateTimePicker(DateTimeTypeInfo tinfo, IDisablerProperties? dp, IDisablerProperties? changeEnabler)
		{
			return new DateTimeComboPicker(tinfo, dp, changeEnabler);
		}
		public IDataControl CreateHtmlDisplay(HtmlDisplaySettings settings)
		{
			return new HtmlDisplay(settings);
		}

		public UIInputControl CreateNamePicker(StringTypeInfo tinfo, IDisablerProperties? dp, IDisablerProperties? changeEnabler, UINamePickerOptions options)
		{
			// Only options that include every FileOptions bit give a file picker; partial file
			// bits or none throw. The first flag is true only when the FolderOptions bits equal
			// exactly FolderNameOnly, and the second when AllowNewFolderNames is set.
			switch (options & UINamePickerOptions.FileOptions) {
				case UINamePickerOptions.FileOptions:
					return new FilePickerControl(tinfo, dp, changeEnabler, (options & UINamePickerOptions.FolderOptions) == UINamePickerOptions.FolderNameOnly, (options & UINamePickerOptions.AllowNewFolderNames) == UINamePickerOptions.AllowNewFolderNames);
				default:
					throw new NotImplementedException();
			}
		}
		public IInputControl CreateImagePicker(BlobTypeInfo tinfo, IDisablerProperties? dp, IDisablerProperties? changeEnabler)
		{
			return new ImageEditWithPickButton(tinfo, dp, changeEnabler);
		}
		
		public UIInputControl CreateTextEditWithPickButton(StringTypeInfo typeInfo, IDisablerProperties? dp, IDisablerProperties? cp, Key caption, ControlWithPickButton action)
		{
			return new StringEditControlWithPickButton(typeInfo, 0, dp, cp, caption, action);
		}

		public IControl CreateGroupBox(Translation.Key caption, IContainable contents)
		{
			return new GroupBox(caption, contents);
		}
		public IContainableMenuItem CreateCommandMenuItem(Key menuText, ICommand command, UIKeys shortcut = UIKeys.None, Image? image = null)
		{
			// UIKeys is cast to the Windows Forms Shortcut by number, so the two enums must give
			// the same key combination the same value.
			return new CommandMenuItem(menuText, command, (Shortcut)shortcut, image);
		}

		public UICheckBoxMenu CreateBoolCheckMenuItem(Key menuText, IDisablerProperties disabler, UIKeys shortcut = UIKeys.None)
		{
			// The shortcut is cast by number, the same way as in CreateCommandMenuItem.
			return new BoolCheckMenuItem(menuText, disabler, (Shortcut)shortcut);
		}


		public ISubMenu CreateSubMenu(Key menuText, IDisablerProperties? props, params IContainableMenuItem[] items)
		{
			return new SubMenuItem(menuText, props, null, items);
		}
		public IContainableMenuItem CreateMenuSeparator()
		{
			return new SeparatorMenuItem();
		}

		public IMenuItemContainer CreateMainMenu(params IContainableMenuItem[] menuItems)
		{
			return new MainMenu(menuItems);
		}

		public UIFeedbackProviderWrapper WrapFeedbackProvider(IControl geometricControl, IBasicDataControl valueControl)
		{
			return new FeedbackProviderWrapper(geometricControl, valueControl);
		}

		public UITabControl CreateTabControl()
		{
			return new TabControl();
		}

		public UIForm CreateForm(IContainable? initialContents)
		{
			return new Form(initialContents);
		}

		public UIHeader CreateHeader(IDisablerProperties? disablerProperties, bool autoArrangeColumns)
		{
			return new Header(disablerProperties, autoArrangeColumns);
		}
		public UIStatusBar CreateStatusBar()
		{
			return new StatusBar();
		}
		public UIReportViewer CreateReportViewer()
		{
			return new MicrosoftReportViewer();
		}
		/// <summary>
		/// The handler adds itself as an application message filter when constructed, so it watches
		/// keystrokes until disposed; Dispose removes the filter and frees its timer.
		/// </summary>
		public IDisposable CreateBarcodeScanner(int minLength, int maxLength, UIKeys initiationKey)
		{
			return new ScannerHandler(minLength, maxLength, (Keys)initiationKey);
		}

		public IProgressDisplay CreateProgressDisplay(Key title, int nsteps, bool cancellable = false)
		{
			return new ProgressForm.ProgressFormInOtherThread(title, nsteps, cancellable);
		}

		/// <summary>
		/// The returned object is owned by the caller, which must dispose it.
		/// </summary>
		public UIExecuteAsync<T, P> CreateProgressDisplayAsync<T, P>(Key title, bool canCancel, bool modal, InvokeDelegateAsync<T, P> toRun)
			where P : IProgressDisplay
#pragma warning disable CA2000 // Object ownership has been transferred
			=> new ProgressFormAsync<T, P>(title, canCancel, modal, toRun);
#pragma warning restore CA2000
		/// <summary>
		/// Returns null for a null icon; otherwise draws primaryIcon over the application's default
		/// form icon at primaryIcon's size and converts the result into an Icon. This needs the
		/// running application to provide IGUIApplicationIdentification.
		/// </summary>
		public Icon? ComposeFormIcon(Icon primaryIcon)
		{
			if (primaryIcon == null)
				return null;
			return Dalsavik.Libraries.Drawing.ImageHelper.ConvertImageToIcon(Dalsavik.Libraries.Drawing.ImageHelper.ComposeImage(Application.Instance.QueryInterface<Application.IGUIApplicationIdentification>().DefaultFormIcon, primaryIcon, primaryIcon.Width, primaryIcon.Height, 0.33, 0.75));
		}
		public System.Drawing.Bitmap PickWithBrowserImage
		{
			get { return Dalsavik.Libraries.XAF.UI.MSWindows.Resources.Images.PickWithBrowserBitmap; }
		}
	}
}
