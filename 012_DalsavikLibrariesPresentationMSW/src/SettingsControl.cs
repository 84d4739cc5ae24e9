using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using static Dalsavik.Libraries.DBILibrary.Server;
using Dalsavik.Libraries.Permissions;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Presentation.MSWindows.Resources;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// A "plug-in" for a form on which these settings can be edited.
	/// </summary>
	public class SettingsControl : PanelProxy, Settings.IController {
		private readonly UIFactory UIFactory;
		private readonly Right GlobalChangeRight;
		private readonly ICommand FormCustomizationCommand;
		private readonly Settings.RootContainer pRoot;
		public Settings.RootContainer Root {
			get {
				return this.pRoot;
			}
		}
		public SettingsControl(UIFactory uiFactory, [Invariant] string name, Right globalChangeRight, ICommand formCustomizationCommand)
			: base(uiFactory.CreatePanel()) {
			// The picker and its drop-down button, when built, go side by side.
			SetupCenterRowPanel();
			UIFactory = uiFactory;
			GlobalChangeRight = globalChangeRight;
			FormCustomizationCommand = formCustomizationCommand;
			pRoot = new Settings.RootContainer(this, name);
		}
		private Dictionary<string, byte[]> Values;
		public byte[] GetSavedBytes(string name) {
			if (this.Values == null)
				this.LoadValues();
			byte[] result;
			if (this.Values.TryGetValue(name, out result))
				return result;
			return null;
		}
		private readonly SettableDisablerProperties needSelectionDisabler = new SettableDisablerProperties();
		private readonly SettableDisablerProperties isPersonalDisabler = new SettableDisablerProperties();
		private IListComboDataControl pPicker;
		private IListColumn CodeColumn;
		private IApplicationWithCustomizations pCustomizer;
		private void LoadValues() {
			// The UI is built lazily on the first load, and only when a customizer exists that
			// supports settings. Later calls skip straight to reading values.
			if (this.pPicker == null && this.Customizer != null && this.Customizer.SupportsSettings) {
				// This is the first time we've been called and we have to build our UI now
				Add(new Placeholder(new Size(1, 0)));
				// Double usage here, we get anything that counts as the currently selected value, we
				// then use it later to set up the current value after the list is filled (if the control
				// doesn't contain the value we're trying to set, it will be set to [Invalid], in this
				// case it means that the current values have been deleted).
				this.Customizer.StartSettingsEnumeration(this.Root.Name);
				Key helpTip = KB.K("Pick to load saved settings");
				// NoEmptySelectionAllowed together with the invalid-value display means a value
				// not in the list shows as invalid rather than as blank.
				this.pPicker = this.UIFactory.CreateList(this.Customizer.SettingsEnumerationID.TypeInfo.UnionCompatible(NullTypeInfo.Universe), new SettableDisablerProperties(helpTip), UIListStyles.Showing | UIListStyles.DisplaySingleSelect, null);
				Add(this.pPicker);
				this.CodeColumn = this.pPicker.AddColumn(this.Customizer.SettingsEnumerationCode.TypeInfo.GetTypeFormatter(Application.InstanceFormatCultureInfo), null, false);
				if (this.Customizer.SupportsPersonalSettings) {
					ImageList images = new ImageList();
					images.Add(new ImageWithTip(Dalsavik.Libraries.Presentation.MSWindows.Resources.ImagesEx.PersonalBitmap, KB.K("Personal settings")));
					images.Add(new ImageWithTip(Dalsavik.Libraries.Presentation.MSWindows.Resources.ImagesEx.GlobalBitmap, KB.K("Global settings")));
					// Why does this end up back in pixels, while the Rectangle to define the imege list are not?
					images.ImageSize = new Size(12, 12);
					this.pPicker.ImageList = images;
				}
				Font f = Configuration.GetFont(Configuration.RegularFontFamilyForDisplay, this.pPicker.DefaultFont);
				// The font index set per row in FillListWithEnumerationStarted selects from this
				// array: 0 is regular and 1 is bold, used for the default set.
				this.pPicker.FontList = new Font[] { f, new Font(f, FontStyle.Bold) };
				// Selecting the default set here happens before the Notify handler is attached, so
				// the initial selection does not trigger a recursive load.
				this.pPicker.Value = this.FillListWithEnumerationStarted();
				IDisablerProperties writeableDisabler;
				// With no right configured, a plain enabled disabler is used, so Save and Delete
				// only need a selection.
				if (this.GlobalChangeRight == null)
					writeableDisabler = new SettableDisablerProperties();
				else
					writeableDisabler = new MultiDisablerIfAnyEnabled((IDisablerProperties)Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager.GetPermission(this.GlobalChangeRight), this.isPersonalDisabler);
				var isDefaultDisabler = new SettableDisablerProperties(null, KB.K("Default Settings cannot be changed with anonymous administrative login"), !Application.Instance.GetInterface<IApplicationWithSingleDatabaseConnection>().IsAnonymousLogin);
				UIDropDownButton ddb = this.UIFactory.CreateDropDownButton(true);
				ddb.AddCommand(CommandContext.K("Save"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Save the current settings to the selected name"), DoSave), new IDisablerProperties[] {
					this.needSelectionDisabler, writeableDisabler
				}), Dalsavik.Libraries.Presentation.MSWindows.Resources.Images.SaveBitmap);
				ddb.AddCommand(CommandContext.K("Save as..."), new CallDelegateCommand(KB.K("Save the current settings to a new named set"), DoSaveAs), ImagesEx.SaveAs);
				ddb.AddCommand(CommandContext.K("Delete"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Delete the currently selected settings"), DoDelete), new IDisablerProperties[] {
					this.needSelectionDisabler, writeableDisabler
				}), ImagesEx.DeleteBitmap);
				ddb.AddCommand(CommandContext.K("Set as default"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Make the currently selected settings be the default settings"), DoSetAsDefault), new IDisablerProperties[] {
					isDefaultDisabler
				}), null);
				ddb.AddCommand(CommandContext.K("Refresh"), new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Refresh the available settings list"), DoRefresh), new IDisablerProperties[] {
					isDefaultDisabler
				}), null);
				if (this.FormCustomizationCommand != null) {
					ddb.AddSeparator();
					ddb.AddCommand(CommandContext.K("Customize Form"), this.FormCustomizationCommand, null);
				}
				// This local is never read; the loop below enumerates the containers again.
				IEnumerable<Settings.ISettableContainer> settableGroups = this.Root.EnumerateSettableContainers();
				foreach (Settings.ISettableContainer group in this.Root.EnumerateSettableContainers()) {
					// Each iteration declares its own foreach variable, so every command edits its
					// own group.
					ddb.AddCommand(group.UIIdentification, new CallDelegateCommand(delegate() {
						this.DoEditSettableValues(group);
					}), null);
				}
				Add(ddb);

				// Picking a set reloads the cache and then tells the root container. Errors are
				// shown to the user rather than propagated out of the event.
				this.pPicker.Notify += delegate() {
					try {
						this.LoadValues();
						this.Root.SettingsChanged();
					}
					catch (System.Exception e) {
						Application.Instance.DisplayError(new GeneralException(e, KB.K("Unable to load settings")));
					}
				};
			}
			// To start, assume we've got nothing to load.
			this.Values = new Dictionary<string, byte[]>();
			var localPickerControlValue = default(object);
			this.needSelectionDisabler.Enabled = false;
			this.isPersonalDisabler.Enabled = true;
			// Because of the returned value for Value, we can only store the one thing, so we'll get it on a not legitimately selectable "name"
			if (this.pPicker != null && this.pPicker.ValueStatus == null) {
				localPickerControlValue = this.pPicker.Value;
			}
			if (localPickerControlValue != null)
				try {
					bool personalScope;
					Version version;
					using (Stream s = Application.Instance.GetInterface<IApplicationWithCustomizations>().GetSettings(localPickerControlValue, out version, out personalScope)) {
						// Save and Delete are enabled only after the selected set has actually
						// been opened.
						needSelectionDisabler.Enabled = true;
						// For a global set this is false, so writing needs the GlobalChangeRight
						// permission. For a personal set it stays true, which satisfies the
						// any-enabled writeable disabler on its own.
						this.isPersonalDisabler.Enabled = personalScope;
						// Read the values into our cache.
						// The values are stored differently than used in the application (Key, byte array of data) so that Customization doesn't
						// need to know about the internals of the SettingsControl.
						using (BinaryReader r = new BinaryReader(s)) {
							// Each record is a length-prefixed string name, then an Int32 byte
							// count, then that many bytes; DoSave writes the same layout. The loop
							// runs until the stream is exhausted, so an empty stream yields an
							// empty cache.
							while (s.Position < s.Length) {
								string valueName = r.ReadString();
								try {
									int size = r.ReadInt32();
									// The count is checked against the bytes actually left before
									// reading, so a corrupt or negative length raises an error
									// instead of a short or oversized read. Example: 10 bytes
									// remain and size is 12, which throws.
									if (size > s.Length - s.Position || size < 0)
										throw new IOException(GeneralKeyBuilder.I("Illegal value length in settings"));
									byte[] value = r.ReadBytes(size);
									Values[valueName] = value;
								}
								catch (System.Exception e) {
									Exception.AddContext(e, new MessageExceptionContext(KB.K("Error occurred while loading the value for '{0}'"), valueName));
									throw;
								}
							}
						}
					}
				}
				catch {
					// Any failure empties the cache rather than leaving a partial set, so
					// GetSavedBytes returns null for every name until a later load succeeds.
					this.Values.Clear();
					// and rethrow the error occurred
					throw;
				}
		}
		private void HandleSettingsChanged(string settingsName) {
			// A null name means "any settings", and it also triggers a refresh.
			if (this.pPicker == null || (settingsName != null && settingsName != this.Root.Name)) // Don't care if a settings we don't care about has been changed.
				return;
			// Queue something to fill the list of available settings after all other events (which may include more changes to the settings).
			Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(this, delegate() {
				// The current picker value is read when the callback runs, not when it is
				// scheduled.
				this.FillListAndSetValueWithoutNotification(this.pPicker.Value);
			});
		}

		/// <summary>
		/// Notification is suppressed so that restoring the selection does not run the picker's
		/// Notify handler. LoadValues is called explicitly instead, and the finally block
		/// re-enables notification even if enumeration or loading throws.
		/// </summary>
		private void FillListAndSetValueWithoutNotification(object value) {
			try {
				// Don't notify
				this.pPicker.SuppressNotification = true;
				// Reset the list.
				this.Customizer.StartSettingsEnumeration(this.Root.Name);
				this.FillListWithEnumerationStarted();
				// Restore the selected value.
				this.pPicker.Value = value;
				// We need to reload the values
				this.LoadValues();
			}
			finally {
				this.pPicker.SuppressNotification = false;
			}
		}
		/// <summary>
		/// Load the available values into the pPicker control, we've been CustomizationEnumerationStarted and
		/// the destination control has been created and the columns created.
		/// </summary>
		/// <returns></returns>
		private object FillListWithEnumerationStarted() {
			object defaultValue = null;
			// Clear the list
			this.pPicker.Clear();
			try {
				while (this.Customizer.NextSettingsEnumeration()) {
					object id = this.Customizer.SettingsEnumerationID.GetValue();
					this.pPicker.Append(id);
					this.CodeColumn.SetValue(this.Customizer.SettingsEnumerationCode.GetValue());
					// When settingsName will work, we have to associate it with the proper column
					this.pPicker.RowFontIndex = (bool)this.Customizer.SettingsEnumerationIsDefault.GetValue() ? 1 : 0;
					if (this.Customizer.SupportsPersonalSettings) {
						// Image index 0 is the personal bitmap and 1 is the global bitmap,
						// matching the order the images were added to the image list.
						this.pPicker.RowImageIndex = (bool)this.Customizer.SettingsEnumerationIsGlobal.GetValue() ? 1 : 0;
					}
					if ((bool)this.Customizer.SettingsEnumerationIsDefault.GetValue())
						defaultValue = id;
				}
			}
			catch {
				// Ignore any errors.
			}
			return defaultValue; // it's not harmful to try and select a value that may not exist in the list.
		}

		private void DoSave() {
			try {
				// The writer is not disposed; EndSaveSettings is what ends the save after all
				// records are written.
				Stream s = this.Customizer.SaveSettings(this.pPicker.Value);
				BinaryWriter w = new BinaryWriter(s);
				// The records are taken from Root in the layout LoadValues reads back: name, Int32
				// length, then bytes.
				foreach (KeyValuePair<string, byte[]> a in this.Root) {
					w.Write(a.Key);
					w.Write(a.Value.Length);
					w.Write(a.Value);
				}
				this.Customizer.EndSaveSettings();
			}
			finally {
			}
		}
		private void DoDelete() {
			this.Customizer.DeleteSettings(this.pPicker.Value);
			// After a delete, selection is cleared and the cache is reloaded as empty.
			this.FillListAndSetValueWithoutNotification(null);
		}

		private void DoSaveAs() {
			Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(this.UIFactory, null, SaveNewSettingsEditLogic.SaveAsTbl(this), EdtMode.New, new object[][] { new object[] { null } }, NoSubsequentModes, new List<TblActionNode>[] { new List<TblActionNode>() }, this.ContainingForm, true, delegate(object sender, EditLogic.SavedEventArgs ea) {
				// The new set's id comes from SaveRecord. It is selected first so that DoSave
				// writes the current settings to that set.
				this.FillListAndSetValueWithoutNotification(ea.Ids[0]);
				// and then save right away
				this.DoSave();
			});
		}
		/// <summary>
		/// One flag for each edit mode; all false.
		/// </summary>
		static readonly bool[] NoSubsequentModes = new bool[9]; // initializes all values to false

		private void DoSetAsDefault() {
			// With no selection, this clears the default for this root's name instead of setting
			// one.
			if (this.pPicker.Value == null)
				this.Customizer.ClearDefault(this.Root.Name);
			else
				this.Customizer.SaveDefault(this.pPicker.Value);
			this.FillListAndSetValueWithoutNotification(this.pPicker.Value);
		}
		private void DoRefresh() {
			object saved = this.pPicker.Value;
			this.Customizer.RefreshSettings();
			this.FillListAndSetValueWithoutNotification(saved);
		}
		private IApplicationWithCustomizations Customizer {
			get {
				// The lookup and the event subscription happen once, on first access. Dispose
				// unsubscribes only if that subscription happened.
				if (this.pCustomizer == null) {
					this.pCustomizer = Application.Instance.QueryInterface<IApplicationWithCustomizations>();
					if (this.pCustomizer != null && this.pCustomizer.SupportsSettings)
						this.pCustomizer.SettingsChanged += HandleSettingsChanged;
				}
				return this.pCustomizer;
			}
		}
		protected override void Dispose(bool disposing) {
			if (disposing && this.pCustomizer != null && this.pCustomizer.SupportsSettings)
				this.pCustomizer.SettingsChanged -= HandleSettingsChanged;
			base.Dispose(disposing);
		}
		private void DoEditSettableValues(Settings.ISettableContainer group) {
			Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(this.UIFactory, null, SaveSettableValuesEditLogic.SaveAsTbl(group), EdtMode.Edit, new object[][] { new object[] { null } }, NoSubsequentModes, new List<TblActionNode>[] { new List<TblActionNode>() }, this.ContainingForm, true, delegate(object sender, EditLogic.SavedEventArgs ea) {
			});
		}
		/// <summary>
		/// An edit logic for "saving" new settings.
		/// It provides controls to enter the code, and displays the editable name as a read-only control.
		/// Then inserts the row (there may be a way to not save the row, although the "value" of the
		/// settings can be whatever we want it to be, so it can actually be the "internal value of the settings",
		/// rather than actually needing to be in a database - this has to be evaluated later).
		/// </summary>
		public class SaveNewSettingsEditLogic : EditLogic {
			/// <summary>
			/// This hidden control carries the calling SettingsControl into SaveRecord; OnLoadNew
			/// sets it from the caller given to SaveAsTbl.
			/// </summary>
			static readonly object CallingControlId = GeneralKeyBuilder.I("CallingControlId");
			private IBasicDataControl CodeControl;
			private IBasicDataControl IsGlobalControl;
			private IBasicDataControl CallingControlControl;
			public static Tbl SaveAsTbl(SettingsControl caller) {
				List<TblLayoutNode> controls = new List<TblLayoutNode>();
				// The name must be 1 to 30 characters.
				controls.Add(TblUnboundControlNode.New(KB.K("Settings Name"), new StringTypeInfo(1, 30, 0, false, true, true)
					, new ECol(ECol.NormalAccess, ECol.SetUserChangeNotify())
					, Fmt.SetCreatedT((SaveNewSettingsEditLogic el, IBasicDataControl ctrl) => {
						el.CodeControl = ctrl;
					})
				));
				controls.Add(TblUnboundControlNode.New(ObjectTypeInfo.Universe
					, ECol.Hidden
					, Fmt.SetId(CallingControlId)
					, Fmt.SetCreatedT((SaveNewSettingsEditLogic el, IBasicDataControl ctrl) => {
						el.CallingControlControl = ctrl;
					})
				));

				if (caller.Customizer.SupportsPersonalSettings) {
					List<ECol.ICtorArg> args = new List<ECol.ICtorArg>();
					args.Add(ECol.NormalAccess);
					args.Add(ECol.SetUserChangeNotify());
					args.Add(Fmt.SetEnumText(EnumValueTextRepresentations.NewForBool(KB.K("Personal"), KB.K("Save the settings as personal settings"), KB.K("Global"), KB.K("Save the settings as global settings"))));

					args.Add(Fmt.SetCreatedT((SaveNewSettingsEditLogic el, IBasicDataControl ctrl) => {
						el.IsGlobalControl = ctrl;
					}));
					// On anonymous logins, personal settings means default settings, by creating from that we'd overwrite the default.
					if (Application.Instance.GetInterface<IApplicationWithSingleDatabaseConnection>().IsAnonymousLogin) {
						args.Add(ECol.AddChangeEnabler((EditLogic el) => {
							return new SettableDisablerProperties(null, KB.K("Personal Settings cannot be created with anonymous administrative login"), false);
						}));
						args.Add(Fmt.SetInitialValue(true));
					}
					else {
						args.Add(Fmt.SetInitialValue(false));
					}
					// If we've got a right required for the option of storing this as "Global"
					if (caller.GlobalChangeRight != null) {
						args.Add(ECol.AddChangeEnabler((EditLogic el) => {
							return (IDisablerProperties)Application.Instance.GetInterface<ITblDrivenApplication>().PermissionsManager.GetPermission(caller.GlobalChangeRight);
						}));
					}
					controls.Add(TblUnboundControlNode.New(KB.K("Scope"), BoolTypeInfo.NonNullUniverse, new ECol(args.ToArray())));
				}
				return new Tbl(null, TId.Settings
					, new Tbl.IAttr[] { new ETbl(ETbl.EditorDefaultAccess(false), ETbl.EditorAccess(true, EdtMode.New), new ETbl.CustomLogicClassArg(typeof(SaveNewSettingsEditLogic))) }
					, new TblLayoutNodeArray(controls)
					, new TblActionNode[] { Init.OnLoadNew(new ControlTarget(CallingControlId), new ConstantValue(caller)) }
				);
			}
			public SaveNewSettingsEditLogic(IEditUI editUI, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
				: base(editUI, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists) {
			}
			protected override object[] SaveRecord(UpdateOptions updateOptions) {
				SettingsControl caller = (SettingsControl)this.CallingControlControl.Value;
				// The scope value is passed through as given: true means Global and false means
				// Personal, as labelled on the Scope control.
				return new object[] { caller.Customizer.CreateSettings(caller.Root.Name, (string)this.CodeControl.Value
													, caller.Customizer.SupportsPersonalSettings // If we're allowing choice, use it.
													? (bool)this.IsGlobalControl.Value // do what user chose
													: true // otherwise it's personal settings (and can't be overwritten since SaveRecord will never be called)
													)
				};
			}
		}
		/// <summary>
		/// An edit logic provided to show the user the contents of a ControlGroup and permit editing
		/// As we currently store the results of this as a "in-place" blob of valued, currently thereis no way to "cancel" this - future work will show that.
		/// </summary>
		public class SaveSettableValuesEditLogic : EditLogic {
			private List<Tuple<Settings.ISettableValue, IBasicDataControl>> ValueControlMapping = new List<Tuple<Settings.ISettableValue, IBasicDataControl>>();
			public static Tbl SaveAsTbl(Settings.ISettableContainer controlGroup) {
				List<TblLayoutNode> controls = new List<TblLayoutNode>();
				List<Init> valueInits = new List<Init>();
				foreach (Settings.ISettableValue setting in controlGroup.EnumerateSettableValues()) {
					// The identifying name serves as both the control id and the target of its
					// OnLoad init, so names within a group must be unique.
					string controlName = setting.UIIdentification.IdentifyingName;
					if (setting.ValueType == typeof(Color))
						controls.Add(TblUnboundControlNode.New(setting.UIIdentification, ObjectTypeInfo.Universe
							, new ECol(ECol.NormalAccess, ECol.SetUserChangeNotify(), Fmt.SetCreator(delegate(CommonLogic logicObject, TblLeafNode leafNode, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) {
								return logicObject.CommonUI.UIFactory.CreateColourPicker(KB.K("Select color"), writeableDisabler, false, true);
							})
							, Fmt.SetId(controlName)
							, Fmt.SetCreatedT((SaveSettableValuesEditLogic el, IBasicDataControl ctrl) => {
								el.ValueControlMapping.Add(new Tuple<Settings.ISettableValue, IBasicDataControl>(setting, ctrl));
								ctrl.Value = setting.Value;
							})
						)));
					else if (setting.ValueType == typeof(Font))
						controls.Add(TblUnboundControlNode.New(setting.UIIdentification, ObjectTypeInfo.Universe
							, new ECol(ECol.NormalAccess, ECol.SetUserChangeNotify(), Fmt.SetCreator(delegate(CommonLogic logicObject, TblLeafNode leafNode, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enabledDisabler, IDisablerProperties writeableDisabler, ref Key label, Fmt fmt, Settings.Container settingsContainer) {
								return logicObject.CommonUI.UIFactory.CreateFontPicker(leafNode.ReferencedType, KB.K("Select font"), writeableDisabler, false);
							})
							, Fmt.SetId(controlName)
							, Fmt.SetCreatedT((SaveSettableValuesEditLogic el, IBasicDataControl ctrl) => {
								el.ValueControlMapping.Add(new Tuple<Settings.ISettableValue, IBasicDataControl>(setting, ctrl));
								ctrl.Value = setting.Value;
							})
						)));
					else
						throw new NotSupportedException();
					valueInits.Add(Init.OnLoad(new ControlTarget(controlName), new ConstantValue(setting.Value)));
				}

				return new Tbl(null, TId.Theme
					, new Tbl.IAttr[] { new ETbl(ETbl.EditorDefaultAccess(false), ETbl.EditorAccess(true, EdtMode.Edit), new ETbl.CustomLogicClassArg(typeof(SaveSettableValuesEditLogic))) }
					, new TblLayoutNodeArray(controls)
					, valueInits.ToArray()
				);
			}
			public SaveSettableValuesEditLogic(IEditUI editUI, XAFClient db, Tbl tbl, Settings.Container settingsContainer, EdtMode initialEditMode, object[][] initRowIDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists)
				: base(editUI, db, tbl, settingsContainer, initialEditMode, initRowIDs, subsequentModeRestrictions, initLists) {
			}
			protected override object[] SaveRecord(UpdateOptions updateOptions) {
				foreach (var t in this.ValueControlMapping) {
					// Edited values are written straight back to the settable values, and no
					// database row is saved, so null is returned.
					t.Item1.Value = t.Item2.Value;
				}
				return null;
			}
		}
	}
}
