using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// A class providing read-only display with a pick function. The "editor"
	/// function is provided using a button that initiates some action (passed
	/// as a delegate).
	/// </summary>
	internal abstract class TextDisplayWithPickButton : Panel, IInputControl, UISavedSetting {
		public delegate void PickButtonClickedHandler(TextDisplayWithPickButton control);
		class ContextMenuPanel : Panel, IContextMenuContributor
		{
			private TextDisplayWithPickButton Owner;
			public ContextMenuPanel(TextDisplayWithPickButton owner) : base() {
				this.Owner = owner;
				PanelHelper.SetupCenterOverlayPanel(this);
			}

			#region Context menu
			public void ContributeMenuItems(IMenuItemContainer menuitems) {
				for (int i = 0; i < this.Owner.contextMenuCommands.Count; ++i) {
					menuitems.Add(new CommandMenuItem(this.Owner.contextMenuCaptions[i], this.Owner.contextMenuCommands[i], Shortcut.None));
				}
			}

			public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				this.ContributeMenuItems(menuitems);
			}
			#endregion
		}
		#region Class data
		/// <summary>
		/// The control that provides the pick action (and line up).
		/// </summary>
		private DropDownButton btnPick;
		/// <summary>
		/// The container that wraps the display component.
		/// </summary>
		private ContextMenuPanel EditWrapper;
		/// <summary>
		/// The component that displays the current value.
		/// isn't meant to get the focus or allow user interactions other than the pick button.
		/// </summary>
		protected readonly TextDisplay TextDisplay;
		/// <summary>
		/// When true, any changes to the layout do not generate Notify events.
		/// </summary>
		private bool pSuppressNotification;
		#endregion Class data
		#region Constructor
		public TextDisplayWithPickButton(TypeInfo typeInfo, IDisablerProperties dp, IDisablerProperties cp, Key caption)
			: base(dp) {
			PanelHelper.SetupCenterRowPanel(this);
			this.pTypeInfo = typeInfo;
			// The pick button is created with no commands; derived classes add them with
			// AddPickAction.
			this.btnPick = new DropDownButton(true);
			// GetTextFormatter is abstract and is called here in the base constructor, so an
			// override must not rely on fields of the derived class that are not yet set.
			this.TextDisplay = new TextDisplay(this.GetTextFormatter(), null);
			this.EditWrapper = new ContextMenuPanel(this);
			this.EditWrapper.Add(this.TextDisplay);
			// Ensure that the textarea is as wide as necessary so the icons for extra commands layout consistently
			this.TextDisplay.Arranger.HorizontalInfiniteGrowth = true;
			this.Add(this.EditWrapper);
			this.Add(this.btnPick);
			// Fill the combined grid
			PanelHelper.RowPanelArrangerData myArrangerAccessor = new PanelHelper.RowPanelArrangerData(this);
			// A 5-unit gutter is set between the display and the pick button.
			myArrangerAccessor.HorizontalGutters.SetException(1, new Dalsavik.Libraries.XAF.UI.Arranger.OneDimensionalArrangerInformation(5));

			// The status is checked against the initial null value, so a type that disallows null
			// makes Value throw until a value is set.
			this.SetValueAndStatus();
		}
		#endregion Constructor
		protected abstract TypeFormatter GetTextFormatter();
		protected void AddPickAction(Key caption, Image commandIcon, PickButtonClickedHandler action) {
			this.AddPickAction(caption, commandIcon, new CallDelegateCommand(delegate () {
				action(this);
			}));
		}
		private List<Key> contextMenuCaptions = new List<Key>();
		private List<ICommand> contextMenuCommands = new List<ICommand>();
		/// <summary>
		/// Each action goes both on the button and into the context menu lists at the same index.
		/// The two lists must stay the same length, since the menu reads them in parallel.
		/// </summary>
		protected void AddPickAction(Key caption, Image commandIcon, ICommand actionCommand) {
			// Add the command to the button and to the context menu.
			this.btnPick.AddCommand(caption, actionCommand, commandIcon);
			this.contextMenuCaptions.Add(caption);
			this.contextMenuCommands.Add(actionCommand);
		}
#region IInputControl
		/// <summary>
		/// This is raised in response to any change of the Value of this control.
		/// </summary>
		public event ControlNotification Notify;
#region IFocusControl
		/// <summary>
		/// Since we are a composite control, we don't truly want the Focus, just
		/// the btnPick.
		/// </summary>
		public void SetFocus() {
			btnPick.SetFocus();
		}
		/// <summary>
		/// Since we are a composite control, we just forward the request to <see cref="Panel.CanFocus"/>
		/// of our child that can receive focus (not that we are one).
		/// </summary>
		public bool CanSetFocus {
			get {
				return this.btnPick.CanSetFocus;
			}
		}
#endregion IFocusControl
#region IBasicDataControl
#region  Access to Notification
		public bool SuppressNotification {
			get {
				return this.pSuppressNotification;
			}
			set {
				this.pSuppressNotification = value;
			}
		}
#endregion  Access to Notification
#region  Access to Value member data
		readonly TypeInfo pTypeInfo;
		/// <summary>
		/// Indicates the type of the pValue
		/// </summary>
		public TypeInfo TypeInfo {
			get {
				return this.pTypeInfo;
			}
		}
		private object pValue;
		/// <summary>
		/// The current Value.
		/// </summary>
		public object Value {
			get {
				if (this.pValueStatus != null)
					throw this.pValueStatus;
				return this.pValue;
			}
			set {
				// The status is worked out before the display and listeners see the value. An
				// invalid value is still shown and still raises Notify, but Value then throws.
				this.pValue = this.TypeInfo.ClosestValueTo(value);
				this.SetValueAndStatus();
				this.TextDisplay.Value = this.pValue;
				if (!pSuppressNotification)
					Notify?.Invoke();
			}
		}
		private void SetValueAndStatus() {
			this.pValueStatus = this.TypeInfo.CheckMembership(this.pValue);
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
		private System.Exception pValueStatus;
		/// <summary>
		/// The current pValue, but in exceptional situtions.
		/// </summary>
		public System.Exception ValueStatus {
			get {
				return this.pValueStatus;
			}
		}
#endregion  Access to Value member data
#endregion IBasicDataControl
#region UISavedSetting Members
		public void IndicateSavedSetting() {
			this.TextDisplay.ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
		}
#endregion UISavedSetting Members
#endregion IInputControl
	}
	/// <summary>
	/// A derivation of TextDisplayWithPickButton that implements the value as native type DT
	/// The various UI change requests (change notifications) are handled by the
	/// base class which takes care of storing the value.
	/// </summary>
	internal abstract class TypedTextDisplayWithPickButton<DT, TT> : TextDisplayWithPickButton where TT : TypeInfo
	{
		public TypedTextDisplayWithPickButton(TT info, IDisablerProperties dp, IDisablerProperties cp, Key caption)
			: base(info, dp, cp, caption) {
		}
		/// <summary>
		/// The current Value
		/// </summary>
		public new DT Value {
			get {
				return (DT)this.TypeInfo.GenericAsNativeType(base.Value, typeof(DT));
			}
			set {
				// The DT value is boxed and goes through the base setter, which snaps it to the
				// type info. The getter converts the stored value back to DT.
				base.Value = value;
			}
		}
	}
}
