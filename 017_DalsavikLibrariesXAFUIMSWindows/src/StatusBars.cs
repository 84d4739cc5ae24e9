using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalsavik.Libraries.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// This class provides all the primitives for a status bar.
	/// </summary>
	internal partial class StatusBar {
		private const uint SB_GETBORDERS = 0x407;
		private const int WM_NCHITTEST = 0x84;
		private const int WM_NCMOUSEMOVE = 0xA0;
		private const int WM_NCXBUTTONDBLCLK = 0xAD;
		private const int HTCLIENT = 1;
		private const int SizingGripWidth = 16;
		protected override void WndProc(ref Message m) {
			// This range covers all non-client mouse messages, from WM_NCMOUSEMOVE up to
			// WM_NCXBUTTONDBLCLK; they go to the top-level window, which handles sizing and
			// moving.
			if (m.Msg >= WM_NCMOUSEMOVE && m.Msg <= WM_NCXBUTTONDBLCLK) {
				// Forward all NC "mouse" messages to the top-level window.
				m.Result = (IntPtr)WinUser.SendMessage(TopLevelControl.Handle, m.Msg, m.WParam, m.LParam);
			} else {
				switch (m.Msg) {
				case WM_NCHITTEST:
					WmNCHitTest(ref m);
					break;
				default:
					base.WndProc(ref m);
					break;
				}
			}
		}
		/// <summary>
		/// This is a dumb implementation; Windows itself should be able to return the correct value.
		/// It would only return the resizing-grip correctly for Sizable and SizableToolWindow forms.
		/// </summary>
		private void WmNCHitTest(ref Message m) {
			// Get the signed x,y from the mouse pos. . .
			int x = ((int)m.LParam.ToInt64() << 16 >> 16);
			// Get the Right edge of the status bar in X coordinates
			WinUser.POINT p;
			// Right is in the parent's client coordinates, but it is converted as a point of this
			// control, so the edge tested may be offset by Left.
			p.x = Right;
			p.y = 0;
			WinUser.ClientToScreen(Handle, ref p);
			// Only the strip of SizingGripWidth pixels at the right edge is treated specially;
			// everywhere else the default hit test applies.
			if (x > p.x - SizingGripWidth) {
				Form f = TopLevelControl as Form;
				// On a form that can be resized, the default hit test is left to report the grip
				// so the form resizes.
				if (f == null || (f.FormBorderStyle != FormBorderStyle.Sizable && f.FormBorderStyle != FormBorderStyle.SizableToolWindow)) {
					/* When we are doing this and the mouse is over the resizing-grip (in the lower right corner) 
					 * we must keep Windows from interpreting it as being on the resizing grip for the form
					 * This is because the status bar draws the resizer after we return.
					 */
					// Set the return value.
					m.Result = (IntPtr)HTCLIENT;
					// Returning here skips DefWndProc, so HTCLIENT is the final answer for the
					// grip area.
					return;
				}
			}
			DefWndProc(ref m);
		}
		#region Parent Implementation
		public Arranger.Arrangeable Arranger {
			get {
				if (arranger == null) {
					arranger = new MSWindowsContainerHelper(this);
				}
				return arranger;
			}
		}
		#endregion Parent Implementation
		#region Panel Management
		/// <summary>
		/// We install a thunk to call DoOnClick for our panel providers.
		/// </summary>
		protected override void OnPanelClick(StatusBarPanelClickEventArgs e) {
			// Only panels derived from Panel get the call through DoOnClick; plain StatusBarPanels
			// are left to the base event.
			Panel p = e.StatusBarPanel as Panel;
			if (p != null)
				p.DoOnClick(e);
			else
				base.OnPanelClick(e);
		}
		#endregion Panel Management
		public new IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}

		/// <summary>
		/// This common class can be added to a StatusBar provide and collect all the functionality
		/// that would be harder to repeat for each panel type as a generic or base class.
		/// </summary>
		public abstract partial class Panel : System.Windows.Forms.StatusBarPanel, Arranger.IArrangeableProvider {
			/// <summary>
			/// Construct a panel on the StatusBar parent (which must have already been constructed).
			/// Classes you derive from this should provide any panel style specific construction parameters
			/// and call this constructor.
			/// </summary>
			/// <param name="parent">The parent StatusBar on which this panel to show.</param>
			public Panel(StatusBar parent, TypeInfo.TypeInfo ti) {
				// AutoSize is turned off because the arranger sets each panel's width through
				// SetBounds.
				AutoSize = StatusBarPanelAutoSize.None;
				pTypeInfo = ti;

				// Add it to ourselves first...
				parent.Panels.Add(this);
				// and register it with the Arranger now:
				((ArrangingContainer)parent.Arranger).Add(this);
			}
			/// <summary>
			/// This is the same TypeInfo passed to the constructor.
			/// We have it to allow typed SetValue and GetValue to be implemented in our derived classes, even though we do not use it ourselves.
			/// </summary>
			public TypeInfo.TypeInfo TypeInfo {
				get {
					return pTypeInfo;
				}
			}
			/// <summary>
			/// Raised when the StatusBar reports a click on this panel.
			/// Derived classes can override OnClick to handle the click themselves.
			/// </summary>
			public event MouseEventHandler Click;
			protected virtual void OnClick(MouseEventArgs e) {
				if (Click != null)
					Click(this, e);
			}
			internal void DoOnClick(MouseEventArgs e) {
				OnClick(e);
			}
		}
		/// <summary>
		/// Creates a simple read-only text field within a StatusBar. Its height is that of the status bar
		/// but its width can be altered through the AutoSize properties. Its alignment within the panel
		/// is set through the Alignment property.
		/// </summary>
		public partial class StringPanel : Panel {
			/// <summary>
			/// Construct a StringPanel and initialize it to the supplied parameters.
			/// The returned object is already linked into the supplied StatusBar.Panels collection.
			/// </summary>
			public StringPanel(StatusBar parent)
				: base(parent, new StringTypeInfo(0, uint.MaxValue, 0, true, false, false)) {
			}
			/// <summary>
			/// Assign a new value through SetValue.
			/// </summary>
			public new string Text {
				set {
					SetValue(value);
				}
			}
			public override void SetValue(object val) {
				pValue = val;
				base.Text = TextFormatter.Format(val);
			}
			public override object GetValue() {
				return pValue;
			}
			private TypeFormatter TextFormatter {
				get {
					if (pTextFormatter == null)
						pTextFormatter = TypeInfo.GetTypeFormatter(Application.UserCultureInfo);
					return pTextFormatter;
				}
			}
			public override Arranger.Arrangeable Arranger {
				get {
					if (arranger == null) {
						arranger = new StatusBarPanelArranger(this);
					}
					return arranger;
				}
			}
			public partial class StatusBarPanelArranger : Arranger.Arrangeable {
				public StatusBarPanelArranger(StringPanel c) {
					Arranged = c;
					int[] winMetrics = new int[3];
					WinUser.SendMessage(c.Parent.Handle, SB_GETBORDERS, 0, winMetrics);
					// The only extra room requested is vertical, twice the vertical border metric,
					// so the text fits inside the panel's top and bottom borders.
					Calculator = new VariableTextCalculator(this, (System.Windows.Forms.Control)c.Parent, c.TextFormatter, new System.Drawing.Size(0, 2 * winMetrics[1]));
					Calculator.DefaultLineCount = 1;
					Calculator.MaxPreferredLineCount = 1;
					Calculator.MinMultilineLineCount = 1;
					// The default width has no limit and the minimum is zero, so this panel takes
					// whatever width the apportioning leaves.
					Calculator.DefaultWidthInCharacters = uint.MaxValue;
					Calculator.MaxPreferredWidthInCharacters = 0;
					Calculator.MinWidthInCharacters = 0;
				}
				protected override Arranger.ArrangerInformation CalculateArrangerInformation() {
					return Calculator.CalculateArrangerInformation();
				}
				public override Distance Height {
					get {
						return pHeight;
					}
				}
				public override Distance Width {
					get {
						return (uint)Arranged.Width;
					}
				}
				public override void SetBounds(Position left, Position top, Position right, Position bottom) {
					// The arranger is the only thing that sets the width; the height is kept for
					// reporting because a StatusBarPanel has no height of its own.
					Arranged.Width = (int)(right - left);	// Make it as we were told
					pHeight = bottom - top;
				}
			}
		} // StringPanel

		/// <summary>
		/// Shows one of a set of choices within a StatusBar as a read-only text field with a tooltip.
		/// A double click can move the value to another choice (see SetTransition).
		/// </summary>
		public partial class EnumPanel : Panel, IInputControl {
			public override void SetValue(object val) {
				Value = val;
			}
			public override object GetValue() {
				return Value;
			}
			public override Arranger.Arrangeable Arranger {
				get {
					if (arranger == null) {
						arranger = new StatusBarPanelArranger(this);
					}
					return arranger;
				}
			}
			public partial class StatusBarPanelArranger : Arranger.Arrangeable {
				public StatusBarPanelArranger(EnumPanel c) {
					Arranged = c;
				}
				protected override Arranger.ArrangerInformation CalculateArrangerInformation() {
					// The size comes from the choice captions measured against the status bar that
					// holds the panel.
					return Arranged.ValueDefinitions.CalculateArrangerInformation(((System.Windows.Forms.StatusBarPanel)Arranged).Parent);
				}
				public override Distance Height {
					get {
						return pHeight;
					}
				}
				public override Distance Width {
					get {
						return (uint)Arranged.Width;
					}
				}
				public override void SetBounds(Position left, Position top, Position right, Position bottom) {
					Arranged.Width = (int)(right - left);	// Make it as we were told
					pHeight = bottom - top;
				}
			}
			#region Constructors/More Configuration
			public EnumPanel(StatusBar parent, TypeInfo.TypeInfo t, params object[] CaptionTipValueTuples)
				: base(parent, t) {
				ValueDefinitions = new ChoiceControlCreationImplementor(TypeInfo, CaptionTipValueTuples);
			}
			public EnumPanel(StatusBar parent, TypeInfo.TypeInfo t, params Key[] Captions)
				: base(parent, t) {
				ValueDefinitions = new ChoiceControlCreationImplementor(TypeInfo, Captions);
			}
			public EnumPanel(StatusBar parent, TypeInfo.TypeInfo t)
				: base(parent, t) {
				ValueDefinitions = new ChoiceControlCreationImplementor(TypeInfo);
			}
			public void AddChoice(Key caption, Key tip, object choiceValue, IDisablerProperties choiceDisabler) {
				ValueDefinitions.AddChoice(caption, tip, choiceValue, choiceDisabler);
				// A new choice can have a longer caption, so the cached size is discarded.
				// AddChoices below leaves it as it is.
				Arranger.InvalidateArrangerInformation();
			}
			public void AddChoice(Key caption, Key tip, object choiceValue) {
				ValueDefinitions.AddChoice(caption, tip, choiceValue);
				Arranger.InvalidateArrangerInformation();
			}
			public void AddChoices(EnumValueTextRepresentations choices) {
				ValueDefinitions.AddChoices(choices);
			}
			#endregion
			/// <summary>
			/// A double click moves the value from "from" to "to". Specifying equal values removes the transition.
			/// </summary>
			/// <param name="from">A valid value for the field in the control.</param>
			/// <param name="to">null where we want to have the value of the field be null after the double click and
			/// any valid value, not equivalent to "from", after the double click, in all other cases.</param>
			/// <remarks>The <see cref="TypeInfo"/> that was used in the constructor is used to compare values so the comparison
			/// can be non-trivial for objects that are equal but not identical.</remarks>
			public void SetTransition(object from, object to) {
				// The dictionary uses the TypeInfo as its comparer, so equal but not identical
				// values map to the same transition.
				if (Transitions == null)
					Transitions = new System.Collections.Generic.Dictionary<object, object>(TypeInfo);
				// Making a value map to itself removes its entry; a null from is stored apart
				// because a dictionary key cannot be null.
				if (TypeInfo.GenericEquals(from, to)) {
					if (from == null)
						NullTransition = null;
					else
						Transitions.Remove(from);
				} else {
					if (from == null)
						NullTransition = to;
					else
						Transitions[from] = to;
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
			protected override void OnClick(MouseEventArgs e) {
				// Only a left double click moves the value; every other click is ignored.
				if (e.Button != MouseButtons.Left || e.Clicks != 2)
					return;
				if (Transitions == null)
					return;
				object newvalue;
				if (pValue == null) {
					newvalue = NullTransition;
					// With no null transition set, a null value stays null.
					if (newvalue == null)
						return;
				}
				else if (!Transitions.TryGetValue(pValue, out newvalue))
					return;
				Value = newvalue;
			}
			public object Value {
				get {
					return pValue;
				}
				set {
					pValue = value;
					if (pValue == null) {
						// A null value clears both the text and the tooltip rather than looking up
						// a caption.
						Text = null;
						ToolTipText = null;
					} else {
						Text = ValueDefinitions.ValueToTranslatedString(pValue);
						ToolTipText = ValueDefinitions.ValueToTranslatedTip(pValue);
					}
					// Notify fires on every assignment, including double click transitions and the
					// same value set again, unless notification is suppressed.
					if (!pSuppressNotification && Notify != null)
						Notify();
				}
			}
			public IDisablerProperties DisablerProperties {
				get {
					return null;
				}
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
					return null;
				}
			}
			public void SetFocus() {
				;	// Not supported in Windows
			}
			public void OnParentStyleChanged() {
				;	// Not supported in our implementation
			}
			public string StyleFacet {
				get {
					return null;	// Not supported in this implementation
				}
			}
			public Dalsavik.Libraries.Style.IStyle NetStyle {
				get {
					return null;	// Not supported in this implementation
				}
			}
			public new Dalsavik.Libraries.Style.IStyle Style {
				get {
					return null;	// Not supported in this implementation
				}
				set {
					;	// Not supported in our implementation
				}
			}
			#region Parent Properties
			public new IContainer Parent {
				get {
					// We don't support the Panel being part of the Client area.
					return null;
				}
			}
			#endregion Parent Properties
		} // EnumPanel
		/// <summary>
		/// Shows a help caption and icon; clicking it invokes the context help of the form.
		/// </summary>
		public partial class HelpPanel : Panel {
			public HelpPanel(StatusBar parent)
				: base(parent, new StringTypeInfo(0, HelpKey.Translate().Length, 0, true, false, false)) {
				ToolTipText = KB.K("Provide (F1) help on current form").Translate();
				SetValue(HelpKey.Translate());
				Icon = HelpIcon;
				Alignment = HorizontalAlignment.Right;
			}
			protected override void OnClick(MouseEventArgs e) {
				// FindForm is reached through the status bar, which belongs to the form; the
				// result is used without checking it for null.
				Form f = Parent.FindForm() as Form;	// We know it constructed us, so we know it must still be around
				f.ContextHelpCommand.Execute();
			}
			public override void SetValue(object val) {
				pValue = val;
				Text = TextFormatter.Format(val);
			}
			public override object GetValue() {
				return pValue;
			}
			private TypeFormatter TextFormatter {
				get {
					if (pTextFormatter == null)
						pTextFormatter = TypeInfo.GetTypeFormatter(Application.UserCultureInfo);
					return pTextFormatter;
				}
			}
			public override Arranger.Arrangeable Arranger {
				get {
					if (arranger == null) {
						arranger = new StatusBarPanelArranger(this);
					}
					return arranger;
				}
			}
			public partial class StatusBarPanelArranger : Arranger.Arrangeable {
				public StatusBarPanelArranger(HelpPanel c) {
					Arranged = c;
					int[] winMetrics = new int[3];
					WinUser.SendMessage(c.Parent.Handle, SB_GETBORDERS, 0, winMetrics);
					Calculator = new VariableTextCalculator(this, (Control)c.Parent, c.TextFormatter, new System.Drawing.Size(0, 2 * winMetrics[1]));
					Calculator.DefaultLineCount = 1;
					Calculator.MaxPreferredLineCount = 1;
					Calculator.MinMultilineLineCount = 1;
					// Default, preferred and minimum widths are all the caption length, so this
					// panel keeps a fixed width.
					uint us = (uint)HelpKey.Translate().Length;
					Calculator.DefaultWidthInCharacters = us;
					Calculator.MaxPreferredWidthInCharacters = us;
					Calculator.MinWidthInCharacters = us;
					// Extra width is added so the icon and the caption fit side by side.
					Calculator.ExtraSpace = new System.Drawing.Size(HelpIcon.Size.Width, 0);
				}
				protected override Arranger.ArrangerInformation CalculateArrangerInformation() {
					return Calculator.CalculateArrangerInformation();
				}
				public override Distance Height {
					get {
						return pHeight;
					}
				}
				public override Distance Width {
					get {
						return (uint)Arranged.Width;
					}
				}
				public override void SetBounds(Position left, Position top, Position right, Position bottom) {
					Arranged.Width = (int)(right - left);	// Make it as we were told
					pHeight = bottom - top;
				}
			}
			private static readonly Key HelpKey = KB.K("Help");
			private static readonly System.Drawing.Icon
			HelpIcon = new System.Drawing.Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Dalsavik.Libraries.XAF.UI.MSWindows.HelpIcon.ico"));
		} // HelpPanel
	} // StatusBar
} // Namespace
