using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	[DebuggerDisplay("ChoiceControl {Value}")]
	internal class ChoiceControl : Panel, IInputControl, UIChoiceControl, UISavedSetting, IArrangeableProvider, IContextMenuContributor
	{
		[System.ComponentModel.DesignerCategory("Code")]
		[DebuggerDisplay("ChoiceControl RadioButton Text={Text} Value={Value}")]
		internal class RadioButton : System.Windows.Forms.RadioButton, IRawUIObject, UIInputControl, IInputControl, UISavedSetting, IArrangeableProvider {
			/// <summary>
			/// Define how we want size-to-contents to assume radiobutton and checkbox controls appear (ie. leave space for an Image).
			/// </summary>
			static SizeF ButtonImageSize = new Size(20, 13);
			// Create the arranger and make it make the text section appear with at least what we declare a native icon size and a tall as a reasonable text area.
			private FixedTextArranger arranger;
			public RadioButton(TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, Key caption)
				: base() {
				this.Caption = caption;
				this.pTypeInfo = (BoolTypeInfo)t;
				// The value and status are set from the initial unchecked state before the
				// enablers are stored, so Value can be read right after construction.
				this.SetValueAndStatus();
				this.pChangeEnabler = changeEnabler;
				this.pEnabler = enabler;
				if (this.pEnabler != null) {
					base.Enabled = this.pEnabler.Enabled;
					// The button follows later changes of the enabler's state as well as taking
					// its state now.
					this.pEnabler.EnabledChanged += delegate {
						base.Enabled = this.pEnabler.Enabled;
					};
				}
			}
			protected override ControlCollection CreateControlsInstance() {
				// The button holds no child controls; an empty collection refuses any that are
				// added.
				return new EmptyControlCollection(this);
			}
			public Arrangeable Arranger {
				get {
					// The arranger is built on first use, because it needs a Graphics from the
					// control to read the DPI.
					if (this.arranger == null) {
						Graphics g = this.CreateGraphics();
						this.arranger = new FixedTextArranger(this, new Size(0, 2));
						// The image space scales the fixed 20x13 size by the screen DPI against
						// 96, and takes 2 off the height. At 144 DPI this gives 30 wide and 19 - 2
						// = 17 high.
						this.arranger.ImageSpace = new Size((int)Math.Floor(ButtonImageSize.Width * g.DpiX / 96d), (int)Math.Floor(ButtonImageSize.Height * g.DpiY / 96d) - 2);
						//This control ignores any image given to it.
						this.arranger.ForceText = true;
					}
					return this.arranger;
				}
			}
			#region IRawUIObject
			public FontStyle FontStyle {
				get {
					return this.Font.Style;
				}
				set {
					this.Font = new Font(this.Font, value);
				}
			}
			public float FontSizePoints {
				get {
					return this.Font.SizeInPoints;
				}
				set {
					this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, GraphicsUnit.Point, 0);
				}
			}
			public FontFamily FontFamily {
				// Each setter builds a new Font from the current one, so the other two attributes
				// keep their values; assigning the Font property is what takes the change.
				get {
					return this.Font.FontFamily;
				}
				set {
					this.Font = new Font(value, this.Font.SizeInPoints, this.Font.Style, GraphicsUnit.Point, 0);
				}
			}
			public Color ForegroundColour {
				get {
					return this.ForeColor;
				}
				set {
					this.ForeColor = value;
				}
			}
			#region UIHasCaption
			public Translation.Key Caption {
				get {
					return GeneralKeyBuilder.T(this.Text);
				}
				set {
					this.Text = value == null ? null : value.Translate();
				}
			}
			#endregion
			#region Style
			private void OnNetStyleChanged() {
				IStyle news = this.NetStyle;
				if (news != null) {
					Control.HonourControlStyleFont(this, news, this.StyleFacet + GeneralKeyBuilder.I(".Label"));
					// The style must give a Color under the facet's ".Background" key, or this
					// cast throws.
					this.BackColor = (Color)news.Properties[this.StyleFacet + GeneralKeyBuilder.I(".Background")];
				}
			}
			protected override void OnParentChanged(EventArgs e) {
				base.OnParentChanged(e);
				this.ResolveNetStyle();
			}
			public void OnParentStyleChanged() {
				this.ResolveNetStyle();
			}
			/// <summary>
			/// This contains the combined style in effect for the control, combining
			/// our own style with that of our parents. 
			/// </summary>
			IStyle netStyle = null;
			public IStyle NetStyle {
				get {
					return this.netStyle;
				}
			}
			/// <summary>
			/// Our own style - may be null.
			/// </summary>
			IStyle localStyle;
			public IStyle Style {
				get {
					return this.localStyle;
				}
				set {
					this.localStyle = value;
					this.ResolveNetStyle();
				}
			}
			private void ResolveNetStyle() {
				IStyle old = this.netStyle;
				// OnNetStyleChanged runs only when the combined style object changes, so setting
				// the same style again does not reapply font and background.
				this.netStyle = Control.CalculateNetStyle(this);
				if (this.netStyle != old)
					this.OnNetStyleChanged();
			}
			public string StyleFacet {
				[return: Invariant]
				get {
					return "RadioButton.Control";
				}
			}
			#endregion Style
			#endregion
			#region IContainable
			public IContainer Parent {
				get {
					return base.Parent as IContainer;
				}
			}
			#endregion IContainable
			#region IUIObject
			/// <summary>
			/// This distinguishes general IRawUIObjects from UI objects such as UIForm.
			/// </summary>
			/// <value>This same instance</value>
			public IRawUIObject RawUIObject {
				get {
					return this;
				}
			}
			#endregion IUIObject
			#region IRawUIObject
			public UIForm ContainingForm {
				get {
					return (UIForm)this.FindForm();
				}
			}
			#endregion IRawUIObject
			#region IBasicInputControl
			/// <summary>
			/// The current value, exactly as selected by the user.
			/// </summary>
			public object Value {
				get {
					if (this.ValueStatus != null)
						throw this.ValueStatus;
					return this.pValue;
				}
				set {
					// The incoming value is first snapped to the nearest bool value. The check
					// state is set with notification ignored, then the value is recalculated and
					// Notify is raised once here.
					this.SetControlToValueIgnoringNotification(this.pTypeInfo.ClosestValueTo(value));
					this.HandleCheckStateChanged();
				}
			}
			private void SetControlToValueIgnoringNotification(object val) {
				// The old flag is restored, not cleared, so a nested call made while notification
				// is already ignored leaves it ignored.
				bool oldi = this.IgnoreNotification;
				try {
					this.IgnoreNotification = true;
					// A null value leaves the button unchecked.
					this.Checked = (bool?)val ?? false;
				} finally {
					this.IgnoreNotification = oldi;
				}
			}
			/// <summary>
			/// Recalculates the value from the checked state and notifies listeners unless notification is suppressed.
			/// </summary>
			private void HandleCheckStateChanged() {
				this.SetValueAndStatus();
				if (!this.pSuppressNotification)
					this.Notify?.Invoke();
			}
			private void SetValueAndStatus() {
				try {
					// The stored value always comes from the Checked state through the type info,
					// and any failure in that mapping is kept as the status instead of being
					// thrown.
					if (this.Checked) {
						this.pValue = this.pTypeInfo.ClosestValueTo(true);
					} else {
						this.pValue = this.pTypeInfo.ClosestValueTo(false);
					}
					this.pValueStatus = this.pTypeInfo.CheckMembership(this.pValue);
				} catch (Exception ex) {
					this.pValueStatus = ex;
				}
			}

			private BoolTypeInfo pTypeInfo;
			private readonly IDisablerProperties pEnabler;
			private readonly IDisablerProperties pChangeEnabler;
			private bool IgnoreNotification;
			private System.Exception pValueStatus;
			private object pValue;
			/// <summary>
			/// When true, any changes to the layout do not generate Notify events.
			/// </summary>
			private bool pSuppressNotification;
			#endregion IBasicInputControl
			#region IBasicDataControl
			public bool SuppressNotification {
				get {
					return this.pSuppressNotification;
				}
				set {
					this.pSuppressNotification = value;
				}
			}
			/// <summary>
			/// This is raised in response to any change of the Value of this control.
			/// </summary>
			public event ControlNotification Notify;
			/// <summary>
			/// Reacts to the change of the Checked property unless the change was made by ourselves,
			/// reverting it if changes are not enabled.
			/// </summary>
			/// <param name="e"></param>
			protected override void OnCheckedChanged(EventArgs e) {
				base.OnCheckedChanged(e);
				/*
				* We need the OnCheckStateChanged suppression to deal with transition from the non-value to a value which WIll result
				* in a callback while setting the pValue.
				* It also allows us to suppress notification.
				*/
				if (this.IgnoreNotification)
					return;
				// With no change enabler, user changes are always accepted.
				if (this.pChangeEnabler == null || this.pChangeEnabler.Enabled) {
					this.HandleCheckStateChanged();
					return;
				}

				// Oops - change wasn't enabled, revert it to the pValue we have stored (and had asked for)
				this.SetControlToValueIgnoringNotification(this.pValue);
			}
			/// <summary>
			/// Indicates whether the current Value is a warning.
			/// If the current Value was set to something inappropriate, this property is the method of obtaining
			/// a non-exception indication of the fact.
			/// If ValueWarning is non-null, using Value will cause this.ValueWarning to be thrown. This accommodates
			/// applications who are designed to be OK if Value is not installed into their forms (such as DCLDatawindow components).
			/// </summary>
			/// <value>A non-null Exception that contains a warning message, or null to indicate there is no warning.</value>
			public System.Exception ValueWarning {
				get {
					if (this.ValueStatus != null)
						throw this.ValueStatus;
					return null;
				}
			}
			/// <summary>
			/// The current pValue, but in exceptional situtions.
			/// </summary>
			public System.Exception ValueStatus {
				get {
					return this.pValueStatus;
				}
			}
			/// <summary>
			/// Indicates the type of the pValue
			/// </summary>
			public TypeInfo TypeInfo {
				get {
					return this.pTypeInfo;
				}
			}
			public void SetFocus() {
				this.Focus();
			}
			public bool CanSetFocus {
				get {
					return this.CanFocus;
				}
			}
			/// <summary>
			/// Indicates the preferred ability for a user to modify the contents of this control.
			/// </summary>
			/// <value>True if the user can modify the contents.</value>
			[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
			public bool Enabled {
				get {
					return base.Enabled;
				}
				set {
				}
			}

			public IDisablerProperties DisablerProperties {
				get {
					// The change enabler is reported only when it is what blocks changes and the
					// main enabler allows them; otherwise the main enabler is reported.
					if (this.pChangeEnabler != null && !this.pChangeEnabler.Enabled && (this.pEnabler == null || this.pEnabler.Enabled))
						return this.pChangeEnabler;
					return this.pEnabler;
				}
			}
			#endregion IBasicDataControl
			#region UISavedSetting Members

			public void IndicateSavedSetting() {
				this.ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
			}
			#endregion UISavedSetting Members
			#region UIInputControl Members
			public Color BackgroundColour {
				get {
					return this.BackColor;
				}
				set {
					this.BackColor = value;
				}
			}
			public StringAlignment HorizontalAlignment {
				get {
					// This maps the ContentAlignment bit flags to a StringAlignment by arithmetic,
					// folding the left, centre and right flags of any row into Near, Center and
					// Far.
					return (StringAlignment)(((((int)this.TextAlign * 273) >> 7) & 14) / 3);
				}
				set {
					// Keeps the vertical row of the current TextAlign and moves it to the column
					// given by the new alignment.
					this.TextAlign = (ContentAlignment)((273 << (int)value) & (((((int)this.TextAlign * 7) & 1092) * 7) >> 2));
				}
			}
			#endregion
		}
		#region Class data
		private IDisablerProperties pChangeEnabler;
		private int NColumns;
		private PanelHelper.MatrixPanelArrangerData ArrangerAccessor;
		private IInputControl Active;
		private readonly Dictionary<object, IInputControl> ValueToButton;
		private readonly Dictionary<IInputControl, object> ButtonToValue;
		private IInputControl NullValueButton;
		private bool pSuppressNotification;
		private bool InSetValue;
		private TypeInfo pTypeInfo;
		private System.Exception pValueStatus;
		private object pValue;
		private bool pEnabled = true;
		private bool pReadonly;
		private CallDelegateCommand pClearCommand;
		private StringAlignment pTextAlignment;
		#endregion Class data
		#region Constructors
		public ChoiceControl(TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, params object[] CaptionTipValueTuples)
			: this(t, enabler, changeEnabler, 1, CaptionTipValueTuples) {
		}
		public ChoiceControl(TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, uint ncolumns, params object[] CaptionTipValueTuples)
			: this(t, enabler, changeEnabler, ncolumns) {
			// The arguments are read as groups of caption, optional tip, value. A tip is taken
			// only when the item after the caption is a Key, so a value that is itself a Key needs
			// a tip in front of it. A trailing caption with no value goes past the end of the
			// array.
			for (int i = 0; i < CaptionTipValueTuples.Length; ) {
				Key caption = (Key)CaptionTipValueTuples[i++];
				Key tip = null;
				if (CaptionTipValueTuples[i] is Key)
					tip = (Key)CaptionTipValueTuples[i++];
				object val = CaptionTipValueTuples[i++];
				AddChoice(caption, val, tip);
			}
		}
		public ChoiceControl(TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, params Tuple<Key, Key>[] Captions)
			: this(t, enabler, changeEnabler, 1, Captions) {
		}
		public ChoiceControl(TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, uint ncolumns, params Tuple<Key, Key>[] Captions)
			: this(t, enabler, changeEnabler, ncolumns) {
			// A bool type always uses the first two captions, for false and then true. For other
			// types each caption's index is its value, and null entries skip an index without a
			// button.
			if (t is BoolTypeInfo) {
				this.AddChoice(Captions[0].Item1, false, Captions[0].Item2);
				this.AddChoice(Captions[1].Item1, true, Captions[1].Item2);
			} else
				for (int i = 0; i < Captions.Length; ++i)
					if (Captions[i] != null)
						this.AddChoice(Captions[i].Item1, i, Captions[i].Item2);
		}
		public ChoiceControl(TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, uint ncolumns = 1)
			: base(enabler)
		{
			this.NColumns = (int)ncolumns;
			PanelHelper.SetupMatrixPanel(this);
			this.ArrangerAccessor = new PanelHelper.MatrixPanelArrangerData(this);
			this.ArrangerAccessor.Engine.CreateColumns(0, this.NColumns, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(this.ArrangerAccessor.Engine.RowCountProvider, default(JustifyingOneDimensionalArranger.Justifications), 0)));
			this.pTypeInfo = t;
			SetTypeInfo st = t as SetTypeInfo;
			if (st == null) {
				// Only non-set types keep a button-to-value map; for sets it is left null, and the
				// value is read from the check boxes instead.
				this.ValueToButton = new Dictionary<object, IInputControl>(t);
				this.ButtonToValue = new Dictionary<IInputControl, object>();
			} else
				this.ValueToButton = new Dictionary<object, IInputControl>(st.ElementType);
			this.SetValueAndStatus();
			this.pChangeEnabler = changeEnabler;
		}
		#endregion
		public void AddChoice(Key caption, object choiceValue, Key tip = null, IDisablerProperties choiceDisabler = null) {
			// Create the button
			IInputControl button;
			{
				// Each button gets its own command, which holds the tip and stays enabled. It is
				// combined with the choice's own disabler, so the button is enabled only when both
				// are.
				ICommand myEnabler = new CallDelegateCommand(tip, null, delegate () { }, true);
				if (this.TypeInfo is SetTypeInfo)
					button = new CheckBox(BoolTypeInfo.NonNullUniverse, new MultiDisablerIfAllEnabled(myEnabler, choiceDisabler), this.pChangeEnabler, caption);
				else
					button = new RadioButton(BoolTypeInfo.NonNullUniverse, new MultiDisablerIfAllEnabled(myEnabler, choiceDisabler), this.pChangeEnabler, caption);
			}
			// Add it to the container and to the layout grid
			int i = this.ArrangerAccessor.Arranger.Children.Count / this.NColumns;
			int j = this.ArrangerAccessor.Arranger.Children.Count % this.NColumns;
			if (j == 0) {
				// The first row is created along with its row arranger; later rows are appended
				// after the last one.
				if (i == 0)
					this.ArrangerAccessor.Engine.CreateRows(0, 1, new JustifyingOneDimensionalArranger(new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(this.ArrangerAccessor.Engine.ColumnCountProvider, default(JustifyingOneDimensionalArranger.Justifications), 0)));
				else
					this.ArrangerAccessor.Engine.AppendRows(i - 1, 1);
			}
			this.Add(button);
			// The grid site records the child's index, so the button must be added before this
			// line.
			this.ArrangerAccessor.Engine.Sites[i, j] = this.ArrangerAccessor.Arranger.Children.Count - 1;
			// A null choice value is kept apart, since the dictionary cannot take a null key; the
			// last null choice added wins.
			if (choiceValue == null)
				this.NullValueButton = button;
			else
				this.ValueToButton[choiceValue] = button;
			// Indicate that non-sets may have distinct non-null values for the individual options
			if (!(this.TypeInfo is SetTypeInfo))
				this.ButtonToValue[button] = choiceValue;
			// Pass-up any change in the values, but don't bother with the
			// intermediate checked=false state for radio-button controls.
			button.Notify += delegate {
				// Button changes caused by the control's own Value setter are ignored here; the
				// setter recalculates once at its end.
				if (this.InSetValue)
					return;
				if ((bool)button.Value) {
					this.Active = button;
					this.HandleCheckChanged();
				} else {
					// The click unchecked the current value. Wait until idle to give
					// another button the chance to become checked before we pick up
					// the null as the current value.
					this.Active = null;
					// Clicking a radio button first unchecks the old one, then checks the new one.
					// Waiting until idle lets the new check set Active before a null value would
					// be reported.
					Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(this, delegate {
						// No other button was checked, so use the null value.
						if (this.Active == null) {
							this.HandleCheckChanged();
						}
					});
				}
			};
		}
		public void AddChoices(EnumValueTextRepresentations choices) {
			for (int i = 0; i < choices.Labels.Length; ++i)
				AddChoice(choices.Labels[i], choices.Values[i], choices.Tips == null ? null : choices.Tips[i]);
		}
		#region IContainable
		public new IContainer Parent {
			get {
				return base.Parent;
			}
		}
		#endregion IContainable
		#region IBasicInputControl
		/// <summary>
		/// The current value, set of elements if this is a set.
		/// </summary>
		public object Value {
			get {
				if (this.ValueStatus != null)
					throw this.ValueStatus;
				return this.pValue;
			}

			set {
				// Buttons are driven with InSetValue set, so their notifications do not each
				// recalculate, and the flag is restored afterwards to allow nesting.
				object val = this.pTypeInfo.ClosestValueTo(value);
				bool oldInSetValue = this.InSetValue;
				try {
					this.InSetValue = true;
					if (this.TypeInfo is SetTypeInfo) {
						Set<object> v = (Set<object>)val;
						foreach (KeyValuePair<object, IInputControl> b in this.ValueToButton) {
							// A null set leaves every check box unchecked.
							b.Value.Value = v?.Contains(b.Key) ?? false;
						}
					} else {
						IInputControl b;
						// The original value is tested for null, not the snapped one, so null
						// picks the null button even if ClosestValueTo maps it to something else.
						if (value == null)
							b = this.NullValueButton;
						else if (!this.ValueToButton.TryGetValue(val, out b))
							b = null;
						// The old button is unchecked before the new one is checked. A value with
						// no matching button leaves all unchecked with Active null.
						if (this.Active != null)
							this.Active.Value = false;
						if (b != null)
							b.Value = true;
						this.Active = b;
					}
				} finally {
					this.InSetValue = oldInSetValue;
				}
				this.HandleCheckChanged();
			}
		}

		/// <summary>
		/// Recalculates the value from the buttons and notifies listeners unless notification is suppressed.
		/// </summary>
		private void HandleCheckChanged() {
			this.SetValueAndStatus();
			if (!this.pSuppressNotification)
				this.Notify?.Invoke();
		}
		/// <summary>
		/// Sets the pValue value from the Active selection, or from all
		/// checked items when the type is a set.
		/// </summary>
		private void SetValueAndStatus() {
			if (this.TypeInfo is SetTypeInfo) {
				Set<object> val = new Set<object>(((SetTypeInfo)this.TypeInfo).ElementType);
				foreach (KeyValuePair<object, IInputControl> b in this.ValueToButton) {
					if ((bool)b.Value.Value)
						val.Add(b.Key);
				}
				this.pValue = this.pTypeInfo.ClosestValueTo(val);
			} else
				this.pValue = this.Active == null ? null : this.ButtonToValue[this.Active];
			try {
				this.pValueStatus = this.pTypeInfo.CheckMembership(this.pValue);
			} catch (Exception ex) {
				this.pValueStatus = ex;
			}
			if (this.pClearCommand != null)
				this.pClearCommand.Enabled = this.pValue != null;
			// With no value no radio button is checked, so the first child becomes a tab stop so
			// the group can still be reached with the keyboard.
			if (this.pValue == null && this.Controls.Count > 0)
				this.Controls[0].TabStop = true;
		}
		#region  Access to Value member data
		public bool SuppressNotification {
			get {
				return this.pSuppressNotification;
			}
			set {
				this.pSuppressNotification = value;
			}
		}
		/// <summary>
		/// This is raised in response to any change of the Value of this control.
		/// </summary>
		public event ControlNotification Notify;
		public TypeInfo TypeInfo {
			get {
				return this.pTypeInfo;
			}
		}
		/// <summary>
		/// Indicates whether the current Value is a warning.
		/// If the current Value was set to something inappropriate, this property is the method of obtaining
		/// a non-exception indication of the fact.
		/// If ValueWarning is non-null, using Value will cause this.ValueWarning to be thrown. This accommodates
		/// applications who are designed to be OK if Value is not installed into their forms (such as DCLDatawindow components).
		/// </summary>
		/// <value>A non-null Exception that contains a warning message, or null to indicate there is no warning.</value>
		public System.Exception ValueWarning {
			get {
				if (this.ValueStatus != null)
					throw this.ValueStatus;
				return null;
			}
		}
		/// <summary>
		/// The status of the current Value.
		/// </summary>
		public System.Exception ValueStatus {
			get {
				return this.pValueStatus;
			}
		}
		#endregion  Access to Value member data
		#endregion IBasicInputControl
		#region IFocusControl
		/// <summary>
		/// Since we are a composite control, we don't truly want the Focus,
		/// just that of one of our choices.
		/// </summary>
		public void SetFocus() {
			// Focus goes to the selected button if it can take it, then to the null button, then
			// to the first focusable choice, and only then to the panel itself.
			if (this.Active != null && this.Active.CanSetFocus)
				this.Active.SetFocus();
			else if (this.NullValueButton != null && this.NullValueButton.CanSetFocus)
				this.NullValueButton.SetFocus();
			else {
				foreach (IFocusControl fc in this.ValueToButton.Values)
					if (fc.CanSetFocus) {
						fc.SetFocus();
						return;
					}
				_ = this.Focus();
			}
		}
		/// <summary>
		/// Since we are a composite control, we just forward the request to the
		/// CanFocus of our pchoices.
		/// </summary>
		public bool CanSetFocus {
			get {
				if (this.Active != null && this.Active.CanSetFocus)
					return true;
				if (this.NullValueButton != null && this.NullValueButton.CanSetFocus)
					return true;
				foreach (IFocusControl fc in this.ValueToButton.Values)
					if (fc.CanSetFocus)
						return true;
				return this.CanFocus;
			}
		}
		#endregion
		/// <summary>
		/// Indicates the preferred ability for a user to modify the contents of this control.
		/// </summary>
		/// <value>True if the user can modify the contents.</value>
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		public bool Enabled {
			get {
				return this.pEnabled;
			}
			set {
				this.pEnabled = value;
				// The panel is enabled only when it is enabled and not read-only; either setter
				// applies both flags.
				base.Enabled = this.pEnabled && !this.pReadonly;
			}
		}
