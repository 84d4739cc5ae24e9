/*
 * An editable text box bound to a typed value through a TypeEditTextHandler. User edits reach
 * OnTextChanged, which parses the text into a value and a status exception and raises Notify
 * unless suppressed. Setting Value formats the value into the text with InSetValue set, so the
 * text change is not handled mid-format, then parses once. Losing focus reformats a valid value
 * until text and value agree. Context-menu commands are built lazily and gated by disablers, and a
 * change enabler keeps ReadOnly in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    public class TextEdit : LayoutTextBase, UIInputControl {

        public TextEdit(TypeEditTextHandler tf, IDisablerProperties disablerProperties, IDisablerProperties changeEnabler)
            : base(tf, disablerProperties) {
            TextHandler = tf;

            ReadOnly = false;
            BorderStyle = BorderStyle.FixedSingle;
            // The string size limit is read as UInt32. An overflow or a null result leaves
            // MaxLength unchanged, and so does any limit above Int32.MaxValue; a limit of 80 gives
            // MaxLength 80.
            if (pTypeInfo is StringTypeInfo si) {
                // Restrict the max length (unless we have no length restriction)
                object l = null;
                try {
                    l = si.SizeType.NativeMaxLimit(typeof(UInt32));
                } catch (OverflowException) { }
                if (l != null && (UInt32)l <= Int32.MaxValue)
                    MaxLength = (int)(UInt32)l;
                if (Multiline)
                    AcceptsReturn = true; // for multi-line editing enter is new line not apply/confirm dialog
                else
                    AcceptsReturn = false; // disable keystroke queue for single line edits because the keystroke queue causes problems with dataview sorting
            }
            // The lambda keeps ReadOnly the inverse of the enabler for the control's lifetime.
            if (changeEnabler != null) {
                pChangeEnabler = changeEnabler;
                ReadOnly = !pChangeEnabler.Enabled;
                pChangeEnabler.EnabledChanged += () => { ReadOnly = !pChangeEnabler.Enabled; };
            }

            // Sets the initial status from the current text before any Value is set.
            SetValueAndStatus();
        }
        private TypeEditTextHandler TextHandler;

        protected override void OnNetStyleChanged() {
            Style.IStyle cs = NetStyle;
            if (cs == null)
                return;
            // Background colour and border style both come from the style's "Data" entries.
            Control.HonourControlStyle(this, cs, StyleFacet, "Data", out NormalBackColor, out BorderStyle s2);
            BorderStyle = s2;

            // Convert the Edit.Masked to a platform-defined style of masking the data.
            if ((bool)cs.Properties["Edit.Masked"])
                PasswordChar = '*';
            else
                PasswordChar = '\0';
        }

        public override string StyleFacet {
            [return: Invariant]
            get {
                return "Edit.Control";
            }
        }

        /// <summary>
        /// If formatting or parsing throws, the value's ToString text is shown and parsed instead,
        /// so the status describes it. That Text assignment is outside InSetValue, so a changed
        /// text also passes through OnTextChanged and notifies.
        /// </summary>
        public object Value {
            get {
                if (ValueStatus != null)
                    throw ValueStatus;
                return pValue;
            }
            set {
                try {
                    SetTextFromValue(value);
                    HandleTextChanged();
                } catch (System.Exception) {
                    Text = value.ToString();
                    SetValueAndStatus();
                }
            }
        }

        /// <summary>
        /// The previous flag is restored rather than cleared, so a nested call keeps an outer
        /// caller's suppression.
        /// </summary>
        private void SetTextFromValue(object val) {
            val = pTypeInfo.ClosestValueTo(val);
            var x = InSetValue;
            try {
                InSetValue = true;
                if (val == null)
                    Text = "";
                else
                    Text = TextHandler.FormatForEdit(val);
            } finally {
                InSetValue = x;
            }
        }
        protected Color NormalBackColor;
        private bool pSuppressNotification;
        private bool InSetValue;

        private void HandleTextChanged() {
            SetValueAndStatus();

            if (!pSuppressNotification)
                Notify?.Invoke();
        }

        /// <summary>
        /// Empty text in a type that allows null means null with no error. Any other text is
        /// parsed, coerced and checked.
        /// </summary>
        protected virtual void SetValueAndStatus() {
            string txt = Text;
            if (txt.Length != 0 || !pTypeInfo.AllowNull) {
                try {
                    pValue = TypeInfo.ClosestValueTo(TextHandler.ParseEditText(txt));
                    pValueStatus = TypeInfo.CheckMembership(pValue);
                } catch (System.Exception x) {
                    // Text that does not parse yet (a FormatException while "1." is typed) becomes a library exception: the
                    // copies reading Value hand that kind to HandleTransferSourceException and wait for a valid value.
                    pValueStatus = x as Libraries.Exception ?? new GeneralException(x, KB.T(x.Message));
                }
                // Whitespace-only text that fails becomes null. For example, "  " in a numeric
                // field fails to parse, trims to empty, and takes the status CheckMembership gives
                // for null.
                if (txt.Trim().Length == 0 && ValueStatus != null) {
                    pValue = null;
                    pValueStatus = TypeInfo.CheckMembership(pValue);
                }
            } else {
                pValue = null;
                pValueStatus = null;
            }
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
        /// <summary>
        /// Programmatic formatting sets InSetValue, so only other text changes, such as typing, Cut
        /// or Clear, are parsed here.
        /// </summary>
        protected override void OnTextChanged(EventArgs e) {
            base.OnTextChanged(e);
            if (!InSetValue)
                HandleTextChanged();
        }
        public System.Exception ValueWarning {
            get {
                if (ValueStatus != null)
                    throw ValueStatus;
                return null;
            }
        }
        public System.Exception ValueStatus {
            get {
                return pValueStatus;
            }
        }
        /// <summary>
        /// Runs only while the value is valid; invalid text stays as typed. The text is rebuilt
        /// from the value and reparsed. The loop stops when the result is still valid and equal to
        /// the previous value. Otherwise the new value is announced and another round runs. A
        /// reformat that no longer parses ends the loop after its notification.
        /// </summary>
        protected override void OnLostFocus(EventArgs ea) {
            base.OnLostFocus(ea);

            while (pValueStatus == null) {
                object oldValue = pValue;
                SetTextFromValue(pValue);
                SetValueAndStatus();
                if (pValueStatus == null && TypeInfo.GenericEquals(pValue, oldValue))
                    break;
                // Tell the databound control about the new value (since we had an error parsing their old value)
                if (!pSuppressNotification)
                    Notify?.Invoke();
            }
        }
        public void SetFocus() {
            Focus();
        }
        public bool CanSetFocus {
            get {
                return CanFocus;
            }
        }
        private object pValue;
        protected System.Exception pValueStatus;
        private IDisablerProperties pChangeEnabler;
        private ICommand pDeleteCommand;
        private ICommand pClearCommand;
        private ICommand pCutCommand;
        private ICommand pPasteCommand;
        private ICommand pUndoCommand;
        protected PropertyBasedDisablerProperties pCantUndoDisabler;
        protected PropertyBasedDisablerProperties pNoTextDisabler;


        /// <summary>
        /// The first read creates the command with its disabler. Later reads re-evaluate the
        /// disabler, so the menu shows the current enabled state.
        /// </summary>
        protected ICommand DeleteCommand {
            get {
                if (pDeleteCommand == null)
                    pDeleteCommand = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Delete selected text"), Delete), NoTextSelectedDisabler);
                else
                    NoTextSelectedDisabler.ReEvaluate();
                return pDeleteCommand;
            }
        }
        /// <summary>
        /// WM_CLEAR makes the edit control delete the current selection, which raises TextChanged
        /// and so reparses and notifies.
        /// </summary>
        private void Delete() {
            WinUser.SendMessage(Handle, WinUser.WM_CLEAR, IntPtr.Zero, IntPtr.Zero);
        }
        protected ICommand ClearCommand {
            get {
                if (pClearCommand == null)
                    pClearCommand = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Clear all text"), Clear), NoTextDisabler);
                else
                    NoTextDisabler.ReEvaluate();
                return pClearCommand;
            }
        }
        /// <summary>
        /// Selecting first makes the delete remove all text.
        /// </summary>
        private void Clear() {
            SelectAll();
            Delete();
        }
        protected ICommand CutCommand {
            get {
                if (pCutCommand == null)
                    pCutCommand = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Cut selected text to clipboard"), Cut), NoTextSelectedDisabler);
                else
                    NoTextSelectedDisabler.ReEvaluate();
                return pCutCommand;
            }
        }

        /// <summary>
        /// Has no disabler, so it is always enabled.
        /// </summary>
        protected ICommand PasteCommand {
            get {
                if (pPasteCommand == null)
                    pPasteCommand = new CallDelegateCommand(KB.K("Paste text from clipboard"), Paste);
                return pPasteCommand;
            }
        }

        protected ICommand UndoCommand {
            get {
                if (pUndoCommand == null)
                    pUndoCommand = new MultiCommandIfAllEnabled(new CallDelegateCommand(KB.K("Undo last change"), Undo), CantUndoDisabler);
                else
                    CantUndoDisabler.ReEvaluate();
                return pUndoCommand;
            }
        }

        /// <summary>
        /// Enabled mirrors CanUndo of the control passed in.
        /// </summary>
        protected class CantUndoDisablerProperties : PropertyBasedDisablerProperties {
            public CantUndoDisablerProperties(LayoutTextBase ctrl) : base(ctrl, KB.K("There is nothing to undo")) {
            }

            public override bool Enabled {
                get {
                    return Control.CanUndo;
                }
            }
        }

        protected PropertyBasedDisablerProperties CantUndoDisabler {
            get {
                if (pCantUndoDisabler == null)
                    pCantUndoDisabler = new CantUndoDisablerProperties(this);
                return pCantUndoDisabler;
            }
        }

        protected class NoTextDisablerProperties : PropertyBasedDisablerProperties {
            public NoTextDisablerProperties(LayoutTextBase ctrl) : base(ctrl, KB.K("There is no text")) {
            }

            public override bool Enabled {
                get {
                    return Control.TextLength > 0;
                }
            }
        }

        protected PropertyBasedDisablerProperties NoTextDisabler {
            get {
                if (pNoTextDisabler == null)
                    pNoTextDisabler = new NoTextDisablerProperties(this);
                return pNoTextDisabler;
            }
        }
        public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
            ContributeMenuItems(menuitems);
        }

        /// <summary>
        /// Editing items appear only without a change enabler or while it is enabled. Copy and
        /// Select All are always added. The "Clear Selection" item runs ClearCommand, which removes
        /// all text.
        /// </summary>
        public void ContributeMenuItems(IMenuItemContainer menuitems) {
            if (pChangeEnabler == null || pChangeEnabler.Enabled) {
                menuitems.Add(new CommandMenuItem(KB.K("Undo"), UndoCommand, Shortcut.CtrlZ, null));
                if (PasswordChar == '\0')   // Don't let them cut the content of a password edit box (at least not with the mouse if we can't intervene in the actual editting)
                    menuitems.Add(new CommandMenuItem(KB.K("Cut"), CutCommand, Shortcut.CtrlX, null));
            }
            AddCopyMenuItem(menuitems);
            if (pChangeEnabler == null || pChangeEnabler.Enabled) {
                menuitems.Add(new CommandMenuItem(KB.K("Paste"), PasteCommand, Shortcut.CtrlV, null));
                menuitems.Add(new CommandMenuItem(KB.K("Delete"), DeleteCommand, Shortcut.Del, null));
                menuitems.Add(new CommandMenuItem(KB.K("Clear Selection"), ClearCommand, Shortcut.None, null));
            }
            AddSelectAllMenuItem(menuitems);
        }
        /// <summary>
        /// -1 means never focused, 0 means focused with the fix pending, and 1 means done. The fix
        /// therefore runs at most once, on the first size change after the first focus while a
        /// handle exists.
        /// </summary>
        private int clearSelectionToFixScrolledTextAfterArrangerDone = -1;
        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
            if (clearSelectionToFixScrolledTextAfterArrangerDone < 0)
                clearSelectionToFixScrolledTextAfterArrangerDone = 0;
        }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            FixScrolledTextProblem();
        }

        public void FixScrolledTextProblem() {
            // Restore the old selection (but this time the widget extent is right).
            if (clearSelectionToFixScrolledTextAfterArrangerDone == 0 && IsHandleCreated) {
                // avoid possible loop if this method is called again
                clearSelectionToFixScrolledTextAfterArrangerDone = 1;
                // The scrolling bug is not a problem if there is no text scrolled out of view.
                int ss = Math.Max(0, SelectionStart);
                int sl = Math.Max(0, SelectionLength);
                // Actually clearing the selection does indeed fix the scrolling problems.
                Select(0, 0);
                Select(ss, sl);
            }
        }

        /// <summary>
        /// Switches the text colour to the factory setting-indicator colour. Nothing here switches
        /// it back.
        /// </summary>
        public void IndicateSavedSetting() {
            ForegroundColour = UIFactorySettings.SettingIndicatorForegroundColour;
        }
    }
}
