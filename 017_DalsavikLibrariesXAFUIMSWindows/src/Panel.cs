using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {

	/// <summary>
	/// Summary description for MSWindowsPanel.
	/// </summary>
	[DesignerCategory("Code")]
	public partial class Panel : System.Windows.Forms.Panel, IRawUIObject, IControl, ITopLevelControl, IStyledObject, IArrangeableProvider, UIPanel, IContextMenuContributor {
		/// <summary>
		/// The Panel widget that is the widget/arranger for this Panel object.
		/// </summary>
		public PanelProxy Proxy { get; set; }
		public Panel() 
			: this(null) {
		}
		/// <summary>
		/// Transparent back colours are allowed so the panel can show its parent's background.
		/// </summary>
		public Panel(IDisablerProperties dp) {
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.pDisablerProperties = dp;
			if (pDisablerProperties == null)
				Enabled = true;
			else {
				Enabled = pDisablerProperties.Enabled;
				// The handler is never removed, so the disabler keeps this panel alive for as long
				// as it lives.
				this.pDisablerProperties.EnabledChanged += delegate () {
					Enabled = pDisablerProperties.Enabled;
				};
			}
		}
		private IDisablerProperties pDisablerProperties;
		private global::Dalsavik.Libraries.XAF.UI.Arranger.Arrangeable arranger;

		/// <summary>
		/// Returns an instance of our <see cref="ArrangedControlCollection"/>.
		/// </summary>
		/// <returns>The <see cref="Control.ControlCollection">Control collection</see> for the control</returns>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new ArrangedControlCollection(this);
		}
		#region IMultiContainer Members
		/// <summary>
		/// Adds the specified child to this control.
		/// </summary>
		/// <param name="child"></param>
		public void Add(IContainable child) {
			Controls.Add((System.Windows.Forms.Control)child.RawUIObject);
		}
		/// <summary>
		/// Adds the specified child to this control.
		/// </summary>
		/// <param name="child"></param>
		public void Add(Arrangeable child) {
			((ArrangingContainer)Arranger).Add(child);
		}
		/// <summary>
		/// Removes the specified child from this control.
		/// </summary>
		/// <param name="child"></param>
		public void Remove(IContainable child) {
			Controls.Remove((System.Windows.Forms.Control)child.RawUIObject);
		}
		/// <summary>
		/// Removes the specified child from this control.
		/// </summary>
		/// <param name="child"></param>
		public void Remove(Arrangeable child) {
			((ArrangingContainer)Arranger).Remove(child);
		}
		public void Clear() {
			Controls.Clear();
			((ArrangingContainer)Arranger).Clear();
		}
		#endregion

		#region IContainer Members
		public IContainer Parent {
			get { return base.Parent as IContainer; }
		}
		public IRawUIObject RawUIObject {
			get { return this; }
		}
		/// <summary>
		/// Visit our children in de-serialized Display Order
		/// </summary>
		/// <typeparam name="T">The type of child element being sought (e.g. containers, controls, ...)</typeparam>
		/// <param name="visitor">The method to be called for each type matching child</param>
		public void VisitChildren<T>(VisitDelegate<T> visitor) where T:class {
			// Children are visited in collection order, each followed by its own descendants.
			for (int i = 0; i < Controls.Count; ++i) {
				var control = Controls[i];
				T match = control as T;
				if (match != null)
					visitor(match);
				else if (control is Panel panel) {
					match = panel.Proxy as T;
					if (match != null)
						visitor(match);
				}
				if (control is IContainer container)
					container.VisitChildren(visitor);
			}
		}
		#endregion
		public Arrangeable Arranger {
			get {
				// Default arranger built lazily; the factory methods and the setter can replace it
				// with another.
				if (arranger == null)
					arranger = new MSWindowsContainerHelper(this);
				return arranger;
			}
			set {
				arranger = value;
			}
		}
		#region Style Support
		private IStyle netStyle;
		private IStyle localStyle;
		/// <summary>
		/// Called after the value of NetStyle has changed.
		/// </summary>
		private void OnNetStyleChanged() {
			// Only children that implement IControl are told to recalculate their style.
			foreach (System.Windows.Forms.Control c in Controls)
				if (c is IControl)
					((IControl)c).OnParentStyleChanged();
		}

		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}

		/// <summary>
		/// Gets the net StyleSet that applies to this Control.
		/// </summary>
		public IStyle NetStyle {
			get { return netStyle; }
		}

		/// <summary>
		/// Gets/Sets the local StyleSet for this Control.
		/// </summary>
		public IStyle Style {
			get { return localStyle; }
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}

		/// <summary>
		/// Calculate the current Net Style.
		/// </summary>
		private void ResolveNetStyle() {
			IStyle tempStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);

			// Call OnNetStyleChanged only if NetStyle has changed.
			if (netStyle != tempStyle)
				OnNetStyleChanged();
		}

		/// <summary>
		/// Gets the name of the facet that should be used to retrieve the preferred styling for this class.
		/// </summary>
		public virtual string StyleFacet {
			[return: Invariant]
			get {
				return "Control";
			}
		}
		#endregion

		#region Arrangeable Containers
		public static Panel NewLeftColumnPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupLeftColumnPanel(p);
			return p;
		}

		public static Panel NewCenterColumnPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupCenterColumnPanel(p);
			return p;
		}

		public static Panel NewRightColumnPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupRightColumnPanel(p);
			return p;
		}

		public static Panel NewTopRowPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupTopRowPanel(p);
			return p;
		}

		public static Panel NewCenterRowPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupCenterRowPanel(p);
			return p;
		}

		public static Panel NewBottomRowPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupBottomRowPanel(p);
			return p;
		}

		public static Panel NewTopLeftOverlayPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupTopLeftOverlayPanel(p);
			return p;
		}

		public static Panel NewCenterOverlayPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupCenterOverlayPanel(p);
			return p;
		}

		public static Panel NewMatrixPanel(IDisablerProperties dp = null) {
			Panel p = new Panel(dp);
			PanelHelper.SetupMatrixPanel(p);
			return p;
		}
		#endregion

		#region UIContainer
		public IDisablerProperties DisablerProperties => pDisablerProperties;
		#endregion

		#region SOME UIPanel Methods
		public string DebugName {
			[param: Invariant]
			set {
				Name = value;
			}
		}

		#region Events and UI access when our actual Width or Height is not calculated
		protected override void OnCreateControl() {
			// Raised before the base call, so listeners run before the Control.CreateControl
			// handling finishes.
			CreatedChanged?.Invoke();
			base.OnCreateControl();
		}
		/// <summary>
		/// Occurs whenever the <see cref="Visible">Visible</see> state of the control changes.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e) {
			VisibleChanged?.Invoke();
			base.OnVisibleChanged(e);
		}
		public event ControlNotification VisibleChanged;
		public event ControlNotification CreatedChanged;
		#endregion
		#region Context menu keystroke handling
		Dictionary<Keys, ICommand> CommandKeys;
		/// <summary>
		/// Process Command Keys for a MSWindows Panel.
		/// </summary>
		/// <param name="msg">The window message</param>
		/// <param name="keyData">The key and modifiers pressed</param>
		/// <returns>True/False</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Only key-down messages, including system ones with Alt held, can trigger registered
			// commands.
			if (msg.Msg == NativeMethods.WM_KEYDOWN ||
				msg.Msg == NativeMethods.WM_SYSKEYDOWN) {

				// A key registered with a null handler falls through to normal processing.
				if (CommandKeys != null && CommandKeys.TryGetValue(keyData, out ICommand value) && value != null) {
					Command.InvokeCommandWithErrorDisplay(value);
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}
		/// <summary>
		/// For MSWindows add the keystroke+mask, that results in specified handler to be called.
		/// </summary>
		/// <param name="keystroke">Key and mask</param>
		/// <param name="handler">The command to invoke when it occurs</param>
		public void RegisterKeystrokeHandler(UIKeys keystroke, ICommand handler) {
			if (CommandKeys == null)
				CommandKeys = new Dictionary<Keys, ICommand>();
			// Registering the same keystroke again replaces the earlier handler.
			CommandKeys[(Keys)keystroke] = handler;
		}
		#endregion

		#region Dispose, to make a Proxy panel work correctly
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Proxy is cleared before it is disposed, so a re-entrant Dispose cannot dispose it
			// twice.
			base.Dispose(disposing);
			if (disposing && Proxy != null) {
				var p = Proxy;
				Proxy = null;
				p?.Dispose();
			}
		}
		#endregion
		#region FOR UIContextMenuContributor
		public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
			if (Proxy is IContextMenuContributor m)
				m.ContributeMenuItems(point, menuitems);
		}
		public void ContributeMenuItems(IMenuItemContainer menuitems) {
			if (Proxy is IContextMenuContributor m)
				m.ContributeMenuItems(menuitems);
		}
		#endregion
		#region UIContainingForm Support
		/// <summary>
		/// Get the neareast ancestor control that is a form, if any.
		/// </summary>
		public UIForm ContainingForm { get { return (UIForm)FindForm(); } }
		#endregion
		#region UIBackgroundColour Supportt
		public Color BackgroundColour { get { return base.BackColor; } set { base.BackColor = value; } }
		#endregion
		#region UIBorder Support
		/// <summary>
		/// Gets or sets whether a flat, single-line border or a three-dimensional border is drawn around the control.
		/// </summary>
		public UIBorders Border {
			get {
				return (UIBorders)BorderStyle;
			}
			set {
				// NoBorder maps to BorderStyle.None; other values are cast directly, so their
				// numbers must match BorderStyle.
				BorderStyle = (BorderStyle)(((int)value) == ((int)UIBorders.NoBorder) ? ((int)BorderStyle.None) : ((int)value));
			}
		}
		#endregion
		bool UIPanel.Visible {
			get { return Visible; }
		}
		bool UIPanel.Created {
			get { return Created; }
		}
		#endregion
	}

	/// <summary>
	/// A draggable bar separating the panes of a splitter panel.
	/// </summary>
	[DesignerCategory("Code")]
	internal partial class Splitbar : System.Windows.Forms.Control, IMessageFilter, IArrangeableProvider {

		#region Scanners for handling End/Tracking Events
		public delegate void StartTrackingEventHandler(object sender, StartTrackingEventArgs eventArgs);
		public delegate void TrackingEventHandler(object sender, TrackingEventArgs eventArgs);
		public delegate void EndTrackingEventHandler(object sender, EndTrackingEventArgs eventArgs);


		public event StartTrackingEventHandler StartTracking;
		public event TrackingEventHandler Tracking;
		public event EndTrackingEventHandler EndTracking;

		protected virtual void OnStartTracking(StartTrackingEventArgs eventArgs) {
			StartTracking?.Invoke(this, eventArgs);
		}
		protected virtual void OnTracking(TrackingEventArgs eventArgs) {
			Tracking?.Invoke(this, eventArgs);
		}
		protected virtual void OnEndTracking(EndTrackingEventArgs eventArgs) {
			EndTracking?.Invoke(this, eventArgs);
		}

		public partial class StartTrackingEventArgs : EventArgs {
			public StartTrackingEventArgs() {
			}
		}
		public partial class TrackingEventArgs : EventArgs {
			public TrackingEventArgs(int x, int y) {
				this.x = x;
				this.y = y;
			}

			public int X {
				get {
					return x;
				}
			}

			public int Y {
				get {
					return y;
				}
			}

			private int x;
			private int y;
		}
		public partial class EndTrackingEventArgs : EventArgs {
			public EndTrackingEventArgs(bool cancelled) {
				pCancelled = cancelled;
			}

			public bool Cancelled {
				get {
					return pCancelled;
				}
			}

			private bool pCancelled;
		}
		#endregion

		/// <summary>
		/// Constructor that specifies whether to split horizontally or vertically.
		/// </summary>
		public Splitbar(bool horizontal) {
			Horizontal = horizontal;
			if (Horizontal)
				Cursor = Cursors.VSplit;
			else
				Cursor = Cursors.HSplit;
			// The bar's thickness is the difference between the resizable frame border and the
			// fixed one.
			ClientSize = SystemInformation.FrameBorderSize - SystemInformation.FixedFrameBorderSize;
			BackColor = normalColor;
			// Not selectable and not a tab stop, so the bar never takes keyboard focus.
			SetStyle(ControlStyles.Selectable, false);
			TabStop = false;
		}

		/// <summary>
		/// Like other contained children, we have no children.
		/// </summary>
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			return new EmptyControlCollection(this);
		}
		#region Portable Arranger implementation
		private SplitbarArranger arranger;
		private partial class SplitbarArranger : MSWindowsHelper {
			public SplitbarArranger(Splitbar c) : base(c) {
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				// Fixed thickness, but the bar may stretch without limit along its length.
				ArrangerInformation info = new ArrangerInformation(SystemInformation.FrameBorderSize - SystemInformation.FixedFrameBorderSize);
				if (((Splitbar)Control).Horizontal)
					info.GrowBeyondMaximumHeight = true;
				else
					info.GrowBeyondMaximumWidth = true;
				return info;
			}
		}
		public Arrangeable Arranger {
			get {
				if (arranger == null)
					arranger = new SplitbarArranger(this);
				return arranger;
			}
		}
		#endregion

		#region IMessageFilter Members
		/// <summary>
		/// Used to detect keypress while tracking.
		/// </summary>
		/// <param name="msg"></param>
		/// <returns></returns>
		#pragma warning disable CA1803	// Because we can't write [In] before the m parameter due to C# syntax
		public bool PreFilterMessage(ref Message msg) {
			// Passes on anything outside the keyboard message range, so only keys are swallowed
			// while tracking.
			if (msg.Msg < NativeMethods.WM_KEYFIRST || msg.Msg > 0x0109)
				return false;
			// Escape cancels the drag; every other key is consumed without action.
			if (msg.Msg == NativeMethods.WM_KEYDOWN && msg.WParam == (IntPtr)NativeMethods.VK_ESCAPE)
				// if the Escape key was pressed, cancel tracking
				SplitbarEnd(false);
			// Returning true stops key messages from reaching any control while a drag is in
			// progress.
			return true; 
		}
		#pragma warning restore CA1803
		#endregion

		/// <summary>
		/// Undertake capturing all Mouse and Keyboard events.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown (e);

			// Only a single left click starts a drag; double clicks are ignored.
			if (e.Button == MouseButtons.Left && e.Clicks == 1) {

				mouseStartPoint = new Point(e.X, e.Y);

				// Turn on Client Capture of mouse and keyboard events
				BackColor = trackingColor;
				trackingMouse = true;
				OnStartTracking(new StartTrackingEventArgs());
				// The assert covers adding the message filter and is reverted in finally even when
				// the add throws.
				UnmanagedCodePermission.Assert();
				try {
					System.Windows.Forms.Application.AddMessageFilter(this);
				} finally {
					System.Security.CodeAccessPermission.RevertAssert();
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);

			// If we are doing manual tracking
			//  - if no buttons are depressed, encompass mouse event loss and end tracking
			//  - calculate distances from when mouse was depressed and pass on to the listeners
			if (trackingMouse) {

				// If the button was released where this control never received the mouse-up, the
				// drag ends here as accepted.
				if ((e.Button & MouseButtons.Left) != MouseButtons.Left) {
					SplitbarEnd(true /* isComplete */);
					return;
				}

				TrackingEventArgs eventArg;

				// Reports where the bar would be: its location plus the drag offset along one
				// axis, the other axis unchanged. From X 100, pressed at 3 and moved to 13, it
				// reports 110.
				if (Horizontal)
					eventArg = new TrackingEventArgs(Location.X + e.X - mouseStartPoint.X, Location.Y);
				else
					eventArg = new TrackingEventArgs(Location.X, Location.Y + e.Y - mouseStartPoint.Y);

				// Inform all registered listeners that a tracking event has occurred
				OnTracking(eventArg);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp (e);
			// Runs on every mouse-up, even if no drag was active, so EndTracking may be raised
			// without a start.
			SplitbarEnd(true /* isComplete */);
		}

		private void SplitbarEnd(bool accept) {
			// Turn off capturing of mouse and keyboard events
			BackColor = normalColor;
			trackingMouse = false;
			System.Windows.Forms.Application.RemoveMessageFilter(this);
			// Cancelled is the inverse of accept: Escape passes false, so listeners see Cancelled
			// true.
			OnEndTracking(new EndTrackingEventArgs(!accept));
		}

		private static System.Security.CodeAccessPermission UnmanagedCodePermission {
			get {
				if (pUnmanagedCodePermission == null)
					pUnmanagedCodePermission = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
				return pUnmanagedCodePermission;
			}
		}

		// Private variables
		private static System.Security.CodeAccessPermission pUnmanagedCodePermission;
		private bool trackingMouse;
		private Point mouseStartPoint;

		protected Boolean Horizontal;

		private readonly Color normalColor = SystemColors.ControlLightLight;
		private readonly Color trackingColor = SystemColors.ActiveBorder;
	}
}
