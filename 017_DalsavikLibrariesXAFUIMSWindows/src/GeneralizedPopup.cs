using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	internal abstract partial class GeneralizedPopup : ContainerChildControl, IMessageFilter, IContextMenuContributor, UIForegroundColour {
		#region Behaviour masks
		public enum PopupBehaviours {
			PreferInactivePopup,// = 0
			RequireActivePopup, // = 1
		}
		protected readonly PopupBehaviours PopupBehaviour;
		protected PopupButton ArrowButton;
		/// <summary>
		/// A non-focusable popup that hide's its focus when there is another <see cref="Form.ActiveForm"/>.
		/// </summary>
		private abstract partial class SlaveContainerClass : Form, IContextMenuContributor {
			// In most cases the NetStyle is the same as Master's, so we just want to forward the calls (see the NetStyle property).
			// But we also allow for the fact that the master might give us a new style
			IStyle pNetStyle;
			internal GeneralizedPopup Master;
			public SlaveContainerClass(GeneralizedPopup master, IContainable slaveControl)
				: base(slaveControl) {
				Master = master;
				// Ensure Font is like Master's
				OnParentFontChanged(new EventArgs());
				// Need to tell form that it is hidden or it will not allow us to call .Show() again (this seems like a .Net bug)
				// Invoking a base property causes no problem
				Visible = false;
				// Get rid of the taskbar items for this window
				SetTopLevel(true);
				// Don't allow mouse and keyboard focus on the form; if the users wants to work elsewhere,
				// ThisApplication will be the ActiveForm so we will stop showing.
				SetStyle(ControlStyles.Selectable, false);
				MSWindowsContainerHelper arranger = (MSWindowsContainerHelper)Arranger;
				JustifyingOneDimensionalArranger horizontalArranger = new JustifyingOneDimensionalArranger();
				horizontalArranger.Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(arranger.ChildCount, JustifyingOneDimensionalArranger.Justifications.JustifyToStart);
				JustifyingOneDimensionalArranger verticalArranger = new JustifyingOneDimensionalArranger();
				verticalArranger.Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(arranger.ChildCount, JustifyingOneDimensionalArranger.Justifications.JustifyToStart);
				arranger.Engine = new IndependentDimensionArranger(arranger, verticalArranger, horizontalArranger); // Arrange horizontal first
				// Font changes on the master only propagate while no font of our own has been set.
				Master.FontChanged += (sender, e) => { if (pFont == null) OnParentFontChanged(e); };

				// Defaults to true in Form but we don't want it to appear in the taskbar either
				ShowInTaskbar = false;
			}
			protected override Control.ControlCollection CreateControlsInstance() {
				return new SingletonControlCollection(this);
			}
			protected override Size InitialPreferredSize {
				get {
					return Arranger.Info.Preferred;
				}
			}
			public override String StyleFacet { // Use Master's one just because we don't know better
				get {
					String
					r = Master.StyleFacet;
					if (r.EndsWith(GeneralKeyBuilder.I(".Control")))
						return r.Substring(0, r.Length - 8) + GeneralKeyBuilder.I(".Popup");
					else
						return r + GeneralKeyBuilder.I(".Popup");
				}
			}
			// We are told in advance when our style may have changed
			public void OnOwnerStyleChanged() {
				ResolveNetStyle();
			}
			public override IStyle NetStyle {
				get {
					return pNetStyle;
				}
			}
			void ResolveNetStyle() {
				IStyle oldStyle = pNetStyle;
				pNetStyle = Style;
				if (pNetStyle == null)
					pNetStyle = Master.NetStyle;
				if (pNetStyle != oldStyle)
					OnNetStyleChanged();
			}
			protected override void HonourStyle(IFacet netFacet) {
				base.HonourStyle(netFacet);
			}
			protected override CreateParams CreateParams {
				get {
					CreateParams cp = base.CreateParams;
					cp.X = Location.X;
					cp.Y = Location.Y;
					cp.ExStyle |= (int)WinUser.WindowStylesEx.WS_EX_TOPMOST |// Stay above other windows
						(int)WinUser.WindowStylesEx.WS_EX_NOACTIVATE;// Never get active (avoid focus-stealing)
					return cp;
				}
			}
			protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e) {
				base.OnFormClosing(e);
				// User-interface controls to close this should instead
				// use ForcedCloseSlave.
				if (e.CloseReason == CloseReason.UserClosing) {
					// A user close is cancelled so that the form object survives for reuse, and
					// ForcedCloseSlave hides it instead. Closes for other reasons are not
					// cancelled.
					e.Cancel = true;
				}
				Master.ForcedCloseSlave();
			}
			internal override bool ShowMenuTip(Key tip, Point screenPoint) {
				if (base.ShowMenuTip(tip, screenPoint))
					return true;
				return Control.ShowMenuTip(Master, tip, screenPoint);
			}

			internal abstract void ShowPopup();
			#region Font updating
			// We always apply Master's font except when we are told to use something different in which case we use our own font.
			// This lets users apply fonts to Master without needing to worry about poking it into the SlaveContainerClass.
			public override Font Font {
				get {
					return pFont ?? (Master == null ? base.Font : Master.Font);
				}
				set {
					pFont = value;
					OnFontChanged(new EventArgs());
				}
			}
			Font pFont;
			#endregion
			#region Keyboard routing
			protected override bool ProcessDialogChar(char charCode) {
				if (base.ProcessDialogChar(charCode))
					return true;
				else
					return Master.ProcessSlaveDialogChar(charCode);
			}
			protected override bool ProcessDialogKey(Keys keyData) {
				if (base.ProcessDialogKey(keyData))
					return true;
				else
					return Master.ProcessSlaveDialogKey(keyData);
			}
			protected override bool ProcessKeyPreview(ref Message m) {
				if (Master.ProcessKeyPreviewLocal(ref m))
					return true;
				else
					return base.ProcessKeyPreview(ref m);
			}
			protected override bool ProcessKeyEventArgs(ref Message m) {
				if (Master.ProcessKeyPreviewLocal(ref m))
					return true;
				else
					return base.ProcessKeyEventArgs(ref m);
			}
			#endregion
			#region IContextMenuContributor Members
			public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				ContributeMenuItems(menuitems);
			}
			public void ContributeMenuItems(IMenuItemContainer menuitems) {
				if (Master.CloseCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Close popup"), Master.CloseCommand));
				if (Master.CancelCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Cancel popup"), Master.CancelCommand));
			}
			#endregion
		}
		/// <summary>
		/// A non-focusable popup that hide's its focus when there is another <see cref="Form.ActiveForm"/>.
		/// </summary>
		private partial class PreferInactiveSlaveContainerClass : SlaveContainerClass {
			public PreferInactiveSlaveContainerClass(GeneralizedPopup master, IContainable slaveControl)
				: base(master, slaveControl) {
			}
			protected override CreateParams CreateParams {
				get {
					CreateParams cp = base.CreateParams;
					cp.Style = WinUser.WS_POPUP |
						WinUser.WS_BORDER |
						WinUser.WS_CLIPCHILDREN;
					return cp;
				}
			}

			protected override void WndProc(ref Message m) {
				switch (m.Msg) {
				// Clicking in the popup must not activate it.
				case WinUser.WM_MOUSEACTIVATE:
					// MA_NOACTIVATE lets the click reach the popup while focus stays in the master
					// field.
					m.Result = new IntPtr(WinUser.MA_NOACTIVATE);
					break;
				default:
					base.WndProc(ref m);
					break;
				}
			}
			internal override void ShowPopup() {
				// SW_SHOWNA shows the window without activating it, which matches
				// WS_EX_NOACTIVATE.
				WinUser.ShowWindow(Handle, (int)WinUser.Shows.SW_SHOWNA);
			}
		}
		/// <summary>
		/// A popup that may or may not be focusable.
		/// </summary>
		private partial class RequireActiveSlaveContainerClass : SlaveContainerClass {
			public RequireActiveSlaveContainerClass(GeneralizedPopup master, IContainable slaveControl)
				: base(master, slaveControl) {
			}
			protected override CreateParams CreateParams {
				get {
					CreateParams cp = base.CreateParams;
					cp.Style = WinUser.WS_POPUP |
						WinUser.WS_THICKFRAME |
						WinUser.WS_CLIPCHILDREN;
					return cp;
				}
			}

			internal override void ShowPopup() {
				Show();
			}
			protected override void WndProc(ref Message m) {
				switch (m.Msg) {
				// Catch window activation, if it's deactivated then close it
				case WinUser.WM_ACTIVATE:
					// The low word of wParam holds the activation state. Losing activation to any
					// other window closes the popup.
					if ((m.WParam.ToInt32() & 0xFFFF) == WinUser.WA_INACTIVE)
						Master.ForcedCloseSlave();
					break;
				}
				base.WndProc(ref m);
			}
		}
		SlaveContainerClass SlaveContainer;
		readonly Image ArrowButtonGlyph;
		#endregion Behaviour masks
		protected partial class PopupButton : Button {
			GeneralizedPopup Owner;
			public MultiCommandIfAllEnabled Command;
			public PopupButton(GeneralizedPopup owner, Image arrowGlyph = null) {
				Command = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Select a new value"), owner.ButtonClicked));
				AddRendition(arrowGlyph ?? ArrowGlyphs.ComboDownArrowBitmap, KB.K("Select a new value"), Command);
				// Acting on button down makes the popup open at the press, so a drag can continue
				// into it.
				ExecuteOnButtonDown = true;
				// Don't allow mouse and keyboard focus on the button; if the users wants to work elsewhere,
				// ThisApplication will be the ActiveForm but our Owner name field will still have focus.
				SetStyle(ControlStyles.Selectable, false);
				Arranger.VerticalInfiniteGrowth = true;
				Owner = owner;
			}
			protected override void OnMouseMove(MouseEventArgs e) {
				base.OnMouseMove(e);
				// Mouse moves are forwarded so that dragging from the button into the field or
				// popup can be handled.
				Owner.CheckMouseDrag(this, e);
			}
		}
		protected static readonly Object MasterKeyRole = GeneralKeyBuilder.I("Master");
		protected static readonly Object PopupKeyRole = GeneralKeyBuilder.I("Popup");
		protected static readonly Object OverallKeyRole = GeneralKeyBuilder.I("Overall");
		Dictionary<Object, System.Windows.Forms.Control> RoleMapping = new Dictionary<Object, System.Windows.Forms.Control>();
		// Might be needed for setting PopupKeyRole andOverallKeyRole and key discarding. And DefaultAction rules
		List<RoutingRule> pCompiledCharRoutingsWhenClosed, pCompiledCharRoutingsWhenOpen;
		Dictionary<RoutingKeyDown, RoutingAction> pCompiledKeyDownRoutingsWhenClosed, pCompiledKeyDownRoutingsWhenOpen;
		protected bool InKeystrokeForwarding;
		List<RoutingRule> CompiledCharRoutings {
			get {
				// This checks a different field than CompileRoutings does, but
				// ReevaluateKeyRouting clears all four together, so the fields are null or set as
				// a group.
				if (pCompiledKeyDownRoutingsWhenOpen == null)
					CompileRoutings();
				// The routing tables are compiled lazily. Which pair is used depends on whether
				// the popup is currently shown.
				return SlaveContainer.Visible ? pCompiledCharRoutingsWhenOpen : pCompiledCharRoutingsWhenClosed;
			}
		}
		Dictionary<RoutingKeyDown, RoutingAction> CompiledKeyDownRoutings {
			get {
				if (pCompiledKeyDownRoutingsWhenOpen == null)
					CompileRoutings();
				return SlaveContainer.Visible ? pCompiledKeyDownRoutingsWhenOpen : pCompiledKeyDownRoutingsWhenClosed;
			}
		}
		protected abstract IEnumerable<RoutingRule> KeyRouting {
			get;
		}
		protected abstract partial class RoutingTest {
			internal readonly Object Role;
			public abstract RoutingTest Retarget(Object newRole);
			protected RoutingTest(Object role) {
				Role = role;
			}
			/// <summary>
			/// Roles compare by reference, and so do the controls that replace them after
			/// compiling.
			/// </summary>
			public override bool Equals(Object obj) {
				if (obj == null)
					return false;
				if (obj.GetType() != GetType())
					return false;
				else
					return ((RoutingTest)obj).Role == Role;
			}
			public override int GetHashCode() {
				return Role.GetHashCode();
			}
		}
		protected partial class RoutingKeyDown : RoutingTest {
			internal readonly Keys StrippedKeystroke, Keystroke;
			internal readonly Keys ModifiersToIgnore;
			public RoutingKeyDown(Object role, Keys keystroke, Keys modifiersToIgnore = Keys.None)
				: base(role) {
				Keystroke = keystroke;
				StrippedKeystroke = keystroke & Keys.KeyCode;
				ModifiersToIgnore = modifiersToIgnore;
			}
			public override RoutingTest Retarget(Object newRole) {
				return new RoutingKeyDown(newRole, Keystroke, ModifiersToIgnore);
			}
			public override bool Equals(Object obj) {
				if (!base.Equals(obj))
					return false;
				// Keys match when they differ only in modifier bits that either side ignores. For
				// example Keys.Enter|Keys.Shift equals Keys.Enter when either rule ignores Shift,
				// but not when neither does.
				return (((int)((RoutingKeyDown)obj).Keystroke ^ (int)Keystroke) & ~(int)(((RoutingKeyDown)obj).ModifiersToIgnore | ModifiersToIgnore)) == 0;
			}
			public override int GetHashCode() {
				// Only the role and the key code without modifiers go into the hash, so keys that
				// Equals treats as the same, because they differ only in ignored modifiers, still
				// land in the same bucket.
				return base.GetHashCode() ^ StrippedKeystroke.GetHashCode();
			}
		}
		protected partial class RoutingChar : RoutingTest {
			internal readonly char MinCh, MaxCh;
			public RoutingChar(Object role, char ch)
				: base(role) {
				MinCh = MaxCh = ch;
			}
			public RoutingChar(Object role, char minCh, char maxCh)
				: base(role) {
				MaxCh = maxCh;
				MinCh = minCh;
			}
			public override RoutingTest Retarget(Object newRole) {
				return new RoutingChar(newRole, MinCh, MaxCh);
			}
			public override bool Equals(Object obj) {
				if (!base.Equals(obj))
					return false;
				return ((RoutingChar)obj).MinCh == MinCh && ((RoutingChar)obj).MaxCh == MaxCh;
			}
			public override int GetHashCode() {
				return base.GetHashCode() ^ MinCh.GetHashCode() ^ MaxCh.GetHashCode();
			}
		}
		protected partial class RoutingAction {
			public enum Actions {
				Open, Close, Cancel, None,
			}
			internal Object ReplacementTargetRole;
			internal Actions Action;
			public RoutingAction(Object replacementTargetRole, Actions action) {
				ReplacementTargetRole = replacementTargetRole;
				Action = action;
			}
		}
		/// <summary>
		/// These alias existing roles. Discard sends the key to this control, and Original lets it
		/// pass on in the popup.
		/// </summary>
		protected static readonly Object DiscardActionRole = MasterKeyRole;
		protected static readonly Object OriginalActionRole = PopupKeyRole;
		protected partial struct RoutingRule {
			internal RoutingTest Key;
			internal RoutingAction Action;
			internal bool WhenOpen, WhenClosed;
			RoutingRule(RoutingTest key, RoutingAction action) {
				Key = key;
				Action = action;
				WhenClosed = WhenOpen = false;
			}
			/// <summary>
			/// The compiled tables already split rules by state, so compiled rules use Always.
			/// </summary>
			public static RoutingRule Always(RoutingTest key, RoutingAction action) {
				return new RoutingRule(key, action) { WhenOpen = true, WhenClosed = true };
			}
			public static RoutingRule IfOpen(RoutingTest key, RoutingAction action) {
				return new RoutingRule(key, action) { WhenOpen = true };
			}
			public static RoutingRule IfClosed(RoutingTest key, RoutingAction action) {
				return new RoutingRule(key, action) { WhenClosed = true };
			}
		}
		public GeneralizedPopup(PopupBehaviours popupBehaviour, IDisablerProperties disablerProperties, Image arrowButtonGlyph = null)
			: base(disablerProperties) {
			PopupBehaviour = popupBehaviour;
			ArrowButtonGlyph = arrowButtonGlyph;
			BorderStyle = BorderStyle.FixedSingle;
			MSWindowsContainerHelper arranger = (MSWindowsContainerHelper)Arranger;
			JustifyingOneDimensionalArranger horizontalArranger = new JustifyingOneDimensionalArranger();
			horizontalArranger.Justification = new VirtualArray<JustifyingOneDimensionalArranger.Justifications>(arranger.ChildCount, JustifyingOneDimensionalArranger.Justifications.JustifyToStart);
			ApportioningOneDimensionalArranger verticalArranger = new ApportioningOneDimensionalArranger();
			// The child and gap portions below split the height, and the gutter before the first
			// child is zero.
			verticalArranger.GrowBeyondMaximumAllowed = ApportioningOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.IfAnyChild;
			verticalArranger.ChildPortions = new VirtualArray<uint>(arranger.ChildCount, 1u);
			verticalArranger.GapPortions = new VirtualArray<uint>(arranger.ChildCount, 1u, 1);
			verticalArranger.ChildPortionOrders = new VirtualArray<uint>(arranger.ChildCount, 2u);
			verticalArranger.GapPortionOrders = new VirtualArray<uint>(arranger.ChildCount, 1u, 1);
			verticalArranger.Gutters = new VirtualArray<OneDimensionalArrangerInformation>(arranger.ChildCount, new OneDimensionalArrangerInformation(0u), 1);
			arranger.Engine = new IndependentDimensionArranger(arranger, verticalArranger, horizontalArranger); // Arrange horizontal first
		}
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (disposing) {
				// The popup is a separate top-level form that is not in Controls, so it must be
				// disposed here.
				SlaveContainer.Dispose();
			}
		}
		/// <summary>
		/// This must be called once before use. It creates the popup and defines the master and
		/// popup roles, and many members dereference SlaveContainer without a null check.
		/// </summary>
		protected void SetMasterAndSlave(IContainable master, IContainable slave) {
			// The user provided a custom component on the left, fix it here.
			pMaster = master;
			Controls.Add((System.Windows.Forms.Control)master.RawUIObject);
			master.Arranger.HorizontalInfiniteGrowth = true;
			// Add the arrow button
			ArrowButton = new PopupButton(this, ArrowButtonGlyph);
			Controls.Add(ArrowButton);
			DefineRole(MasterKeyRole, this);
			// The behaviour decides whether the popup takes activation and which close rules
			// apply.
			SlaveContainer = PopupBehaviour == PopupBehaviours.PreferInactivePopup ? (SlaveContainerClass)new PreferInactiveSlaveContainerClass(this, slave) : new RequireActiveSlaveContainerClass(this, slave);
			SlaveContainer.OnOwnerStyleChanged();
			DefineRole(PopupKeyRole, SlaveContainer);
		}
		#region Internals
		IContainable pMaster;
		protected IContainable Master {
			get {
				return pMaster;
			}
		}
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
		public void CheckMouseDrag(System.Windows.Forms.Control recipient, MouseEventArgs e) {
			Point client = new Point(e.X, e.Y);
			// Only moves that have left the recipient's bounds, which happens while mouse capture
			// is held, count as drags.
			if (recipient.ClientRectangle.Contains(client))
				return;
			Point screen = recipient.PointToScreen(client);
			Point clientMaster = PointToClient(screen);
			if (ClientRectangle.Contains(clientMaster)) {
				DropDownMasterDrag(screen, e.Button);
				return;
			}
			if (SlaveContainer.Visible) {
				Point clientSlave = SlaveContainer.PointToClient(screen);
				if (SlaveContainer.ClientRectangle.Contains(clientSlave)) {
					DropDownSlaveDrag(screen, e.Button);
					return;
				}
			}
		}
