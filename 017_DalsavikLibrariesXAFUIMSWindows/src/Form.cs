using System;
using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
    /// <summary>
    /// Summary description for Form.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public partial class Form : System.Windows.Forms.Form, IStyledObject, ITopLevelControl, IArrangeableProvider, ISingleContainer, IContainer, UIForm, IRawUIObject
    {
        /// <summary>
        /// Static so one tooltip window and timer pair serves every form.
        /// </summary>
        private static TipManager TipDisplayManager;
        /// <summary>
        /// Each manager installs an application-wide message filter. Constructing them once here
        /// keeps each filter from being added more than once.
        /// </summary>
        static Form()
        {
            // Install the Tip manager.
            TipDisplayManager = new TipManager();
            new ContextMenuManager();
            new MouseWheelRedirector();
        }

        public Form(IContainable initialContents)
        {
            // The disabling of our liner gets no special attention from the container arranger nor the
            // Dock properties. The liner is docked so it will be the width of the form, however
            // it will use whatever height is required.
            Controls.Add(new DisablerLiner(this));
            // The liner must already be in Controls before contents are placed in it.
            SetFormContents(initialContents);
            Application.IGUIApplicationIdentification idquery = Application.Instance.QueryInterface<Application.IGUIApplicationIdentification>();
            if (idquery != null)
                Icon = idquery.DefaultFormIcon;
        }

#region Creation control
        /// <summary>
        /// Replaces the control collection with one that holds only the liner.
        /// </summary>
        protected override System.Windows.Forms.Control.ControlCollection CreateControlsInstance()
        {
            return new SingletonControlCollection(this);
        }
#endregion Creation control

#region Help
        private ICommand pContextHelpCommand;
        public ICommand ContextHelpCommand
        {
            get
            {
                if (pContextHelpCommand == null)
                    pContextHelpCommand = new CallDelegateCommand(KB.K("Help (F1)"), delegate ()
                    {
                        try
                        {
                            // A null topic means no help is available, and F1 does nothing.
                            string topic = GetHelpContext();
                            if (topic != null)
                                Application.Instance.GetInterface<Application.IHelp>().ShowTopic(topic);
                        }
                        catch (GeneralException ex)
                        {
                            Application.Instance.DisplayError(ex);
                        }
                    }
                                                    );
                return pContextHelpCommand;
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys.LButton | Keys.Back has the same value as Keys.Tab, so this matches Ctrl+Tab
            // and, with Shift masked off, Ctrl+Shift+Tab. The keystroke is forwarded to a tab
            // control even when focus sits in an unrelated control.
            if ((keyData & ~Keys.Shift) == (Keys.LButton | Keys.Back | Keys.Control))
            {
                System.Windows.Forms.Control sourceCtrl = FromHandle(msg.HWnd);
                // A tab control inside the focused control takes precedence. Otherwise the search
                // moves outward through later siblings and ancestors. If neither finds one, the
                // key falls through to the base handling.
                System.Windows.Forms.Control tabCtrl = Form.FindFirstContainedTabControl(sourceCtrl) ?? Form.FindNextTabControl(sourceCtrl);
                if (tabCtrl != null)
                {
                    // Transfer the message to the tabCtrl to let it do the right thing.
                    WinUser.SendMessage(tabCtrl.Handle, msg.Msg, msg.WParam, msg.LParam);
                    return true;
                }
            }
            // Mono runs a shown menu in a loop of its own that hands the menu's keys to the focused control: the base passes
            // them to the menu, and they go no further (Escape or Enter closing it went on to the form's cancel or default button).
            return base.ProcessCmdKey(ref msg, keyData) || MenuShown;
        }
        /// <summary>
        /// A ContextMenu is shown over this form (set by ContextMenu.ShowWithTips).
        /// </summary>
        internal bool MenuShown;
        /// <summary>
        /// Depth-first search in Controls order for the first TabControl. A disabled or hidden
        /// control prunes its whole subtree, so a tab page that can't be seen is never chosen. The
        /// control passed in may itself be returned.
        /// </summary>
        private static System.Windows.Forms.Control FindFirstContainedTabControl(System.Windows.Forms.Control ctrl)
        {
            if (!ctrl.Enabled || !ctrl.Visible)
                return null;
            if (ctrl is TabControl)
                return ctrl;
            foreach (System.Windows.Forms.Control ch in ctrl.Controls)
            {
                System.Windows.Forms.Control found = FindFirstContainedTabControl(ch);
                if (found != null)
                    return found;
            }
            return null;
        }
        /// <summary>
        /// Walks up from ctrl. At each level it returns an enclosing TabControl, or the first
        /// usable TabControl inside a sibling that comes after ctrl in its parent's Controls. ctrl
        /// is moved up one level per pass, so the loop ends at the top-level control. Earlier
        /// siblings are never searched.
        /// </summary>
        private static System.Windows.Forms.Control FindNextTabControl(System.Windows.Forms.Control ctrl)
        {
            for (System.Windows.Forms.Control parent = ctrl.Parent; parent != null; parent = ctrl.Parent)
            {
                if (parent is TabControl)
                    return parent;
                for (int i = parent.Controls.IndexOf(ctrl) + 1; i < parent.Controls.Count; ++i)
                {
                    System.Windows.Forms.Control found = FindFirstContainedTabControl(parent.Controls[i]);
                    if (found != null)
                        return found;
                }
                ctrl = parent;
            }
            return null;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // F1 runs context help and still goes to base handling, so the key is not consumed.
            if (keyData == Keys.F1)
                ContextHelpCommand.Execute();
            return base.ProcessDialogKey(keyData);
        }
#endregion Help

        #region IStyledObject implementation
        private IStyle pNetStyle;
        public void OnParentStyleChanged()
        {
            //No real parent
        }
        protected void OnNetStyleChanged()
        {
            // Perform the default method to apply any style facets
            // Inform any contained children
            foreach (object c in Controls)
            {
                // Children that implement IControl re-read their style from this form.
                if (c is IControl)
                    ((IControl)c).OnParentStyleChanged();
            }
            IStyle s = NetStyle;
            if (s != null)
                HonourStyle(s.Facets[StyleFacet]);
        }
        public IStyle Style
        {
            get
            {
                return pNetStyle;
            }
            set
            {
                IStyle oldStyle = pNetStyle;
                pNetStyle = value;
                if (pNetStyle != oldStyle)
                    OnNetStyleChanged();
            }
        }

        public virtual string StyleFacet
        {
            // The facet name is a fixed key and is not translated.
            [return: Invariant]
            get
            {
                return "Form.Control";
            }
        }
        public virtual IStyle NetStyle
        {
            get
            {
                return pNetStyle;
            }
        }
        protected virtual void HonourStyle(IFacet netFacet)
        {
            BackColor = (Color)netFacet.Properties["Control.Background"];
        }
        #endregion IStyledObject implementation
        #region Arrangement
        private Arrangeable arranger;
        private bool InResizeBeforeArrange;
        private bool RearrangeToPreferredSize = true;

        /// <summary>
        /// Provided privately for UIForm control classes.
        /// </summary>
        public Arrangeable Arranger
        {
            get
            {
                if (arranger == null)
                {
                    // Created lazily. Subscribing to InfoChanged means any change in content
                    // requirements schedules a rearrange.
                    arranger = ContainerArrangerCreate.TopLeftOverlay(this);
                    ((MSWindowsContainerHelper)Arranger).InfoChanged += Arranger_InfoChanged;
                }
                return arranger;
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The caption width takes part in the minimum size, so a text change invalidates the
            // arranger information.
            Arranger.InvalidateArrangerInformation();
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!InResizeBeforeArrange)
                ScheduleRearrange();
        }
        /// <summary>
        /// Clamps a proposed outer size, first to the arranger's Minimum/Maximum and then to OS
        /// limits. The OS limits win where the two conflict. The minimum width also leaves room for
        /// the caption text. Example: an arranger minimum of 200x100 with a caption measuring 80x15
        /// and a system minimum track size of 136x39 gives an OS minimum of 216x54. The result is
        /// at least 216 wide and 100 high.
        /// </summary>
        private Size LimitToAllowedSize(Size suggestedSize)
        {
            // The sizes are in render-independent units, so adjust according to current measurements
            ArrangerInformation info = Arranger.Info;

            if (Dalsavik.Libraries.Drawing.Distance.FromHorizontal(suggestedSize) < info.Horizontal.Minimum)
                suggestedSize.Width = (int)info.Horizontal.Minimum;
            else if (Dalsavik.Libraries.Drawing.Distance.FromHorizontal(suggestedSize) > info.Horizontal.Maximum)
                suggestedSize.Width = (int)info.Horizontal.Maximum;
            if (Dalsavik.Libraries.Drawing.Distance.FromVertical(suggestedSize) < info.Vertical.Minimum)
                suggestedSize.Height = (int)info.Vertical.Minimum;
            else if (Dalsavik.Libraries.Drawing.Distance.FromVertical(suggestedSize) > info.Vertical.Maximum)
                suggestedSize.Height = (int)info.Vertical.Maximum;

            // This code is clumsy but uses system metrics handling device--and DPI--independent pixel sizes.
            Size minOSAllowedSize, maxOSAllowedSize;
            using (var g = Control.CreateGraphicsForMetrics(this))
            {
                minOSAllowedSize = Size.Ceiling(g.MeasureString(Text, Font)) + SystemInformation.MinWindowTrackSize;
            }

            maxOSAllowedSize = SystemInformation.MaxWindowTrackSize;
            // The maximum height is also capped to the working area, so a tall preferred size
            // never pushes the form under the taskbar.
            maxOSAllowedSize.Height = Math.Min(maxOSAllowedSize.Height, SystemInformation.WorkingArea.Size.Height);
            if (suggestedSize.Width > maxOSAllowedSize.Width)
                suggestedSize.Width = maxOSAllowedSize.Width;
            else if (suggestedSize.Width < minOSAllowedSize.Width)
                suggestedSize.Width = minOSAllowedSize.Width;

            if (suggestedSize.Height > maxOSAllowedSize.Height)
                suggestedSize.Height = maxOSAllowedSize.Height;
            else if (suggestedSize.Height < minOSAllowedSize.Height)
                suggestedSize.Height = minOSAllowedSize.Height;
            return suggestedSize;
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The size may have already been set by our owner and it may be preferable to keep that.
            // At this point, OK to adjust as necessary.
            ResizeToPreferredSize();
        }
        protected virtual Size InitialPreferredSize
        {
            get
            {
                // A proxy-supplied initial size takes precedence. Otherwise the arranger's
                // preferred size is used, and also when the proxy returns null.
                return Proxy?.InitialPreferredSize ?? Arranger.Info.Preferred;
            }
        }
        /// <summary>
        /// Causes OnIdle to bother rearranging. The Resize should <em>not</em> set Rearrange combined with RearrangeToPreferredSize.
        /// </summary>
        public void ResizeToPreferredSize()
        {
            RearrangeToPreferredSize = true;
            ScheduleRearrange();
        }
        private void Arranger_InfoChanged()
        {
            ScheduleRearrange();
        }
        private void ScheduleRearrange()
        {
            // We do the rearrange in an idle callback so we don't break the arrange-cycle whereby Info is being recomputed.
            //  Among other things, this keeps us out of recursion and allows properties needed to compute the size to be
            //  effectively visible.
            Application.Instance.GetInterface<IIdleCallback>().ScheduleIdleCallback(RearrangeIdentity,
                delegate
                {
                    // The form can be disposed between scheduling and idle, for example when it
                    // closes during the same message loop pass.
                    if (IsDisposed)
                        return; // We're in the midst of closing and while we're in OnIdle we happened to get here.
                    switch (this.WindowState)
                    {
                        default:
                            break;
                        case System.Windows.Forms.FormWindowState.Normal:
                            // A pending ResizeToPreferredSize sizes the form from
                            // InitialPreferredSize. Otherwise the current size is only re-clamped.
                            // Either way the flag is cleared, so the preferred size is applied
                            // once per request and a later user resize is not overridden.
                            Size sz = this.LimitToAllowedSize(this.RearrangeToPreferredSize ? InitialPreferredSize : Size);
                            this.RearrangeToPreferredSize = false;
                            if (sz != Size)
                            {
                                try
                                {
                                    // InResizeBeforeArrange stops OnSizeChanged from scheduling
                                    // another rearrange for a resize this callback makes itself.
                                    // The finally clears it even if setting Size throws, so later
                                    // user resizes are still noticed.
                                    this.InResizeBeforeArrange = true;
                                    this.Size = sz;
                                }
                                finally
                                {
                                    this.InResizeBeforeArrange = false;
                                }
                            }
                            ((ArrangingContainer)Arranger).Arrange();
                            break;
                        case System.Windows.Forms.FormWindowState.Maximized:
                            ((ArrangingContainer)Arranger).Arrange();
                            break;
                        case System.Windows.Forms.FormWindowState.Minimized:
                            ArrangerInformation info = Arranger.Info;
                            break;
                    }
                }
            );
        }
        // Pull these out so we don't have to compute them every time
        private readonly object RearrangeIdentity = string.Copy(KB.I("RearrangeForm"));
        #endregion Arrangement
        #region Override of WM_SIZING to prevent resize below a specified minimum (as specified, by the Arranger)
        /// <summary>
        /// Handles WM_SIZING while the user drags a border. The rectangle is clamped, and only the
        /// edge being dragged moves to absorb the difference. WParam names that edge. The opposite
        /// edge stays where the user left it.
        /// </summary>
        private void WmSizing(ref Message m)
        {
            WinUser.RECT wRect = (WinUser.RECT)m.GetLParam(typeof(WinUser.RECT));
            Rectangle r = wRect.ToRectangle();
            Size sz = LimitToAllowedSize(r.Size);
            if (sz.Width != r.Width)
            {
                switch ((int)m.WParam)
                {
                    default:
                        break;
                    case WinUser.WMSZ_LEFT:
                    case WinUser.WMSZ_TOPLEFT:
                    case WinUser.WMSZ_BOTTOMLEFT:
                        // Moving the left edge left by the shortfall widens the rectangle.
                        // Example: r is 150 wide and the clamp is 200, so left moves 50 left. A
                        // negative difference shrinks the rectangle instead.
                        wRect.left = wRect.left - (sz.Width - r.Width);
                        break;
                    case WinUser.WMSZ_RIGHT:
                    case WinUser.WMSZ_TOPRIGHT:
                    case WinUser.WMSZ_BOTTOMRIGHT:
                        wRect.right = wRect.right + (sz.Width - r.Width);
                        break;
                }
            }
            if (sz.Height != r.Height)
            {
                switch ((int)m.WParam)
                {
                    default:
                        break;
                    case WinUser.WMSZ_TOP:
                    case WinUser.WMSZ_TOPLEFT:
                    case WinUser.WMSZ_TOPRIGHT:
                        wRect.top = wRect.top - (sz.Height - r.Height);
                        break;
                    case WinUser.WMSZ_BOTTOM:
                    case WinUser.WMSZ_BOTTOMLEFT:
                    case WinUser.WMSZ_BOTTOMRIGHT:
                        wRect.bottom = wRect.bottom + (sz.Height - r.Height);
                        break;
                }
            }
            // The adjusted rectangle is written back into the same lParam buffer. A result of TRUE
            // tells Windows the rectangle was changed.
            System.Runtime.InteropServices.Marshal.StructureToPtr(wRect, m.LParam, true);
            m.Result = new IntPtr(1);
        }
        #endregion Override of WM_SIZING to prevent resize below a specified minimum (as specified, by the Arranger)

        #region Implementation of UIForm
        private IBasicDataControl pMenuTipLocation;
        /// <summary>
        /// Set (at most) once to the control in which we show the tips about the Menu items.
        /// </summary>
        public IBasicDataControl MenuTipLocation
        {
            set
            {
                pMenuTipLocation = value;
                // Only a string-typed data control can take translated tip text. Any other value
                // is dropped and menu tips are disabled.
                if (pMenuTipLocation != null && !(pMenuTipLocation.TypeInfo is TypeInfo.StringTypeInfo))
                    pMenuTipLocation = null;
            }
        }

        /// <summary>
        /// Returns false when no tip location is set, so the caller can fall back to other tip
        /// handling. A null tip clears the tip field.
        /// </summary>
        internal virtual bool ShowMenuTip(Key tip, Point screenPoint)
        {
            // Show the tip, if possible
            if (pMenuTipLocation != null)
            {
                pMenuTipLocation.Value = tip?.Translate();
                TipDisplayManager.ChangeToolTip(tip, this, screenPoint);
                return true;
            }
            return false;
        }
        internal object SaveMenuTipOriginalContents()
        {
            return pMenuTipLocation?.Value;
        }
        internal void RestoreMenuTipOriginalContents(object origContents)
        {
            if (pMenuTipLocation != null)
                pMenuTipLocation.Value = origContents;
        }
        public IDisablerProperties DisablerProperties { get { return null; } }
        /// <summary>
        /// The liner holds at most one child, the contents. The old one is removed before the new
        /// one is added. Passing null leaves the liner empty.
        /// </summary>
        protected void SetFormContents(IContainable contents)
        {
            if (DisablerLinerObject.Controls.Count > 0)
                DisablerLinerObject.Controls.RemoveAt(0);
            if (contents != null)
                DisablerLinerObject.Add(contents);
            FormContents = contents;
        }
        public IContainable FormContents { get; private set; }
        /// <summary>
        /// We provide our liner member with a specific DisablerProperties class for its Disablee
        /// </summary>
        /// <remarks>
        /// The ContainerArranger code has a hook to make the Contained disabling association automatically, since
        /// the Disabler in used most commonly is used that way. But we don't use that hook here since we don't
        /// want it to pop out of our Controls.
        /// </remarks>
        internal partial class DisablerLiner : Panel
        {
            /// <summary>
            /// The liner's disabler is enabled only while this form has no modal child. While it is
            /// disabled the form shows the AppStarting cursor. The original cursor is captured
            /// here, at construction, and is restored on re-enable.
            /// </summary>
            public DisablerLiner(Dalsavik.Libraries.XAF.UI.MSWindows.Form ownerForm)
                    : base(new DisablerClass(ownerForm))
            {
                PanelHelper.SetupCenterOverlayPanel(this);
                OriginalCursor = ownerForm.Cursor;
                DisablerProperties.EnabledChanged += delegate
                {
                    if (DisablerProperties.Enabled)
                        ((Dalsavik.Libraries.XAF.UI.MSWindows.Form)Parent).Cursor = OriginalCursor;
                    else
                        ((Dalsavik.Libraries.XAF.UI.MSWindows.Form)Parent).Cursor = Cursors.AppStarting;
                };
            }
            private System.Windows.Forms.Cursor OriginalCursor;
            public bool IsModalChildmostForm
            {
                set
                {
                    ((DisablerClass)DisablerProperties).Enabled = value;
                }
            }
partial             class DisablerClass : IDisablerProperties
            {
                private readonly Form OwnerForm;
                public DisablerClass(Form ownerForm)
                {
                    OwnerForm = ownerForm;
                }
                public Key Tip
                {
                    get
                    {
                        if (Enabled)
                            return null;
                        // Read only while disabled. In that state the owner has a modal child, so
                        // modalChildmostForm names the form that is blocking this one.
                        return GeneralKeyBuilder.T(Strings.Format(KB.K("This form is waiting for form '{0}' to be closed"), OwnerForm.modalChildmostForm.Text));
                    }
                }
                private bool pEnabled = true;
                public bool Enabled
                {
                    get
                    {
                        return pEnabled;
                    }
                    set
                    {
                        pEnabled = value;
                        if (EnabledChanged != null)
                            EnabledChanged();
                    }
                }
                public event IEnabledChangedEvent EnabledChanged;
            }
        }
        private DisablerLiner DisablerLinerObject { get { return (DisablerLiner)Liner; } }

        /// <summary>
        /// The liner is added first in the constructor and SingletonControlCollection keeps it as
        /// the only entry, so Controls[0] is always the liner.
        /// </summary>
        public IContainable Liner { get { return (IContainable)this.Controls[0]; } }
        public UIForm ContainingForm
        {
            get { return this; }
        }
        /// <summary>
        /// Visits the liner itself, or its proxy when the liner is a Panel, and then recurses into
        /// the liner's children.
        /// </summary>
        public void VisitChildren<T>(VisitDelegate<T> visitor) where T : class
        {
            T v;
            if ((v = Liner as T) != null)
                visitor(v);
            else if (Liner is Panel && (v = ((Panel)Liner).Proxy as T) != null)
                visitor(v);
            if (Liner is IContainer)
                ((IContainer)Liner).VisitChildren<T>(visitor);
        }
        #endregion Implementation of UIForm
        #region Detection and suppression of system menus that are irrelevant to the user's data.
        private void WmSysCommand(ref Message m)
        {
            // The low four bits of the SC_ value are used by the system, so they are masked off
            // before comparing against SC_ constants.
            int command = (int)m.WParam & 0xFFF0;	// system menu commands are the high numbers not conflicting with the special codes (0-9?)
            switch (command)
            {
                case WinUser.SC_RESTORE:
                case WinUser.SC_MAXIMIZE:
                    // Restore and maximize can overwrite the menu tip field while the system
                    // command runs. Its value is saved around the base call and put back
                    // afterwards.
                    object cookie = SaveMenuTipOriginalContents();
                    base.WndProc(ref m);    // Allow the system command to proceed
                    RestoreMenuTipOriginalContents(cookie);
                    break;
                default:
                    base.WndProc(ref m);	// Allow the system command to proceed
                    break;
            }
        }
        #endregion Detection and suppression of system menus that are irrelevant to the user's data.
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // We must plow through various messages and do things so things don't break.
                default:
                    base.WndProc(ref m);
                    break;
                case WinUser.WM_SYSCOMMAND:
                    WmSysCommand(ref m);
                    break;
                case WinUser.WM_SIZING:
                    WmSizing(ref m);
                    break;
            }
        }
        #region Implementation of IApplicationProxy
        public virtual string GetHelpContext()
        {
            return Proxy?.GetHelpContext();
        }
        #endregion Implementation of IApplicationProxy

        #region Implementation of IVisibleForms
        private const string modalCategoryName = null;
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                Application.ApplicationExecution.AddVisibleForm(this);
            else
                Application.ApplicationExecution.RemoveVisibleForm(this);
        }
        private string formName()
        {
            return null;
        }
        #endregion Implementation of IVisibleForms
        #region Behavior to keep modal forms connected properly
        #region Modality-chain maintenance
        /// <summary>
        /// Keeps the two-way modal links consistent. The old child's back-link is cleared before
        /// the new one is set. Having a child disables this form's liner, and clearing it enables
        /// the liner again.
        /// </summary>
        private Dalsavik.Libraries.XAF.UI.MSWindows.Form modalChildForm
        {
            get
            {
                return pmodalChildForm;
            }
            set
            {
                if (pmodalChildForm != null)
                    pmodalChildForm.pmodalParentForm = null;
                pmodalChildForm = value;
                if (pmodalChildForm != null)
                    pmodalChildForm.pmodalParentForm = this;
                // This is used in chaining together the disablers for us. If we have a child we are disabled.
                //  If we don't have a child, we are enabled.
                // The child closes itself and restores us to this form (and enabled state) in its OnClosed
                DisablerLinerObject.IsModalChildmostForm = value == null;

            }
        }
        /// <summary>
        /// Follows modalChildForm links to the end of the chain. Returns this form when it has no
        /// child.
        /// </summary>
        private Form modalChildmostForm
        {
            get
            {
                // When asked to find the target of the "Close" WM_SYSCOMMAND, we chase the childmost forms down to
                // figure out which to close.
                Dalsavik.Libraries.XAF.UI.MSWindows.Form topForm = this;
                for (;;)
                {
                    Dalsavik.Libraries.XAF.UI.MSWindows.Form f = topForm.modalChildForm;
                    if (f == null)
                        return topForm;
                    topForm = f;
                }
            }
        }
        private Dalsavik.Libraries.XAF.UI.MSWindows.Form modalParentForm { get { return pmodalParentForm; } }
        private Form modalParentmostForm
        {
            get
            {
                Dalsavik.Libraries.XAF.UI.MSWindows.Form outermost = this;
                Dalsavik.Libraries.XAF.UI.MSWindows.Form parentForm = this;
                while ((parentForm = parentForm.modalParentForm) != null)
                    outermost = parentForm;
                return outermost;
            }
        }
        private Dalsavik.Libraries.XAF.UI.MSWindows.Form pmodalChildForm;
        private Dalsavik.Libraries.XAF.UI.MSWindows.Form pmodalParentForm;
        #endregion Modality-chain maintenance
        #region Bring focus to the child-most guy in a "virtual modal" chain- see ShowForm for more info
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Under some situations, the system prematurely activates the wrong (top) form: MAINTAIN-1213
            if (modalChildForm != null)
            {
                // Do an "idle" to activate the bottom form
                // (becasue calling it here sometimes has no useful effect and getting into a [infinite] loop between
                // these functions doesn't work).
                System.Windows.Forms.Application.Idle -= IdleAfterActivate;    // If called multiple times
                System.Windows.Forms.Application.Idle += IdleAfterActivate;
            }
        }

        protected override void OnDeactivate(EventArgs e)
        {
            // Losing activation before idle cancels the pending redirect.
            base.OnDeactivate(e);
            // Cancel idle callback in case we are deactivated.
            System.Windows.Forms.Application.Idle -= IdleAfterActivate;
        }
        /// <summary>
        /// The handler removes itself so it runs once per activation.
        /// </summary>
        private void IdleAfterActivate(object sender, EventArgs e)
        {
            if (modalChildForm != null)	// Might have cancelled after combining two Idle events
                modalChildmostForm.Activate();
            System.Windows.Forms.Application.Idle -= IdleAfterActivate;
        }
        #endregion Bring focus to the child-most guy in a "virtual modal" chain- see ShowForm for more info
        #region Managing the windowState so that we remain consistent and something reasonable can happen to all modally chained forms
        private FormWindowState unMinimizedWindowState;
        private FormWindowState previousWindowState;
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keep track of the user's desired window state
            // I've never understood how to manage WindowState properly in .Net,
            // so I use my own hacked state mechanism to deal with it.
            if (WindowState == previousWindowState)
                return;

            // Minimizing a form that has a child minimizes the childmost form, whose own OnResize
            // then hides every ancestor. The whole chain therefore collapses to one taskbar entry.
            if (WindowState == FormWindowState.Minimized)
            {
                // Minimize all children too
                if (modalChildForm != null)
                    modalChildmostForm.WindowState = FormWindowState.Minimized;
                else
                    for (Dalsavik.Libraries.XAF.UI.MSWindows.Form p = this; p.modalParentForm != null; p = p.modalParentForm)
                        p.modalParentForm.Visible = false;
            }
            else
            {
                // The last non-minimized state is remembered so parents can be restored to Normal
                // or Maximized as they were.
                unMinimizedWindowState = WindowState;
                // Restoring from minimized shows each parent again and restores its saved state,
                // walking up the chain.
                if (previousWindowState == FormWindowState.Minimized)
                    // Un-minimize all parents too
                    for (Dalsavik.Libraries.XAF.UI.MSWindows.Form p = modalParentForm; p != null; p = p.modalParentForm)
                    {
                        p.Visible = true;
                        p.WindowState = p.unMinimizedWindowState;
                    }
            }
            previousWindowState = WindowState;
        }
        #endregion Managing the windowState so that we remain consistent and something reasonable can happen to all modally chained forms
        #region Closing
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Note that the CloseReason is not wherer we try to figure out whether a form is Modal or not:
            // we instead keep track of modal children.
            // Thus a user trying to close this form via its [X] button, System menu, Alt F4 while it has
            // a modal child will simply be blocked.
            if (e.CloseReason == CloseReason.UserClosing && modalChildForm != null)
                e.Cancel = true;
            if (Closing != null)
            {
                FormClosingEventArgs uie = new FormClosingEventArgs(e.Cancel, e.CloseReason == CloseReason.UserClosing ? FormClosingEventArgs.CloseReasons.UserClose : FormClosingEventArgs.CloseReasons.Other);
                Closing(uie);
                // Listeners to Closing see the current Cancel value and may overturn it either
                // way.
                e.Cancel = uie.Cancel;
            }
            // For a modeless form a cancelled close must clear DialogResult, or the value set by
            // CloseForm would remain as if the form had finished.
            if (!Modal && e.Cancel)
                base.DialogResult = System.Windows.Forms.DialogResult.None;  // Haven't really finished closing...
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Dalsavik.Libraries.XAF.UI.MSWindows.Form childForm = modalChildForm;
            Dalsavik.Libraries.XAF.UI.MSWindows.Form parentForm = modalParentForm;
            if (parentForm != null)
            {
                // Closing a middle form splices the chain: the parent adopts this form's child. If
                // there is no child, the parent's liner is re-enabled.
                parentForm.modalChildForm = childForm;
                pmodalChildForm = null;
                // When the childmost form closes while minimized, the hidden parent is shown
                // minimized. Otherwise it would stay invisible with no taskbar entry.
                if (childForm == null && WindowState == FormWindowState.Minimized)
                {
                    parentForm.Visible = true;
                    parentForm.WindowState = FormWindowState.Minimized;
                }
            }
            else if (childForm != null)
                // We're being close without an OnClosed for
                // our ModalChildForm yet which means the modalChildForm->
                // modalParentForm linkage won't be turned off by that event, so we clean it here.
                modalChildForm = null;
            Application.ApplicationExecution.RemoveVisibleForm(this);
            Closed?.Invoke();
        }
        protected override void OnLoad(EventArgs e)
        {
            // Centering is done explicitly before the base load so the position also accounts for
            // the size set earlier.
            if (StartPosition == FormStartPosition.CenterScreen)
                CenterToScreen();
            base.OnLoad(e);
        }
        protected override void Dispose(bool disposing)
        {
            // Menu is cleared after disposal so base.Dispose does not dispose it again.
            if (disposing && Menu != null)
            {
                Menu.Dispose();
                Menu = null;     // Avoid disposing of it twice
            }
            base.Dispose(disposing);
            if (disposing && Proxy != null)
            {
                IDisposable f = Proxy;
                // Proxy is cleared before being disposed, so a proxy whose Dispose calls back into
                // this form does not recurse.
                Proxy = null;   // Avoid users Dispose call proxying back to us and getting into recursion
                f?.Dispose();
            }
        }
        #endregion Closing
        #endregion Behavior to keep modal forms connected properly
        #region Behaviors about locating
        public void PositionNearOtherForm(UIForm owner)
        {
            if (owner is Form ownerForm)
            {
                // Position so that we are legible (offset right and down)
                StartPosition = FormStartPosition.Manual;
                Point location = ownerForm.Location;
                // A fixed offset of 30 pixels right and down keeps the owner's caption visible.
                location.Offset(30, 30);
                Location = location;
            }
        }
        #endregion Behaviors about locating
        #region Opening
        #region Behavior to keep our [virtually] modal forms unclosable
        /// <summary>
        /// Show the form, just as if we were talking about a Model derived class (though
        /// we don't derive from System.Windows.Forms.Form, we must behave as if we do).
        /// </summary>
        public void ShowForm()
        {
            // Clearing Owner detaches the form from any previous owner so it is shown as an
            // independent top-level window.
            base.Owner = null;
            Show();
        }
        public void ShowModal(UIForm owner)
        {
            // Without a form owner of this class there is no chain to join, and the form is shown
            // modeless.
            if (!(owner is Dalsavik.Libraries.XAF.UI.MSWindows.Form ownerForm))
                ShowForm();
            else
            {
                // Part of the concept of a "modal" form is that it remain active until it dies or somehow returns its result
                //  value, so we have to treat it as such for testing, but in order to
                //  make this easier in the general case, we Show it non-modallyk (bring it to the foreground, allow it
                //  to be focused), but also keep track of that and require that it be closed before returning to
                //  closing the owning form.
                // Setting the parent Form above us as our owner seems to leave us active, but not
                // focusable, just like a true modal form.
                try
                {
                    // The chain link is set before Show. If Show throws, the link is undone so the
                    // owner is not left disabled waiting for a child that never appeared.
                    ownerForm.modalChildForm = this;
                    previousWindowState = WindowState;
                    // Seeds the state tracking used by OnResize. A form that starts minimized will
                    // restore to Normal.
                    unMinimizedWindowState = previousWindowState == FormWindowState.Minimized ? FormWindowState.Normal : previousWindowState;
                    base.Owner = (System.Windows.Forms.Form)owner;
                    Show();
                }
                catch
                {
                    ownerForm.modalChildForm = null;
                    throw;
                }
            }
        }
        public void ShowModal()
        {
            ShowModal(ActiveForm as UIForm);
        }
        public UIDialogResult ShowAppModalAndWait()
        {
            return MSWindowsUIFactoryHelper.FromDialogResult(ShowDialog());
        }
        #endregion Behavior to keep our [virtually] modal forms unclosable
        #endregion Opening
        #region UIForm implementation
        public void CloseForm(UIDialogResult result)
        {
            base.DialogResult = MSWindowsUIFactoryHelper.FromUIDialogResult(result);
            // A form shown by ShowDialog closes by itself once DialogResult is set. Only a
            // modeless form needs an explicit Close.
            if (!Modal)
                Close();
        }
        public UIDialogResult DialogResult { get { return MSWindowsUIFactoryHelper.FromDialogResult(base.DialogResult); } }
        public UIButton AcceptButton
        {
            set { base.AcceptButton = ((IClickTarget)value).ClickTarget; }
        }
        public UIButton CancelButton
        {
            set { base.CancelButton = ((IClickTarget)value).ClickTarget; }
        }
        public FormProxy Proxy { get; set; }
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Shown?.Invoke();
        }
        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            FormClosed?.Invoke();
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            HandleCreated?.Invoke();
        }
        public event ControlNotification Shown;
        public event ControlNotification FormClosed;
        public event ControlNotification HandleCreated;
        public event CancelableEventNotification Closing;
        public event ControlNotification Closed;
        public Key Caption { set { Text = value.Translate(); } }
        #endregion UIForm implementation

        /// <summary>
        /// Provided privately for UIForm control classes.
        /// </summary>
        public IMenuItemContainer Menu
        {
            get { return (IMenuItemContainer)base.Menu; }
            set
            {
                if (value is MenuStrip)
                    this.MainMenuStrip = (MenuStrip)value;
                else
                    base.Menu = (MainMenu)value;
            }
        }

        public UIForm Owner
        {
            get
            {
                return base.ParentForm as UIForm;
            }
        }

        public IRawUIObject RawUIObject
        {
            get { return this; }
        }
        void UIForm.Activate()
        {
            Activate();
        }
        Icon UIForm.Icon
        {
            set { Icon = value; }
        }
        bool UIForm.IsDisposed
        {
            get { return IsDisposed; }
        }
        Size UIForm.Size
        {
            get { return Size; }
        }
        #region Tips handling
        public partial class TipDisplay : System.Windows.Forms.Control
        {
            // This constructor should be called in the UI (main) thread.
            public TipDisplay()
            {
                SetStyle(ControlStyles.UserPaint, false);
                // The handle is created eagerly so the max-width message can be sent straight
                // away. This constructor must run on the UI thread.
                CreateHandle();
                WinUser.SendMessage(hRef, CommCtrl.TTM_SETMAXTIPWIDTH, IntPtr.Zero, maxTipLength);
            }

            protected override void CreateHandle()
            {
                var iccex = new CommCtrl.INITCOMMONCONTROLSEX();
                // Common controls must be initialised for the tooltip class before the window is
                // created.
                iccex.dwICC = 8;	// ICC_TAB_CLASSES, which includes the tooltip class
                CommCtrl.InitCommonControlsEx(iccex);
                base.CreateHandle();
            }

            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams cp = new CreateParams();
                    cp.Parent = IntPtr.Zero;
                    cp.ClassName = KB.I("tooltips_class32");
                    // TTS_ALWAYSTIP lets the tip show even when the form is inactive. TTS_NOPREFIX
                    // keeps ampersands in tip text literal.
                    cp.Style = 1;	// TTS_ALWAYSTIP
                    cp.Style |= 2;	// TTS_NOPREFIX
                    cp.ExStyle = 0;
                    cp.Caption = string.Empty;
                    return cp;
                }
            }
            public void ShowTip(Point p, Key tiptext, System.Windows.Forms.Form tippingForm)
            {
                AddAndShowTool(p, tiptext?.Translate(), tippingForm);
            }

            public void HideTip()
            {
                HideAndDelTool();
            }
            private nint hRef { get { return Handle; } }
            private static readonly nint TheOnlyToolId = new IntPtr(42);
            /// <summary>
            /// Exactly one tool exists at a time, identified by TheOnlyToolId. Track mode with
            /// absolute positioning places the tip at the given screen point rather than where the
            /// system would choose. Returns false if the tool could not be added, and the tip is
            /// then not shown.
            /// </summary>
            private Boolean AddAndShowTool(Point p, String tiptext, System.Windows.Forms.Form tippingForm)
            {
                CommCtrl.TOOLINFO info = NewTOOLINFO();
                info.lpszText = tiptext;
                info.uFlags |= CommCtrl.TTF_TRANSPARENT | CommCtrl.TTF_TRACK | CommCtrl.TTF_ABSOLUTE;
                // A right-to-left form gets right-to-left reading order in its tip.
                if (tippingForm != null && tippingForm.RightToLeft == RightToLeft.Yes)
                    info.uFlags |= CommCtrl.TTF_RTLREADING;
                Boolean isAdded = CommCtrl.SendMessage(hRef, CommCtrl.TTM_ADDTOOL, IntPtr.Zero, ref info) != 0;
                if (isAdded)
                {
                    WinUser.SendMessage(hRef, CommCtrl.TTM_ACTIVATE, WinUser.IntPtrOne, IntPtr.Zero);
                    WinUser.SendMessage(hRef, CommCtrl.TTM_TRACKPOSITION, IntPtr.Zero, new IntPtr(PositionToolTipForDisplay(p)));
                    CommCtrl.SendMessage(hRef, CommCtrl.TTM_TRACKACTIVATE, WinUser.IntPtrOne, ref info);
                }
                return isAdded;
            }
            private long PositionToolTipForDisplay(Point mousePointer)
            {
                // Figure out where to position the tooltip.
                Point p = new Point(mousePointer.X, mousePointer.Y);
                // Cursor.Current can be null EVEN WITHIN an event handler (!)
                if (System.Windows.Forms.Cursor.Current != null)
                    p.Offset(0, System.Windows.Forms.Cursor.Current.Size.Height - 9);
                return WinUser.POINT.ToLParam(p);
            }
            private void HideAndDelTool()
            {
                // Without a handle no tool was ever added, so there is nothing to remove.
                if (!IsHandleCreated)
                    return;
                CommCtrl.TOOLINFO info = NewTOOLINFO();
                info.lpszText = null;
                CommCtrl.SendMessage(hRef, CommCtrl.TTM_TRACKACTIVATE, IntPtr.Zero, ref info);
                CommCtrl.SendMessage(hRef, CommCtrl.TTM_DELTOOL, IntPtr.Zero, ref info);
                WinUser.SendMessage(hRef, CommCtrl.TTM_ACTIVATE, IntPtr.Zero, IntPtr.Zero);
            }
            private CommCtrl.TOOLINFO NewTOOLINFO()
            {
                CommCtrl.TOOLINFO info = new CommCtrl.TOOLINFO();
                info.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(CommCtrl.TOOLINFO));
                info.hwnd = IntPtr.Zero;
                info.hinst = IntPtr.Zero;
                info.uId = TheOnlyToolId;
                return info;
            }
            private static nint maxTipLength = new IntPtr(300);
        }

        public partial class TipManager : IMessageFilter, IDisposable
        {
            /// <summary>
            /// Observes mouse moves and leaves for windows this application owns. Returning false
            /// always passes the message on unchanged.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                System.Windows.Forms.Control mouseMessageRecipientWindow = FromHandle(m.HWnd);
                if (mouseMessageRecipientWindow != null)
                {
                    if (m.Msg == WinUser.WM_MOUSEMOVE)
                        WmMouseMove(ref m, mouseMessageRecipientWindow);
                    else if (m.Msg == WinUser.WM_MOUSELEAVE)
                        WmMouseLeave(ref m);
                }
                // We do monitoring passively so we pass the message through unchanged.
                return false;
            }
            static TipManager()
            {
                HoverTime = 0;
                ShowTime = 5000;
                int hoverwidth = 0;
                int hoverheight = 0;
                // Hover time and hover box size follow the user's system mouse settings. ShowTime
                // fixes how long a tip stays up, in milliseconds.
                WinUser.SystemParametersInfo(WinUser.SPI_GETMOUSEHOVERTIME, 0, ref HoverTime, 0);
                WinUser.SystemParametersInfo(WinUser.SPI_GETMOUSEHOVERWIDTH, 0, ref hoverwidth, 0);
                WinUser.SystemParametersInfo(WinUser.SPI_GETMOUSEHOVERHEIGHT, 0, ref hoverheight, 0);
                HoverBoxSize = new Size(hoverwidth, hoverheight);
            }

            public TipManager()
            {
                ToolTipControl = new TipDisplay();
                HoverTimer = new System.Windows.Forms.Timer();
                HoverTimer.Tick += HoverTimeExpire;
                HoverTimer.Stop();
                HoverTimer.Interval = HoverTime;

                ShowTimer = new System.Windows.Forms.Timer();
                ShowTimer.Tick += ShowTimeExpire;
                ShowTimer.Stop();
                ShowTimer.Interval = ShowTime;
                System.Windows.Forms.Application.AddMessageFilter(this);
            }


            // Needs to be called in UI thread.
            public void Dispose()
            {
                ToolTipControl.Dispose();
                ToolTipControl = null;
                HoverTimer.Dispose();
                HoverTimer = null;
                ShowTimer.Dispose();
                ShowTimer = null;
                System.Windows.Forms.Application.RemoveMessageFilter(this);
            }

            private void WmMouseLeave(ref Message m)
            {
                ResetCurrentTool();
            }

            private void WmMouseMove(ref Message m, System.Windows.Forms.Control mouseMessageRecipientWindow)
            {
                // Could optimize this a bit by keeping track of all the mouse processing at the control-level rather than the point level,
                // since most mouse moves will not take us out of the control we are tipping for, but this will do for now.
                DoPositionBasedTransitions(mouseMessageRecipientWindow, new Point((int)m.LParam));
            }

            private void HoverTimeExpire(object sender, EventArgs e)
            {
                if (State == StateValues.HoverWaiting)
                    ShowTip();
            }
            private void ShowTimeExpire(object sender, EventArgs e)
            {
                if (State == StateValues.ShowingToolTip)
                    ExpireTip();
            }
            /// <summary>
            /// Starts at the top-level form and descends through the child windows under the
            /// pointer. A position-dependent subtip ends the search at once. A disabled disabler's
            /// tip stops it too, so an enclosing disabler outranks deeper controls. A disabled
            /// plain control stops the search with whatever tip was found so far.
            /// </summary>
            private void DoPositionBasedTransitions(System.Windows.Forms.Control mouseMessageRecipientWindow, Point windowPoint)
            {
                Point location = mouseMessageRecipientWindow.PointToScreen(windowPoint);

                System.Windows.Forms.Control receivingWindow = mouseMessageRecipientWindow.TopLevelControl;
                System.Windows.Forms.Form tippingForm = receivingWindow as System.Windows.Forms.Form;
                // Disabled or non-form top-level windows show no tips, and any pending tip is
                // cancelled.
                if (tippingForm == null || !tippingForm.Enabled)
                {
                    ResetCurrentTool();
                    return;
                }
                IntPtr receiverHandle = receivingWindow.Handle;
                Key currentTip = null;


                // Iterate over the toplevel windows within this thread (which mean this thread contains
                // "us" as a subwindow) to process the mouse function.
                for (;;)
                {
                    // See if this control provides a position-dependent subtip
                    Point c = receivingWindow.PointToClient(location);
                    if (receivingWindow is IPositionDependentTipProvider p && p.CheckSubTip(ref c) is Key k)
                    {
                        currentTip = k;
                        break;
                    }
                    // See if this control provides a disabler, and if so that takes precedence.
                    if (receivingWindow is ITopLevelControl ctl)
                    {
                        // We found a disabler control
                        IDisablerProperties dctr = ctl.DisablerProperties;
                        if (dctr != null)
                        {
                            // An enabled disabler yields a null tip, which clears any tip set by
                            // an outer level. The search then continues inward.
                            currentTip = dctr.Tip;  // Should be null if not disabled
                            if (!dctr.Enabled)
                                // We take the tip ONLY if the control is disabled.
                                break;
                        }
                    }
                    else if (!receivingWindow.Enabled)
                        break;
                    // If the guy at the position is another window that belongs to our thread AND it is
                    // enabled (e.g. the click will go through to it), then we want
                    // to test that window to see if it has any [context] specific thing to say (e.g. disabling only
                    // applies to windows in a containment context, not the overlapping ones)
                    // Moved this test AFTER the IDisablerControl test to properly handle overlapping disablers.
                    // Actually the disabler tip should take precedence over any other tip the window has hovered
                    // over, so that the user gets an indication the click is going to have no effect.
                    nint child = WinUser.ChildWindowFromPointEx(receiverHandle, c.X, c.Y, WinUser.CWP_SKIPINVISIBLE);
                    // ChildWindowFromPointEx returns the window itself, or zero, when no visible
                    // child is under the point.
                    if (child == receiverHandle || child == System.IntPtr.Zero)
                    // No child at the specified point
                    {
                        break;	// Return the previously-decided tp
                    }
                    System.Windows.Forms.Control tChild = System.Windows.Forms.Control.FromHandle(child);
                    if (tChild == null)
                    // Not a window we know about
                    {
                        break;
                    }

                    // OK continue in the topmost Control we know about that applies
                    receivingWindow = tChild;
                    receiverHandle = child;
                }
                // If we found a disabled one, put up the tooltip (wait and bring it up)
                ChangeToolTip(currentTip, tippingForm, location);
            }

            /// <summary>
            /// State machine. A change of tip resets it. Leaving the hover box before the tip shows
            /// cancels it, and leaving after it shows hides it. A new tip starts a hover wait only
            /// from None. DoneShowingTip persists for the same tip inside the box, so an expired
            /// tip does not reappear until the pointer moves away or the tip changes.
            /// </summary>
            public void ChangeToolTip(Key currentTip, System.Windows.Forms.Form currentControlForm, Point screenPoint)
            {
                if (State != StateValues.None && CurrentTip != currentTip)
                    ResetCurrentTool();

                else if (!HoverRectangle.Contains(screenPoint))
                {
                    // Left the hover area.
                    if (State == StateValues.HoverWaiting)
                        ResetCurrentTool();
                    else if (State == StateValues.ShowingToolTip)
                        ExpireTip();
                }
                // Set up new tool for current position
                if (State == StateValues.None && currentTip != null)
                    SetCurrentTool(currentTip, currentControlForm, screenPoint);
            }
            private void StopAllTimers()
            {
                HoverTimer.Stop();
                ShowTimer.Stop();
            }
            private void ResetCurrentTool()
            {
                StopAllTimers();
                StateValues OldState = State;
                State = StateValues.None;
                // The window is hidden only if the tip was actually showing.
                if (CurrentTip != null)
                {
                    if (OldState == StateValues.ShowingToolTip)
                        ToolTipControl.HideTip();
                    CurrentTip = null;
                    CurrentToolForm = null;
                }
            }
            private void SetCurrentTool(Key currentTip, System.Windows.Forms.Form currentTipForm, Point screenCoords)
            {
                StopAllTimers();
                CurrentTip = currentTip;
                CurrentToolForm = currentTipForm;
                // The hover box is centred on the pointer. Example: a 4x4 box at (100,100) covers
                // 98..101 on both axes.
                HoverRectangle = new Rectangle(screenCoords.X - HoverBoxSize.Width / 2, screenCoords.Y - HoverBoxSize.Height / 2, HoverBoxSize.Width, HoverBoxSize.Height);
                State = StateValues.HoverWaiting;
                HoverTimer.Start();
            }
            private void ShowTip()
            {
                StopAllTimers();
                State = StateValues.ShowingToolTip;
                // The tip is anchored at the hover box corner rather than the latest pointer
                // position.
                ToolTipControl.ShowTip(HoverRectangle.Location, CurrentTip, CurrentToolForm);
                // Our OS (Win95 is not so strict about tooltips so explicitly turn them off when done.
                ShowTimer.Start();
            }
            private void ExpireTip()
            {
                StopAllTimers();
                State = StateValues.DoneShowingTip;
                ToolTipControl.HideTip();
            }

            // Represent the state of the tooltip system
            private enum StateValues
            {
                None,
                HoverWaiting,
                ShowingToolTip,
                DoneShowingTip
            }

            private static Size HoverBoxSize;
            private static int HoverTime;
            private static int ShowTime;

            private TipDisplay ToolTipControl;
            private System.Windows.Forms.Timer HoverTimer;
            private System.Windows.Forms.Timer ShowTimer;
            private StateValues State;		// Working state of tip display
            private Key CurrentTip;	// The tip currently deemed to apply
            private System.Windows.Forms.Form CurrentToolForm;	// The form from whence the tip came (needed for RightToLeft)
            private Rectangle HoverRectangle;	// Area of screen to stay close to to get tooltip
        }
        #endregion Tips handling
        #region Context menu handling
        public partial class ContextMenuManager : IMessageFilter, IDisposable
        {
            public ContextMenuManager()
            {
                System.Windows.Forms.Application.Idle += Application_Idle;
                System.Windows.Forms.Application.AddMessageFilter(this);
            }

            // Needs to be called in UI thread.
            public void Dispose()
            {
                DisposeLastContextMenu();
                System.Windows.Forms.Application.RemoveMessageFilter(this);
                System.Windows.Forms.Application.Idle -= Application_Idle;
            }

            public bool PreFilterMessage(ref Message m)
            {
                System.Windows.Forms.Control recipient = FromHandle(m.HWnd);
                if (recipient != null)
                {
                    switch (m.Msg)
                    {
                        // We handle RButtonDown ourselves since we want to mask the base-class behavior of generating
                        // and event and the other messages altogether (otherwise our message generates a context menu
                        // AND we do).
                        case WinUser.WM_RBUTTONDOWN:
                            // Right button down is swallowed so controls do not build their own
                            // menus. The menu appears on button up.
                            return true;

                        case WinUser.WM_RBUTTONUP:
                            WmRButtonUp(ref m, recipient);
                            return true;

                        //SHIFT-F10 is also a Popup, plus it's inaccessible
                        case WinUser.WM_CONTEXTMENU:
                            WmContextMenu(ref m, recipient);
                            return true;
                    }
                }
                return false;
            }

            private void WmRButtonUp(ref Message m, System.Windows.Forms.Control recipient)
            {
                // The coordinates are relative to the recipient
                ShowContextMenu(ref m, recipient);
            }

            private void WmContextMenu(ref Message m, System.Windows.Forms.Control recipient)
            {
                // The coordinates are relative to the [physical] screen, not the window
                // Enable any right-click menus.
                ShowContextMenu(ref m, recipient);
            }


            private void ShowContextMenu(ref Message m, System.Windows.Forms.Control recipient)
            {
                if (recipient == null)
                    return; // Toplevel window not sizable (I think can happen in dialogs, e.g. "Cancel" does this when user clicked somewhere while it was grayed)

                Point location;
                bool hasPoint;
                // An lParam of -1 marks a keyboard request. The menu is then centred on the
                // recipient's client area, and contributors get no point.
                if ((int)m.LParam == -1)
                {
                    // Special case: invoked from the keyboard, so there is no mouse position
                    hasPoint = false;
                    location = new Point(recipient.ClientSize.Width / 2, recipient.ClientSize.Height / 2);
                }
                else
                {
                    hasPoint = true;
                    // lParam is treated as client coordinates of the recipient. That holds for
                    // WM_RBUTTONUP.
                    location = new Point((int)m.LParam);
                }
                // Only one context menu is alive at a time. The previous one is disposed before
                // building the next.
                DisposeLastContextMenu();
                LastContextMenu = new ContextMenu();
                // Iterate over the parents of the accepting window
                // Note that the first parent might be the window itself
                System.Windows.Forms.Control pane = recipient;
                Point ptScreen = recipient.PointToScreen(location);
                Exception savedError = null;
                // Every ancestor that is a contributor adds items, starting with the recipient
                // itself, innermost first. The point is converted to each ancestor's client
                // coordinates.
                do
                {
                    if (pane is IContextMenuContributor f)
                    {
                        try
                        {
                            if (hasPoint)
                                f.ContributeMenuItems(pane.PointToClient(ptScreen), LastContextMenu);
                            else
                                f.ContributeMenuItems(LastContextMenu);
                        }
                        catch (Exception e)
                        {
                            // One contributor failing does not stop the others. Only the last
                            // error is kept, and it is reported only if the menu ends up empty.
                            savedError = e;
                        }
                    }
                } while ((pane = pane.Parent) != null);

                if (LastContextMenu.Count > 0)
                {
                    // Mono raises Application.Idle in the loop of the menu it shows, where Application_Idle's Dispose emptied the
                    // open menu (drawn blank, no item to pick): the menu is out of its reach until it has closed.
                    ContextMenu shown = LastContextMenu;
                    LastContextMenu = null;
                    shown.ShowWithTips(recipient, location);
                    LastContextMenu = shown;
                }
                else
                {
                    DisposeLastContextMenu();
                    // Nothing more to clear out because we didn't show the LastContextMenu
                    if (savedError != null)
                        Application.Instance.DisplayError(new GeneralException(savedError, KB.K("An error occurred while generating the menu items")));
                }
            }

            private ContextMenu LastContextMenu;

            private void DisposeLastContextMenu()
            {
                if (LastContextMenu != null)
                {
                    LastContextMenu.Dispose();
                    LastContextMenu = null;
                }
            }

            // We dispose the context menu from time to time using mechanism, even though it is marked for destruction on
            // an event basis it probably isn't, but we need to remove the ownership markers out of it before it goes
            // away, as though it has.
            private void Application_Idle(object sender, EventArgs e)
            {
                DisposeLastContextMenu();
            }
        }
        #endregion Context menu handling
        private partial class MouseWheelRedirector : IMessageFilter, IDisposable
        {
            public MouseWheelRedirector()
            {
                System.Windows.Forms.Application.AddMessageFilter(this);
            }
            // Needs to be called in UI thread.
            public void Dispose()
            {
                System.Windows.Forms.Application.RemoveMessageFilter(this);
            }

            public bool PreFilterMessage(ref Message m)
            {
                switch (m.Msg)
                {
                    case WinUser.WM_MOUSEWHEEL:
                        // The wheel message is re-sent to the window under the pointer rather than
                        // the focused one. It is always swallowed, even when no window is found
                        // there.
                        nint h = WinUser.WindowFromPoint(WinUser.POINT.FromLParam(m.LParam));
                        if (h != IntPtr.Zero)
                            WinUser.SendMessage(h, m.Msg, m.WParam, m.LParam);
                        return true;
                    default:
                        return false;
                }
            }
        }
    }
}