#pragma warning disable CS0067
		public bool Readonly {
			get {
				return this.pReadonly;
			}
			set {
				this.pReadonly = value;
				base.Enabled = this.pEnabled && !this.pReadonly;
			}
		}
#pragma warning restore CS0067
		#region IContextmenuContributor
		public void ContributeMenuItems(System.Drawing.Point point, IMenuItemContainer menuitems) {
			this.ContributeMenuItems(menuitems);
		}
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			// Clear Selection is offered only when the type allows a null value.
			if (this.TypeInfo.AllowNull)
				menuitems.Add(new CommandMenuItem(KB.K("Clear Selection"), this.ClearCommand, Shortcut.None));
		}
		#endregion IContextmenuContributor
		#region UIInputControl Members
		private ICommand ClearCommand {
			get {
				if (this.pClearCommand == null) {
					this.pClearCommand = new CallDelegateCommand(KB.K("Clear the value for this control"), KB.K("Value is already null"), delegate () {
						this.Value = null;
					}, this.pValue != null);
				}
				return this.pClearCommand;
			}
		}
		public Translation.Key Caption {
			get {
				throw new NotSupportedException();
			}
			set {
				throw new NotSupportedException();
			}
		}
		/// <summary>
		/// Recommendation of the style to use for this control.
		/// </summary>
		public FontStyle FontStyle {
			get {
				return this.Font.Style;
			}
			set {
				this.Font = new Font(this.Font, value);
			}
		}
		public float FontSizePoints {
			get {
				return this.Font.SizeInPoints;
			}
			set {
				this.Font = new Font(this.Font.FontFamily, value, this.Font.Style, GraphicsUnit.Point, 0);
			}
		}
		public FontFamily FontFamily {
			get {
				return this.Font.FontFamily;
			}
			set {
				this.Font = new Font(value, this.Font.SizeInPoints, this.Font.Style, GraphicsUnit.Point, 0);
			}
		}
		public Color ForegroundColour {
			get {
				return this.ForeColor;
			}
			set {
				this.ForeColor = value;
			}
		}
		public StringAlignment HorizontalAlignment {
			get {
				return this.pTextAlignment;
			}
			set {
				this.pTextAlignment = value;
				// Only buttons with non-null values are updated here, so the null-value button
				// keeps its own alignment.
				foreach (UIInputControl b in this.ValueToButton.Values)
					b.HorizontalAlignment = value;
			}
		}
		#endregion
		#region UISavedSetting Members
		public void IndicateSavedSetting() {
			this.ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
		}

		#endregion UISavedSetting Members
	}
}
