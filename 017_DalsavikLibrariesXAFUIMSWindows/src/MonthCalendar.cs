using System;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI.Arranger;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	[System.ComponentModel.DesignerCategory("Code")]
	internal class MonthCalendar : System.Windows.Forms.MonthCalendar, IRawUIObject, IInputControl {
		IDisablerProperties overallDisabler;
		public MonthCalendar(DateTimeTypeInfo typeInfo, IDisablerProperties disabler, IDisablerProperties changeEnabler) {
			pTypeInfo = typeInfo;
			Object o;
			// The limits are applied only when the TypeInfo provides them; otherwise the
			// calendar's own range stays in force.
			o = typeInfo.NativeMinLimit(typeof(DateTime));
			if (o != null)
				MinDate = (DateTime)o;
			o = typeInfo.NativeMaxLimit(typeof(DateTime));
			if (o != null)
				MaxDate = (DateTime)o;
			MaxSelectionCount = 1;
			ShowToday = false;
			ShowTodayCircle = false;
			// Mono lays each day name and number out in a cell Font.Height high, a pixel short of the line its text layout gives
			// the font (DejaVu Sans 8.25: 13 against 14), and its cell format's LineLimit then draws none of them; lift that limit.
			if (typeof(System.Windows.Forms.MonthCalendar).GetField("centered_format", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(this) is System.Drawing.StringFormat cellFormat)
				cellFormat.FormatFlags &= ~System.Drawing.StringFormatFlags.LineLimit;
			// Accepts only types whose step is exactly one day, since a date cell cannot represent
			// any time of day.
			if ((TimeSpan)typeInfo.NativeEpsilon(typeof(TimeSpan)) != TimeSpan.FromDays(1))
				throw new GeneralException(KB.K("MonthCalendar control can only represent exact-day values"));
			// Whichever disabler is present is used on its own; when both are present, the control
			// is enabled only if both enable it.
			if (disabler == null)
				overallDisabler = changeEnabler;
			else if (changeEnabler == null)
				overallDisabler = disabler;
			else
				overallDisabler = new MultiDisablerIfAllEnabled(disabler, changeEnabler);
			if (overallDisabler != null) {
				base.Enabled = overallDisabler.Enabled;
				// This handler keeps base.Enabled following the disabler. The hidden Enabled
				// property below blocks callers from setting it directly.
				overallDisabler.EnabledChanged += delegate { base.Enabled = overallDisabler.Enabled; };
			}
			SetValueAndStatus();
		}

		/// <summary>
		/// Gets the currently defined Disablers that apply to this control.
		/// May be null if there are no disablers that apply to this control.
		/// </summary>
		public IDisablerProperties DisablerProperties { get { return overallDisabler; } }
#pragma warning disable 109,612 // New member hides inherited member
		[Obsolete("Use DisablerProperties to enable/disable an IControl", true)]
		public new bool Enabled {
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
#pragma warning restore 109,612 // New member hides inherited member

		/// <summary>
		/// Gets or sets the value associated with this IBasicDataControl. The TypeInfo specifies the rules for the values and the semantics of how they are represented.
		/// Using 'set' allows you to substitute another value closer to the one set according to the rules of the TypeInfo.
		/// </summary>
		public Object Value {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return pValue;
			}
			set {
				// The TypeInfo may move the value, for example into the allowed range; the control
				// shows that adjusted value rather than the one passed in.
				Object closest = pTypeInfo.ClosestValueTo(value);
				bool prev = InSetValue;
				try {
					// The flag stops OnDateChanged from notifying in the middle of this set. The
					// previous value is restored, not cleared, so nested sets still work.
					InSetValue = true;
					if (closest != null) {
						// TodayDate is the stored value and SelectionStart/End show it, because a
						// selection count of 1 keeps the selection to a single day.
						SelectionStart = SelectionEnd = TodayDate = (DateTime)closest;
						ShowTodayCircle = true;
					} else
						ShowTodayCircle = false;

				} finally {
					InSetValue = prev;
				}
				// Notifies exactly once, after all the properties above have been set.
				HandleDateChanged();
			}
		}
		private void HandleDateChanged() {
			SetValueAndStatus();
			if (!pSuppressNotification && Notify != null)
				Notify();
		}
		private void SetValueAndStatus() {
			// A hidden circle means no value, so the stored value is null.
			pValue = ShowTodayCircle ? (object)TodayDate : null;
			pValueStatus = pTypeInfo.CheckMembership(pValue);
		}

		public bool SuppressNotification {
			get { return pSuppressNotification; }
			set { pSuppressNotification = value; }
		}
		/// <summary>
		/// See <see cref="Dalsavik.Libraries.XAF.UI.IDataControl.Notify"/> for details.
		/// </summary>
		public event ControlNotification Notify;

		// It seems using the vanilla 'DateChanged' event is wrong - some arrow-key kinds of changes don't get it that what
		// we are returning as our value changed.
		protected override void OnDateChanged(System.Windows.Forms.DateRangeEventArgs drevent) {
			base.OnDateChanged(drevent);
			// Don't allow DateChanged to blow our carefully selected states away.
			TodayDate = SelectionStart;
			ShowTodayCircle = true;
			// Changes caused by our own Value setter, or by the native timer during scrolling, are
			// not reported to listeners.
			if (!InSetValue && !InWM_TIMER)
				HandleDateChanged();
		}
		protected override void OnDateSelected(System.Windows.Forms.DateRangeEventArgs drevent) {
			base.OnDateSelected(drevent);
			// Clicking the already selected date may raise no DateChanged; when no value is set,
			// that click has to set one.
			if (!ShowTodayCircle)
				OnDateChanged(drevent);
		}

		/// <summary>
		/// If <see cref="ValueStatus"/> is null then this is the non-null status value, indicating that the Value
		/// is inappropriate in context but not in isolation.
		/// </summary>
		public System.Exception ValueWarning {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				else
					return null;
			}
		}
		public System.Exception ValueStatus { get { return pValueStatus; } }

		private bool pSuppressNotification;
		private bool InSetValue;
		private bool InWM_TIMER;
		private System.Exception pValueStatus;
		private Object pValue;
		private DateTimeTypeInfo pTypeInfo;
		public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
		private IStyle netStyle;
		private IStyle localStyle;
		protected System.Drawing.Color NormalBackColor;

		#region Style Support
		protected override void OnParentChanged(System.EventArgs e) {
			base.OnParentChanged(e);
			ResolveNetStyle();
		}

		/// <summary>
		/// Handle change of the parent style.
		/// </summary>
		public void OnParentStyleChanged() {
			ResolveNetStyle();
		}

		/// <summary>
		/// Gets the Style in effect for the given control. This will be the entire result of walking up the Parents until an explicitly set style value is found or all Parents are exhauted,
		/// combining any explicitly specified non-null values of 'style' at each level with any defaults for the same fields from a more deeply nested container according to the rules for
		/// the <see cref="IStyle.MergeOnto"/>.
		/// It is only valid on the UI thread.
		/// </summary>
		public IStyle NetStyle { get { return netStyle; } }

		/// <summary>
		/// Gets or sets the style for this control at this level of the control tree. Style values that are null defer to the settings on parent levels of the control tree.
		/// If specific values are desired, other than those provided in Style, use one of the Controls themselves that take a Style object in its constructor.
		/// </summary>
		public IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				ResolveNetStyle();
			}
		}

		/// <summary>
		/// Recalculate the "NetStyle" based on the control's containment structure and provided "LocalSTyle".
		/// Notifies any interested parties of changes
		/// </summary>
		private void ResolveNetStyle() {
			IStyle prevNetStyle = netStyle;
			netStyle = Control.CalculateNetStyle(this);
			// The identity comparison means that a newly calculated but equivalent style object
			// still triggers restyling.
			if (!object.ReferenceEquals(netStyle, prevNetStyle))
				OnNetStyleChanged();
		}

		/// <summary>
		/// Initialize Our local values for the various properties from the a set of default qualities based on NetStyle.
		/// </summary>
		private void OnNetStyleChanged() {
			IStyle n = NetStyle;
			if (n == null)
				return;
			System.Windows.Forms.BorderStyle borderStyle;
			// The resolved border style is not used, because the calendar applies only the colour
			// part of the style.
			Control.HonourControlStyle(this, n, StyleFacet, "Label", out NormalBackColor, out borderStyle);
		}

		/// <summary>
		/// See <see cref="Dalsavik.Libraries.Style.IStyledObject.StyleFacet"/> for details.
		/// </summary>
		public string StyleFacet { [return: Invariant] get { return "MonthCalendar.Control"; } }
		#endregion

		public Arrangeable Arranger {
			get {
				if (arranger == null)
					arranger = new CalendarArranger(this);
				return arranger;
			}
		}
		class CalendarArranger : MSWindowsHelper {
			public CalendarArranger(MonthCalendar ctrl)
				: base(ctrl) {
				Control.FontChanged += AIChanged;
			}
			public void AIChanged(Object sender, EventArgs e) {
				InvalidateArrangerInformation();
			}
			MonthCalendar Control { get { return (MonthCalendar)base.Control; } }
			// Format the ArrangerInformation
			protected override ArrangerInformation CalculateArrangerInformation() {
				return new ArrangerInformation(Control.PreferredSize);
			}
		}
		private CalendarArranger arranger;

		protected override void OnCreateControl() {
			// After the handle exists PreferredSize is accurate, so the cached layout is
			// invalidated. The Arranger must already have been read by this point, or arranger is
			// null here.
			base.OnCreateControl();	// First so we get the correct sizing info.
			arranger.AIChanged(null, null);
		}
		/// <summary>
		/// Gets the Parent of this control. If the parent is not an IContainer it is returned as null.
		/// </summary>
		public new IContainer Parent { get { return base.Parent as IContainer; } }

		/// <summary>
		/// Gets the implementation-specific object on which this IControl is based.
		/// Provided for access to some implementation-specific features that are NOT guaranteed to be provided through the UI.Net BCL.
		/// </summary>
		public IRawUIObject RawUIObject { get { return this; } }

		/// <summary>
		/// Gets the containing Form of this control if one exists, otherwise null.
		/// </summary>
		public UIForm ContainingForm { get { return (UIForm)this.FindForm(); } }

		const Int32 WM_TIMER = 0x113;
		protected override void WndProc(ref Message m) {
			if (m.Msg == WM_TIMER) {
				// TO understand this horrid bit of code, see the comment in the OnDateChanged override to see why it is needed.
				// What we do is pretty specific - only take a deviation when we are within a WM_TIMER call back off the message pump.
				bool prev = InWM_TIMER;
				try {
					InWM_TIMER = true;
					// The flag is restored in finally so that an exception in the base handler
					// cannot leave notifications suppressed.
					base.WndProc(ref m);
				} finally {
					InWM_TIMER = prev;
				}
			} else
				base.WndProc(ref m);
		}

		public void SetFocus() {
			Focus();
		}
		public bool CanSetFocus { get { return CanFocus; } }
	}
}
