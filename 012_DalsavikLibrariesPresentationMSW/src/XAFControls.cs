using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation.MSWindows.Resources;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.XAF.UI;
using System.Linq;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Factory that picks the input or display control for a field from its type info and its Fmt;
	/// the order of checks sets precedence: pick-list, enum text, custom formatter, then the type.
	/// </summary>
	public static class XAFControls {
		/// <summary>
		/// Using the remaining args, establish what kind of control to create and call sessionFactory to create it. Since there is no longer
		/// an Image control in Dalsavik.Libraries.MSWindows we base off the underlying implementation type instead of a NamePicker which previously
		/// defaulted to also being Images. To get an image picker must use Dalsavik.Libraries.XAF.UI.UINamePickerOptions.ImageStyle.
		/// See the overloaded form for details of the other arguments.
		/// </summary>
		public static IInputControl CreateXAFControl(UIFactory uiFactory, XAFClient db, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enablingDisabler, IDisablerProperties changeEnabler, ref Key caption, Fmt fmt, Settings.Container settingsContainer) {
			// A null fmt is replaced by an empty one so every later fmt call is safe.
			if (fmt == null)
				fmt = new Fmt();
			// Using a conditional here avoids a warning from prefix about possible null pointer uses within a Block.
			if (db != null) {
				{
					Tbl t = Fmt.GetPickFrom(fmt);
					if (t != null) {
						// A pick-from table more hidden than Disabled cannot act as a pick-list;
						// null tells the caller no control is made rather than falling back to a
						// text edit.
						if (t.Visibility > Tbl.Visibilities.Disabled) {
							// We cannot use it as a pick-list.
							return null;
						}
						CustomSessionTbl sc = CustomSessionTbl.Find(t);
						bool scChanged = false;
						// A custom session may replace db; scChanged reports whether it did, so
						// the picker knows what session it is using.
						if (sc != null)
							db = sc.CreateCustomSession(db, t.Schema.Database, out scChanged);
						if (enablingDisabler == null)
							// enablingDisabler normally has priority
							enablingDisabler = Fmt.GetPickFromDisabler(fmt);
						BrowseControlWithValue bc = BrowseControlWithValue.NewCompactPicker(uiFactory, t, settingsContainer, db, scChanged, controlTypeInfo, Fmt.GetUseChecks(fmt), enablingDisabler, changeEnabler);
						// The picker is fully set up here, before the caller gets it.
						bc.ForceCompleteSetup();
						return bc;
					}
				}
			} else {
				// With no database a linked value cannot be browsed, so the control is built for
				// the link's base type instead.
				if (controlTypeInfo is LinkedTypeInfo)
					controlTypeInfo = (controlTypeInfo as LinkedTypeInfo).BaseType;
			}
			// Enum text wins over every type-based choice below, including a custom edit handler.
			EnumValueTextRepresentations enumText = Fmt.GetEnumText(fmt);
			if (enumText != null) {
				var result = uiFactory.CreateChoiceControl(controlTypeInfo, enablingDisabler, changeEnabler, enumText.Columns);
				result.AddChoices(enumText);
				return result;
			}
			DBI_Value.UsageType usage = Fmt.GetUsage(fmt);
			// Check for special-use TextEditTextHandler (special characters handling)
			TypeEditTextHandler editFormatter = Fmt.GetEditTextHandler(fmt, controlTypeInfo);
			// A handler from fmt overrides the type's own handler and is always shown as a
			// single-line edit.
			if (editFormatter != null) {
				// Pre-made formatter takes precedence over default handler -- Make new
				// single-line edit box
				return Fmt.ApplyAttributes(uiFactory.CreateTextEdit(editFormatter, enablingDisabler, changeEnabler, usage == DBI_Value.UsageType.Password, null), uiFactory, fmt);
			}
			// Ignore the Nullability of the value while we check the underlying kind of input to use.
			editFormatter = controlTypeInfo.GetTypeEditTextHandler(Application.InstanceFormatCultureInfo);
			if (controlTypeInfo is StringTypeInfo) {
				StringTypeInfo sti = (controlTypeInfo as StringTypeInfo);
				IInputControl inputControl;
				if (usage == DBI_Value.UsageType.Image)
					inputControl = uiFactory.CreateNamePicker(sti, enablingDisabler, changeEnabler, UINamePickerOptions.FileOptions);
				else { // Others such as URL_MAILTO_HTML get handled later, we'll default to a single-line edit box.
					// The line count from fmt is both the preferred maximum and the default
					// height.
					uint LineCount = Fmt.GetLineCount(fmt);
					var TextSizePreferences = new TextSizePreference { MaxPreferredLineCount = LineCount, DefaultLineCount = LineCount };
					inputControl = uiFactory.CreateTextEdit(editFormatter, enablingDisabler, changeEnabler, usage == DBI_Value.UsageType.Password, TextSizePreferences);
				}
				return Fmt.ApplyAttributes(inputControl, uiFactory, fmt);
			} else if (controlTypeInfo is TranslationKeyTypeInfo) {
				// TKIs are not yet known to have valid format masks for input, hence we will not allow input if there's a mask on this.
				uint LineCount = Fmt.GetLineCount(fmt);
				var TextSizePreferences = new TextSizePreference { MaxPreferredLineCount = LineCount, DefaultLineCount = LineCount };
				return Fmt.ApplyAttributes(uiFactory.CreateTextEdit(editFormatter, enablingDisabler, changeEnabler, false, TextSizePreferences), uiFactory, fmt);
			}
			else {
				// Booleans move the caption into the check box itself; caption is set to null
				// through ref so the caller does not draw a separate label.
				if (controlTypeInfo is BoolTypeInfo) {
					Key usedForTextCaption = caption;
					caption = null;
					return Fmt.ApplyAttributes(uiFactory.CreateCheckBoxControl(controlTypeInfo as BoolTypeInfo, enablingDisabler, changeEnabler, usedForTextCaption), uiFactory, fmt);
				} else if (controlTypeInfo is DateTimeTypeInfo)
					return uiFactory.CreateDateTimePicker(controlTypeInfo as DateTimeTypeInfo, enablingDisabler, changeEnabler);
				else if (controlTypeInfo is BlobTypeInfo) {
					// A blob that is not an image falls through to the generic text edit at the
					// end.
					if (usage == DBI_Value.UsageType.Image) {
						return uiFactory.CreateImagePicker(controlTypeInfo as BlobTypeInfo, enablingDisabler, changeEnabler);
					}
				} else if (controlTypeInfo is NullTypeInfo) {
					// Cannot create an input control for the NullTypeInfo except for the special case that this virtual field will actually
					// only accept null values.
					if (!controlTypeInfo.AllowNull)
						return null;
				}
			}
			// Fallback for every type not handled above, including a NullTypeInfo that allows
			// null.
			return Fmt.ApplyAttributes(uiFactory.CreateTextEdit(editFormatter, enablingDisabler, changeEnabler), uiFactory, fmt);
		}
		public static IDataControl CreateXAFDisplayControl(UIFactory uiFactory, XAFClient db, TypeInfo.TypeInfo controlTypeInfo, IDisablerProperties enablingDisabler, Fmt fmt, Settings.Container settingsContainer, ref Key caption) {
			if (fmt == null)
				fmt = new Fmt();
			// Unlike the input version, enum text is checked before the pick-list here, so a field
			// with both shows its choice text rather than a browse display.
			EnumValueTextRepresentations enumText = Fmt.GetEnumText(fmt);
			if (enumText != null) {
				var result = uiFactory.CreateChoiceDisplay(controlTypeInfo);
				result.AddChoices(enumText);
				return result;
			}
			if (db != null) {
				var t = Fmt.GetPickFrom(fmt);
				if (t != null) {
					if (t.Visibility > Tbl.Visibilities.Disabled) {
						// We cannot use it as a pick-list.
						return null;
					}
					var sc = CustomSessionTbl.Find(t);
					bool scChanged = false;
					if (sc != null)
						db = sc.CreateCustomSession(db, t.Schema.Database, out scChanged);
					var bc = BrowseControlWithValue.NewDisplay(uiFactory, t, settingsContainer, db, scChanged, controlTypeInfo, enablingDisabler);
					bc.ForceCompleteSetup();
					return bc;
				}
			} else {
				if (controlTypeInfo is LinkedTypeInfo)
					controlTypeInfo = (controlTypeInfo as LinkedTypeInfo).BaseType;
			}
			var usage = Fmt.GetUsage(fmt);
			// Check for special-use TypeTextFormatter (special characters handling)
			var formatter = Fmt.GetTypeFormatter(fmt, controlTypeInfo);
			if (formatter != null) {
				// Pre-made formatter takes precedence over default handler -- Make new
				// single-line edit box
				return Fmt.ApplyAttributes(uiFactory.CreateTextDisplay(formatter, enablingDisabler, usage == DBI_Value.UsageType.Password, null), uiFactory, fmt);
			}

			// Ignore the Nullability of the value while we check the underlying kind of input to use.
			formatter = XAFGetTypeFormatter.FromTypeInfoAndFmt(controlTypeInfo, fmt);
			if (controlTypeInfo is StringTypeInfo) {
				IDataControl dataControl = null;
				switch (usage) {
				case DBI_Value.UsageType.WebLink:
					dataControl = uiFactory.CreateLinkDisplay(formatter,
						delegate(TypeFormatter tf, object value) {
							// Include the leading http:// to be sure we 'open' a web page
							return UriUtilities.SetImpliedProtocol(tf.Format(value), "http://");
						}
						);
					break;
				case DBI_Value.UsageType.EMailLink:
					dataControl = uiFactory.CreateLinkDisplay(formatter,
						delegate(TypeFormatter tf, object value) {
							// Since this is an e-mail response string, set the implied protocol as such. If the given string itself has a protocol
							// of any kind we will still leave that alone.
							return UriUtilities.SetImpliedProtocol(tf.Format(value), "mailto:");
						}
						);
					break;
				case DBI_Value.UsageType.Image:
					// Images stored by name are shown as a link with no URL conversion.
					dataControl = uiFactory.CreateLinkDisplay(formatter, null);
					break;
				case DBI_Value.UsageType.Html:
					// Without settings from fmt, the value is treated as HTML text rather than a
					// URI and script errors are suppressed.
					dataControl = uiFactory.CreateHtmlDisplay(Fmt.GetHtmlDisplaySettings(fmt) ?? new HtmlDisplaySettings(null) { ValueIsURI = false, SuppressScriptErrors = true });
					break;
				default:
					uint LineCount = Fmt.GetLineCount(fmt);
					var TextSizePreferences = new TextSizePreference { MaxPreferredLineCount = LineCount, DefaultLineCount = LineCount };
					dataControl = uiFactory.CreateTextDisplay(formatter, enablingDisabler, usage == DBI_Value.UsageType.Password, TextSizePreferences);
					break;
				}
				return Fmt.ApplyAttributes(dataControl, uiFactory, fmt);
			} else if (controlTypeInfo is TranslationKeyTypeInfo) {
				uint LineCount = Fmt.GetLineCount(fmt);
				var TextSizePreferences = new TextSizePreference { MaxPreferredLineCount = LineCount, DefaultLineCount = LineCount };
				return Fmt.ApplyAttributes(uiFactory.CreateTextDisplay(formatter, enablingDisabler, false, TextSizePreferences), uiFactory, fmt);
			} else {
				if (controlTypeInfo is BoolTypeInfo) {
					Key usedForTextCaption = caption;
					caption = null;
					return Fmt.ApplyAttributes(uiFactory.CreateBoolDisplay(controlTypeInfo as BoolTypeInfo, enablingDisabler, usedForTextCaption), uiFactory, fmt);
				} else if (controlTypeInfo is BlobTypeInfo) {
					if (usage == DBI_Value.UsageType.Image) {
						var UIImageDisplay = uiFactory.CreateImageDisplay();
						// Image displays may shrink both ways so a large image does not force the
						// layout wider or taller.
						UIImageDisplay.Arranger.HorizontalAllowShrink = true;
						UIImageDisplay.Arranger.VerticalAllowShrink = true;
						return UIImageDisplay;
					}
				} else if (controlTypeInfo is NullTypeInfo) {
					// Cannot create a display control for the NullTypeInfo except for the special case that this virtual field will actually
					// only accept null values.
					if (!controlTypeInfo.AllowNull)
						return null;
				}
			}
			return Fmt.ApplyAttributes(uiFactory.CreateTextDisplay(formatter, enablingDisabler), uiFactory, fmt);
		}
	}
}