#pragma warning disable CA1027
		protected virtual void DropDownMasterDrag(Point screenPoint, MouseButtons buttons) {
		}
		protected virtual void DropDownSlaveDrag(Point screenPoint, MouseButtons buttons) {
		}
#pragma warning restore CA1027
		protected void CancelButtonCapture() {
			ArrowButton.Capture = false;
		}
		internal void OnSubcontrolLostFocus() {
			// When moving keyboard focus to the slave via keystrokes defined only for the master control,
			// right when the slave gets focus we will get a lostfocus event attempting to hide the slave. To keep things
			// open in that case we want to check the slave's focus again. However we don't have that information here,
			// but fortunately we don't really care whether the slave has lost focus at all providing the master regains it
			// soon (so even if their is a ms or more latency on focus events, why take chances). So we check if they
			// any control has focus that recently had its focus taken away and if so, don't hide.
			if (SlaveContainer.Visible && !ContainsFocus && !SlaveContainer.ContainsFocus)
				ForcedCloseSlave();
		}
		/// <summary>
		/// Intercept mouse events clicking outside our area, and Key events to dismiss our popup.
		/// </summary>
		/// <param name="m">The raw Windows message being pretranslated (filtered)</param>
		/// <returns>true to remove the message from the queue, false to propagate it.</returns>
		public bool PreFilterMessage(ref Message m) {
			switch (m.Msg) {
			// Note that Toolbar events bubble up to all their parents, not only through *their* parents, so
			// we need to check for these being in our popup and ignoring the event rather than to see if someone
			// is clicking a child of another form that is not us.
			case WinUser.WM_NCLBUTTONDOWN:
			case WinUser.WM_NCRBUTTONDOWN:
			case WinUser.WM_RBUTTONDOWN:
			case WinUser.WM_LBUTTONDOWN:
			case WinUser.WM_MBUTTONDOWN:
			case WinUser.WM_NCMBUTTONDOWN:
				// FromChildHandle finds the owning .NET control for a native child window. When it
				// returns null, the click is outside any managed control and falls through to the
				// close.
				System.Windows.Forms.Control ctrl = Control.FromChildHandle(m.HWnd);
				if (ctrl != null) {
					if (SlaveContainer.Contains(ctrl) || SlaveContainer == ctrl)
						break;
					// An active popup has already taken focus away, so a click on the arrow button
					// must close the popup here and swallow the click. Otherwise the button's
					// click handler would immediately reopen it.
					if (PopupBehaviour == PopupBehaviours.RequireActivePopup) {
						if (ArrowButton.Contains(ctrl) || ArrowButton == ctrl) {
							ButtonCloseSlave();
							return true;
						}
					}
					else {
						// An inactive popup leaves the field focused, so clicks anywhere on this
						// control, including the arrow, go on to the normal handlers.
						// ButtonClicked then toggles the popup.
						if (Contains(ctrl) || this == ctrl)
							break;
					}
				}
				ForcedCloseSlave();
				break;
			}
			return false;
		}

		void ButtonClicked() {
			if (SlaveContainer.IsHandleCreated && SlaveContainer.Visible)
				ButtonCloseSlave();
			else
				ShowSlave();
		}
		/// <summary>
		/// Calculate a rectangle based on the x,y,width,height of the argument in screen coordinates.
		/// </summary>
		/// <param name="master">The component to peform calculations on</param>
		/// <param name="popupSize">The size of the container to locate</param>
		/// <param name="allowHorizontalMovement">Pass back whether horizontal (X-axis) movement of the returned rectangle is acceptable</param>
		/// <param name="allowVerticalMovement">Pass back whether vertical (Y-axis) movement of the returned rectangle is acceptable</param>
		/// <returns>The rectangle point in the desired direction.</returns>
		private delegate Rectangle PopupScreenRectangleCalculator(GeneralizedPopup master, Size popupSize, out bool allowHorizontalMovement, out bool allowVerticalMovement);

		/// <summary>
		/// Candidates are tried in this order. The exact placements below and above come first,
		/// then the same two with horizontal sliding allowed, then to the right and to the left
		/// with vertical sliding allowed.
		/// </summary>
		PopupScreenRectangleCalculator[] PopupScreenRectangleCalculators = { PopupBelowExact, PopupAboveExact, PopupBelow, PopupAbove, PopupRight, PopupLeft };
		private static Rectangle PopupBelowExact(GeneralizedPopup master, Size popupSize, out bool allowHorizontalMovement, out bool allowVerticalMovement) {
			allowHorizontalMovement = false;
			allowVerticalMovement = false;
			var clientPoint = new WinUser.POINT(master.Left, master.Bottom);
			WinUser.ClientToScreen(((System.Windows.Forms.Control)master).Parent.Handle, ref clientPoint);
			return new Rectangle(clientPoint.ToPoint(), popupSize);
		}

		private static Rectangle PopupBelow(GeneralizedPopup master, Size popupSize, out bool allowHorizontalMovement, out bool allowVerticalMovement) {
			allowHorizontalMovement = true;
			allowVerticalMovement = false;
			var clientPoint = new WinUser.POINT(master.Left, master.Bottom);
			WinUser.ClientToScreen(((System.Windows.Forms.Control)master).Parent.Handle, ref clientPoint);
			return new Rectangle(clientPoint.ToPoint(), popupSize);
		}
		private static Rectangle PopupAboveExact(GeneralizedPopup master, Size popupSize, out bool allowHorizontalMovement, out bool allowVerticalMovement) {
			allowHorizontalMovement = false;
			allowVerticalMovement = false;
			var clientPoint = new WinUser.POINT(master.Left, master.Top);
			WinUser.ClientToScreen(((System.Windows.Forms.Control)master).Parent.Handle, ref clientPoint);
			var r = new Rectangle(clientPoint.ToPoint(), popupSize);
			r.Offset(0, -popupSize.Height);
			return r;
		}
		private static Rectangle PopupAbove(GeneralizedPopup master, Size popupSize, out bool allowHorizontalMovement, out bool allowVerticalMovement) {
			allowHorizontalMovement = true;
			allowVerticalMovement = false;
			var clientPoint = new WinUser.POINT(master.Left, master.Top);
			WinUser.ClientToScreen(((System.Windows.Forms.Control)master).Parent.Handle, ref clientPoint);
			var r = new Rectangle(clientPoint.ToPoint(), popupSize);
			r.Offset(0, -popupSize.Height);
			return r;
		}
		private static Rectangle PopupLeft(GeneralizedPopup master, Size popupSize, out bool allowHorizontalMovement, out bool allowVerticalMovement) {
			allowHorizontalMovement = false;
			allowVerticalMovement = true;
			var clientPoint = new WinUser.POINT(master.Left, master.Top);
			WinUser.ClientToScreen(((System.Windows.Forms.Control)master).Parent.Handle, ref clientPoint);
			var r = new Rectangle(clientPoint.ToPoint(), popupSize);
			r.Offset(-popupSize.Width, 0);
			return r;
		}
		private static Rectangle PopupRight(GeneralizedPopup master, Size popupSize, out bool allowHorizontalMovement, out bool allowVerticalMovement) {
			allowHorizontalMovement = false;
			allowVerticalMovement = true;
			var clientPoint = new WinUser.POINT(master.Right, master.Top);
			WinUser.ClientToScreen(((System.Windows.Forms.Control)master).Parent.Handle, ref clientPoint);
			return new Rectangle(clientPoint.ToPoint(), popupSize);
		}
		#region Slave popups
		/// <summary>
		/// Show the non-focusable slave popup
		/// </summary>
		public virtual void ShowSlave() {
			Size popupsize = SlaveContainer.Size;
			bool found = false;
			using (Region deskBounds = new Region())
			using (Graphics measurer = CreateGraphics()) {
				foreach (PopupScreenRectangleCalculator popupCalc in PopupScreenRectangleCalculators) {
					bool allowHorizontalMovement, allowVerticalMovement;
					Rectangle trial = popupCalc(this, popupsize, out allowHorizontalMovement, out allowVerticalMovement);
					while (true) {
						deskBounds.MakeEmpty();
						foreach (Screen screen in Screen.AllScreens)
							deskBounds.Union(screen.WorkingArea);
						// Complement leaves the part of the trial rectangle that lies outside
						// every screen's working area. An empty result means the popup fits
						// completely on the desktop.
						deskBounds.Complement(trial);
						if (deskBounds.IsEmpty(measurer)) {
							SlaveContainer.Location = trial.Location;
							found = true;
							break;
						}
						// The bounds of the overhanging part tell how far to shift. For example a
						// trial spanning y 700 to 900 on a screen whose working area ends at 800
						// leaves an overhang of height 100 at the bottom, so the trial moves up by
						// 100.
						Rectangle extent = Rectangle.Round(deskBounds.GetBounds(measurer));
						// Each axis gets at most one corrective shift for each calculator. If the
						// trial still does not fit after that, the loop breaks and the next
						// calculator in the list is tried.
						if ((allowVerticalMovement) && extent.Height > 0) {
							if (extent.Top == trial.Top)
								trial.Offset(0, extent.Height);
							else if (extent.Bottom == trial.Bottom)
								trial.Offset(0, -extent.Height);
							allowVerticalMovement = false;
						}
						else if (allowHorizontalMovement && extent.Width > 0) {
							if (extent.Left == trial.Left)
								trial.Offset(extent.Width, 0);
							else if (extent.Right == trial.Right)
								trial.Offset(-extent.Width, 0);
							allowHorizontalMovement = false;
						}
						else
							break;
					}
					if (found)
						break;
				}
			}
			// if there was no popup rectangle that was able to be located on the screen, just show the control in the
			// upper left corner of the screen
			if (!found)
				SlaveContainer.Location = Point.Empty;
			SlaveContainer.ShowPopup();
			// The filter stays registered only while the popup is shown, and HideSlave removes it.
			// Without it, clicks outside the control would not close the popup.
			System.Windows.Forms.Application.AddMessageFilter(this);
		}
		/// <summary>
		/// Hide a currently displayed non-focusable slave popup
		/// </summary>
		void HideSlave() {
			// No need to watch events any more
			System.Windows.Forms.Application.RemoveMessageFilter(this);
			SlaveContainer.Hide();
		}
		/// <summary>
		/// Hide the slave popup, the user is forcing this but hasn't dismissed it himself. If the user dismissed it himself, he
		/// would call CloseSlave or CancelSlave as appropriate and one of those would dismiss the popup.
		/// </summary>
		public virtual void ForcedCloseSlave() {
			HideSlave();
		}
		public virtual void ButtonCloseSlave() {
			HideSlave();
		}
		/// <summary>
		/// Hide the slave popup, the user is dismissing it and no further action is necessary.
		/// </summary>
		public virtual void CloseSlave() {
			HideSlave();
		}
		/// <summary>
		/// Hide the slave popup, the user is dismissing it and does not want to have any side-effect of his change.
		/// </summary>
		public virtual void CancelSlave() {
			HideSlave();
		}
		#endregion
		protected override void OnNetStyleChanged(IStyle netStyle) {
			// This can run before SetMasterAndSlave has created the popup.
			if (SlaveContainer != null)
				SlaveContainer.OnOwnerStyleChanged();
			base.OnNetStyleChanged(netStyle);
		}
		#endregion
		#region Keystroke forwarding
		protected void DefineRole(Object role, System.Windows.Forms.Control instance) {
			RoleMapping[role] = instance;
			ReevaluateKeyRouting();
		}
		protected void ReevaluateKeyRouting() {
			pCompiledCharRoutingsWhenClosed = null;
			pCompiledCharRoutingsWhenOpen = null;
			pCompiledKeyDownRoutingsWhenClosed = null;
			pCompiledKeyDownRoutingsWhenOpen = null;
		}
		private void CompileRoutings() {
			if (pCompiledCharRoutingsWhenOpen != null)
				return;
			GetCompiledRoutings(true, out pCompiledCharRoutingsWhenOpen, out pCompiledKeyDownRoutingsWhenOpen);
			GetCompiledRoutings(false, out pCompiledCharRoutingsWhenClosed, out pCompiledKeyDownRoutingsWhenClosed);
		}
		private void GetCompiledRoutings(bool whenOpen, out List<RoutingRule> charRouting, out Dictionary<RoutingKeyDown, RoutingAction> keyDownRouting) {
			charRouting = new List<RoutingRule>();
			keyDownRouting = new Dictionary<RoutingKeyDown, RoutingAction>();
			foreach (RoutingRule rule in KeyRouting) {
				if (whenOpen ? rule.WhenOpen : rule.WhenClosed) {
					if (rule.Key is RoutingChar) {
						if (rule.Key.Role == OverallKeyRole) {
							// A rule for the overall role is split into one rule for the master
							// and one for the popup. Roles are turned into the mapped control
							// instances, so later lookups compare against controls.
							charRouting.Add(RoutingRule.Always(rule.Key.Retarget(RoleMapping[MasterKeyRole]), new RoutingAction(RoleMapping[rule.Action.ReplacementTargetRole], rule.Action.Action)));
							charRouting.Add(RoutingRule.Always(rule.Key.Retarget(RoleMapping[PopupKeyRole]), new RoutingAction(RoleMapping[rule.Action.ReplacementTargetRole], rule.Action.Action)));
						}
						else
							charRouting.Add(RoutingRule.Always(rule.Key.Retarget(RoleMapping[rule.Key.Role]), new RoutingAction(RoleMapping[rule.Action.ReplacementTargetRole], rule.Action.Action)));
					}
					else if (rule.Key.Role == OverallKeyRole) {
						// Dictionary.Add throws when two rules compile to an equal key for the
						// same state, including keys equal only because of ignored modifiers.
						keyDownRouting.Add((RoutingKeyDown)rule.Key.Retarget(RoleMapping[MasterKeyRole]), new RoutingAction(RoleMapping[rule.Action.ReplacementTargetRole], rule.Action.Action));
						keyDownRouting.Add((RoutingKeyDown)rule.Key.Retarget(RoleMapping[PopupKeyRole]), new RoutingAction(RoleMapping[rule.Action.ReplacementTargetRole], rule.Action.Action));
					}
					else
						keyDownRouting.Add((RoutingKeyDown)rule.Key.Retarget(RoleMapping[rule.Key.Role]), new RoutingAction(RoleMapping[rule.Action.ReplacementTargetRole], rule.Action.Action));
				}
			}
		}
		private RoutingAction GetCharRoutingAction(System.Windows.Forms.Control recipient, char ch) {
			// While a keystroke is being re-sent to another control, routing is switched off so
			// that the forwarded message is not routed again.
			if (InKeystrokeForwarding)
				return null;
			// The lookup walks up from the control that received the key until it reaches this
			// control, so rules for the master role also cover child controls such as the arrow
			// button.
			while (recipient != null) {
				foreach (RoutingRule rule in CompiledCharRoutings) {
					if (rule.Key.Role == recipient && ch >= ((RoutingChar)(rule.Key)).MinCh && ch <= ((RoutingChar)(rule.Key)).MaxCh)
						return rule.Action;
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
				RoutingAction routing;
				if (CompiledKeyDownRoutings.TryGetValue(new RoutingKeyDown(recipient, keystroke), out routing))
					return routing;
				if (recipient == this)
					break;
				recipient = recipient.Parent;
			}
			return null;
		}
		protected override bool ProcessKeyPreview(ref Message m) {
			if (ProcessKeyPreviewLocal(ref m))
				return true;
			return base.ProcessKeyPreview(ref m);
		}
		protected override bool ProcessKeyEventArgs(ref Message m) {
			if (ProcessKeyPreviewLocal(ref m))
				return true;
			return base.ProcessKeyEventArgs(ref m);
		}
		bool ProcessKeyPreviewLocal(ref Message m) {
			RoutingAction routing = null;
			switch (m.Msg) {
			case WinUser.WM_KEYDOWN:
				// F4 with no modifiers always opens a closed popup, independent of the routing
				// rules.
				if ((Keys)m.WParam == Keys.F4 && Control.ModifierKeys == Keys.None && !SlaveContainer.Visible) {
					ShowSlave();
					return true;
				}
				// The lookup key carries no ignored modifiers, so a compiled rule that ignores a
				// modifier still matches a keystroke that includes it, because Equals ORs both
				// sides' ignore masks.
				routing = GetKeyDownRoutingAction(FromHandle(m.HWnd), (Keys)m.WParam | Control.ModifierKeys);
				break;
			case WinUser.WM_CHAR:
				routing = GetCharRoutingAction(FromHandle(m.HWnd), (char)m.WParam);
				break;
			}
			if (routing != null) {
				switch (routing.Action) {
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
				// Routing to this control means the action is performed and the key is swallowed.
				if (routing.ReplacementTargetRole == this)
					return true;
				// Routing to the popup container lets the key continue normally. Any other target
				// receives a synchronous copy, and the original is swallowed.
				if (routing.ReplacementTargetRole != SlaveContainer) {
					bool old = InKeystrokeForwarding;
					try {
						InKeystrokeForwarding = true;
						WinUser.SendMessage(((System.Windows.Forms.Control)routing.ReplacementTargetRole).Handle, m.Msg, m.WParam, m.LParam);
						return true;
					}
					finally {
						// The previous flag value is restored rather than cleared, so nested
						// forwarding keeps the outer state.
						InKeystrokeForwarding = old;
					}
				}
			}
			return false;
		}
		protected override bool ProcessDialogChar(char charCode) {
			// Keys that the routing rules manage are kept from dialog processing, such as
			// mnemonics or Enter and Escape, so that the key preview can handle them.
			if (IsPopupManagedChar(this, charCode))
				return false;
			return base.ProcessDialogChar(charCode);
		}
		protected override bool ProcessDialogKey(Keys keyData) {
			if (IsPopupManagedKey(this, keyData))
				return false;
			return base.ProcessDialogKey(keyData);
		}
		bool ProcessSlaveDialogChar(char charCode) {
			if (IsPopupManagedChar(SlaveContainer, charCode))
				return false;
			else if (base.ProcessDialogChar(charCode)) {
				if (SlaveContainer.Visible)
					ForcedCloseSlave();
				return true;
			}
			else
				return false;
		}
		bool ProcessSlaveDialogKey(Keys keyData) {
			if (IsPopupManagedKey(SlaveContainer, keyData))
				return false;
			else if (base.ProcessDialogKey(keyData)) {
				if (SlaveContainer.Visible)
					ForcedCloseSlave();
				return true;
			}
			else
				return false;
		}
		bool IsPopupManagedKey(System.Windows.Forms.Control recipient, Keys keys) {
			RoutingAction routing = GetKeyDownRoutingAction(recipient, keys);
			// A rule counts as managing the key if it triggers an action or sends the key to a
			// third control. A plain None rule back to this control or to the popup does not.
			return routing != null && (routing.Action != RoutingAction.Actions.None || routing.ReplacementTargetRole != this && routing.ReplacementTargetRole != SlaveContainer);
		}
		bool IsPopupManagedChar(System.Windows.Forms.Control recipient, char ch) {
			RoutingAction routing = GetCharRoutingAction(recipient, ch);
			return routing != null && (routing.Action != RoutingAction.Actions.None || routing.ReplacementTargetRole != this && routing.ReplacementTargetRole != SlaveContainer);
		}
		#endregion
		#region IContextMenuContributor Members
		public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
			ContributeMenuItems(menuitems);
		}
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			// While the popup is open the menu offers close and cancel. While it is closed the
			// menu offers the arrow button's command.
			if (SlaveContainer.Visible) {
				if (CloseCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Close popup"), CloseCommand));
				if (CancelCommand != null)
					menuitems.Add(new CommandMenuItem(KB.K("Cancel popup"), CancelCommand));
			}
			else
				menuitems.Add(new CommandMenuItem(KB.K("Show popup"), ArrowButton.Command));
		}
		#endregion
		protected ICommand CloseCommand, CancelCommand;

		#region UIForegroundColour Members

		public Color ForegroundColour {
			get {
				// pMaster must implement UIForegroundColour, or the cast throws.
				return ((UIForegroundColour)pMaster).ForegroundColour;
			}
			set {
				VisitChildren<UIForegroundColour>((UIForegroundColour ctrl) => ctrl.ForegroundColour = value);
			}
		}

		#endregion
	}
}
