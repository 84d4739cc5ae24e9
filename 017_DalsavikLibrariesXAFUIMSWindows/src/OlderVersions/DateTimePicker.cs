/*
 * Builds a composite date-and-time editor from a month calendar and, when the type's epsilon is
 * finer than a day, an hour radio set with possibly a minute radio set and a minutes/seconds text
 * edit, choosing the layout from the epsilon. Setting Value splits the time across these children.
 * A change notification from any child rebuilds the combined value and its status from all
 * children and then raises Notify. The InSetValue flag stops child notifications caused by the
 * control's own writes from re-entering that rebuild, and the minute set and text edit copy into
 * each other to stay in step.
 */
using System;
using System.Windows.Forms;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.ValueTypes;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public class DateTimePicker : Panel, IInputControl, IFocusControl, IBasicInputControl, IContextMenuContributor {
		IDisablerProperties pChangeEnabler;
		DateTimeTypeInfo pTypeInfo;
		MonthCalendar DatePicker;
		RadioButtonSet HourPicker;
		RadioButtonSet MinutePicker;
		TextEdit FractionPicker;
		IntegralTypeInfo HourTInfo;
		IntegralTypeInfo MinuteTInfo;
		IntervalTypeInfo FractionTinfo;
		/// <summary>
		/// Last combined value that was assembled; an assembly error returns early and leaves it as
		/// it was, so the Value getter throws pValueStatus instead of returning it.
		/// </summary>
		object pValue;
		/// <summary>
		/// Null when the children form a valid value, otherwise the error that the Value getter and
		/// ValueWarning throw.
		/// </summary>
		Exception pValueStatus;
		/// <summary>
		/// True while this control writes into its children, so their notifications are ignored
		/// instead of rebuilding the value from half-updated parts.
		/// </summary>
		bool InSetValue;
		bool pSuppressNotification;
		ControlNotification pNotify;
		CallDelegateCommand pClearCommand;
		CallDelegateCommand pSetNowCommand;

		public DateTimePicker(DateTimeTypeInfo tinfo, IDisablerProperties dp, IDisablerProperties changeEnabler)
			: base(dp) {
			pChangeEnabler = changeEnabler;
			SetupCenterColumnPanel();
			ColumnPanelArrangerData columnArranger = new ColumnPanelArrangerData(this);
			columnArranger.VerticalGutters.SetSameDefault(3);
			columnArranger.VerticalGutters.SetSame(0, 0);
			columnArranger.VerticalGutters.SetSame(-1, 0);
			pTypeInfo = tinfo;
			// Throws InvalidCastException unless the type info is an OrderedContinuousTypeInfo;
			// the code below handles a TimeSpan, MonthSpan, uint or null epsilon.
			object tinfoEpsilon = ((OrderedContinuousTypeInfo)tinfo).Epsilon;
			// Convert the epsilon to the equivalent in Ticks.
			long epsilonTicks = 864000000000L;	// (864000000000 ticks == 1 day)
			// A MonthSpan, or any type not tested here, keeps the one-day default, so no time
			// pickers are built for it.
			if (tinfoEpsilon is TimeSpan)
				epsilonTicks = ((TimeSpan)tinfoEpsilon).Ticks;
			else if (tinfoEpsilon == null || tinfoEpsilon is uint) // arbitrarily pick a single tick for these cases
				epsilonTicks = 1;
			// The calendar steps by the epsilon only when it is a MonthSpan or a whole number of
			// days; e.g. a 2-day TimeSpan is kept, while a 90-minute one gives a daily calendar
			// with time pickers below it.
			DateTimeTypeInfo dateTInfo;
			if (tinfoEpsilon is MonthSpan)
				dateTInfo = new DateTimeTypeInfo((MonthSpan) tinfoEpsilon, tinfo.NativeMinLimit(typeof(DateTime)), tinfo.NativeMaxLimit(typeof(DateTime)), tinfo.AllowNull);
			else if (tinfoEpsilon is TimeSpan && epsilonTicks%864000000000L==0)
				dateTInfo = new DateTimeTypeInfo((TimeSpan)tinfoEpsilon, tinfo.NativeMinLimit(typeof(DateTime)), tinfo.NativeMaxLimit(typeof(DateTime)), tinfo.AllowNull);
			else
				dateTInfo = new DateTimeTypeInfo(TimeSpan.FromDays(1), tinfo.NativeMinLimit(typeof(DateTime)), tinfo.NativeMaxLimit(typeof(DateTime)), tinfo.AllowNull);
			DatePicker = new MonthCalendar(dateTInfo, null, pChangeEnabler);
			DatePicker.Notify += ControlNotify;
			Add(DatePicker);
			// Time pickers are added only for an epsilon finer than a day; a null or uint epsilon
			// counts as one tick and so always gets them.
			if (epsilonTicks < TimeSpan.TicksPerDay) {
				System.Text.StringBuilder tempStringBuilder = new System.Text.StringBuilder();
				Panel centerRowPanel = NewTopRowPanel();
				Add(centerRowPanel);
				RowPanelArrangerData rowArranger = new RowPanelArrangerData(centerRowPanel);
				rowArranger.HorizontalGutters.SetSameDefault(3);
				rowArranger.HorizontalGutters.SetSame(0, 0);
				rowArranger.HorizontalGutters.SetSame(-1, 0);

				// Hour choices are tick offsets from midnight, so the range covers the whole day.
				HourTInfo = new IntegralTypeInfo(tinfo.AllowNull, 0, TimeSpan.TicksPerDay-1);
				uint EpsilonPerDay = (uint) (TimeSpan.TicksPerDay / epsilonTicks);
				// One set holds every time of day when the day splits evenly into at most 36
				// steps; e.g. a 1-hour epsilon gives 24 steps and a 40-minute one gives 36.
				if (TimeSpan.TicksPerDay % epsilonTicks == 0 && EpsilonPerDay <= 36) {
					// Construct a set of possible times in a three- or four-column format - timestamp-major ordering
					uint numCols = 4;
					// Three columns are preferred only when the count divides by 3 but not by 4;
					// e.g. 24 steps stay at 4 columns, 3 steps get 3, and 2 steps fall from 4
					// through 3 to 2.
					if (EpsilonPerDay % 3 == 0 && EpsilonPerDay % 4 != 0)
						numCols = 3;
					// Every column must hold the same number of choices, so take fewer columns when these do not divide them.
					while (EpsilonPerDay % numCols != 0)
						--numCols;
					HourPicker = new RadioButtonSet(HourTInfo, null, pChangeEnabler, numCols);
					HourPicker.Notify += ControlNotify;
					DateTimeFormatter dtFormatter = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.UserCultureInfo, "t");
					for (int t = 0; t < EpsilonPerDay; ++t) {
						// Choice t gets step t/numCols + (t%numCols)*(steps per column), so
						// consecutive choices are a column's worth of steps apart; with 24 hourly
						// steps in 4 columns of 6, t=0..3 give 0:00, 6:00, 12:00, 18:00 and t=4
						// gives 1:00.
						long val = ((t / (long) numCols) + (t % (long) numCols) * (EpsilonPerDay / numCols)) * epsilonTicks;
						// new DateTime(val) is val ticks after midnight of the first day, so the
						// short-time pattern shows only the time of day.
						dtFormatter.AppendFormatted(tempStringBuilder, new DateTime(val), DateTimeFormatter.FieldIndex.DateTime);
						HourPicker.AddChoice(GeneralKeyBuilder.T(tempStringBuilder.ToString()), val);
						// Empties the shared builder so the next label starts fresh.
						tempStringBuilder.Length = 0;
					}
					centerRowPanel.Add(HourPicker);
				}
				else {
					// Construct a set of possible times in an 8 row, three column format
					HourPicker = new RadioButtonSet(HourTInfo, null, pChangeEnabler, 3);
					HourPicker.Notify += ControlNotify;
					DateTimeFormatter dtFormatter = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.UserCultureInfo, "t");
					// These start outside any index, so if the pattern has no minute, second or
					// fraction field, minInsertion stays int.MaxValue and the removal loop below
					// never runs.
					int minInsertion = int.MaxValue, maxInsertion = 0;
					for (int i = dtFormatter.Insertions.Count; --i >= 0; ) {
						DateTimeFormatterInsertion insertion = dtFormatter.Insertions[i];
						if (insertion is DateTimeFormatter.MinuteInsertion || insertion is DateTimeFormatter.SecondInsertion || insertion is DateTimeFormatter.FractionInsertion) {
							if (i < minInsertion)
								minInsertion = i;
							if (i > maxInsertion)
								maxInsertion = i;
						}
					}
					// Removes every insertion from the first to the last minute, second or
					// fraction field, separators between them included, but keeps hour and AM/PM
					// fields; running backwards means RemoveAt never shifts an index still to be
					// visited.
					for (int i = maxInsertion; i >= minInsertion; --i) {
						DateTimeFormatterInsertion insertion = dtFormatter.Insertions[i];
						if (!(insertion is DateTimeFormatter.HourInsertion || insertion is DateTimeFormatter.AmPmInsertion))
							dtFormatter.Insertions.RemoveAt(i);
					}
					for (int t = 0; t < 24; ++t) {
						// Same column spread with 8 hours per column: t=0,1,2 give 0:00, 8:00,
						// 16:00 and t=3 gives 1:00.
						long val = (t / 3 + t % 3 * 8) * TimeSpan.TicksPerHour;
						dtFormatter.AppendFormatted(tempStringBuilder, new DateTime(val), DateTimeFormatter.FieldIndex.DateTime);
						HourPicker.AddChoice(GeneralKeyBuilder.T(tempStringBuilder.ToString()), val);
						tempStringBuilder.Length = 0;
					}
					centerRowPanel.Add(new GroupBox(KB.K("Hour"), HourPicker));
					// NOW WE NEED A MINUTE PICKER

					// How many choices do we need in the minutes column?
					uint minutesPerHour = (uint) (TimeSpan.TicksPerHour / epsilonTicks);
					// Counts epsilon steps per hour, not minutes: 5 minutes gives 12 and 30
					// minutes gives 2. An epsilon over an hour gives 0 and fails the test because
					// it does not divide the hour. E.g. 10 minutes gives 6 steps and so 3 columns.
					if (TimeSpan.TicksPerHour % epsilonTicks == 0 && epsilonTicks % TimeSpan.TicksPerSecond == 0 && minutesPerHour <= 18) {
						// Construct a set of possible minutes in a three- or four-column format - minute-major ordering
						uint numCols = 4;
						if (minutesPerHour % 3 == 0 && minutesPerHour % 4 != 0)
							numCols = 3;
						// Every column must hold the same number of choices, so take fewer columns when these do not divide them.
						while (minutesPerHour % numCols != 0)
							--numCols;
						// Define a tinfo for the minutes
						MinuteTInfo = new IntegralTypeInfo(tinfo.AllowNull, 0, TimeSpan.TicksPerHour-1);
						MinutePicker = new RadioButtonSet(MinuteTInfo, null, pChangeEnabler, numCols);
						MinutePicker.Notify += MinuteControlNotify;
						// Labels use the ":mm" pattern only when the epsilon is a whole number of
						// minutes.
						dtFormatter = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.UserCultureInfo, epsilonTicks % TimeSpan.TicksPerMinute == 0 ? GeneralKeyBuilder.I(":mm") : GeneralKeyBuilder.I(""));
						for (int t = 0; t < minutesPerHour; ++t) {
							// Same column spread as the hour set, in epsilon steps within one
							// hour; values are tick offsets from the top of the hour.
							long val = ((t / (long) numCols) + (t % (long) numCols) * (minutesPerHour / numCols)) * epsilonTicks;
							dtFormatter.AppendFormatted(tempStringBuilder, new DateTime(val), DateTimeFormatter.FieldIndex.DateTime);
							MinutePicker.AddChoice(GeneralKeyBuilder.T(tempStringBuilder.ToString()), val);
							tempStringBuilder.Length = 0;
						}
						centerRowPanel.Add(new GroupBox(KB.K("Minutes"), MinutePicker));
					}
					else {
						// The hour interval picks more than whole multiple of minutes so we need a "minutes and seconds" picker which is too complex for a simple radio control.
						Panel retval = Panel.NewCenterColumnPanel();
						ColumnPanelArrangerData retvalArranger = new ColumnPanelArrangerData(retval);
						retvalArranger.VerticalGutters.SetSameDefault(3);
						retvalArranger.VerticalGutters.SetSame(0, 0);
						retvalArranger.VerticalGutters.SetSame(-1, 0);
						centerRowPanel.Add(new GroupBox(KB.K("Minutes and Seconds"), retval));
						// Configure a set of buttons for every 5 minutes if the epsilon divides 5 minutes evenly.
						if (5 * TimeSpan.TicksPerMinute % epsilonTicks == 0) {
							// Always accepts null, whereas the other part type infos follow
							// tinfo.AllowNull.
							MinuteTInfo = new IntegralTypeInfo(true, 0, TimeSpan.TicksPerHour-1);
							MinutePicker = new RadioButtonSet(MinuteTInfo, null, pChangeEnabler, 2);
							MinutePicker.Notify += MinuteControlNotify;
							dtFormatter = DateTimeFormatter.CreateFromMSFormat(Dalsavik.Libraries.Application.UserCultureInfo, GeneralKeyBuilder.I(":mm"));
							for (int t = 0; t < 12; ++t) {
								// Two columns of six: t=0 gives :00, t=1 gives :30, t=2 gives :05,
								// so each column runs in 5-minute steps.
								long val = ((t/2) + ((t%2)*6))*5*TimeSpan.TicksPerMinute;
								dtFormatter.AppendFormatted(tempStringBuilder, new DateTime(val), DateTimeFormatter.FieldIndex.DateTime);
								MinutePicker.AddChoice(GeneralKeyBuilder.T(tempStringBuilder.ToString()), val);
								tempStringBuilder.Length = 0;
							}
							retval.Add(MinutePicker);
						}
						// If the amount allows more than minutes, define a text edit to work with a typeinfo defined on the hour interval.
						TimeSpan oneHour = new TimeSpan(1, 0, 0);
						// Only a TimeSpan epsilon that divides the hour makes the text edit step
						// by it, up to one step short of the hour; e.g. 20 seconds allows up to
						// 59:40. A TimeSpan that does not divide the hour gives an unstepped range
						// ending one tick short of the hour.
						if (tinfoEpsilon is TimeSpan && oneHour.Ticks % epsilonTicks == 0)
							FractionTinfo = new IntervalTypeInfo((TimeSpan)tinfoEpsilon, TimeSpan.Zero, oneHour-(TimeSpan) tinfoEpsilon, tinfo.AllowNull);
						else if (tinfoEpsilon is TimeSpan)
							FractionTinfo = new IntervalTypeInfo(TimeSpan.Zero, oneHour-TimeSpan.FromTicks(1), tinfo.AllowNull);
						else if (tinfoEpsilon is uint)
							FractionTinfo = new IntervalTypeInfo((uint)tinfoEpsilon, TimeSpan.Zero, oneHour-TimeSpan.FromTicks(TimeSpan.TicksPerSecond/ (uint)tinfoEpsilon), tinfo.AllowNull);
						else // MonthSpans not possibly multiple valued in the past hour!
							FractionTinfo = new IntervalTypeInfo(TimeSpan.Zero, oneHour-TimeSpan.FromTicks(1), tinfo.AllowNull);
						// The text edit's value is a TimeSpan within the hour, which
						// SetValueAndStatus adds to the date and hour.
						FractionPicker = new TextEdit(((ObjectTypeInfo) FractionTinfo).GetTypeEditTextHandler(Dalsavik.Libraries.Application.UserCultureInfo), null, pChangeEnabler);
						FractionPicker.Notify += FractionControlNotify;
						// Add the picker for the "non-minute" part of the timestamp to the retval column panel.
						retval.Add(FractionPicker);
					}
				}
			}
		}
		/// <summary>
		/// Focus goes to the calendar, the one child that is always built.
		/// </summary>
		public void SetFocus() {
			DatePicker.SetFocus();
		}
		public object Value {
			get {
				// Note: This violates the rule that reading a property on a structure will return what writing that property 
				//      set earlier, however we may be unable to reconstruct a valid structure because one or more fields is still
				//      blank (or otherwise erroneous) and the value stored in the underlying editor cannot be converted
				if (pValueStatus != null)
					throw pValueStatus;
				return pValue;
			}
			// Writes go through ClosestValueTo, so the children receive the nearest allowed value;
			// restoring the saved flag, rather than clearing it, keeps an enclosing guarded write
			// guarded.
			set {
				bool saveInSetValue = InSetValue;
				try {
					InSetValue = true;
					SetUnderlyingValue(TypeInfo.ClosestValueTo(value));
				}
				finally {
					InSetValue = saveInSetValue;
				}
				// Runs after the guard is lifted so the value is rebuilt once from all children
				// and Notify fires once rather than per child.
				SetValueAndStatusThenNotify();
			}
		}
		void SetUnderlyingValue(object val) {
			if (val == null) {
				DatePicker.Value = null;
				if (HourPicker != null)
					HourPicker.Value = null;
				if (MinutePicker != null)
					MinutePicker.Value = null;
				if (FractionPicker != null)
					FractionPicker.Value = null;
			}
			else {
				DateTime t = (DateTime)val;
				DatePicker.Value = t.Date;
				// E.g. 14:37:20 gives 14 h 37 min 20 s of ticks: the hour set gets 14:00 as ticks,
				// and the text edit gets 37:20, with the minute set getting the same remainder as
				// ticks.
				long ticksAfterMidnight = (t - t.Date).Ticks;
				// HourPicker needs no null check here because the minute set and text edit are
				// only built alongside it.
				if (FractionPicker != null) {
					FractionPicker.Value = TimeSpan.FromTicks(ticksAfterMidnight % TimeSpan.TicksPerHour);
					if (MinutePicker != null)
						MinutePicker.Value = ticksAfterMidnight % TimeSpan.TicksPerHour;
					HourPicker.Value = (ticksAfterMidnight / TimeSpan.TicksPerHour) * TimeSpan.TicksPerHour;
				}
				else if (MinutePicker != null) {
					MinutePicker.Value = ticksAfterMidnight % TimeSpan.TicksPerHour;
					HourPicker.Value = (ticksAfterMidnight / TimeSpan.TicksPerHour) * TimeSpan.TicksPerHour;
				}
				else {
					// With a single time set, the whole time of day goes to it, matching the
					// values of its choices.
					if (HourPicker != null)
						HourPicker.Value = ticksAfterMidnight;
				}
			}
		}
		/// <summary>
		/// Checks the date, then the hour, then the minutes/seconds part; the first missing or
		/// invalid part sets pValueStatus and returns, leaving pValue unchanged.
		/// </summary>
		void SetValueAndStatus() {
			// Assemble the parts and check things out
			if (DatePicker.ValueStatus == null && DatePicker.Value == null
				&& (HourPicker == null || HourPicker.ValueStatus == null && HourPicker.Value == null)
				&& (MinutePicker == null || MinutePicker.ValueStatus == null && MinutePicker.Value == null)
				&& (FractionPicker == null || FractionPicker.ValueStatus == null && FractionPicker.Value == null)) {
				// With every part empty the value is null, and it still goes through the
				// CheckMembership call at the end.
				pValueStatus = null;
				pValue = null;
			}
			else if (DatePicker.ValueStatus != null) {
				pValueStatus = new GeneralException(DatePicker.ValueStatus, KB.K("Invalid date selection"));
				return;
			}
			else if (DatePicker.Value == null) {
				pValueStatus = new GeneralException(KB.K("Missing date selection"));
				return;
			}
			else {
				DateTime value = (DateTime)DatePicker.Value;
				if (HourPicker != null) {
					if (HourPicker.ValueStatus != null) {
						pValueStatus = new GeneralException(HourPicker.ValueStatus, KB.K("Invalid hour selection"));
						return;
					}
					else if (HourPicker.Value == null) {
						pValueStatus = new GeneralException(KB.K("Missing hour selection"));
						return;
					}
					else
						value += TimeSpan.FromTicks((long)HourTInfo.GenericAsNativeType(HourPicker.Value, typeof(long)));
				}
				// The text edit holds the whole remainder within the hour, so when it exists it
				// takes precedence over the minute set it mirrors.
				if (FractionPicker != null) {
					if (FractionPicker.ValueStatus != null) {
						pValueStatus = new GeneralException(FractionPicker.ValueStatus, KB.K("Invalid minutes/seconds selection"));
						return;
					}
					else if (FractionPicker.Value == null) {
						pValueStatus = new GeneralException(KB.K("Missing minutes/seconds selection"));
						return;
					}
					value += (TimeSpan)FractionPicker.Value;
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
					else
						value += TimeSpan.FromTicks((long)MinuteTInfo.GenericAsNativeType(MinutePicker.Value, typeof(long)));
				}
				// Rounds the sum to the type's nearest allowed value before the membership check.
				pValue = TypeInfo.ClosestValueTo(value);
			}
			pValueStatus = TypeInfo.CheckMembership(pValue);
		}
		void SetValueAndStatusThenNotify() {
			SetValueAndStatus();
			// Clear is enabled whenever anything has been entered, valid or not.
			ClearCommand.Enabled = pValueStatus != null || pValue != null;
			if (!pSuppressNotification && pNotify != null)
				pNotify();
		}
		/// <summary>
		/// Handler for the calendar and hour set; ignored while this control is writing its
		/// children.
		/// </summary>
		void ControlNotify() {
			if (InSetValue)
				return;
			SetValueAndStatusThenNotify();
		}
		/// <summary>
		/// Copies a chosen minute into the text edit under the guard, so the text edit's own
		/// notification doesn't copy it back, then rebuilds once. The early return means InSetValue
		/// was false on entry, so resetting it to false restores it.
		/// </summary>
		void MinuteControlNotify() {
			if (InSetValue)
				return;
			if (FractionPicker != null && MinutePicker.ValueStatus == null && MinutePicker.Value != null) {
				try {
					InSetValue = true;
					FractionPicker.Value = TimeSpan.FromTicks((long)MinuteTInfo.GenericAsNativeType(MinutePicker.Value, typeof(long)));
				}
				finally {
					InSetValue = false;
				}
			}
			ControlNotify();
		}
		/// <summary>
		/// Mirror of MinuteControlNotify: a valid typed remainder is copied into the minute set as
		/// ticks, even when it equals none of that set's choice values, e.g. 07:30.
		/// </summary>
		void FractionControlNotify() {
			if (InSetValue)
				return;
			if (MinutePicker != null && FractionPicker.ValueStatus == null && FractionPicker.Value != null) {
				try {
					InSetValue = true;
					// Under some input modes, the minute control is mirroring the "minute" part of the time directly from the time so I could not contemplate supporting
					// the case when the minute picker is not unique
					MinutePicker.Value = ((TimeSpan)FractionPicker.Value).Ticks;
				}
				finally {
					InSetValue = false;
				}
			}
			ControlNotify();
		}
		public Dalsavik.Libraries.TypeInfo.TypeInfo TypeInfo { get { return pTypeInfo; } }
		/// <summary>
		/// Throws the current status rather than returning it; returns null only when there is no
		/// status.
		/// </summary>
		public Exception ValueWarning {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return null;
			}
		}
		public Exception ValueStatus {
			get {
				return pValueStatus;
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
		/// <summary>
		/// Adds and removes handlers without a lock: each pass combines with the delegate just
		/// read, and CompareExchange stores the result only if pNotify still holds that delegate,
		/// otherwise the loop retries with the newer one.
		/// </summary>
		public event ControlNotification Notify {
			add {
				ControlNotification bdLocal = pNotify;
				ControlNotification bdTemp;
				do {
					bdTemp = bdLocal;
					ControlNotification bdNew = (ControlNotification)Delegate.Combine(bdTemp, value);
					bdLocal = System.Threading.Interlocked.CompareExchange(ref pNotify, bdNew, bdTemp);
				} while (bdLocal != bdTemp);
			}
			remove {
				ControlNotification bdLocal = pNotify;
				ControlNotification bdTemp;
				do {
					bdTemp = bdLocal;
					ControlNotification bdNew = (ControlNotification)Delegate.Remove(bdTemp, value);
					bdLocal = System.Threading.Interlocked.CompareExchange(ref pNotify, bdNew, bdTemp);
				} while (bdLocal != bdTemp);
			}
		}
		public void ContributeMenuItems(System.Drawing.Point point, System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			ContributeMenuItems(menuitems);
		}
		/// <summary>
		/// Offers nothing while the change enabler is disabled, and offers Clear only when the type
		/// allows null.
		/// </summary>
		public void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems) {
			if (pChangeEnabler == null || pChangeEnabler.Enabled) {
				if (TypeInfo.AllowNull)
					menuitems.Add(new CommandMenuItem(KB.K("Clear date and time"), ClearCommand));
				menuitems.Add(new CommandMenuItem(KB.K("Set to now"), SetNowCommand));
			}
		}
		#region Functionality made available to clients
		/// <summary>
		/// Created on first use; it assigns null through the Value setter, so the children are
		/// cleared and Notify fires.
		/// </summary>
		protected CallDelegateCommand ClearCommand {
			get {
				if (pClearCommand == null)
					pClearCommand = new CallDelegateCommand(KB.K("Set the date and time to null"), KB.K("Value is already null"), () => Value = null, false);
				return pClearCommand;
			}
		}
		/// <summary>
		/// Assigns the current local time through the Value setter, which passes it through
		/// ClosestValueTo.
		/// </summary>
		protected CallDelegateCommand SetNowCommand {
			get {
				if (pSetNowCommand == null)
					pSetNowCommand = new CallDelegateCommand(KB.K("Set to the current date and time"), () => Value = DateTime.Now);
				return pSetNowCommand;
			}
		}
		#endregion
	}
}
