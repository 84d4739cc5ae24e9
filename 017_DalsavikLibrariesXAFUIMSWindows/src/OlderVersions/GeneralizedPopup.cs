using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// A control that allows the user to select a value either by typing in the value directly or by clicking a
	/// button that opens a popup window to help guide the selection. The popup window can be a "modeless" popup
	/// where the mouse can be moved in/out of both the master (the original control) and the slave (the popup window)
	/// without disturbing the interface; or it can grab the mouse and selection focus, requiring a deliberate positive
	/// act of closing it or leaving the system in a generally inaccessible state where only the slave can be
	/// interacted with.
	/// </summary>
	public abstract partial class GeneralizedPopup : ContainerChildControl, IMessageFilter, IContextMenuContributor {
		#region Keyboard Management

		/// <summary>
		/// Roles identify <see cref="System.Windows.Forms.Control"/>s that participate in the arrangement. This allows for customized keyboard routing/filtering.<br/>
		/// We could have chosen to use the Tag property for this, we don't actually care who owns this namespace.
		/// </summary>
		protected static readonly Key MasterKeyRole = KB.I("Master");
		/// <summary>
		/// see <see cref="MasterKeyRole"/>
		/// </summary>
		protected static readonly Key PopupKeyRole = KB.I("Popup");
		/// <summary>
		/// see <see cref="MasterKeyRole"/>
		/// </summary>
		protected static readonly Key OverallKeyRole = KB.I("Overall");

		/// <summary>
		/// A test to determine whether input keystrokes are relevant to be redirected or controlled in ways relative to roles that control sub-elements
		/// </summary>
		protected abstract partial class RoutingTest {
			/// <summary>
			/// <paramref name="role"/> indicates which sub-part of the GeneralizedPopup should receive messages when the test succeeds
			/// </summary>
			/// <param name="role"></param>
			protected RoutingTest(object role) {
				Role = role;
			}
			public override bool Equals(object obj) {
				if (obj == null)
					return false;
				if (obj.GetType() != GetType())
					return false;
				// Roles are compared by reference, not with Equals. After compiling, roles are
				// Control instances, and the lookup must find the exact control.
				return object.ReferenceEquals(((RoutingTest)obj).Role, Role);
			}
			public override int GetHashCode() {
				// Role must not be null, or this throws. Equals itself tolerates a null role.
				return Role.GetHashCode();
			}
			#region Utility Member Customization
			public abstract RoutingTest Retarget(object newRole);
			#endregion
		}
		/// <summary>
		/// A test for a key-down message
		/// </summary>
		protected partial class RoutingKeyDown : RoutingTest {
			/// <param name="keystroke">All bits of the keystroke must match</param>
			public RoutingKeyDown(object role, Keys keystroke, Keys modifiersToIgnore = Keys.None)
				: base(role) {
				Keystroke = keystroke;
				// The modifier bits are stripped here so the hash depends on the key code alone.
				StrippedKeystroke = keystroke & Keys.KeyCode;
				ModifiersToIgnore = modifiersToIgnore;
			}
			#region Utility Member Customization
			public override RoutingTest Retarget(object newRole) {
				return new RoutingKeyDown(newRole, Keystroke, ModifiersToIgnore);
			}

			/// <summary>
			/// ModifierKeys to compare or None if all bits of Keystroke must match to indicate a match.
			/// </summary>
			private Keys ModifiersToIgnore;
			public override bool Equals(object obj) {
				if (!base.Equals(obj))
					return false;
				// Two keystrokes are equal when every bit matches except the modifier bits either
				// side chose to ignore. For example, a rule for Ctrl+Down that ignores Shift
				// matches a lookup for Ctrl+Shift+Down, because the differing Shift bit is masked
				// out.
				return 0 == (((int)((RoutingKeyDown)obj).Keystroke ^ (int)Keystroke) & ~(int)(((RoutingKeyDown)obj).ModifiersToIgnore | ModifiersToIgnore));
			}

			public override int GetHashCode() {
				// Only the key code goes into the hash, so keystrokes that differ only in
				// modifiers land in the same bucket. That keeps the hash consistent with Equals,
				// which may ignore modifier bits.
				return base.GetHashCode() ^ ((object)StrippedKeystroke).GetHashCode();
			}
			#endregion
		}
		/// <summary>
		/// A test for a character in a WM_CHAR message.
		/// </summary>
		protected partial class RoutingChar : RoutingTest {
			/// <param name="ch">The character that must match</param>
			public RoutingChar(object role, char ch)
				: base(role) {
				// A single character is stored as the inclusive range [ch, ch].
				MaxCh = MinCh = ch;
			}
			public RoutingChar(object role, char minCh, char maxCh)
				: base(role) {
				MaxCh = maxCh;
				MinCh = minCh;
			}
			#region Utility Member Customization
			public override RoutingTest Retarget(object newRole) {
				return new RoutingChar(newRole, MinCh, MaxCh);
			}

			public override bool Equals(object obj) {
				if (!base.Equals(obj))
					return false;
				return ((RoutingChar)obj).MinCh == MinCh && ((RoutingChar)obj).MaxCh == MaxCh;
			}

			public override int GetHashCode() {
				// For a single-character rule MinCh equals MaxCh, so their hashes cancel under XOR
				// and only the role contributes. This is harmless, because Equals still compares
				// both bounds.
				return base.GetHashCode() ^ MinCh.GetHashCode() ^ MaxCh.GetHashCode();
			}
			#endregion
		}
		/// <summary>
		/// The action that should be taken when a <see cref="RoutingTest"/> succeeds.
		/// </summary>
		protected partial class RoutingAction {
			/// <summary>
			/// <paramref name="replacementTargetRole"/> indicates which sub-part of the GeneralizedPopup should receive the message in lieu of the normal original recipient
			/// when the test succeeds.
			/// </summary>
			/// <param name="replacementTargetRole"></param>
			public RoutingAction(object replacementTargetRole, Actions action) {
				ReplacementTargetRole = replacementTargetRole;
				Action = action;
			}
		}

		/// <summary>
		/// A specification of how to handle messages that the GeneralizedPopup knows about.
		/// </summary>
		protected partial struct RoutingRule {
			private RoutingRule(RoutingTest key, RoutingAction action) {
				Key = key;
				Action = action;
				WhenClosed = WhenOpen = false;
			}
			#region Convenient ways to build a RoutingRule
			public static RoutingRule Always(RoutingTest key, RoutingAction action) {
				bool t;
				// Assigns true to both flags, so the rule applies whether the popup is open or
				// closed.
				return new RoutingRule(key, action) { WhenOpen = t = true, WhenClosed = t };
			}
			public static RoutingRule IfOpen(RoutingTest key, RoutingAction action) {
				return new RoutingRule(key, action) { WhenOpen = true };
			}
			public static RoutingRule IfClosed(RoutingTest key, RoutingAction action) {
				return new RoutingRule(key, action) { WhenClosed = true };
			}
			#endregion
		}
		/// <summary>
		/// The role name "Master"
		/// </summary>
		protected static readonly Key DiscardActionRole = MasterKeyRole;
		/// <summary>
		/// The role name "Popup"
		/// </summary>
		protected static readonly Key OriginalActionRole = PopupKeyRole;

		#region Data Members
		private Dictionary<object, System.Windows.Forms.Control> RoleMapping;
		#endregion

		#endregion
		private abstract partial class SlaveContainerClass : Form, IContextMenuContributor {
			public SlaveContainerClass(GeneralizedPopup master, IContainable slaveControl)
				: base(slaveControl) {
				Master = master;
				// This runs before Master.FontChanged is hooked, so the initial font is picked up
				// from the master immediately.
				OnParentFontChanged(new EventArgs());
				Visible = false;
				this.SetTopLevel(true);
				this.SetStyle(ControlStyles.Selectable, false);
				MSWindowsContainerHelper c = (MSWindowsContainerHelper)Arranger;
				JustifyingOneDimensionalArranger hjArranger = new JustifyingOneDimensionalArranger() {
					Justification = new VirtualArrayJustificationsProvider(c.ChildCount, JustifyingOneDimensionalArranger.Justifications.Near)
				};
				JustifyingOneDimensionalArranger vjArranger = new JustifyingOneDimensionalArranger() {
					Justification = new VirtualArrayJustificationsProvider(c.ChildCount, JustifyingOneDimensionalArranger.Justifications.Near)
				};
				c.Engine = new IndependentDimensionArranger(c, vjArranger, hjArranger);
				Master.FontChanged += (sender, e) => {
					// A font set explicitly on the popup wins, and only an inherited font follows
					// changes to the master's font.
					if (pFont == null)
						OnParentFontChanged(e);
				};
				ShowInTaskbar = false;
			}

			protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
				// The popup form holds exactly one child, the slave content.
				return new SingletonControlCollection(this);
			}
			protected override Size InitialPreferredSize {
				get {
					return Arranger.Info.Preferred;
				}
			}
			public override string StyleFacet {
				get {
					string result = Master.StyleFacet;
					// For example, "Foo.Control" becomes "Foo.Popup": the 8 characters of
					// ".Control" are cut off. Any other facet simply gets ".Popup" appended.
					if (result.EndsWith(KB.I(".Control")))
						return result.Substring(0, result.Length - 8) + KB.I(".Popup");
					return result + KB.I(".Popup");
				}
			}
			public void OnOwnerStyleChanged() {
				ResolveNetStyle();
			}
			/// <summary>
			/// Returns the NetStyle this SubForm defines or inherits.
			/// </summary>
			public override Dalsavik.Libraries.Style.IStyle NetStyle {
				get {
					return pNetStyle;
				}
			}
			/// <summary>
			/// Resolves the NetStyle to use. If the associated style is something local to the object (aka it doesn't have a parent style, 
			/// use that in preference to the NetStyle of the Owner control.
			/// </summary>
			private void ResolveNetStyle() {
				Dalsavik.Libraries.Style.IStyle oldNetStyle = pNetStyle;
				// A style set on the popup itself takes precedence, and the master's net style is
				// the fallback.
				pNetStyle = Style;
				if (pNetStyle == null)
					pNetStyle = Master.NetStyle;
				if (pNetStyle != oldNetStyle)
					OnNetStyleChanged();
			}
			protected override void HonourStyle(Dalsavik.Libraries.Style.IFacet netFacet) {
				base.HonourStyle(netFacet);
			}
			protected override CreateParams CreateParams {
				get {
					CreateParams cp = base.CreateParams;
					cp.X = Location.X;
					cp.Y = Location.Y;
					// WS_EX_NOACTIVATE together with TOPMOST keeps the popup above other windows
					// without taking activation when shown.
					cp.ExStyle |= WinUser.WS_EX_NOACTIVATE | WinUser.WS_EX_TOPMOST;
					return cp;
				}
			}
			/// <summary>
			/// Capture close event triggered by closing in the system menu. 
			/// </summary>
			/// <param name="e"></param>
			protected override void OnFormClosing(FormClosingEventArgs e) {
				base.OnFormClosing(e);

				// Only interested in sys-close in this scenario
				if (e.CloseReason != CloseReason.UserClosing)
					return;

				// Set cancel to true as we should not be closed, just hidden
				e.Cancel = true;

				// Hide the popup when it is closed through the system menu.
				Master.ForcedCloseSlave();
			}
			internal override bool ShowMenuTip(Key tip) {
				if (base.ShowMenuTip(tip))
					return true;
				return Control.ShowMenuTip(Master, tip);
			}
			public override Font Font {
				get {
					Font result = pFont;
					if (result == null) {
						if (Master == null)
							return base.Font;
						result = Master.Font;
					}
					return result;
				}
				set {
					pFont = value;
					OnFontChanged(new EventArgs());
				}
			}
			protected override bool ProcessDialogChar(char charCode) {
				if (base.ProcessDialogChar(charCode))
					return true;
				return Master.ProcessSlaveDialogChar(charCode);
			}
			protected override bool ProcessDialogKey(Keys keyData) {
				if (base.ProcessDialogKey(keyData))
					return true;
				return Master.ProcessSlaveDialogKey(keyData);
			}
			protected override bool ProcessKeyPreview(ref Message m) {
				if (Master.ProcessKeyPreviewLocal(ref m))
					return true;
				return base.ProcessKeyPreview(ref m);
			}

			protected override bool ProcessKeyEventArgs(ref Message m) {
				if (Master.ProcessKeyPreviewLocal(ref m))
					return true;
				return base.ProcessKeyEventArgs(ref m);
			}
			#region IContextMenuContributor Members

			public void ContributeMenuItems(Point point, Menu.MenuItemCollection menuitems) {
				ContributeMenuItems(menuitems);
			}

			/// <summary>
			/// The popup offers close and cancel only when the master defines those commands.
			/// </summary>
			public void ContributeMenuItems(Menu.MenuItemCollection menuitems) {
				if (Master.CloseCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Close popup"), Master.CloseCommand));
				if (Master.CancelCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Cancel popup"), Master.CancelCommand));
			}

			#endregion IContextMenuContributor Members
		}
		/// <summary>
		/// This subclass shows the popup without activating it and swallows mouse activation,
		/// so the focus stays with the master control.
		/// </summary>
		private class PreferInactiveSlaveContainerClass : SlaveContainerClass {
			public PreferInactiveSlaveContainerClass(GeneralizedPopup master, IContainable slaveControl)
				: base(master, slaveControl) {
			}
			/// <summary>
			/// Initialize the new sublist
			/// </summary>
			protected override CreateParams CreateParams {
				get {
					CreateParams cp = base.CreateParams;
					cp.Style = unchecked((int)(Styles.WS_POPUP | Styles.WS_CLIPCHILDREN | Styles.WS_BORDER));
					return cp;
				}
			}

			protected override void WndProc(ref Message m) {
				if (m.Msg == WinUser.WM_MOUSEACTIVATE) {
					// 3 makes Windows neither activate the window nor pass on the click that would
					// have activated it, so focus stays in the master.
					m.Result = new IntPtr(3); // MA_NOACTIVATEANDEAT: Do not activate, but eat events
					return;
				}
				base.WndProc(ref m);
			}
			/// <summary>
			/// Show the form
			/// </summary>
			internal override void ShowPopup() {
				// SW_SHOWNA shows the window without activating it, which keeps keyboard focus in
				// the master field.
				WinUser.ShowWindow(Handle, WinUser.SW_SHOWNA);
			}
		}

		/// <summary>
		/// This subclass shows an active, resizable popup that closes as soon as it is deactivated.
		/// </summary>
		private class RequireActiveSlaveContainerClass : SlaveContainerClass {
			public RequireActiveSlaveContainerClass(GeneralizedPopup master, IContainable slaveControl)
				: base(master, slaveControl) {
			}
			/// <summary>
			/// Initialize the new sublist
			/// </summary>
			protected override CreateParams CreateParams {
				get {
					CreateParams cp = base.CreateParams;
					cp.Style = unchecked((int)(Styles.WS_POPUP | Styles.WS_CLIPCHILDREN | Styles.WS_THICKFRAME));
					return cp;
				}
			}

			/// <summary>
			/// Show the form
			/// </summary>
			internal override void ShowPopup() {
				Show();
			}
			protected override void WndProc(ref Message m) {
				const int WA_INACTIVE = 0;		// From WinUser.h
				// The low word of WParam holds the activation state. Losing activation closes the
				// popup, which gives it the "closes when deactivated" behaviour.
				if (m.Msg == WinUser.WM_ACTIVATE && (m.WParam.ToInt32() & 0xffff) == WA_INACTIVE) {
					Master.ForcedCloseSlave();
				}
				base.WndProc(ref m);
			}
		}
		protected partial class PopupButton : Button {
			public PopupButton(GeneralizedPopup owner, Image arrowGlyph = null) {
				Command = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Select a new value"), owner.ButtonClicked));
				AddRendition(arrowGlyph ?? ArrowGlyphs.ComboDownArrowBitmap, Command);
				// The popup opens on mouse-down, so the user can keep the button held and drag
				// into the list. OnMouseMove reports that drag.
				ExecuteOnButtonDown = true;
				// The button is not selectable, so clicking it does not take focus from the master
				// field.
				this.SetStyle(ControlStyles.Selectable, false);
				Arranger.VerticalInfiniteGrowth = true;
				Owner = owner;
			}
			/// <summary>
			/// On MouseDown if the user has dragged the mouse we prepare the Popup for drop down
			/// </summary>
			/// <param name="e"></param>
			protected override void OnMouseMove(MouseEventArgs e) {
				base.OnMouseMove(e);
				Owner.CheckMouseDrag(this, e);
			}
		}
		#region Popup Support
		public GeneralizedPopup(PopupBehaviours popupBehaviour, IDisablerProperties disablerProperties, Image arrowButtonGlyph = null)
			: base(disablerProperties) {
			RoleMapping = new Dictionary<object, System.Windows.Forms.Control>();
			PopupBehaviour = popupBehaviour;
			ArrowButtonGlyph = arrowButtonGlyph;
			BorderStyle = BorderStyle.FixedSingle;
			// Prepare the complex matrix arranger.
			MSWindowsContainerHelper c = (MSWindowsContainerHelper)Arranger;
			// Order for the items that could have gaps instead of controls
			JustifyingOneDimensionalArranger centredArranger = new JustifyingOneDimensionalArranger() {
				Justification = new VirtualArrayJustificationsProvider(c.ChildCount, JustifyingOneDimensionalArranger.Justifications.Near)
			};
			c.Engine = new IndependentDimensionArranger(c,
				new ApportioningOneDimensionalArranger() {
					GrowBeyondMaximumAllowed = ApportioningOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.PreferredGrowth,
					Portions = new VirtualArrayUIntChildAndGapProvider(c.ChildCount, 1, 1),
					PortionOrders = new VirtualArrayUIntChildAndGapProvider(c.ChildCount, 1, 2),
					Gutters = new VirtualArrayGapProvider(c.ChildCount),
				}, centredArranger);
		}

		protected override void Dispose(bool disposing) {
			// SlaveContainer is a separate top-level form, not a child control, so base disposal
			// does not reach it and it must be disposed explicitly. It is null if
			// SetMasterAndSlave was never called.
			base.Dispose(disposing);
			if (disposing) {
				SlaveContainer.Dispose();
			}
		}
		/// <summary>
		/// This must be called once by the derived class before the control is used. Most members
		/// dereference SlaveContainer and ArrowButton.
		/// </summary>
		protected void SetMasterAndSlave(IContainable master, IContainable slave) {
			pMaster = master;
			// Prepare the Master display. For now, we'll always expand horizontally as they wish.
			Controls.Add((System.Windows.Forms.Control)master);
			((IArrangeableProvider)master).Arranger.HorizontalInfiniteGrowth = true;
			ArrowButton = new PopupButton(this, ArrowButtonGlyph);
			Controls.Add(ArrowButton);
			DefineRole(MasterKeyRole, this);

			// The popup behaviour chosen at construction fixes which container type is used: an
			// active, resizable popup or a non-activating one.
			SlaveContainer = PopupBehaviour == PopupBehaviours.RequireActivePopup ? (SlaveContainerClass)new RequireActiveSlaveContainerClass(this, slave) : new PreferInactiveSlaveContainerClass(this, slave);

			// Prepare the SlaveContainer NetStyle in case it is being displayed (unlikely, an early display is unlikely).
			SlaveContainer.OnOwnerStyleChanged();
			DefineRole(PopupKeyRole, SlaveContainer);
		}
		/// <summary>
		/// Derived class property to access the Master Control 
		/// </summary>
		protected IContainable Master {
			get {
				return pMaster;
			}
		}
		/// <summary>
		/// Derived class property to access the slave Control
		/// </summary>
		protected IContainable Slave {
			get {
				return SlaveContainer.FormContents;
			}
		}
		protected Form PopupForm {
			get {
				return SlaveContainer;
			}
		}
		/// <summary>
		/// Called by an object other than us if it notices the mouse drag to highlight something that it controls. This recipient
		/// invokes virtual functions to perform various kinds of selection change actions.
		/// </summary>
		/// <param name="e"></param>
		public void CheckMouseDrag(System.Windows.Forms.Control recipient, MouseEventArgs e) {
			Point srcPoint = new Point(e.X, e.Y);
			// Movement inside the button itself is ignored, and only a drag beyond it is reported.
			if (recipient.ClientRectangle.Contains(srcPoint))
				return;
			Point screenPoint = recipient.PointToScreen(srcPoint);
			Point ourAreaPoint = PointToClient(screenPoint);
			// In our client area
			if (ClientRectangle.Contains(ourAreaPoint)) {
				DropDownMasterDrag(screenPoint, e.Button);
			} else if (SlaveContainer.Visible) {
				Point pointInDetailPopup = SlaveContainer.PointToClient(screenPoint);
				if (SlaveContainer.ClientRectangle.Contains(pointInDetailPopup))
					DropDownSlaveDrag(screenPoint, e.Button);
			}
		}
		/// <summary>
		/// Virtual function invoked when CheckMouseDrag notices this popup in any capacity.
		/// </summary>
		protected virtual void DropDownMasterDrag(Point screenPoint, MouseButtons buttons) {
		}
		/// <summary>
		/// Virtual function invoked when CheckMouseDrag notices the slave popup in any capacity.
		/// </summary>
		protected virtual void DropDownSlaveDrag(Point screenPoint, MouseButtons buttons) {
		}
		/// <summary>
		/// Release any mouse capture held by the arrow button.
		/// </summary>
		protected void CancelButtonCapture() {
			ArrowButton.Capture = false;
		}
		internal void OnSubcontrolLostFocus() {
			// The popup closes only when focus has left both this control and the popup.
			if (SlaveContainer.Visible && !ContainsFocus && !SlaveContainer.ContainsFocus)
				ForcedCloseSlave();
		}
		/// <summary>
		/// implement <see cref="IMessageFilter"/>.
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public bool PreFilterMessage(ref Message m) {
			switch (m.Msg) {
			case WinUser.WM_NCLBUTTONDOWN:
			case WinUser.WM_NCMBUTTONDOWN:
			case WinUser.WM_NCRBUTTONDOWN:
			case WinUser.WM_LBUTTONDOWN:
			case WinUser.WM_MBUTTONDOWN:
			case WinUser.WM_RBUTTONDOWN: {
					System.Windows.Forms.Control owner = System.Windows.Forms.Control.FromChildHandle(m.HWnd);
					if (owner != null) {
						// A click inside the popup is always left alone.
						if (SlaveContainer.Contains(owner) || SlaveContainer == owner)
							break;
						// In RequireActivePopup mode a click on the arrow button closes the popup
						// and is swallowed. Otherwise the button's own click would reopen it
						// immediately, because the popup's deactivation has already closed it.
						if (PopupBehaviour == PopupBehaviours.RequireActivePopup) {
							if (ArrowButton.Contains(owner) || ArrowButton == owner) {
								ButtonCloseSlave();
								return true;
							}
						} else if (Contains(owner) || this == owner) {
							break;
						}
					}
					// A click whose window is not a known WinForms control, such as another
					// application's window, also closes the popup.
					ForcedCloseSlave();
				}
				break;
			}
			// The message is never consumed here except in the arrow-button case, so outside
			// clicks still reach their targets after the popup closes.
			return false;
		}

		/// <summary>
		/// Called when the user clicks the button
		/// </summary>
		private void ButtonClicked() {
			// IsHandleCreated is checked first, so a popup that was never shown opens instead of
			// being treated as visible.
			if (SlaveContainer.IsHandleCreated && SlaveContainer.Visible)
				ButtonCloseSlave();
			else
				ShowSlave();
		}
		public virtual void ShowSlave() {
			WinUser.POINT o;
			o.x = Left;
			o.y = Bottom;
			// The popup opens under the control's bottom-left corner. Left and Bottom are in
			// parent coordinates, so they are converted with the parent's handle, which requires a
			// non-null Parent.
			Dalsavik.Libraries.MSWindows.WinUser.ClientToScreen(Parent.Handle, ref o);
			SlaveContainer.Location = o.ToPoint();
			SlaveContainer.ShowPopup();
			// Start the message filter to hide() the slave popup on events outside the popup.
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// Cause the subform to be hidden
		/// </summary>
		private void HideSlave() {
			// Remove the message filter used to catch messages out side the popup - we are now hidden
			// Note, this function may be called several times... so it must be safe to call repeatedly
			Application.RemoveMessageFilter(this);
			SlaveContainer.Hide();
		}
		/// <summary>
		/// Called when an action outside the popup causes it to close without using OK or Cancel
		/// </summary>
		public virtual void ForcedCloseSlave() {
			HideSlave();
		}
		/// <summary>
		/// Called when the arrow button closes the popup.
		/// </summary>
		public virtual void ButtonCloseSlave() {
			HideSlave();
		}
		public virtual void CloseSlave() {
			HideSlave();
		}
		public virtual void CancelSlave() {
			HideSlave();
		}
		#endregion Popup Support

		#region Netstyle support
		protected override void OnNetStyleChanged(Dalsavik.Libraries.Style.IStyle netStyle) {
			// The null check is needed because style changes can arrive during construction,
			// before SetMasterAndSlave creates the container.
			if (SlaveContainer != null)
				SlaveContainer.OnOwnerStyleChanged();
			base.OnNetStyleChanged(netStyle);
		}
		#endregion Netstyle support

		#region Role Support
		protected void DefineRole(object role, System.Windows.Forms.Control instance) {
			RoleMapping[role] = instance;
			// The compiled tables capture the role-to-control mapping, so any change to a role
			// forces them to be rebuilt.
			ReevaluateKeyRouting();
		}

		private List<RoutingRule> CompiledCharRoutings {
			get {
				// We only set the framework variables at the same time we set the other framework
				// variables, first come first serve
				if (pCompiledKeyDownRoutingsWhenOpen == null)
					CompileRoutings();
				if (SlaveContainer.Visible)
					return pCompiledCharRoutingsWhenOpen;
				return pCompiledCharRoutingsWhenClosed;
			}
		}

		private Dictionary<RoutingKeyDown, RoutingAction> CompiledKeyDownRoutings {
			get {
				// We only set the framework variables at the same time we set the other framework
				// variables, first come first serve
				if (pCompiledKeyDownRoutingsWhenOpen == null)
					CompileRoutings();
				if (SlaveContainer.Visible)
					return pCompiledKeyDownRoutingsWhenOpen;
				return pCompiledKeyDownRoutingsWhenClosed;
			}
		}

		private void CompileRoutings() {
			// CompileRoutings is skipped only when the tables are already built. CompileRoutings
			// tests the char table while the getters test the key-down table, and both are always
			// set or cleared together.
			if (pCompiledCharRoutingsWhenOpen != null)
				return;
			GetCompiledRoutings(true, out pCompiledCharRoutingsWhenOpen, out pCompiledKeyDownRoutingsWhenOpen);
			GetCompiledRoutings(false, out pCompiledCharRoutingsWhenClosed, out pCompiledKeyDownRoutingsWhenClosed);
		}
		protected void ReevaluateKeyRouting() {
			pCompiledCharRoutingsWhenClosed = null;
			pCompiledCharRoutingsWhenOpen = null;
			pCompiledKeyDownRoutingsWhenClosed = null;
			pCompiledKeyDownRoutingsWhenOpen = null;
		}
		private void GetCompiledRoutings(bool whenOpen, out List<RoutingRule> charRouting, out Dictionary<RoutingKeyDown, RoutingAction> keyDownRouting) {
			charRouting = new List<RoutingRule>();
			keyDownRouting = new Dictionary<RoutingKeyDown, RoutingAction>();
			foreach (RoutingRule rr in KeyRouting) {
				if (whenOpen ? rr.WhenOpen : rr.WhenClosed) {
					if (rr.Key is RoutingChar) {
						if (rr.Key.Role == OverallKeyRole) {
							// An Overall rule expands into two concrete rules, one keyed on the
							// master control and one on the popup form. A keystroke arriving in
							// either window then triggers the same action.
							charRouting.Add(RoutingRule.Always(rr.Key.Retarget(RoleMapping[MasterKeyRole]), new RoutingAction(RoleMapping[rr.Action.ReplacementTargetRole], rr.Action.Action)));
							charRouting.Add(RoutingRule.Always(rr.Key.Retarget(RoleMapping[PopupKeyRole]), new RoutingAction(RoleMapping[rr.Action.ReplacementTargetRole], rr.Action.Action)));
						} else {
							charRouting.Add(RoutingRule.Always(rr.Key.Retarget(RoleMapping[rr.Key.Role]), new RoutingAction(RoleMapping[rr.Action.ReplacementTargetRole], rr.Action.Action)));
						}
					} else {
						if (rr.Key.Role == OverallKeyRole) {
							// Dictionary.Add throws if two rules compile to equal keys. Equal
							// includes overlap through ignored modifiers that happen to hash
							// alike, so duplicate key-down rules for the same role and open/closed
							// state are not allowed.
							keyDownRouting.Add((RoutingKeyDown)rr.Key.Retarget(RoleMapping[MasterKeyRole]), new RoutingAction(RoleMapping[rr.Action.ReplacementTargetRole], rr.Action.Action));
							keyDownRouting.Add((RoutingKeyDown)rr.Key.Retarget(RoleMapping[PopupKeyRole]), new RoutingAction(RoleMapping[rr.Action.ReplacementTargetRole], rr.Action.Action));
						} else {
							keyDownRouting.Add((RoutingKeyDown)rr.Key.Retarget(RoleMapping[rr.Key.Role]), new RoutingAction(RoleMapping[rr.Action.ReplacementTargetRole], rr.Action.Action));
						}
					}
				}
			}
		}

		private RoutingAction GetCharRoutingAction(System.Windows.Forms.Control recipient, char ch) {
			// While a keystroke is being forwarded with SendMessage, routing is suppressed.
			// Otherwise the forwarded message would match the same rule again and recurse.
			if (InKeystrokeForwarding)
				return null;
			// The search walks up from the receiving child through its parents and stops at this
			// control. That way a rule keyed on the master or the popup also covers their
			// descendants.
			while (recipient != null) {
				foreach (RoutingRule r in CompiledCharRoutings) {
					if (r.Key.Role == recipient && ch >= ((RoutingChar)r.Key).MinCh && ch <= ((RoutingChar)r.Key).MaxCh)
						return r.Action;
				}
				if (recipient == this)
					break;
				recipient = recipient.Parent;
			}
			return null;
		}

		private RoutingAction GetKeyDownRoutingAction(System.Windows.Forms.Control recipient, Keys keystroke) {
			if (InKeystrokeForwarding)
				return null;
			while (recipient != null) {
				RoutingAction ra;
				// The lookup key uses Keys.None for its ignore mask, so only the stored rule's
				// ignore mask affects matching.
				if (CompiledKeyDownRoutings.TryGetValue(new RoutingKeyDown(recipient, keystroke, Keys.None), out ra))
					return ra;
				if (recipient == this)
					break;
				recipient = recipient.Parent;
			}
			return null;
		}
		#endregion Role Support

		#region Preprocessing Intercepts

		/// <summary>
		/// "Key Preview" interception of key events prior to normal event handling
		/// Alternately, we could override WndProc and look for WM_KEYDOWN and WM_CHAR messages, checking them and calling base.WndProc() if not handled.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m) {
			if (ProcessKeyPreviewLocal(ref m))
				return true;
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// "Event" interception of key event where the event for this message has already been received in TextBox and part of the outcome has already been determined,
		/// Alternately, we could override WndProc and look for WM_KEYDOWN and WM_CHAR messages, checking them and calling base.WndProc() if not handled.
		/// </summary>
		protected override bool ProcessKeyEventArgs(ref Message m) {
			if (ProcessKeyPreviewLocal(ref m))
				return true;
			return base.ProcessKeyEventArgs(ref m);
		}

		private bool ProcessKeyPreviewLocal(ref Message m) {
			RoutingAction ra = null;
			switch (m.Msg) {
			case WinUser.WM_KEYDOWN:
				// The live modifier state is ORed into the virtual key so it can match rules
				// written as combined Keys values such as Keys.Alt | Keys.Down.
				ra = GetKeyDownRoutingAction(FromHandle(m.HWnd), (Keys)m.WParam.ToInt32() | ModifierKeys);
				break;
			case WinUser.WM_CHAR:
				// WParam carries the UTF-16 character code, and it is truncated to 16 bits.
				ra = GetCharRoutingAction(FromHandle(m.HWnd), unchecked((char)(int)(IntPtr)m.WParam));
				break;
			}
			if (ra != null) {
				switch (ra.Action) {
				case RoutingAction.Actions.Open:
					if (!SlaveContainer.Visible)
						ShowSlave();
					break;
				case RoutingAction.Actions.Close:
					if (SlaveContainer.Visible)
						CloseSlave();
					break;
				case RoutingAction.Actions.Cancel:
					if (SlaveContainer.Visible)
						CancelSlave();
					break;
				}
				// When the target is this control, the message is considered fully handled and
				// swallowed after the action runs.
				if (ra.ReplacementTargetRole == this)
					return true;
				// When the target is the popup form, the message falls through to normal
				// processing. Any other target receives a synchronous copy of the message, and the
				// original is swallowed.
				if (ra.ReplacementTargetRole != SlaveContainer) {
					// The previous flag value is saved and restored so that nested forwarding
					// unwinds correctly.
					bool was = InKeystrokeForwarding;
					try {
						InKeystrokeForwarding = true;
						// Do it this way, not using PostMessage, because we are already in the context of a live keyboad/keymap/input event.
						// Use a variable argument in case the posted messages are something more than just normally keyboard messages (e.g. paste).
						WinUser.SendMessage(((System.Windows.Forms.Control)ra.ReplacementTargetRole).Handle, m.Msg, m.WParam, m.LParam);
						return true;
					} finally {
						InKeystrokeForwarding = was;
					}
				}
			}
			return false;
		}

		protected override bool ProcessDialogChar(char charCode) {
			if (IsPopupManagedChar(this, charCode))
				return false;
			return base.ProcessDialogChar(charCode);
		}
		protected override bool ProcessDialogKey(Keys keyData) {
			if (IsPopupManagedKey(this, keyData))
				return false;
			return base.ProcessDialogKey(keyData);
		}

		private bool ProcessSlaveDialogChar(char charCode) {
			if (IsPopupManagedChar(SlaveContainer, charCode))
				return false;
			// This uses the master's dialog processing, such as mnemonics and Tab navigation, on
			// behalf of the popup. If that moves focus away, the popup is hidden.
			if (base.ProcessDialogChar(charCode)) {
				if (SlaveContainer.Visible)
					ForcedCloseSlave();
				return true;
			}
			return false;
		}
		private bool ProcessSlaveDialogKey(Keys keyData) {
			if (IsPopupManagedKey(SlaveContainer, keyData))
				return false;
			if (base.ProcessDialogKey(keyData)) {
				if (SlaveContainer.Visible)
					ForcedCloseSlave();
				return true;
			}
			return false;
		}

		private bool IsPopupManagedKey(System.Windows.Forms.Control recipient, Keys keys) {
			RoutingAction ra = GetKeyDownRoutingAction(recipient, keys);
			// A key counts as popup-managed when it triggers an action or is redirected elsewhere.
			// Returning false from the dialog-key handler then leaves it for the preview routing
			// instead of letting Tab or Enter handling consume it.
			return ra != null && (ra.Action != RoutingAction.Actions.None || ra.ReplacementTargetRole != this && ra.ReplacementTargetRole != SlaveContainer);
		}
		private bool IsPopupManagedChar(System.Windows.Forms.Control recipient, char ch) {
			RoutingAction ra = GetCharRoutingAction(recipient, ch);
			return ra != null && (ra.Action != RoutingAction.Actions.None || ra.ReplacementTargetRole != this && ra.ReplacementTargetRole != SlaveContainer);
		}

		#endregion Preprocessing Intercepts

		#region IContextMenuContributor Members
		public void ContributeMenuItems(Point point, Menu.MenuItemCollection menuitems) {
			ContributeMenuItems(menuitems);
		}
		public void ContributeMenuItems(Menu.MenuItemCollection menuitems) {
			// The menu offers close and cancel while the popup is open, and only "show" while it
			// is closed.
			if (SlaveContainer.Visible) {
				if (CloseCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Close popup"), CloseCommand));
				if (CancelCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Cancel popup"), CancelCommand));
			} else {
				menuitems.Add(new CommandMenuItem(KB.K("Show popup"), ArrowButton.Command));
			}
		}
		#endregion IContextMenuContributor Members
	}
}
