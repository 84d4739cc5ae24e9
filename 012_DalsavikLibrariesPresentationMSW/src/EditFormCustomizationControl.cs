namespace Dalsavik.Libraries.Presentation.MSWindows {
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Presentation.CommonUI;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.XAF.UI;

	/// <summary>
	/// This class is the customizer for creation of widgets to lay out an edit form or a panel or Eformsection.
	/// This form can be modal and reads data from the table and/or changes data in it and in the user's settings file
	/// </summary>
	public class EditFormCustomizationControl : CommonFormCustomizationControl {
		/// <summary>
		/// Construct the customization control for the given table.
		/// </summary>
		/// <param name="uiFactory">Construct a representative control through this factory</param>
		/// <param name="tbl">The table to be displayed/edited</param>
		/// <param name="forPanels">true if we are laying out for EformSections, false for Editform</param>
		public EditFormCustomizationControl(UIFactory uiFactory, Tbl tbl, bool forPanels, IDisablerProperties enabler = null) : base(uiFactory, enabler) {
			// LogicObject must be set before CreateControlContent, since SetupContentsControls
			// reads it through the typed accessor.
			base.LogicObject = EditFormCustomizationLogic.Create(this, tbl, forPanels);
			CreateControlContent();
		}
		private readonly Dalsavik.Libraries.XAF.UI.MultiDisablerIfAllEnabled MockupDisabler = new Dalsavik.Libraries.XAF.UI.MultiDisablerIfAllEnabled(new Dalsavik.Libraries.XAF.UI.SettableDisablerProperties(null, KB.K("Sample control"), false));
		/// <summary>
		/// A string handler is used because the picker mockup only shows a caption, whatever the
		/// real column type.
		/// </summary>
		private static readonly TypeEditTextHandler MockupPickerTextHandler = new StringTypeInfo().GetTypeEditTextHandler(Libraries.Application.InstanceFormatCultureInfo);
		private void SetupPanels() {
			SetupLeftColumnPanel();
			// Gaps and margins are set before any contents are added; the button panel is added
			// last, under the contents.
			SetColumnPanelGaps(4, 4);
			SetColumnPanelMargins(4, 4);
			// With no columns, only the buttons panel is added.
			if (TInfo.Columns != null && TInfo.Columns.Count > 0) {
				SetupContentsControls();
			}
			AddButtonPanelToSelf();
		}
		/// <summary>Return a control for the leaf node</summary>
		/// <param name="leafNode">The column definition Fmt to look at for cues</param>
		/// <param name="referencedType">The type being displayed by leafNode</param>
		/// <param name="fmt">The aggregated Fmt at the leafNode</param>
		/// <param name="settingsContainer">The settings container in which to store preferences</param>
		/// <param name="writeableDisabler">The disabler that determines whether the data control is write-enabled</param>
		/// <param name="enabledDisabler">The disabler that determines whether the visibility control is enabled</param>
		/// <param name="labelContext">The TranslatableContext for label generation.</param>
		/// <param name="labelSuffix">An optional Suffix to attach to the node label</param>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateControl(TblLeafNode leafNode, TypeInfo referencedType, Fmt fmt, Settings.Container settingsContainer, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler, Key labelContext, Key labelSuffix = null) {
			TblLayoutNodeInfo rti = null;
			Fmt.ShowReferencesArg bsr = Fmt.GetShowReferences(leafNode);
			// The browsette mockup applies only when the Fmt has no creator and the leaf node
			// requests ShowReferences; its caption is taken from the aggregated fmt but its button
			// from the leaf node's setting.
			if (!Fmt.HasCreator(fmt) && bsr != null) {
				// The mockup shows no real value, so the type is widened to accept null.
				referencedType = referencedType.UnionCompatible(NullTypeInfo.Universe);
				UIPanel pnleds = PanelHelper.NewCenterColumnPanel(UIFactory);
				pnleds.Arranger.HorizontalInfiniteGrowth = true;
				IControl g = UIFactory.CreateGroupBox(null, pnleds);
				pnleds.Add(UIFactory.CreateLabel(Fmt.GetShowReferences(fmt).BasisTbl.Identification.Compose("Mockup browsette on {0}")));
				ICommand c = new CallDelegateCommand(KB.K("Select which fields and columns are displayed in this browsette"),
					delegate () { BrowseFormCustomizationForm.RunFormCustomizationForm(UIFactory, bsr.BasisTbl); });
				pnleds.Add(UIFactory.CreateButton(bsr.BasisTbl.Identification.Compose("Customize {0} Picker"), c));
				rti = (TblLayoutNodeInfo)CreateTblLayoutNodeInfo(leafNode, fmt, g, writeableDisabler, MockupDisabler);
				Key lbl = leafNode.Label;
				// The suffix goes before the node label, and context is stripped after joining so
				// it also leaves the combined key.
				if (labelSuffix != null)
					lbl = XKey.New(new Key[] { labelSuffix, lbl });
				lbl = XKey.StripContext(lbl, labelContext);
				// Without a positioning, the label is on the side. The no-label choices drop the label, as the
				// group box border stands in for it; the on-side choices set InLine.
				switch (Fmt.GetLabelPositioning(fmt) ?? Fmt.LabelPositioning.LabelOnSide) {
				case Fmt.LabelPositioning.ExtendControlLabelAbove:
					rti.Label = lbl;
					rti.InLine = false;
					break;
				case Fmt.LabelPositioning.ExtendControlNoLabel:
					rti.Label = null;
					rti.InLine = false;
					break;
				case Fmt.LabelPositioning.BlankOnSide:
					rti.Label = null;
					rti.InLine = true;
					break;
				case Fmt.LabelPositioning.LabelOnSide:
					rti.Label = lbl;
					rti.InLine = true;
					break;
				default:
					break;
				}

			}
			else if (!Fmt.HasCreator(fmt) && Fmt.GetShowReferences(fmt) == null && Fmt.GetPickFrom(fmt) != null) {
				// If there is no writeable disabler the user has specified no picker edit box.
				// and if there is nothing but a PickFrom then no pick button.
				if (writeableDisabler != null || Fmt.GetEnumText(fmt) == null) {
					// Every mockup control shares MockupDisabler, so one "Sample control" disabler
					// covers all sample controls.
					IInputControl c = UIFactory.CreateTextEdit(MockupPickerTextHandler, MockupDisabler, writeableDisabler, false);
					c.Arranger.HorizontalInfiniteGrowth = true;
					UIPanel p = PanelHelper.NewBottomRowPanel(UIFactory);
					p.Add(c);
					ICommand cmd = new CallDelegateCommand(KB.K("Select which fields and columns are displayed in this picker"),
						delegate () { BrowseFormCustomizationForm.RunFormCustomizationForm(UIFactory, Fmt.GetPickFrom(fmt)); });
					p.Add(UIFactory.CreateButton(Fmt.GetPickFrom(fmt).Identification.Compose("Customize {0} Picker"), cmd));
					c.Value = Fmt.GetPickFrom(fmt).Identification.Compose("Mockup picker on {0}").Translate();
					rti = (TblLayoutNodeInfo)CreateTblLayoutNodeInfo(leafNode, fmt, p, writeableDisabler, MockupDisabler);
					switch (Fmt.GetLabelPositioning(fmt) ?? Fmt.LabelPositioning.LabelOnSide) {
					case Fmt.LabelPositioning.ExtendControlLabelAbove:
						rti.Label = XKey.StripContext(leafNode.Label, labelContext);
						rti.InLine = false;
						break;
					case Fmt.LabelPositioning.ExtendControlNoLabel:
						rti.Label = null;
						rti.InLine = false;
						break;
					case Fmt.LabelPositioning.BlankOnSide:
						rti.Label = null;
						rti.InLine = true;
						break;
					case Fmt.LabelPositioning.LabelOnSide:
						rti.Label = XKey.StripContext(leafNode.Label, labelContext);
						rti.InLine = true;
						break;
					default:
						break;
					}
				}
			}
			// Runs after both mockup branches so the text handler test sees the nullable type from
			// the browsette branch. A type with no text handler gets a null writeable disabler, so
			// the base control falls back to its non-writeable form.
			if (referencedType.GetTypeEditTextHandler(Dalsavik.Libraries.Application.InstanceFormatCultureInfo) == null)
				writeableDisabler = null;
			if (rti == null) {
				// Passes MockupDisabler, not enabledDisabler, so the sample data control follows
				// the mockup disabler. enabledDisabler is still used for the visibility checkbox
				// below.
				rti = (TblLayoutNodeInfo)base.CreateControl(leafNode, referencedType, fmt, settingsContainer, writeableDisabler, MockupDisabler, labelContext);
			}
			// The LayoutControl widget will use the default Alignment() which is left-aligned but stretched
			// to the column width. Stuff the data control into a panel that expands horizontally but
			// still has natural vertical sizing.
			if (rti != null) {
				// The data control is wrapped together with its visibility checkbox, so
				// BareControl changes from the mockup to this row panel and callers see the pair,
				// not the data control alone.
				UIPanel stretchctl = PanelHelper.NewBottomRowPanel(UIFactory);
				rti.BareControl.Arranger.HorizontalInfiniteGrowth = true;
				stretchctl.Add(rti.BareControl);
				Key lbl = null;
				IInputControl valueEdit = XAFControls.CreateXAFControl(UIFactory, null, Dalsavik.Libraries.TypeInfo.BoolTypeInfo.NonNullUniverse, null, enabledDisabler, ref lbl, null, settingsContainer);
				Dalsavik.Libraries.XAF.UI.ContextualStatusDataControlWrapper checkRequired = null;
				// Only non-nullable fields get the warning wrapper; nullable ones expose the bare
				// checkbox as both the checked and unchecked control.
				if (!referencedType.AllowNull) {
					checkRequired = new ContextualStatusDataControlWrapper(valueEdit);
					checkRequired.UnderlyingControlEarlyNotify += delegate () {
						// Early notify fires while the user edits, so the warning tracks each
						// toggle: checked clears it, unchecked warns that a hidden required field
						// needs a default.
						if ((bool)checkRequired.Value)
							checkRequired.SetContextualValueWarning(null);
						else
							checkRequired.SetContextualValueWarning(new GeneralException(KB.K("You should ensure a default value is set if you intend to make this field not visible.")));
					};
				}
				stretchctl.Add(valueEdit);
				rti.UncheckedControl = valueEdit;
				rti.CheckedControl = (IBasicDataControl)checkRequired ?? valueEdit;
				rti.BareControl = stretchctl;
				return rti;
			}
			return null;
		}
		/// <summary>Return a TblLayoutNodeInfo object holding a node, the geometric control</summary>
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateTblLayoutNodeInfo(TblLayoutNode leafNode, Fmt fmt, IControl geometricControl, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler) {
			// Both disabler arguments are ignored; only the node and its control are kept.
			TblLayoutNodeInfo tlni = new TblLayoutNodeInfo(leafNode);
			tlni.BareControl = geometricControl;
			return tlni;
		}
		protected EditFormCustomizationLogic LogicObject { get { return (EditFormCustomizationLogic)base.LogicObject; } }
		protected override void CreateCommands() {
		}
		/// <summary>
		/// Implement the construction for all contents of the control that are not CustomizerLogic-driven.
		/// </summary>
		protected override void CreateControlContent() {
			// Buttons are set up first because SetupPanels adds the button panel to the control.
			SetupButtons();
			SetupPanels();
		}
		private void SetupContentsControls() {
			CommonLogicBase.ContainerNodeContent contents = LogicObject.SetupControls();
			// The Controls group box is added only when the logic produced some UI.
			if (contents.HasUI)
				Add(UIFactory.CreateGroupBox(KB.K("Controls"), CreateGroupContent(contents)));
		}
		/// <summary>
		/// A CommonLogicBase.TblLayoutNodeInfoBase instance for use with the customizer
		/// </summary>
		public class TblLayoutNodeInfo : CommonFormCustomizationLogic.TblLayoutNodeInfo {
			public TblLayoutNodeInfo(TblLayoutNode definingLayoutNode)
				: base(definingLayoutNode) {
			}
			public TblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents)
				: base(contents) {
			}
			/// <summary>Flags that we don't want a checkmark because we are a Display Settings and NOT the container of a list of settings.</summary>
			public override ECol.ValidationTypes ValidationType { get { return ECol.ValidationTypes.NoValidation; } }
		}
		/// <summary>Return a CommonLogicBase.TblLayoutNodeInfoBase instance holding the contents of a row</summary>
		protected override CommonLogicBase.TblLayoutNodeInfoBase CreateRowTblLayoutNodeInfo(CommonLogicBase.ContainerNodeContent contents) {
			return new TblLayoutNodeInfo(contents);
		}
	}
}
