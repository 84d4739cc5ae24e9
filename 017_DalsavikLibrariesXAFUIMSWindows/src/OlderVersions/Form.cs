using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Containment;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.MSWindows;
using System.Runtime.InteropServices;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This class defines a form that acts both as a top-level control and as a container for its contents.
	/// </summary>
	[DesignerCategory("Code")]
	public partial class Form : System.Windows.Forms.Form, ITopLevelControl, IStyledObject, ISingleContainer, IContainer, IArrangeableProvider {
		public Form(IContainable initialContents)
			: base() {
			// Starts true so the first rearrange uses the arranger's preferred size rather than
			// whatever native size the form has when created.
			RearrangeToPreferredSize = true;	// To make this "dirty", we initially use native size even if it's bigger than suggested Arranger.Information.Preferred size
			RearrangeIdentity = String.Copy(GeneralKeyBuilder.I("RearrangeForm"));

			// The liner must be added before SetFormContents, which puts the contents inside it;
			// Liner and FormContents both rely on it being Controls[0].
			Controls.Add(new DisablerLiner(this));
			SetFormContents(initialContents);
			Application.IGUIApplicationIdentification appIdent = Dalsavik.Libraries.Application.Instance.QueryInterface<Application.IGUIApplicationIdentification>();
			if (appIdent != null) {
				Icon = appIdent.DefaultFormIcon;
			}
		}
		protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance() {
			// Keeps the form holding a single child, the liner.
			return new SingletonControlCollection(this);
		}

		#region IStyled Implementation

		private IStyle pNetStyle = null;
		public IStyle Style {
			get {
				return pNetStyle;
			}
			set {
				IStyle initial = pNetStyle;
				pNetStyle = value;
				if (pNetStyle != initial)
					OnNetStyleChanged();
			}
		}
		protected void OnNetStyleChanged() {
			foreach (object child in Controls) {
				IControl control = child as IControl;
				if (control != null)
					control.OnParentStyleChanged();
			}
			IStyle netStyle = NetStyle;
			if (netStyle == null)
				return;
			HonourStyle(((IFacet)netStyle).Facets[StyleFacet]);
		}
		/// <summary>
		/// The facet used to determine the values of StyleProperties
		/// </summary>
		public virtual string StyleFacet {
			[return: Invariant]
			get { return "Form.Control"; }
		}
		public virtual IStyle NetStyle { get { return pNetStyle; } }
		/// <summary>
		/// Derived classes should override this to interpret non-null newly resolved style facet for use in the UI
		/// </summary>
		/// <param name="netFacet"></param>
		protected virtual void HonourStyle(IFacet netFacet) {
			BackColor = (System.Drawing.Color)netFacet.Properties["Control.Background"];
		}

		#endregion IStyled Implementation
		#region ITopLevelControl Implementation
		#region ContextHelpCommand

		public ICommand ContextHelpCommand { get {
			if (pContextHelpCommand == null)
				pContextHelpCommand = new CallDelegateCommand(KB.K("Help (F1)"), delegate() {
					try {
						Key topic = GetHelpContext();
						if (topic != null)
							Dalsavik.Libraries.Application.Instance.GetInterface<Dalsavik.Libraries.Application.IHelp>().ShowTopic(topic.KeyWithoutContext);
					}
					catch (GeneralException exc) {
						Dalsavik.Libraries.Application.Instance.DisplayError(exc);
					}
				});
			return pContextHelpCommand;
		} }

		#endregion ContextHelpCommand
		protected override bool ProcessDialogKey(Keys keyData) {
			if (keyData == Keys.F1)
				ContextHelpCommand.Execute();
			return base.ProcessDialogKey(keyData);
		}
		public void OnParentStyleChanged() {
		}

		#endregion ITopLevelControl Implementation
		#region IContainer Implementation

		public IDisablerProperties DisablerProperties { get { return null; } }

		public IContainable FormContents {
			get {
				return (IContainable)(DisablerLinerObject.Controls.Count > 0 ? DisablerLinerObject.Controls[0] : null);
			}
		}

		private DisablerLiner DisablerLinerObject {
			get {
				return (DisablerLiner)Liner;
			}
		}
		public IContainable Liner {
			get {
				return (IContainable)Controls[0];
			}
		}
		#region System.Windows.Forms.Control -related Methods

		public void VisitChildren<T>(VisitDelegate<T> visitor) where T : class {
			T wrapped = Liner as T;
			if (wrapped != null)
				visitor(wrapped);
			IContainer IWrapped = Liner as IContainer;
			if (IWrapped != null)
				IWrapped.VisitChildren<T>(visitor);
		}	// VisitChildren()

		#endregion System.Windows.Forms.Control -related Methods 
		#endregion IContainer Implementation
		#region Arranger-related Methods

		public Arrangeable Arranger {
			get {
				if (arranger == null) {
					arranger = ContainerArrangerCreate.TopLeftOverlay(this);
					((MSWindowsContainerHelper)Arranger).InfoChanged += Arranger_InfoChanged;
				}
				return arranger;
			}
		}
		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Arranger.InvalidateArrangerInformation();
		}
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			if (!InResizeBeforeArrange)
				ScheduleRearrange();
		}
		/// <summary>
		/// Forcibly limit a suggested size for this form to the current internal values for it's Minimum/Maximum size limit.
		/// </summary>
		/// <param name="suggestedSize"></param>
		private Size LimitToAllowedSize(Size suggestedSize) {
			ArrangerInformation info = Arranger.Info;
			// Limits are applied in two passes: first the arranger's minimum and maximum, then the
			// caption and decoration minimum and the screen maximum, so the screen limit wins over
			// the arranger's minimum.
			if (Distance.FromHorizontal(suggestedSize) < info.Horizontal.Minimum)
				suggestedSize.Width = (int)info.Horizontal.Minimum;
			else if (Distance.FromHorizontal(suggestedSize) > info.Horizontal.Maximum)
				suggestedSize.Width = (int)info.Horizontal.Maximum;
			if (Distance.FromVertical(suggestedSize) < info.Vertical.Minimum)
				suggestedSize.Height = (int)info.Vertical.Minimum;
			else if (Distance.FromVertical(suggestedSize) > info.Vertical.Maximum)
				suggestedSize.Height = (int)info.Vertical.Maximum;

			// The window must also be large enough for its caption and decorations, and no larger than the screen allows.
			Size windowDecorations;
			using (Graphics g = Control.CreateGraphicsForMetrics(this))
				windowDecorations = Size.Ceiling(g.MeasureString(Text, Font)) + SystemInformation.MinWindowTrackSize;
			Size maxAllowed = SystemInformation.MaxWindowTrackSize;
			// Limit the height to the working area of the screen.
			maxAllowed.Height = Math.Min(maxAllowed.Height, SystemInformation.WorkingArea.Size.Height);
			if (suggestedSize.Width > maxAllowed.Width)
				suggestedSize.Width = maxAllowed.Width;
			else if (suggestedSize.Width < windowDecorations.Width)
				suggestedSize.Width = windowDecorations.Width;

			if (suggestedSize.Height > maxAllowed.Height)
				suggestedSize.Height = maxAllowed.Height;
			else if (suggestedSize.Height < windowDecorations.Height)
				suggestedSize.Height = windowDecorations.Height;
			return suggestedSize;
		}
		protected override void OnCreateControl() {
			base.OnCreateControl();
			ResizeToPreferredSize();
		}

		protected virtual Size InitialPreferredSize { get { return Arranger.Info.Preferred; } }
		/// <summary>
		/// Cause the current window to be resized such that it is the current preferred window size. The Window will no longer auto-resize to differently-sized preferred sizes
		/// as children have their size changed or the window is rearranged (but not resized) due to some other activity.
		/// </summary>
		public void ResizeToPreferredSize() {
			RearrangeToPreferredSize = true;
			ScheduleRearrange();
		}
		//
		// Summary:
		//   This routine is called from just about everywhere that could possibly cause a form recalc, to schedule that recalc
		//   for the next moment in time.  Calling it twice is safe.
		private void ScheduleRearrange() {
			// Calls are keyed by RearrangeIdentity, so repeated scheduling before the callback
			// runs should not stack extra passes.
			Application.ScheduleCallback(RearrangeIdentity, () => {
				// If we're done during idle detection, it probably means we're trying to validate stuff before the
				// form has been fully created.
				if (IsDisposed)
					return;
				switch (WindowState) {
					case FormWindowState.Normal:
						// In case the user's GUI has been changed by zooming (global or local), we need to notice this
						// outside the size-changing event-handlers.
						System.Drawing.Size suggestedSize = LimitToAllowedSize(RearrangeToPreferredSize ? InitialPreferredSize : Size);
						// Cleared after the first normal-state pass, so later passes keep the
						// user's current size instead of snapping back to the preferred size.
						RearrangeToPreferredSize = false;
						// We always rearrange ourselves explicitly below as part of this if "block". (Can't do it via initial call to Arrange() because
						// that calls layout() when already in the middle of layout.)
						if (suggestedSize != Size) {
							try {
								// Stops OnSizeChanged from scheduling yet another rearrange for a
								// size this callback is setting itself.
								InResizeBeforeArrange = true;
								Size = suggestedSize;
							}
							finally {
								InResizeBeforeArrange = false;
							}
						}
						((ArrangingContainer)Arranger).Arrange();
						break;
					case FormWindowState.Maximized:
						((ArrangingContainer)Arranger).Arrange();
						break;
					case FormWindowState.Minimized:
						// While minimized nothing is laid out, but reading Info still brings the
						// arranger information up to date.
						_ = Arranger.Info;
						break;
				}
			}
			);
		}
		// Assumes proper initialization of Arranger!
		private void Arranger_InfoChanged() {
			ScheduleRearrange();
		}

		private void WmSizing(ref Message m) {
			// Get the offered pending size in point ptr m.LParam (Hence RECT object.), modify it in-place to the limits of the Arranger-prescribed constraints,
			// and write it back.
			WinUser.RECT rect = (WinUser.RECT)m.GetLParam(typeof(WinUser.RECT));
			Rectangle r = rect.ToRectangle();
			Size newSize = LimitToAllowedSize(r.Size);
			if (newSize.Width != r.Width) {
				// WParam names the dragged edge; only that edge moves, so the opposite edge stays
				// where the user left it.
				switch ((int)m.WParam) {
					case WinUser.WMSZ_BOTTOMLEFT:
					case WinUser.WMSZ_LEFT:
					case WinUser.WMSZ_TOPLEFT:
						// The left edge moves outward by the growth, e.g. width 300 limited to 400
						// sets left 100 lower.
						rect.left -= newSize.Width - r.Width;
						break;
					case WinUser.WMSZ_BOTTOMRIGHT:
					case WinUser.WMSZ_RIGHT:
					case WinUser.WMSZ_TOPRIGHT:
						rect.right += newSize.Width - r.Width;
						break;
				}
			}
			if (newSize.Height != r.Height) {
				switch ((int)m.WParam) {
					case WinUser.WMSZ_BOTTOM:
					case WinUser.WMSZ_BOTTOMLEFT:
					case WinUser.WMSZ_BOTTOMRIGHT:
						rect.bottom += newSize.Height - r.Height;
						break;
					case WinUser.WMSZ_TOP:
					case WinUser.WMSZ_TOPLEFT:
					case WinUser.WMSZ_TOPRIGHT:
						rect.top -= newSize.Height - r.Height;
						break;
				}
			}
			// The clamped rectangle is written back into the message's buffer, and the non-zero
			// result tells Windows the rectangle was changed.
			Marshal.StructureToPtr(rect, m.LParam, true);
			m.Result = new IntPtr(1);
		}
		#endregion Arranger-related Methods
		#region MenuTip-Related Methods
		// This object, if set, receives the text passed to ShowMenuTip() and RestoreMenuTipOriginalContents().
		public StatusBar.Panel MenuTipPanel {
			set {
				pMenuTipPanel = value;
				// Only a panel holding strings can take translated tips; any other panel is
				// dropped and tips are not shown.
				if (pMenuTipPanel != null && !(pMenuTipPanel.TypeInfo is StringTypeInfo))
					pMenuTipPanel = null;
			}
		}
		internal virtual bool ShowMenuTip(Key tip) {
			if (pMenuTipPanel != null) {
				pMenuTipPanel.SetValue(tip == null ? null : tip.Translate());
				return true;
			}
			return false;
		}
		internal object SaveMenuTipOriginalContents() {
			return pMenuTipPanel != null ? pMenuTipPanel.GetValue() : null;
		}

		internal void RestoreMenuTipOriginalContents(object origContents) {
			if (pMenuTipPanel != null)
				pMenuTipPanel.SetValue(origContents);
		}
		#endregion MenuTip-Related Methods

		protected void SetFormContents(IContainable contents) {
			if (DisablerLinerObject.Controls.Count > 0)
				DisablerLinerObject.Controls.RemoveAt(0);
			if (contents != null)
				DisablerLinerObject.Add(contents);
		}

		public partial class DisablerLiner : Panel {
			public DisablerLiner(Form ownerForm)
				: base(new DisablerClass(ownerForm)) {
				SetupCenterOverlayPanel();
				OriginalCursor = ownerForm.Cursor;
				DisablerProperties.EnabledChanged += () => {
					if (DisablerProperties.Enabled)
						((Form)Parent).Cursor = OriginalCursor;
					else
						((Form)Parent).Cursor = Cursors.AppStarting;
				};
			}
			public bool IsModalChildmostForm {
				set {
					((DisablerClass)DisablerProperties).Enabled = value;
				}
			}

			#region IDisablerProperties
			private partial class DisablerClass : IDisablerProperties {
				public DisablerClass(Form ownerForm) {
					pEnabled = true;
					OwnerForm = ownerForm;
				}
				#region IDisablerProperties Interface
				/// <summary>
				/// Names the deepest open modal form, so the user is told which window must be
				/// closed first.
				/// </summary>
				public Key Tip { get { return Enabled ? null : GeneralKeyBuilder.T(Strings.Format(KB.K("This form is waiting for form '{0}' to be closed"), OwnerForm.modalChildmostForm.Text)); } }

				public bool Enabled {
					get { return pEnabled; }
					set {
						pEnabled = value;
						if (EnabledChanged != null)
							EnabledChanged();
					}
				}

				public event IEnabledChangedEvent EnabledChanged;
				#endregion IDisablerProperties Interface
			}

			#endregion IDisablerProperties
		}
		#region Window message handling
		private void WmSysCommand(ref Message m) {
			// The low four bits of a system command value are used by Windows, so they are masked
			// off before comparing.
			int command = (int)m.WParam & 0xFFF0;
			// SC_KEYMENU or SC_MOUSEMENU: the system menu may show menu tips, so restore the tip panel afterwards.
			if (command == 0xF100 || command == 0xF090) {
				object origContents = SaveMenuTipOriginalContents();
				// Showing the system menu may overwrite the tip panel, so its old contents are
				// saved before and restored after.
				base.WndProc(ref m);
				RestoreMenuTipOriginalContents(origContents);
			}
			else
				base.WndProc(ref m);
		}
		protected override void WndProc(ref Message m) {
			if (m.Msg == 0x0112)		// WM_SYSCOMMAND
				WmSysCommand(ref m);
			else if (m.Msg == 0x0214)	// WM_SIZING
				WmSizing(ref m);
			else
				base.WndProc(ref m);
		}
		public virtual Key GetHelpContext() {
			return null;
		}
		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			if (Visible)
				Application.ApplicationExecution.AddVisibleForm(this);
			else
				Application.ApplicationExecution.RemoveVisibleForm(this);
		}
		#endregion Window message handling
		#region Modal Implementation
		// For this class we must ensure that the focus remains with top-level (visible) modal children.

		private Form modalChildForm {
			get {
				return pmodalChildForm;
			}
			set {
				if (pmodalChildForm != null)
					pmodalChildForm.pmodalParentForm = null;
				pmodalChildForm = value;
				if (pmodalChildForm != null)
					pmodalChildForm.pmodalParentForm = this;
				// Only the form with no modal child stays enabled; every ancestor in the chain
				// gets disabled and shows the waiting cursor and tip.
				DisablerLinerObject.IsModalChildmostForm = value == null;
			}
		}
		private Form modalChildmostForm {
			get {
				Form child = this;
				while (child.modalChildForm != null)
					child = child.modalChildForm;
				return child;
			}
		}
		private Form modalParentForm {
			get {
				return pmodalParentForm;
			}
		}
		private Form modalParentmostForm {
			get {
				Form parent = this;
				while (parent.modalParentForm != null)
					parent = parent.modalParentForm;
				return parent;
			}
		}
		public void ShowForm(Form owner) {
			Owner = owner;
			Show();
		}
		public void ShowModal(Form owner) {
			if (owner == null) {
				this.ShowForm(null);
				return;
			}
			try {
				// The owner is linked before the form is shown; if showing fails the link is
				// undone, otherwise the owner would stay disabled.
				owner.modalChildForm = this;
				previousWindowState = WindowState;
				// Remembers a non-minimized state so ShowAndActivate can restore ancestors to it
				// later.
				unMinimizedWindowState = previousWindowState == FormWindowState.Minimized ? FormWindowState.Normal : previousWindowState;
				ShowForm(owner);
			}
			catch {
				owner.modalChildForm = null;
				throw;
			}
		}
		/// <summary>
		/// Ensures that the parentmost window is visible
		/// and then activates the childmost form.
		/// </summary>
		public void ShowAndActivate() {
			if (WindowState == FormWindowState.Minimized || !Visible)
				modalParentmostForm.WindowState = modalParentmostForm.unMinimizedWindowState;
			modalChildmostForm.Activate();
		}
		protected override void OnActivated(System.EventArgs e) {
			base.OnActivated(e);
			if (modalChildForm != null) {
				// Removing first keeps at most one Idle subscription however often the form is
				// activated.
				System.Windows.Forms.Application.Idle -= IdleAfterActivate; // make sure the handler is registered only once
				System.Windows.Forms.Application.Idle += IdleAfterActivate;
			}
		}
		protected override void OnDeactivate(System.EventArgs e) {
			base.OnDeactivate(e);
			System.Windows.Forms.Application.Idle -= IdleAfterActivate;
		}
		/// <summary>
		/// Handing activation to the modal child at idle, rather than inside OnActivated, lets the
		/// parent's own activation finish first.
		/// </summary>
		private void IdleAfterActivate(object sender, System.EventArgs e) {
			if (modalChildForm != null)
				modalChildmostForm.Activate();
			System.Windows.Forms.Application.Idle -= IdleAfterActivate;
		}
		protected override void OnResize(System.EventArgs e) {
			base.OnResize(e);
			if (WindowState == previousWindowState)
				return;
			// Minimizing any form in a modal chain minimizes its deepest child and hides the
			// ancestors, leaving one taskbar entry.
			if (WindowState == FormWindowState.Minimized) {
				// When minimizing, we favour hiding all modal parent forms over trying to keep the lowest child visible in the taskbar,
				// but only if it has no child of its own (thus it is not a recursive thing).
				if (modalChildForm != null)
					modalChildmostForm.WindowState = FormWindowState.Minimized;
				else
					for (Form form = this; form.modalParentForm != null; form = form.modalParentForm)
						form.modalParentForm.Visible = false;
			}
			else {
				unMinimizedWindowState = WindowState;
				if (previousWindowState == FormWindowState.Minimized)
					// unminimize all ancestors after setting them to the visible state
					for (Form form = modalParentForm; form != null; form = form.modalParentForm) {
						form.Visible = true;
						form.WindowState = form.unMinimizedWindowState;
					}
			}
			previousWindowState = WindowState;
		}
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			// A user close of a form that still has a modal child is refused, so the chain cannot
			// be broken from the middle.
			if ((e.CloseReason == CloseReason.UserClosing) && (modalChildForm != null))
				e.Cancel = true;
		}

		protected override void OnClosed(System.EventArgs e) {
			base.OnClosed(e);
			Form child = modalChildForm;
			Form parent = modalParentForm;
			if (parent != null) {
				// Closing a form in the middle of a chain joins its parent directly to its child.
				parent.modalChildForm = child;
				pmodalChildForm = null;
				if (child == null && WindowState == FormWindowState.Minimized) {
					// Make sure the parent shows up in the taskbar so the user has a way to undo the minimizing
					parent.Visible = true;
					parent.WindowState = FormWindowState.Minimized;
				}
			}
			else if (child != null)
				modalChildForm = null;
			Application.ApplicationExecution.RemoveVisibleForm(this);
		}
		protected override void OnLoad(System.EventArgs e) {
			// We do the centering here explicitly as forms have not always been centered on the screen as promised
			// even though the StartPosition is set to CenterScreen.
			if (StartPosition == FormStartPosition.CenterScreen)
				CenterToScreen();
			base.OnLoad(e);
		}
		public void StartRelativeToOwner(Form owner) {
			if (owner == null)
				return;
			StartPosition = FormStartPosition.Manual;
			Point upperLeft = owner.Location;
			upperLeft.Offset(30, 30);
			Location = upperLeft;
		}

		#endregion Modal Implementation

		/// <summary>
		/// These static managers are created once per process and install application-wide message
		/// filters serving every Form.
		/// </summary>
		static Form() {
			new TipManager();
			new ContextMenuManager();
			new MouseWheelRedirector();
		}
		#region Library and Class definitions
		#region Tip-show(ing/n) "manager" support

		private class MouseWheelRedirector : IMessageFilter, IDisposable {
			public MouseWheelRedirector() {
				System.Windows.Forms.Application.AddMessageFilter(this);
			}
			public void Dispose() {
				System.Windows.Forms.Application.RemoveMessageFilter(this);
			}
			public bool PreFilterMessage(ref Message m) {
				// Returning true drops the original message, so the wheel acts on the window under
				// the pointer, not the focused one.
				if (m.Msg == WinUser.WM_MOUSEWHEEL) { // WM_MOUSEWHEEL will be sent to the focus window, not the window the cursor is over, so need to redirect it
					IntPtr window = WinUser.WindowFromPoint(WinUser.POINT.FromLParam(m.LParam));
					if (window != IntPtr.Zero)
						WinUser.SendMessage(window, m.Msg, m.WParam, m.LParam);
					return true;	// filter out the message going to the original window as we've now redirected it
				}
				return false;
			}
		}

		public partial class TipDisplay : System.Windows.Forms.Control {
			static TipDisplay() {
				TheOnlyToolId = new IntPtr(42);
				maxTipLength = new IntPtr(300);
			}
			public TipDisplay() {
				SetStyle(ControlStyles.UserPaint, false);
				CreateHandle();
				WinUser.SendMessage(hRef, WinUser.TTM_SETMAXTIPWIDTH, WinUser.zeroIntPtr, maxTipLength);
			}

			protected override void CreateHandle() {
				CommCtrl.InitCommonControlsEx(new CommCtrl.INITCOMMONCONTROLSEX() { dwICC = CommCtrl.ICC_TAB_CLASSES });
				base.CreateHandle();
			}

			protected override CreateParams CreateParams {
				get {
					CreateParams createParams = new CreateParams();
					createParams.Parent = IntPtr.Zero;
					createParams.ClassName = GeneralKeyBuilder.I("tooltips_class32");
					createParams.Style = CommCtrl.TTS_ALWAYSTIP;
					createParams.Style |= CommCtrl.TTS_NOPREFIX;
					createParams.ExStyle = 0;
					createParams.Caption = null;
					return createParams;
				}
			}

			public void ShowTip(Point p, Key tiptext, System.Windows.Forms.Form tippingForm) {
				AddAndShowTool(p, tiptext == null ? null : tiptext.Translate(), tippingForm);
			}

			public void HideTip() {
				HideAndDelTool();
			}
			private bool AddAndShowTool(Point p, string tiptext, System.Windows.Forms.Form tippingForm) {
				CommCtrl.TOOLINFO tool = NewTOOLINFO();
				tool.lpszText = tiptext;
				tool.uFlags |= CommCtrl.TTF_TRACK | CommCtrl.TTF_ABSOLUTE | CommCtrl.TTF_TRANSPARENT;

				if (tippingForm != null && tippingForm.RightToLeft == RightToLeft.Yes)
					tool.uFlags |= CommCtrl.TTF_RTLREADING;

				// Track-mode tips are positioned by TTM_TRACKPOSITION rather than following the
				// pointer; TTM_ADDTOOL fails with zero, and then nothing is shown.
				bool result = CommCtrl.SendMessage(hRef, CommCtrl.TTM_ADDTOOL, 0, ref tool) != 0;
				if (result) {
					WinUser.SendMessage(hRef, WinUser.TTM_ACTIVATE, WinUser.oneIntPtr, WinUser.zeroIntPtr);
					WinUser.SendMessage(hRef, WinUser.TTM_TRACKPOSITION, WinUser.zeroIntPtr, new IntPtr(
						PositionToolTipForDisplay(p)));
					CommCtrl.SendMessage(hRef, CommCtrl.TTM_TRACKACTIVATE, 1, ref tool);
				}
				return result;
			}
			private long PositionToolTipForDisplay(Point mousePointer) {
				Point tooltipLocation = new Point(mousePointer.X, mousePointer.Y);
				if (Cursor.Current != null) {
					// The ToolTip window is not intended to overlap with the mouse pointer, so we move the tooltip down
					// by roughly the height of the cursor.
					tooltipLocation.Offset(0, Cursor.Current.Size.Height - 9);
				}
				return WinUser.POINT.ToLParam(tooltipLocation);
			}

			private void HideAndDelTool() {
				if (!IsHandleCreated)
					return;

				CommCtrl.TOOLINFO tool = NewTOOLINFO();
				tool.lpszText = null;

				CommCtrl.SendMessage(hRef, CommCtrl.TTM_TRACKACTIVATE, 0, ref tool);
				CommCtrl.SendMessage(hRef, CommCtrl.TTM_DELTOOL, 0, ref tool);
				WinUser.SendMessage(hRef, WinUser.TTM_ACTIVATE, WinUser.zeroIntPtr, WinUser.zeroIntPtr);
			}

			/// <summary>
			/// All tips share one tool id, so HideAndDelTool finds and removes whichever tip was
			/// last added.
			/// </summary>
			private CommCtrl.TOOLINFO NewTOOLINFO() {
				return new CommCtrl.TOOLINFO {
					cbSize = Marshal.SizeOf(typeof(CommCtrl.TOOLINFO)),
					hwnd = IntPtr.Zero,
					hinst = IntPtr.Zero,
					uId = TheOnlyToolId
				};
			}

			private nint hRef { get { return Handle; } }
		}

		public partial class TipManager : IMessageFilter, IDisposable {
			static TipManager() {
				HoverTime = 0;
				ShowTime = 5000;
				int X = 0, Y = 0;
				WinUser.SystemParametersInfo(WinUser.SPI_GETMOUSEHOVERTIME, 0, ref HoverTime, 0);
				WinUser.SystemParametersInfo(WinUser.SPI_GETMOUSEHOVERWIDTH, 0, ref X, 0);
				WinUser.SystemParametersInfo(WinUser.SPI_GETMOUSEHOVERHEIGHT, 0, ref Y, 0);
				HoverBoxSize = new Size(X, Y);
			}
			public TipManager() {
				ToolTipControl = new TipDisplay();
				HoverTimer = new Timer();
				HoverTimer.Tick += HoverTimeExpire;
				HoverTimer.Stop();
				HoverTimer.Interval = HoverTime;
				ShowTimer = new Timer();
				ShowTimer.Tick += ShowTimeExpire;
				ShowTimer.Stop();
				ShowTimer.Interval = ShowTime;
				System.Windows.Forms.Application.AddMessageFilter(this);
			}
			public void Dispose() {
				System.Windows.Forms.Application.RemoveMessageFilter(this);
			}
			public bool PreFilterMessage(ref Message m) {
				System.Windows.Forms.Control recipient = System.Windows.Forms.Control.FromHandle(m.HWnd);
				// A null recipient means the message has no window handle of this application, and
				// it is passed on untouched.
				if (recipient == null)
					// This is how non-window messages appear (including the WM_QUIT that normally caused the app to run and terminate)
					return false;

				switch (m.Msg) {
					case WinUser.WM_MOUSEMOVE:
						WmMouseMove(ref m, recipient);
						break;
					case WinUser.WM_MOUSELEAVE:
						WmMouseLeave(ref m);
						break;
				}
				return false;
			}

			private void WmMouseLeave(ref Message m) {
				ResetCurrentTool();
			}

			private void WmMouseMove(ref Message m, System.Windows.Forms.Control mouseMessageRecipientWindow) {
				DoPositionBasedTransitions(mouseMessageRecipientWindow, new Point((int)m.LParam));
			}

			#region HoverTime and ShowTime expiry methods

			private void HoverTimeExpire(object sender, System.EventArgs e) {
				if (State == StateValues.HoverWaiting)
					ShowTip();
			}
			private void ShowTimeExpire(object sender, System.EventArgs e) {
				if (State == StateValues.ShowingToolTip)
					ExpireTip();
			}
			#endregion HoverTime and ShowTime expiry methods

			#region Position-Change Handler
			//  We find the tool under the mouse as we get Mouse Move events, and we decide on which direction we should go
			//  based on whether the tool changed or the mouse left the hover rectangle.
			private void DoPositionBasedTransitions(System.Windows.Forms.Control mouseMessageRecipientWindow, Point windowPoint) {
				Point screenCoords = mouseMessageRecipientWindow.PointToScreen(windowPoint);
				// Now find what top level window the mouse is over.
				System.Windows.Forms.Control topCont = mouseMessageRecipientWindow.TopLevelControl;
				System.Windows.Forms.Form tippingForm = topCont as System.Windows.Forms.Form;
				if (tippingForm == null || !tippingForm.Enabled) {
					// Not over a top-level form, or its disabled for modality, so don't want anything to do with it
					ResetCurrentTool();
					return;
				}
				IntPtr currentContHandle = topCont.Handle;

				// We walk down the heirarchy of contained controls looking for the smallest enclosing child control that provides a tool.
				IntPtr childCont;	// handle to child container
				System.Windows.Forms.Control childContC;
				IDisablerProperties currentTool = null;
				ITopLevelControl currentTopContTip;
				IPositionDependentTipProvider currentPDTipCont;
				IDisablerProperties currentPDTipContProps;
				IDisablerProperties currentTLContProps;
				// Descends from the top-level window towards the deepest child under the pointer;
				// a position-dependent provider or a disabled control stops the descent, so the
				// innermost reason for being blocked wins.
				for (; ; ) {
					Point childContPoint = topCont.PointToClient(screenCoords);
					currentPDTipCont = (topCont as IPositionDependentTipProvider);
					if (currentPDTipCont != null) {
						currentPDTipContProps = currentPDTipCont.CheckSubTip(ref childContPoint);
						if (currentPDTipContProps != null) {
							currentTool = currentPDTipContProps;
							break;
						}
					}
					currentTopContTip = (topCont as ITopLevelControl);
					if (currentTopContTip != null) {
						currentTLContProps = currentTopContTip.DisablerProperties;
						if (currentTLContProps != null) {
							currentTool = currentTLContProps;
							// Found a DisablerProperties on the top-level; stop here iff the control is disabled.
							if (!currentTLContProps.Enabled)
								break;
						}
					}
					// Not a top-level control, so a disabled control ends the search
					else if (!topCont.Enabled)
						break;

					childCont = WinUser.ChildWindowFromPointEx(currentContHandle, childContPoint.X, childContPoint.Y, WinUser.CWP_SKIPINVISIBLE);
					// ChildWindowFromPointEx returns the parent itself when no child holds the
					// point, which ends the descent.
					if (childCont == currentContHandle || childCont == IntPtr.Zero)
						// Already at the bottom of the heirarchy, or did not find a containing child.
						break;
					childContC = System.Windows.Forms.Control.FromHandle(childCont);
					// Test for children that are windows and not controls.
					if (childContC == null)
						break;
					// Descend down for another iteration
					topCont = childContC;
					currentContHandle = childCont;
				}
				IDisablerProperties newTool = currentTool;

				// A different tool, including none, replaces the current one; without this reset a
				// tip could stay up for a control the pointer has left.
				if (State != StateValues.None && CurrentTool != newTool) {
					// We thought we had a Tool, but we found there's a different winner, so if there is a visible Tip that must go away too.
					ResetCurrentTool();
				}
				else if (!HoverRectangle.Contains(screenCoords)) {
					if (State == StateValues.HoverWaiting)
						ResetCurrentTool();
					else if (State == StateValues.ShowingToolTip)
						ExpireTip();
				}
				// DoneShowingTip is not None, so an expired tip is not shown again until the
				// pointer leaves the hover box or the tool changes.
				if (State == StateValues.None && newTool != null)
					SetCurrentTool(newTool, tippingForm, screenCoords);
			}
			#endregion Position-Change Handler
			#region State-transition in response to other events
			private void StopAllTimers() {
				HoverTimer.Stop();
				ShowTimer.Stop();
			}
			private void ResetCurrentTool() {
				StopAllTimers();
				StateValues prevState = State;
				State = StateValues.None;
				if (CurrentTool != null) {
					if (prevState == StateValues.ShowingToolTip)
						ToolTipControl.HideTip();
					CurrentTool = null;
					CurrentToolForm = null;
				}
			}
			private void SetCurrentTool(IDisablerProperties currentTool, System.Windows.Forms.Form currentToolForm, Point screenCoords) {
				StopAllTimers();
				CurrentTool = currentTool;
				CurrentToolForm = currentToolForm;
				// The hover box is centred on the pointer, e.g. a 4x4 box around (100,200) spans x
				// 98..101 and y 198..201; leaving it cancels a pending tip or expires a shown one.
				HoverRectangle = new Rectangle(screenCoords.X - HoverBoxSize.Width / 2, screenCoords.Y - HoverBoxSize.Height / 2, HoverBoxSize.Width, HoverBoxSize.Height);
				State = StateValues.HoverWaiting;
				// Each (re)selected tool restarts the hover wait; the tip appears only if the
				// pointer stays inside HoverRectangle until HoverTimer fires.
				HoverTimer.Start();
			}
			private void ShowTip() {
				StopAllTimers();
				State = StateValues.ShowingToolTip;
				ToolTipControl.ShowTip(HoverRectangle.Location, CurrentTool.Tip, CurrentToolForm);
				ShowTimer.Start();
			}
			private void ExpireTip() {
				StopAllTimers();
				State = StateValues.DoneShowingTip;
				ToolTipControl.HideTip();
			}
			#endregion State-transition in response to other events
		}
		#endregion Tip-support

		#region Context Menu support
		public partial class ContextMenuManager : IMessageFilter, IDisposable {
			public bool PreFilterMessage(ref Message m) {
				System.Windows.Forms.Control recipient = System.Windows.Forms.Control.FromHandle(m.HWnd);
				if (recipient == null)
					// This is how non-window messages appear (including the WM_QUIT that normally caused the app to run and terminate)
					return false;

				switch (m.Msg) {
					// Right-button down is consumed so controls do not also handle it; the menu is
					// built on button up.
					case WinUser.WM_RBUTTONDOWN:
						return true;

					case WinUser.WM_RBUTTONUP:
						WmRButtonUp(ref m, recipient);
						return true;

					case WinUser.WM_CONTEXTMENU:
						WmContextMenu(ref m, recipient);
						return true;
				}
				return false;
			}
			public ContextMenuManager() {
				System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);
				System.Windows.Forms.Application.AddMessageFilter(this);
			}
			public void Dispose() {
				System.Windows.Forms.Application.RemoveMessageFilter(this);
				System.Windows.Forms.Application.Idle -= new EventHandler(Application_Idle);
			}

			private void WmRButtonUp(ref Message m, System.Windows.Forms.Control recipient) {
				ShowContextMenu(ref m, recipient);
			}

			private void WmContextMenu(ref Message m, System.Windows.Forms.Control recipient) {
				ShowContextMenu(ref m, recipient);
			}
			private void ShowContextMenu(ref Message m, System.Windows.Forms.Control recipient) {
				if (recipient == null)
					return;
				Point showLocation;
				bool shortcutMenu;
				// An LParam of -1 means the menu came from the keyboard, so it opens at the centre
				// of the control without a pointer position.
				if ((int)m.LParam == -1) {
					shortcutMenu = false;
					Size clientSize = recipient.ClientSize;
					showLocation = new Point(clientSize.Width / 2, recipient.ClientSize.Height / 2);
				}
				else {
					shortcutMenu = true;
					showLocation = new Point((int)m.LParam);
				}

				DisposeLastContextMenu();
				LastContextMenu = new ContextMenu();

				// Walk up the parents providing context menu additions.
				System.Windows.Forms.Control contProv = recipient;
				Point p = recipient.PointToScreen(showLocation);
				// A contributor's exception does not stop the others; it is reported only when no
				// items were produced at all.
				Exception delayedUnhandled = null;
				while (true) {
					IContextMenuContributor ol = contProv as IContextMenuContributor;
					if (ol != null) {
						try {
							if (shortcutMenu)
								ol.ContributeMenuItems(contProv.PointToClient(p), LastContextMenu.MenuItems);
							else
								ol.ContributeMenuItems(LastContextMenu.MenuItems);
						}
						catch (Exception exc) {
							delayedUnhandled = exc;
						}
					}
					System.Windows.Forms.Control parent = contProv.Parent;
					if ((contProv = parent) == null)
						break;
				}
				if (LastContextMenu.MenuItems.Count > 0) {
					LastContextMenu.ShowWithTips(recipient, showLocation);
				}
				else {
					DisposeLastContextMenu();
					if (delayedUnhandled != null)
						Dalsavik.Libraries.Application.Instance.DisplayError(new GeneralException(delayedUnhandled, KB.K("An error occurred while generating the menu items")));
				}
			}
			private void DisposeLastContextMenu() {
				if (LastContextMenu != null) {
					LastContextMenu.Dispose();
					LastContextMenu = null;
				}
			}
			/// <summary>
			/// The last menu is disposed at the next idle after it closes, so each menu lives only
			/// until it is dismissed.
			/// </summary>
			private void Application_Idle(object sender, EventArgs e) {
				DisposeLastContextMenu();
			}
		}
		#endregion Context Menu support
		#endregion Library and Class definitions

	}
}
