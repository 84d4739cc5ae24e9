using System;
using System.Text;
using System.Windows.Forms;

using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.ValueTypes;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
    /// <summary>
    /// This is a date/time control.
    /// It has a calendar to pick the date and, when the precision of the value is finer than a day,
    /// controls to pick the time.
    /// </summary>
    internal partial class DateTimePicker : Panel, IInputControl {
        private MonthCalendar DatePicker;
        private ChoiceControl HourPicker;
        private IntegralTypeInfo HourTInfo;
        private ChoiceControl MinutePicker;
        private IntegralTypeInfo MinuteTInfo;
        private TextEdit FractionPicker;
        private IntervalTypeInfo FractionTinfo;
        private readonly IDisablerProperties pChangeEnabler;

        /// <summary>
        /// The type info describes the whole value, INCLUDING the date part (e.g. 10:30am Apr 1 2004).
        /// </summary>
        public DateTimePicker(DateTimeTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler)
            : base(dp) {
            pChangeEnabler = changeEnabler;
            PanelHelper.SetupCenterColumnPanel(this);
            PanelHelper.SetColumnPanelGaps(this, 3, 0);
            pTypeInfo = tinfo;
            object precision = tinfo.Epsilon;
            long i64Precision = TimeSpan.TicksPerDay;
            if (precision is TimeSpan) {
                i64Precision = ((TimeSpan)precision).Ticks;
            }
            else if (precision == null || precision is uint) {
                i64Precision = 1;
            }
            // Create the real date/time use the date part of the input one and a default time part.
            DateTimeTypeInfo usetinfo;
            if (precision is MonthSpan) {
                usetinfo = new DateTimeTypeInfo((MonthSpan)precision, tinfo.NativeMinLimit(typeof(System.DateTime)), tinfo.NativeMaxLimit(typeof(System.DateTime)), tinfo.AllowNull);
            }
            else if (precision is TimeSpan && i64Precision % TimeSpan.TicksPerDay == 0) {
                // If the precision is a multiple of a day, we can make a simpler date picker.
                usetinfo = new DateTimeTypeInfo((TimeSpan)precision, tinfo.NativeMinLimit(typeof(System.DateTime)), tinfo.NativeMaxLimit(typeof(System.DateTime)), tinfo.AllowNull);
            }
            else {
                // We'll make a default dateonly one just to get the field suppressed
                usetinfo = new DateTimeTypeInfo(new TimeSpan(1, 0, 0, 0), tinfo.NativeMinLimit(typeof(System.DateTime)), tinfo.NativeMaxLimit(typeof(System.DateTime)), tinfo.AllowNull);
            }
            DatePicker = new MonthCalendar(usetinfo, null, pChangeEnabler);
            DatePicker.Notify += new ControlNotification(ControlNotify);
            Add(DatePicker);

            if (i64Precision < TimeSpan.TicksPerDay) {
                // We'll be displaying a time component, the interesting case.
                StringBuilder s = new StringBuilder();
                // Create a containing row panel under which we get the hour list
                // and possibly the minute and/or minute/second selection.
                Panel r = Panel.NewTopRowPanel(null);
                Add(r);
                PanelHelper.RowPanelArrangerData d = new PanelHelper.RowPanelArrangerData(r);
                d.HorizontalGutters.DefaultValue = new Arranger.OneDimensionalArrangerInformation(3);
                d.HorizontalGutters.SetException(0, new Arranger.OneDimensionalArrangerInformation(0));
                d.HorizontalGutters.SetException(-1, new Arranger.OneDimensionalArrangerInformation(0));

                // We create the Hour selection (first columns) and then the minutes selection (second column)
                HourTInfo = new IntegralTypeInfo(tinfo.AllowNull, 0, TimeSpan.TicksPerDay - 1);
                uint count = (uint)(TimeSpan.TicksPerDay / i64Precision);
                if (TimeSpan.TicksPerDay % i64Precision == 0 && count <= (6 * 6)) {
                    // The precision divides the day evenly into few enough choices that all of them can be listed.
                    // Choose a spread factor to make the matrix of choices look symmetric.
                    uint spread = 4;
                    if (count % 3 == 0 && count % 4 != 0)
                        spread = 3;
                    // Every column must hold the same number of choices, so take fewer columns when these do not divide them.
                    while (count % spread != 0)
                        --spread;
                    HourPicker = new ChoiceControl(HourTInfo, null, pChangeEnabler, spread);
                    HourPicker.Notify += new ControlNotification(ControlNotify);
                    DateTimeFormatter dtf = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.InstanceFormatCultureInfo, "t");
                    for (int i = 0; i < (int)count; ++i) {
                        long iVal = (i / (int)spread + i % (int)spread * (int)(count / spread)) * i64Precision;
                        dtf.AppendFormatted(s, new DateTime(iVal), DateTimeFormatter.FieldIndex.DateTime);
                        HourPicker.AddChoice(GeneralKeyBuilder.T(s.ToString()), iVal, null, null);
                        s.Length = 0;
                    }
                    r.Add(HourPicker);
                    return;
                }
                else {
                    // The choices do not fit in one list so we do the best we can.
                    // Make a list of hours only (hope this fits).
                    HourPicker = new ChoiceControl(HourTInfo, null, pChangeEnabler, 3);
                    HourPicker.Notify += new ControlNotification(ControlNotify);
                    DateTimeFormatter dtf = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.InstanceFormatCultureInfo, "t");
                    // Suppress the minutes and other stuff in the format (e.g. seconds or fractional seconds)
                    int iFirstToRemove = int.MaxValue;
                    int iLastToRemove = 0;
                    for (int i = dtf.Insertions.Count; --i >= 0;) {
                        DateTimeFormatterInsertion insert = dtf.Insertions[i];
                        if (insert is DateTimeFormatter.MinuteInsertion || insert is DateTimeFormatter.SecondInsertion
                            || insert is DateTimeFormatter.FractionInsertion) {
                            if (i < iFirstToRemove) {
                                iFirstToRemove = i;
                            }
                            if (i > iLastToRemove) {
                                iLastToRemove = i;
                            }
                        }
                    }
                    for (int i = iLastToRemove; i >= iFirstToRemove; --i) {
                        DateTimeFormatterInsertion insert = dtf.Insertions[i];
                        if (!(insert is DateTimeFormatter.HourInsertion || insert is DateTimeFormatter.AmPmInsertion)) {
                            dtf.Insertions.RemoveAt(i);
                        }
                    }
                    for (int i = 0; i < 24; ++i) {
                        long iVal = (i / 3 + i % 3 * 8) * TimeSpan.TicksPerHour;
                        dtf.AppendFormatted(s, new DateTime(iVal), DateTimeFormatter.FieldIndex.DateTime);
                        HourPicker.AddChoice(GeneralKeyBuilder.T(s.ToString()), iVal, null, null);
                        s.Length = 0;
                    }
                    r.Add(new GroupBox(KB.K("Hour"), HourPicker));
                }

                count = (uint)(TimeSpan.TicksPerHour / i64Precision);
                if (TimeSpan.TicksPerHour % i64Precision == 0 && i64Precision % 10000000 == 0 && count <= (18)) {
                    // There's enough space for all minutes in a listbox
                    uint spread = 4;
                    // Choose a spread factor to make the matrix of choices look symmetric.
                    if (count % 3 == 0 && count % 4 != 0)
                        spread = 3;
                    // Every column must hold the same number of choices, so take fewer columns when these do not divide them.
                    while (count % spread != 0)
                        --spread;
                    MinuteTInfo = new IntegralTypeInfo(tinfo.AllowNull, 0, TimeSpan.TicksPerHour - 1);
                    MinutePicker = new ChoiceControl(MinuteTInfo, null, pChangeEnabler, spread);
                    MinutePicker.Notify += new ControlNotification(MinuteControlNotify);
                    DateTimeFormatter dtf = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.InstanceFormatCultureInfo, i64Precision % TimeSpan.TicksPerMinute == 0 ? Dalsavik.Libraries.Translation.GeneralKeyBuilder.I(":mm") : Dalsavik.Libraries.Translation.GeneralKeyBuilder.I(""));
                    for (int i = 0; i < count; ++i) {
                        long iVal = (i / (int)spread + i % (int)spread * (int)(count / spread)) * i64Precision;
                        dtf.AppendFormatted(s, new DateTime(iVal), DateTimeFormatter.FieldIndex.DateTime);
                        MinutePicker.AddChoice(GeneralKeyBuilder.T(s.ToString()), iVal, null, null);
                        s.Length = 0;
                    }
                    r.Add(new GroupBox(KB.K("Minutes"), MinutePicker));
                }
                else {
                    // Too many choices for a list, so we provide a text edit for minutes and seconds.
                    Panel columnsPanel = Panel.NewCenterColumnPanel(null);
                    PanelHelper.SetColumnPanelGaps(columnsPanel, 3, 0);
                    // Put this into a group box since it contains two things that need some explanation about what they are
                    r.Add(new GroupBox(KB.K("Minutes and Seconds"), columnsPanel));
                    if ((5 * TimeSpan.TicksPerMinute) % i64Precision == 0) {
                        // The precision divides five minutes evenly so also provide a list of five-minute choices in two columns.
                        MinuteTInfo = new IntegralTypeInfo(true, 0, TimeSpan.TicksPerHour - 1);
                        MinutePicker = new ChoiceControl(MinuteTInfo, null, pChangeEnabler, 2);
                        MinutePicker.Notify += new ControlNotification(MinuteControlNotify);
                        DateTimeFormatter dtf = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.InstanceFormatCultureInfo, Dalsavik.Libraries.Translation.GeneralKeyBuilder.I(":mm"));
                        for (int i = 0; i < (6 * 2); ++i) {
                            long iVal = (i / 2 + i % 2 * 6) * 5 * TimeSpan.TicksPerMinute;
                            dtf.AppendFormatted(s, new DateTime(iVal), DateTimeFormatter.FieldIndex.DateTime);
                            MinutePicker.AddChoice(GeneralKeyBuilder.T(s.ToString()), iVal, null, null);
                            s.Length = 0;
                        }
                        columnsPanel.Add(MinutePicker);
                    }
                    if (precision is TimeSpan && (TimeSpan.TicksPerHour % i64Precision == 0)) {
                        FractionTinfo = new IntervalTypeInfo((TimeSpan)precision, TimeSpan.Zero, new TimeSpan(1, 0, 0) - (TimeSpan)precision, tinfo.AllowNull);
                    }
                    else if (precision is TimeSpan) {
                        FractionTinfo = new IntervalTypeInfo(TimeSpan.Zero, new TimeSpan(1, 0, 0) - new TimeSpan(1), tinfo.AllowNull);
                    }
                    else if (precision is uint) {
                        FractionTinfo = new IntervalTypeInfo((uint)precision, TimeSpan.Zero, new TimeSpan(1, 0, 0) - new TimeSpan(TimeSpan.TicksPerSecond / (uint)precision), tinfo.AllowNull);
                    }
                    else {
                        FractionTinfo = new IntervalTypeInfo(TimeSpan.Zero, new TimeSpan(1, 0, 0) - new TimeSpan(1), tinfo.AllowNull);
                    }
                    FractionPicker = new TextEdit(FractionTinfo.GetTypeEditTextHandler(Dalsavik.Libraries.Application.InstanceFormatCultureInfo), null, pChangeEnabler);
                    FractionPicker.Notify += new ControlNotification(FractionControlNotify);
                    columnsPanel.Add(FractionPicker);
                }
            }
        }

        #region IInputControl implementation

        #region IFocusControl implementation

        public void SetFocus() {
            DatePicker.SetFocus();
        }
        public bool CanSetFocus {
            get { return DatePicker.CanSetFocus; }
        }
        #endregion

        #region IBasicDataControl implementation
        public object Value {
            get {
                if (pValueStatus != null)
                    throw pValueStatus;
                return pValue;
            }
            set {
                bool d = InSetValue;
                try {
                    // Do not propogate notifications of child control changes.
                    InSetValue = true;
                    SetUnderlyingValue(TypeInfo.ClosestValueTo(value));
                }
                finally {
                    InSetValue = d;
                }
                SetValueAndStatusThenNotify();
            }
        }

        /// <summary>
        /// Set the value in our component child controls.
        /// </summary>
        /// <param name="val"></param>
        private void SetUnderlyingValue(object val) {
            if (val == null) {
                DatePicker.Value = null;
                if (HourPicker != null)
                    HourPicker.Value = null;
                if (MinutePicker != null) {
                    MinutePicker.Value = null;
                }
                if (FractionPicker != null) {
                    FractionPicker.Value = null;
                }
            }
            else {
                DateTime v = (DateTime)val;
                DatePicker.Value = v.Date;
                long t = (v - v.Date).Ticks;
                if (FractionPicker != null) {
                    FractionPicker.Value = new TimeSpan(t % TimeSpan.TicksPerHour);
                    if (MinutePicker != null) {
                        MinutePicker.Value = t % TimeSpan.TicksPerHour;
                    }
                    HourPicker.Value = t / TimeSpan.TicksPerHour * TimeSpan.TicksPerHour;
                }
                else if (MinutePicker != null) {
                    MinutePicker.Value = t % TimeSpan.TicksPerHour;
                    HourPicker.Value = t / TimeSpan.TicksPerHour * TimeSpan.TicksPerHour;
                }
                else if (HourPicker != null) {
                    HourPicker.Value = t;
                }
            }
        }

        /// <summary>
        /// Since our child controls don't trigger their validation until they are notified, we need to do our partial
        /// validation by examining their values and computing them, at least to the extent needed to decide if all are
        /// there and hence this whole value is valid.
        /// </summary>
        private void SetValueAndStatus() {
            if (DatePicker.ValueStatus == null && DatePicker.Value == null && (HourPicker == null || HourPicker.ValueStatus == null && HourPicker.Value == null) && (MinutePicker == null || MinutePicker.ValueStatus == null && MinutePicker.Value == null) && (FractionPicker == null || FractionPicker.ValueStatus == null && FractionPicker.Value == null)) {
                // The fields are all null and without errors, so the value is null
                pValue = null;
                pValueStatus = null;
            }
            else {
                if (DatePicker.ValueStatus != null) {
                    pValueStatus = new GeneralException(DatePicker.ValueStatus, KB.K("Invalid date selection"));
                    return;
                }
                if (DatePicker.Value == null) {
                    pValueStatus = new GeneralException(KB.K("Missing date selection"));
                    return;
                }
                DateTime result = (DateTime)DatePicker.Value;
                if (HourPicker != null) {
                    if (HourPicker.ValueStatus != null) {
                        pValueStatus = new GeneralException(HourPicker.ValueStatus, KB.K("Invalid hour selection"));
                        return;
                    }
                    else if (HourPicker.Value == null) {
                        pValueStatus = new GeneralException(KB.K("Missing hour selection"));
                        return;
                    }
                    result += new TimeSpan((long)HourTInfo.GenericAsNativeType(HourPicker.Value, typeof(long)));
                }
                if (FractionPicker != null) {
                    if (FractionPicker.ValueStatus != null) {
                        pValueStatus = new GeneralException(FractionPicker.ValueStatus, KB.K("Invalid minutes/seconds selection"));
                        return;
                    }
                    else if (FractionPicker.Value == null) {
                        pValueStatus = new GeneralException(KB.K("Missing minutes/seconds selection"));
                        return;
                    }
                    result += (TimeSpan)FractionPicker.Value;
                }
                else if (MinutePicker != null) {
                    if (MinutePicker.ValueStatus != null) {
                        pValueStatus = new GeneralException(MinutePicker.ValueStatus, KB.K("Invalid minutes selection"));
                        return;
                    }
                    else if (MinutePicker.Value == null) {
                        pValueStatus = new GeneralException(KB.K("Missing minutes selection"));
                        return;
                    }
                    result += new TimeSpan((long)MinuteTInfo.GenericAsNativeType(MinutePicker.Value, typeof(long)));
                }
                pValue = TypeInfo.ClosestValueTo(result);
            }
            // Do whatever can be done on an overall level to validate the Value.
            pValueStatus = TypeInfo.CheckMembership(pValue);
        }

        // Set our Value / ValueStatus and then notify our client
        private void SetValueAndStatusThenNotify() {
            SetValueAndStatus();
            // Clear should be enabled only when there is a value or an error
            ClearCommand.Enabled = pValueStatus != null || pValue != null;
            // And only then notify our client
            if (!pSuppressNotification)
                Notify?.Invoke();
        }

        /// <summary>
        /// This is the common handler for the Notify of our sub-controls.  We simply pass it on
        /// and then cause a new Notify event with the new combined value.
        /// </summary>
        private void ControlNotify() {
            if (InSetValue)
                return;
            SetValueAndStatusThenNotify();
        }

        /// <summary>
        /// This handles the extra sync-up of the fraction and minutes on input changes/sets.
        /// </summary>
        private void MinuteControlNotify() {
            if (InSetValue)
                return;
            if (FractionPicker != null && MinutePicker.ValueStatus == null && MinutePicker.Value != null) {
                try {
                    InSetValue = true;
                    FractionPicker.Value = new TimeSpan((long)MinuteTInfo.GenericAsNativeType(MinutePicker.Value, typeof(long)));
                }
                finally {
                    InSetValue = false;
                }
            }
            ControlNotify();
        }

        /// <summary>
        /// This handles the extra sync-up of the fraction and minutes on input changes/sets.
        /// </summary>
        private void FractionControlNotify() {
            if (InSetValue)
                return;
            if (MinutePicker != null && FractionPicker.ValueStatus == null && FractionPicker.Value != null) {
                try {
                    InSetValue = true;
                    MinutePicker.Value = ((TimeSpan)FractionPicker.Value).Ticks;
                }
                finally {
                    InSetValue = false;
                }
            }
            ControlNotify();
        }
        private bool InSetValue;

        private readonly TypeInfo.TypeInfo pTypeInfo;
        public TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
        public System.Exception ValueWarning {
            get {
                if (ValueStatus != null)
                    throw ValueStatus;
                return null;
            }
        }

        private System.Exception pValueStatus;
        public System.Exception ValueStatus { get { return pValueStatus; } }

        private object pValue;
        private bool pSuppressNotification;

        /// <summary>
        /// <see cref="IBasicDataControl.SuppressNotification"/>
        /// </summary>
        public bool SuppressNotification { get { return pSuppressNotification; } set { pSuppressNotification = value; } }

        /// <summary>
        /// <see cref="IBasicDataControl.Notify"/>
        /// </summary>
        public event ControlNotification Notify;
        #endregion // IBasicDataControl implementation

        #region PopupMenuContributor
        public void ContributeMenuItems(System.Drawing.Point point, IMenuItemContainer menuitems) {
            ContributeMenuItems(menuitems);
        }
        public void ContributeMenuItems(IMenuItemContainer menuitems) {
            if (pChangeEnabler == null || pChangeEnabler.Enabled) {
                if (TypeInfo.AllowNull) {
                    menuitems.Add(new CommandMenuItem(KB.K("Clear date and time"), ClearCommand, Shortcut.None));
                }
                menuitems.Add(new CommandMenuItem(KB.K("Set to now"), SetNowCommand, Shortcut.None));
            }
        }

        private CallDelegateCommand pClearCommand;
        protected CallDelegateCommand ClearCommand {
            get {
                if (pClearCommand == null) {
                    pClearCommand = new CallDelegateCommand(KB.K("Set the date and time to null"), KB.K("Value is already null"),
                        delegate () {
                            Value = null;
                        }, false
                    );
                }
                return pClearCommand;
            }
        }
        private CallDelegateCommand pSetNowCommand;
        protected CallDelegateCommand SetNowCommand {
            get {
                if (pSetNowCommand == null) {
                    pSetNowCommand = new CallDelegateCommand(KB.K("Set to the current date and time"),
                        delegate () {
                            Value = System.DateTime.Now;
                        }
                    );
                }
                return pSetNowCommand;
            }
        }
        #endregion
        #endregion // IInputControl implementation
    }
}
