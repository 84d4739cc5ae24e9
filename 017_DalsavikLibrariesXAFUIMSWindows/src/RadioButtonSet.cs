using System;
using System.Collections.Generic;
using System.Drawing;

using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
#if !MONOTOUCH && !MONODROID && !NOUI
using Dalsavik.Libraries.XAF.UI.Arranger;
#endif

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal partial class RadioButtonSet : Panel, IInputControl, IContextMenuContributor {
		public RadioButtonSet(TypeInfo.TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, params object[] CaptionTipValueTuples)
			: this(t, enabler, changeEnabler, 1, CaptionTipValueTuples) {
		}

		public RadioButtonSet(TypeInfo.TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, uint ncolumns, params object[] CaptionTipValueTuples)
			: this(t, enabler, changeEnabler, ncolumns) {
			int n = CaptionTipValueTuples.Length, i = 0;
			while (i < n) {
				Key tip, cap = (Key)CaptionTipValueTuples[i++];
				if (CaptionTipValueTuples[i] is Key)
					tip = (Key)CaptionTipValueTuples[i++];
				else
					tip = null;
				object v = CaptionTipValueTuples[i++];
				AddChoice(cap, tip, v);
			}
		}

		public RadioButtonSet(TypeInfo.TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, params Pair<Key, Key>[] Captions)
			: this(t, enabler, changeEnabler, 1, Captions) {
		}

		public RadioButtonSet(TypeInfo.TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, uint ncolumns, params Pair<Key, Key>[] Captions)
			: this(t, enabler, changeEnabler, ncolumns) {
			if (t is BoolTypeInfo) {
				AddChoice(Captions[0].First, Captions[0].Second, false);
				AddChoice(Captions[1].First, Captions[1].Second, true);
			} else
				for (int i = 0; i < Captions.Length; i++)
					if (Captions[i] != null)
						AddChoice(Captions[i].First, Captions[i].Second, i);
		}


		public RadioButtonSet(TypeInfo.TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler)
			: this(t, enabler, changeEnabler, 1) {
		}


		public RadioButtonSet(TypeInfo.TypeInfo t, IDisablerProperties enabler, IDisablerProperties changeEnabler, uint ncolumns)
			: base(enabler) {
			pEnabled = true;
			NColumns = (int)ncolumns;
			SetupMatrixPanel();
			ArrangerAccessor = new MatrixPanelArrangerData(this);
			ArrangerAccessor.Engine.CreateColumns(0, NColumns, new JustifyingOneDimensionalArranger(new VirtualArrayJustificationsProvider(ArrangerAccessor.Engine.RowCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
			pTypeInfo = t;
			ValueToButton = new Dictionary<object, RadioButton>(t);
			SetValueAndStatus();
			pChangeEnabler = changeEnabler;
		}

		public void AddChoice(Key caption, Key tip, object choiceValue, IDisablerProperties choiceDisabler) {
			var command = new CallDelegateCommand(tip, null, delegate() { /* no-op */ }, true);
			RadioButton ctrl = new RadioButton(caption, new MultiCommandIfAllEnabled(command, pChangeEnabler, choiceDisabler), this, choiceValue);
			int row = ArrangerAccessor.Arranger.Children.Count / NColumns;
			int col = ArrangerAccessor.Arranger.Children.Count % NColumns;
			if (col == 0) {
				if (row == 0)
					// This is the first radio button, create the one row we need .
					ArrangerAccessor.Engine.CreateRows(0, 1, new JustifyingOneDimensionalArranger(new VirtualArrayJustificationsProvider(ArrangerAccessor.Engine.ColumnCountProvider, JustifyingOneDimensionalArranger.Justifications.JustifyToStart)));
				else
					// Create one row only since this is the first control in a row that has row-1's created already.
					ArrangerAccessor.Engine.AppendRows(row - 1, 1);
			}
			if (Controls.Count == 0)
				ctrl.TabStop = true;
			Add(ctrl);
			ArrangerAccessor.Engine.Sites[row, col] = ArrangerAccessor.Arranger.Children.Count - 1;
			if (choiceValue == null)
				NullValueButton = ctrl;
			else
				ValueToButton[choiceValue] = ctrl;
		}
		public void AddChoice(Key caption, object choiceValue) {
			AddChoice(caption, null, choiceValue, null);
		}
		public void AddChoice(Key caption, Key tip, object choiceValue) {
			AddChoice(caption, tip, choiceValue, null);
		}
		public void AddChoices(EnumValueTextRepresentations choices) {
			for (int i = 0; i < choices.Labels.Length; ++i)
				AddChoice(choices.Labels[i], choices.Tips == null ? null : choices.Tips[i], choices.Values[i]);
		}

		public IContainer Parent { get { return base.Parent; } }

		public object Value {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				object v = pTypeInfo.ClosestValueTo(value);
				bool t = InSetValue;
				try {
					InSetValue = true;
					RadioButton button;
					if (value == null)
						button = NullValueButton;
					else {
						if (!ValueToButton.TryGetValue(v, out button))
							button = null;
					}
					if (Active != null)
						Active.Checked = false;
					if (button != null)
						button.Checked = true;
					Active = button;
				} finally {
					InSetValue = t;
				}
				HandleCheckChanged();
			}
		}

		private void HandleCheckChanged() {
			SetValueAndStatus();
			if (!pSuppressNotification && Notify != null)
				Notify();
		}

		private void SetValueAndStatus() {
			pValue = Active == null ? null : Active.Value;
			try {
				pValueStatus = pTypeInfo.CheckMembership(pValue);
			} catch (Exception ex) {
				pValueStatus = ex;
			}
			if (pClearCommand != null)
				((SettableDisablerProperties)pClearCommand).Enabled = !(pValue == null);
			// Ensure there is a single control whose TabStop is set (in the unusual case where
			// no button has ever been checked AND the user doesn't check one)
			if (pValue == null && Controls.Count > 0)
				Controls[0].TabStop = true;
		}

		public bool SuppressNotification {
			get {
				return pSuppressNotification;
			}
			set {
				pSuppressNotification = value;
			}
		}
		public event ControlNotification Notify;

		internal void control_CheckedChanged(object sender, EventArgs e) {
			if (InSetValue)
				return;
			RadioButton b = (RadioButton)sender;
			if (!b.Checked) {
				Active = null;
				DeferNullNotify();
			} else {
				Active = b;
				HandleCheckChanged();
			}
		}

		private void DeferNullNotify() {
			Dalsavik.Libraries.MSWindows.WinUser.PostMessage(Handle, NullNotifyMessage, IntPtr.Zero, IntPtr.Zero);
		}

		private void DoNullNotify() {
			if (Active == null)
				HandleCheckChanged();
		}

		protected override void WndProc(ref System.Windows.Forms.Message m) {
			if (m.Msg == NullNotifyMessage) {
				DoNullNotify();
				return;
			}
			base.WndProc(ref m);
		}
		private static uint NullNotifyMessage {
			get {
				if (pNullNotifyMessage == 0)
					pNullNotifyMessage = Dalsavik.Libraries.MSWindows.WinUser.RegisterWindowMessage(GeneralKeyBuilder.I("DelayedNullNotify"));
				return pNullNotifyMessage;
			}
		}
		public TypeInfo.TypeInfo TypeInfo {
			get {
				return pTypeInfo;
			}
		}
		public System.Exception ValueWarning {
			get {
				System.Exception vs = ValueStatus;
				if (vs != null)
					throw vs;
				else
					return null;
			}
		}

		public System.Exception ValueStatus {
			get {
				return pValueStatus;
			}
		}

		public void SetFocus() {
			if (Active != null) {
				Active.Focus();
				return;
			}
			if (NullValueButton != null && NullValueButton.Enabled) {
				NullValueButton.Focus();
				return;
			}
			foreach (RadioButton b in ValueToButton.Values) {
				if (b.Enabled) {
					b.Focus();
					return;
				}
			}
			Focus();
		}

		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		public bool Enabled {
			get {
				return pEnabled;
			}
			set {
				pEnabled = value;
				base.Enabled = pEnabled && !pReadonly;
			}
		}

		public bool Readonly {
			get {
				return pReadonly;
			}
			set {
				pReadonly = value;
				base.Enabled = pEnabled && !pReadonly;
			}
		}

		public void ContributeMenuItems(Point point, System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			ContributeMenuItems(menuitems);
		}

		public void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			if (TypeInfo.AllowNull)
				menuitems.Add(new CommandMenuItem(KB.K("Clear"), ClearCommand));
		}

		private ICommand ClearCommand {
			get {
				if (pClearCommand == null)
					pClearCommand = new CallDelegateCommand(KB.K("Clear the value for this control"), KB.K("Value is already null"), delegate() { Value = null; }, !(pValue == null));
				return pClearCommand;
			}
		}

		[System.ComponentModel.DesignerCategory("Code")]
		private partial class RadioButton : System.Windows.Forms.RadioButton, IControl, Dalsavik.Libraries.XAF.UI.Arranger.IArrangeableProvider {
			static RadioButton() {
				ButtonImageSize = new Size(20, 13);
			}
			public RadioButton(Key caption, IDisablerProperties commandProperties, RadioButtonSet parent, object val) {
				if (caption != null)
					Text = caption.Translate();
				Value = val;
				pDisablerProperties = commandProperties;
				if (pDisablerProperties != null) {
					pDisablerProperties.EnabledChanged += new IEnabledChangedEvent(pDisablerProperties_EnabledChanged);
					pDisablerProperties_EnabledChanged();
				} else
					Enabled = true;
			}
			protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
				return new MSWindows.EmptyControlCollection(this);
			}
			public Dalsavik.Libraries.XAF.UI.Arranger.Arrangeable Arranger {
				get {
					if (arranger == null) {
						arranger = new FixedTextArranger(this, new System.Drawing.Size(0, 2));
						System.Drawing.Size imageSize = ButtonImageSize;
						imageSize.Height -= 2;
						arranger.ImageSpace = imageSize;
						arranger.ForceText = true;
					}
					return arranger;
				}
			}
			private void OnNetStyleChanged() {
				var s = NetStyle;
				if (s == null)
					return;
				Control.HonourControlStyleFont(this, s, StyleFacet + GeneralKeyBuilder.I(".Label"));
				BackColor = (Color)s.Properties[StyleFacet + GeneralKeyBuilder.I(".Background")];
			}
			protected override void OnParentChanged(EventArgs e) {
				base.OnParentChanged(e);
				ResolveNetStyle();
			}
			public void OnParentStyleChanged() {
				ResolveNetStyle();
			}
			public Dalsavik.Libraries.Style.IStyle NetStyle {
				get {
					return netStyle;
				}
			}
			public Dalsavik.Libraries.Style.IStyle Style {
				get {
					return localStyle;
				}
				set {
					localStyle = value;
					ResolveNetStyle();
				}
			}
			private void ResolveNetStyle() {
				var oldStyle = netStyle;
				netStyle = Control.CalculateNetStyle(this);
				if (!object.ReferenceEquals(netStyle, oldStyle))
					OnNetStyleChanged();
			}
			public string StyleFacet { [return: Invariant] get { return "RadioButton.Control"; } }
			#region IContainable Members

			public IContainer Parent { get { return base.Parent as IContainer; } }

			#endregion

			#region ITopLevelControl Members

			public void SetFocus() {
				Focus();
			}

			#endregion

			void pDisablerProperties_EnabledChanged() {
				Enabled = DisablerProperties.Enabled;
			}

			#region IControl Members

			public IDisablerProperties DisablerProperties { get { return pDisablerProperties; } }

			#endregion
			protected override void OnCheckedChanged(EventArgs e) {
				base.OnCheckedChanged(e);
				((RadioButtonSet)Parent).control_CheckedChanged(this, null);
			}
		}
	}
}
