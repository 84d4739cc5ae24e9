/*
 * Implements a Windows panel control that edits a boolean SQL filter, which bounds a placeholder
 * date by limits relative to today, and converts both ways between that SQL and an internal
 * Analysis record. Setting Value parses the expression with AnalyzeExpression into an Analysis,
 * and SetControlsFromValue then fills the pickers. Editing a picker runs ControlChanged, which
 * rebuilds the Analysis in GetValueFromControls, refreshes the echo text and raises Notify.
 * Reading Value turns the Analysis back into SQL through ConvertAnalysisToExpression, so the
 * parser and the builder must agree on the exact expression shape. The shared state is
 * pAnalyzedValue together with ValueStatus: whenever the former is null, the latter holds the
 * error, and Value throws it.
 */
using System;
using System.Text;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// Provides for GUI entry of expressions of the form
	/// x GE limit
	/// x LT limit
	/// x GE limit AND x LT limit2
	/// where x=ValuePlaceholder and the limits are date expressions relative to today.
	/// </summary>
	public class RelativeDateControl : PanelProxy, IInputControl {
		#region Declarations, Data Members
		private readonly UIFactory UIFactory;
		private readonly IDisablerProperties ChangeEnabler;
		/// <summary>
		/// Backing field for ValuePlaceholder, the SQL operand that every produced comparison has
		/// on its left side.
		/// </summary>
		private SqlExpression pValuePlaceholder;
		/// <summary>
		/// Current decoded state. The initial value (Current, Day, no shifts, OnOrAfter) is what
		/// the constructor first shows, meaning on or after today. It is null only while
		/// ValueStatus holds an error.
		/// </summary>
		private Analysis pAnalyzedValue = new Analysis(Direction.Current, Modulus.Day, 0, 0, 0, 0, 0, 0, RangeType.OnOrAfter, 0, 0);
		private readonly IDataControl RangeTypePicker;
		private readonly UISwapPanel NullValueSwapPanel;
		private readonly IDataControl DirectionPicker;
		private readonly IDataControl ModulusPicker;
		private readonly UISwapPanel ModulusSwapPanel;
		private readonly IDataControl ModulusWeekdayPicker;
		private readonly IDataControl ModulusDayInMonthCount;
		private readonly IDataControl ModulusMonthPicker;
		private readonly IDataControl ModulusDayInMonthPicker;
		private readonly UISwapPanel OffsetSwapPanel;
		private readonly IDataControl OffsetCount;
		private readonly IListComboDataControl OffsetUnitPicker;
		private readonly IListColumn OffsetUnitPickerColumn;
		private readonly UISwapPanel SpanSwapPanel;
		private readonly IDataControl SpanCount;
		private readonly IListComboDataControl SpanUnitPicker;
		private readonly IListColumn SpanUnitPickerColumn;
		private readonly IDataControl EchoDisplay;
		/// <summary>
		/// Starts true so that building the controls and the first SetControlsFromValue don't reach
		/// GetValueFromControls. The constructor clears it as its last step.
		/// </summary>
		private bool IgnoreControlNotifications = true;
		private delegate IDisablerProperties BuildDisablerDelegate(object rowValue);
		/// <summary>
		/// OnOrAfter becomes x &gt;= limit. OnOrBefore becomes x &lt; limit plus one day. InRange
		/// becomes the half-open x &gt;= start AND x &lt; start plus span.
		/// </summary>
		public enum RangeType {
			OnOrAfter,
			OnOrBefore,
			InRange
		}
		/// <summary>
		/// Last and Next pick the nearest occurrence before or after today, and Current picks the
		/// one in the present period. Past and Future go a user-given amount further back from Last
		/// or further on from Next.
		/// </summary>
		public enum Direction {
			Past,
			Last,
			Current,
			Next,
			Future,
		}
		/// <summary>
		/// The period a limit is aligned to. The declaration order indexes ModulusDays and
		/// ModulusMonths, so those tables must follow any reordering.
		/// </summary>
		public enum Modulus {
			Day,
			Weekday,
			DayOfMonth,
			DayFromEndOfMonth,
			DayOfYear
		}
		/// <summary>
		/// Values 0 to 11 index MonthLengths and are stored directly as a month count within the
		/// year.
		/// </summary>
		public enum Month {
			January,
			February,
			March,
			April,
			May,
			June,
			July,
			August,
			September,
			October,
			November,
			December
		}
		/// <summary>
		/// Indexes SpanDays and SpanMonths. MinSpanUnit to MaxSpanUnit must cover every member for
		/// UpdateUnitChoices.
		/// </summary>
		private enum SpanUnit {
			Days,
			Weeks,
			Months,
			Years,
		}
		/// <summary>
		/// Monday is 0, matching the week start that DoEcho derives with (DayOfWeek + 6) % 7. The
		/// value is used directly as a day count into the week.
		/// </summary>
		public enum Weekday {
			Monday,
			Tuesday,
			Wednesday,
			Thursday,
			Friday,
			Saturday,
			Sunday
		}
		/// <summary>
		/// Key builder for enum labels in the Enums context. The static constructor registers this
		/// assembly's resources as the translation source.
		/// </summary>
		public class KBEnum : Dalsavik.Libraries.Translation.KB {
			/// <summary>
			/// Static field initializers run before the static constructor body, so Instance is
			/// already set when K(null) uses it here.
			/// </summary>
			static KBEnum() {
				DeclareAssemblyProvidesTranslationsUsingResource(K(null), System.Reflection.Assembly.GetExecutingAssembly());
			}
			public new static SimpleKey K([Context("Enums", Level = 1)]string s) {
				return ((GeneralKeyBuilder)(Instance)).BuildKey(s);
			}
			public static readonly KBEnum Instance = new KBEnum();
		}
		/// <summary>
		/// Same pattern as KBEnum, for phrase keys in the Phrases context.
		/// </summary>
		public class KB : Dalsavik.Libraries.Translation.KB {
			static KB() {
				DeclareAssemblyProvidesTranslationsUsingResource(K(null), System.Reflection.Assembly.GetExecutingAssembly());
			}
			public new static SimpleKey K([Context("Phrases", Level = 1)]string s) {
				return ((GeneralKeyBuilder)(Instance)).BuildKey(s);
			}
			private static readonly KB Instance = new KB();
		}
		/// <summary>
		/// Failure sentinel for AnalyzeLimitExpression and ModulusFromEpsilon. DayFromEndOfMonth
		/// can serve because neither method yields it as a real result; AnalyzeExpression derives
		/// that modulus only afterwards, from a negative day of month.
		/// </summary>
		private static Modulus ParsingError = Modulus.DayFromEndOfMonth;
		/// <summary>
		/// Length of one period of each modulus in days, indexed by Modulus; zero means the period
		/// has no day part. Together with ModulusMonths it gives the one-period step used for Next
		/// and Future and the whole-period checks, e.g. Weekday is 7 days and 0 months.
		/// </summary>
		private static readonly int[] ModulusDays = new int[] {
			1,		// Day
			7,		// Weekday
			0,		// DayOfMonth
			0,		// DayFromEndOfMonth
			0,		// DayOfYear
		};
		/// <summary>
		/// Month part of each period. DayOfYear steps by 12 months and has no day part.
		/// </summary>
		private static readonly int[] ModulusMonths = new int[] {
			0,		// Day
			0,		// Weekday
			1,		// DayOfMonth
			1,		// DayFromEndOfMonth
			12,		// DayOfYear
		};
		/// <summary>
		/// February is given 29 days, so the 29th passes the day-of-year checks.
		/// </summary>
		private static readonly int[] MonthLengths = new int[] {
			31,		// January
			29,		// February
			31,		// March
			30,		// April
			31,		// May
			30,		// June
			31,		// July
			31,		// August
			30,		// September
			31,		// October
			30,		// November
			31,		// December
		};
		/// <summary>
		/// Decoded form of one filter. The limit is today, shifted by PreRemainder and aligned to
		/// the period for moduli other than Day, plus PostRemainder and Offset; InRange adds Span
		/// for the exclusive upper limit. Days and months are kept apart because months vary in
		/// length.
		/// </summary>
		private class Analysis : IAnalysis {
			public readonly RangeType RangeType;
			public readonly Direction Direction;
			public readonly Modulus Modulus;
			/// <summary>
			/// Shift applied to today before alignment to the period. It decides whether the
			/// aligned period falls before or after the wanted day.
			/// </summary>
			public readonly int PreRemainderDays;
			public readonly int PreRemainderMonths;
			/// <summary>
			/// Extra amount for Past (negative) and Future (positive); zero for the other
			/// directions.
			/// </summary>
			public readonly int OffsetDays;
			public readonly int OffsetMonths;
			/// <summary>
			/// Position of the target day within its period, plus one whole period for Next and
			/// Future.
			/// </summary>
			public readonly int PostRemainderDays;
			public readonly int PostRemainderMonths;
			/// <summary>
			/// Length of an InRange interval, zero for single limits. The span tables and the
			/// parser each keep one of the two parts zero.
			/// </summary>
			public readonly int SpanDays;
			public readonly int SpanMonths;
			public Analysis(Direction direction, Modulus modulus, int preRemainderDays, int preRemainderMonths,
				int offsetDays, int offsetMonths, int postRemainderDays, int postRemainderMonths, RangeType rangeType,
				int spanDays, int spanMonths) {
				RangeType = rangeType;
				Direction = direction;
				Modulus = modulus;
				PreRemainderDays = preRemainderDays;
				PreRemainderMonths = preRemainderMonths;
				OffsetDays = offsetDays;
				OffsetMonths = offsetMonths;
				PostRemainderDays = postRemainderDays;
				PostRemainderMonths = postRemainderMonths;
				SpanDays = spanDays;
				SpanMonths = spanMonths;
			}
		}
		/// <summary>
		/// Bounds for iterating all SpanUnit values in UpdateUnitChoices.
		/// </summary>
		private static readonly int MinSpanUnit = (int)(SpanUnit.Days);
		private static readonly int MaxSpanUnit = (int)(SpanUnit.Years);
		/// <summary>
		/// Days in one of each SpanUnit; months and years have no day part and use SpanMonths.
		/// </summary>
		private static readonly int[] SpanDays = new int[] {
			1, // Days
			7, // Weeks
			0, // Months
			0, // Years
		};
		private static readonly int[] SpanMonths = new int[] {
			0, // Days
			0, // Weeks
			1, // Months
			12, // Years
		};
		/// <summary>
		/// Label sets for the month and weekday pickers, which FormatAnalysis also uses to name
		/// months and weekdays.
		/// </summary>
		private static readonly EnumValueTextRepresentations MonthNameEnumValues = new EnumValueTextRepresentations(new EnumTypeInfo(false, typeof(Month)), KBEnum.Instance.Context, 1);
		private static readonly EnumValueTextRepresentations WeekdayNameEnumValues = new EnumValueTextRepresentations(new EnumTypeInfo(false, typeof(Weekday)), KBEnum.Instance.Context, 1);
		#endregion
		#region Constructor and Factory Methods
		/// <summary>
		/// Builds the control tree top-down: the range type row with its swap panel, then the range
		/// parameters (span, direction, modulus, offset), then the echo line. Swap-panel children
		/// are registered in index order, and RangeTypeChanged, ModulusChange and DirectionChanged
		/// select them by those indexes, so the registration order must be kept.
		/// </summary>
		public RelativeDateControl(UIFactory uiFactory, IDisablerProperties disabler, IDisablerProperties changeEnabler, SqlExpression valuePlaceholder)
			: base(Dalsavik.Libraries.XAF.UI.PanelHelper.NewLeftColumnPanel(uiFactory, disabler)) {
			// Value is a non-nullable SQL expression with a boolean result.
			TypeInfo = new SqlExpressionTypeInfo(false, BoolTypeInfo.Universe);
			UIFactory = uiFactory;
			ChangeEnabler = changeEnabler;
			ValuePlaceholder = valuePlaceholder;
			UIPanel rangeTypeRow = Dalsavik.Libraries.XAF.UI.PanelHelper.NewCenterRowPanel(uiFactory, null);  // No need for enableable panel.
			Add(rangeTypeRow);
			// Only the range type picker is nullable. A null range type means no filter and shows
			// the empty overlay.
			RangeTypePicker = MakeChoiceControl(typeof(RangeType), RangeTypeChanged, true);
			rangeTypeRow.Add(RangeTypePicker);
			NullValueSwapPanel = UIFactory.CreateSwapPanel();
			rangeTypeRow.Add(NullValueSwapPanel);

			// Panel visible when the range type (and hence, value) is null
			NullValueSwapPanel.RegisterChild(PanelHelper.NewCenterOverlayPanel(uiFactory, null));

			// Panel visible when the range type is defined (i.e. not null)
			UIPanel rangeParametersRow = Dalsavik.Libraries.XAF.UI.PanelHelper.NewCenterRowPanel(UIFactory, null);  // No need for enableable panel.
			NullValueSwapPanel.RegisterChild(rangeParametersRow);

			// Panel visible when a range (or range end) is defined.
			SpanSwapPanel = UIFactory.CreateSwapPanel();
			// Index 0 shows nothing, for single-limit ranges.
			SpanSwapPanel.RegisterChild(PanelHelper.NewCenterOverlayPanel(uiFactory, null));

			// Panel visible when a range is defined.
			UIPanel spanEntryRow = PanelHelper.NewCenterRowPanel(UIFactory, null);  // No need for enableable panel.
			// Span and offset counts accept 1 upward.
			SpanCount = UIFactory.CreateTextEdit(new IntegralTypeInfo(false, 1, int.MaxValue).GetTypeEditTextHandler(Application.Instance.FormatCultureInfo), null, null);
			SpanCount.Value = 1;
			SpanCount.Notify += ControlChanged;
			spanEntryRow.Add(SpanCount);
			SpanUnitPicker = MakeChoiceControl(typeof(SpanUnit), ControlChanged, out SpanUnitPickerColumn);
			spanEntryRow.Add(SpanUnitPicker);
			SpanSwapPanel.RegisterChild(spanEntryRow);
			spanEntryRow.Add(uiFactory.CreateLabel(KB.K("beginning")));
			rangeParametersRow.Add(SpanSwapPanel);

			// Range direction
			DirectionPicker = MakeChoiceControl(typeof(Direction), DirectionChanged);
			rangeParametersRow.Add(DirectionPicker);

			// Value modifier
			ModulusPicker = MakeChoiceControl(typeof(Modulus), ModulusChange);
			rangeParametersRow.Add(ModulusPicker);
			// Indexes: 0 is nothing (Day), 1 the weekday picker, 2 the day count shared by
			// DayOfMonth and DayFromEndOfMonth, and 3 the month plus day row.
			ModulusSwapPanel = UIFactory.CreateSwapPanel();

			// NO-Modulus panel
			ModulusSwapPanel.RegisterChild(PanelHelper.NewCenterOverlayPanel(uiFactory, null));

			// Weekday modulus panel
			ModulusWeekdayPicker = MakeChoiceControl(WeekdayNameEnumValues, ControlChanged);
			ModulusWeekdayPicker.Value = Weekday.Monday;
			ModulusSwapPanel.RegisterChild(ModulusWeekdayPicker);

			// DayInMonth modulus panel
			ModulusDayInMonthCount = UIFactory.CreateTextEdit(new IntegralTypeInfo(false, 0, 28).GetTypeEditTextHandler(Application.Instance.FormatCultureInfo), null, null);
			ModulusDayInMonthCount.Value = 1;
			ModulusDayInMonthCount.Notify += ControlChanged;
			ModulusSwapPanel.RegisterChild(ModulusDayInMonthCount);

			// DayInYear modulus panel
			UIPanel DayInYearRow = PanelHelper.NewCenterRowPanel(UIFactory, null);  // No need for enableable panel.
			ModulusMonthPicker = MakeChoiceControl(MonthNameEnumValues, ControlChanged);
			ModulusMonthPicker.Value = Month.January;
			DayInYearRow.Add(ModulusMonthPicker);
			// Accepts 1 to 31; GetValueFromControls checks the limit for the chosen month against
			// MonthLengths.
			ModulusDayInMonthPicker = UIFactory.CreateTextEdit(new IntegralTypeInfo(false, 1, 31).GetTypeEditTextHandler(Application.Instance.FormatCultureInfo), null, null);
			ModulusDayInMonthPicker.Value = 1;
			ModulusDayInMonthPicker.Notify += ControlChanged;
			DayInYearRow.Add(ModulusDayInMonthPicker);
			ModulusSwapPanel.RegisterChild(DayInYearRow);

			rangeParametersRow.Add(ModulusSwapPanel);

			// Offset values
			OffsetSwapPanel = UIFactory.CreateSwapPanel();

			// No-offset panel
			OffsetSwapPanel.RegisterChild(PanelHelper.NewCenterOverlayPanel(uiFactory, null));

			// Offset amount panel
			UIPanel offsetCountRow = PanelHelper.NewCenterRowPanel(UIFactory, null);  // No need for enableable panel.
			OffsetCount = UIFactory.CreateTextEdit(new IntegralTypeInfo(false, 1, int.MaxValue).GetTypeEditTextHandler(Application.Instance.FormatCultureInfo), null, null);
			OffsetCount.Value = 1;
			OffsetCount.Notify += ControlChanged;
			offsetCountRow.Add(OffsetCount);
			OffsetUnitPicker = MakeChoiceControl(typeof(SpanUnit), ControlChanged, out OffsetUnitPickerColumn);
			offsetCountRow.Add(OffsetUnitPicker);
			OffsetSwapPanel.RegisterChild(offsetCountRow);
			rangeParametersRow.Add(OffsetSwapPanel);
			// Read-only line showing either the current error or the description with today's
			// concrete dates.
			EchoDisplay = UIFactory.CreateTextDisplay(new StringTypeInfo(0, null, 0, true, true, true).GetTypeFormatter(Application.Instance.FormatCultureInfo), null);
			Add(EchoDisplay);
			// Fills the pickers from the initial Analysis and shows the first echo while
			// notifications are still ignored.
			SetControlsFromValue();
			IgnoreControlNotifications = false;
		}
		private IListComboDataControl MakeChoiceControl(Type enumType, ControlNotification notification, bool nullable = false) {
			return MakeChoiceControl(new EnumValueTextRepresentations(new EnumTypeInfo(nullable, enumType), KBEnum.Instance.Context, 1), notification, out IListColumn dontCare);
		}
		private IListComboDataControl MakeChoiceControl(Type enumType, ControlNotification notification, out IListColumn column, bool nullable = false) {
			return MakeChoiceControl(new EnumValueTextRepresentations(new EnumTypeInfo(nullable, enumType), KBEnum.Instance.Context, 1), notification, out column);
		}
		private IListComboDataControl MakeChoiceControl(EnumValueTextRepresentations evtr, ControlNotification notification) {
			return MakeChoiceControl(evtr, notification, out IListColumn dontCare);
		}
		/// <summary>
		/// Creates a single-select list sized to show every label at once and fills it with each
		/// enum value in order. The notification is hooked last, so the appends cannot reach the
		/// handler.
		/// </summary>
		private IListComboDataControl MakeChoiceControl(EnumValueTextRepresentations evtr, ControlNotification notification, out IListColumn column) {
			IListComboDataControl control = UIFactory.CreateList(evtr.ValueTypeInfo, null, UIListStyles.Line | UIListStyles.DisplaySingleSelect);
			control.MinLineCount = (uint)evtr.Labels.Length;
			control.PreferredLineCount = (uint)evtr.Labels.Length;
			control.MaxLineCount = (uint)evtr.Labels.Length;
			column = control.AddColumn(evtr, null);
			foreach (object evalue in evtr.Values) {
				control.Append(evalue);
				column.SetValue(evalue);
			}
			control.Notify += notification;
			return control;
		}
		#endregion
		#region IUIControl Members
		/// <summary>
		/// The panel itself never takes focus.
		/// </summary>
		public bool CanSetFocus {
			get { return false; }
		}
		#endregion
		#region IDataControl Members
		/// <summary>
		/// Changing the placeholder changes the produced expression, so listeners are told even
		/// though no picker changed.
		/// </summary>
		public SqlExpression ValuePlaceholder {
			get { return pValuePlaceholder; }
			set {
				pValuePlaceholder = value;
				// For ValueStatus and Value, Notify.
				DoNotify();
			}
		}
		/// <summary>
		/// Throws the stored error instead of returning a value, so callers should check
		/// ValueStatus first. The expression is rebuilt from pAnalyzedValue on each read.
		/// </summary>
		public object Value {
			get {
				if (ValueStatus != null)
					throw ValueStatus;
				return pAnalyzedValue == null ? null : ConvertAnalysisToExpression(pAnalyzedValue, ValuePlaceholder);
			}
			// A value outside TypeInfo, or one that AnalyzeExpression cannot decode, leaves
			// pAnalyzedValue null, sets ValueStatus to the non-null-required error and clears the
			// range type picker.
			set {
				// The previous flag is restored rather than cleared, so a call made while
				// notifications are already ignored keeps them ignored.
				bool oldIgnoreNotifications = IgnoreControlNotifications;
				try {
					IgnoreControlNotifications = true;
					if (TypeInfo.CheckMembership(value) == null) {
						SqlExpression svalue = (SqlExpression)value;
						pAnalyzedValue = (Analysis)(AnalyzeExpression(svalue, ValuePlaceholder));
					}
					else {
						pAnalyzedValue = null;
					}
					ValueStatus = pAnalyzedValue == null ? ObjectTypeInfo.NonNullValueRequiredExceptionObject : null;
					SetControlsFromValue();
				}
				finally {
					IgnoreControlNotifications = oldIgnoreNotifications;
				}
				// For ValueStatus and Value, Notify.
				DoNotify();
			}
		}
		/// <summary>
		/// This DataControl has no warnings.
		/// </summary>
		public System.Exception ValueWarning {
			get { return null; }
		}
		public TypeInfo.TypeInfo TypeInfo {
			get;
			private set;
		}
		/// <summary>
		/// Null while pAnalyzedValue holds a valid value; otherwise the error that Value throws and
		/// the echo line shows.
		/// </summary>
		public System.Exception ValueStatus {
			get;
			private set;
		}
		#endregion
		#region IDataControl Members
		/// <summary>
		/// When set, DoNotify raises nothing, but the control's own state still updates.
		/// </summary>
		public bool SuppressNotification { get; set; }
		public event ControlNotification Notify;
		private void DoNotify() {
			if (!SuppressNotification && Notify != null) {
				Notify();
			}
		}
		#endregion
		#region IUIControl Members
		public void SetFocus() {
			throw new NotImplementedException();
		}
		#endregion
		/// <summary>
		/// Turns the picker values into a new Analysis, or on any failure clears it and stores the
		/// error in ValueStatus. Each modulus case first sets the target day within one period as
		/// preRemainderDays and preRemainderMonths, then jumps to the shared default branch. That
		/// branch decides how far to shift today for the direction and how much to add back after
		/// alignment.
		/// </summary>
		private void GetValueFromControls() {
			try {
				// A null range type makes this unboxing throw, which lands in the catch and
				// becomes ValueStatus.
				RangeType rangeType = (RangeType)RangeTypePicker.Value;
				Direction direction = (Direction)DirectionPicker.Value;
				Modulus modulus = (Modulus)ModulusPicker.Value;
				int preRemainderDays = 0;
				int preRemainderMonths = 0;
				switch (modulus) {
					case Modulus.DayOfYear:
						// This must be done before the sanity check ("if (..."), below since the month length depends on the value.
						preRemainderDays = (int)IntegralTypeInfo.AsNativeType(ModulusDayInMonthPicker.Value, typeof(int)) - 1;
						preRemainderMonths = (int)IntegralTypeInfo.AsNativeType(ModulusMonthPicker.Value, typeof(int));
						if (preRemainderDays < 0 || preRemainderDays >= MonthLengths[preRemainderMonths]) {
							pAnalyzedValue = null;
							ValueStatus = new GeneralException(KB.K("Day of month must be within length of selected month"));
							return;
						}

						goto default;

					case Modulus.Weekday:
						// Monday is 0, so the weekday value is its own day offset into the week.
						preRemainderDays = (int)ModulusWeekdayPicker.Value;
						goto default;

					case Modulus.DayOfMonth:
						// Day n of the month becomes n - 1 days after the month start, e.g. the
						// 5th gives 4.
						preRemainderDays = (int)IntegralTypeInfo.AsNativeType(ModulusDayInMonthCount.Value, typeof(int)) - 1;
						if (preRemainderDays < 0 || preRemainderDays > 27) {
							pAnalyzedValue = null;
							ValueStatus = new GeneralException(KB.K("Day within month must be between 1 and 28"));
							return;
						}

						goto default;

					case Modulus.DayFromEndOfMonth:
						// A count n before month end becomes -n - 1 days. With preRemainderMonths
						// set to 1 below, the next month start minus n + 1 days is the last day
						// minus n, e.g. n = 0 gives -1, the last day.
						preRemainderDays = -(int)IntegralTypeInfo.AsNativeType(ModulusDayInMonthCount.Value, typeof(int)) - 1;
						if (preRemainderDays > -1 || preRemainderDays < -28) {
							pAnalyzedValue = null;
							ValueStatus = new GeneralException(KB.K("Days from end of month must be between 0 and 27"));
							return;
						}

						// Needed to put the reference in the month of the reference by adding 1
						preRemainderMonths = 1;

						goto default;

					case Modulus.Day:
					default:
						int shiftedPreRemainderDays = 0;
						int shiftedPreRemainderMonths = 0;
						int unshiftedPreRemainderDays = preRemainderDays;
						int unshiftedPreRemainderMonths = preRemainderMonths;

						// Worked example, Weekday Tuesday (preRemainderDays 1): Last gives shifted
						// -2 and unshifted 1, so the limit is the week start of two days ago plus
						// one day. On a Wednesday that is yesterday; on a Tuesday it is last
						// week's Tuesday.
						if (direction == Direction.Past || direction == Direction.Last) {
							// The caller is specifying the start of the period, so shift back one day
							// from the end of the repeating part.
							shiftedPreRemainderDays = -preRemainderDays - 1;
							shiftedPreRemainderMonths = -preRemainderMonths;

							// Mapping of unshifted reference back to values entered by user
							unshiftedPreRemainderDays = preRemainderDays;
							unshiftedPreRemainderMonths = preRemainderMonths;
						}
						else if (direction == Direction.Next || direction == Direction.Future) {
							shiftedPreRemainderDays = -preRemainderDays;
							shiftedPreRemainderMonths = -preRemainderMonths;
							// Mapping of unshifted reference back to values entered by user
							unshiftedPreRemainderDays = preRemainderDays + ModulusDays[(int)modulus];
							unshiftedPreRemainderMonths = preRemainderMonths + ModulusMonths[(int)modulus];
						}

						// Offsets apply only to Past (negated) and Future. Last, Current and Next
						// keep 0.
						int offsetDays = 0;
						int offsetMonths = 0;

						switch (direction) {
							case Direction.Past:
								GetSpanValue(OffsetUnitPicker, OffsetCount, out offsetDays, out offsetMonths);
								offsetDays = -offsetDays;
								offsetMonths = -offsetMonths;
								break;

							case Direction.Future:
								GetSpanValue(OffsetUnitPicker, OffsetCount, out offsetDays, out offsetMonths);
								break;
						}

						// For a plain day, a negative shift is carried in the offset instead
						if (modulus == Modulus.Day && shiftedPreRemainderDays < 0) {
							shiftedPreRemainderDays = 0;
							offsetDays -= 1;
						}

						// Only InRange reads the span controls; single limits keep a zero span.
						switch (rangeType) {
							case RangeType.InRange:
								int spanDays;
								int spanMonths;
								GetSpanValue(SpanUnitPicker, SpanCount, out spanDays, out spanMonths);
								pAnalyzedValue = new Analysis(direction, modulus, shiftedPreRemainderDays, shiftedPreRemainderMonths, offsetDays, offsetMonths, unshiftedPreRemainderDays, unshiftedPreRemainderMonths, RangeType.InRange, spanDays, spanMonths);
								break;
							default:
								pAnalyzedValue = new Analysis(direction, modulus, shiftedPreRemainderDays, shiftedPreRemainderMonths, offsetDays, offsetMonths, unshiftedPreRemainderDays, unshiftedPreRemainderMonths, rangeType, 0, 0);
								break;
						}
						ValueStatus = null;
						return;
				}
			}
			catch (System.Exception e) {
				pAnalyzedValue = null;
				ValueStatus = e;
			}
		}
		/// <summary>
		/// Multiplies the count by the unit's day and month size, e.g. 3 Weeks gives 21 days and 0
		/// months. Offsets and spans both use it.
		/// </summary>
		private void GetSpanValue(IDataControl unitPicker, IDataControl countControl, out int agoDays, out int agoMonths) {
			int count = (int)IntegralTypeInfo.AsNativeType(countControl.Value, typeof(int));
			int unit = (int)((SpanUnit)unitPicker.Value);
			agoDays = count * SpanDays[unit];
			agoMonths = count * SpanMonths[unit];
		}
		/// <summary>
		/// Reverse of GetValueFromControls. It writes each picker from pAnalyzedValue, taking the
		/// extra period back off PostRemainder for Next and Future to recover the entered day, then
		/// refreshes the echo. Its two callers, the constructor and the Value setter, both run it
		/// with IgnoreControlNotifications set.
		/// </summary>
		private void SetControlsFromValue() {
			if (pAnalyzedValue == null) {
				// With no value, only the range type is cleared; the other pickers keep their last
				// entries.
				RangeTypePicker.Value = null;
			}
			else {
				RangeTypePicker.Value = pAnalyzedValue.RangeType;
				DirectionPicker.Value = pAnalyzedValue.Direction;
				ModulusPicker.Value = pAnalyzedValue.Modulus;

				int agoDays = pAnalyzedValue.PostRemainderDays;
				int agoMonths = pAnalyzedValue.PostRemainderMonths;

				switch (pAnalyzedValue.Direction) {
					case Direction.Next:
					case Direction.Future:
						agoDays -= ModulusDays[(int)pAnalyzedValue.Modulus];
						agoMonths -= ModulusMonths[(int)pAnalyzedValue.Modulus];
						break;
				}
				// Inverts the encodings made in GetValueFromControls, e.g. a DayOfMonth
				// PostRemainderDays of 4 shows day 5.
				switch (pAnalyzedValue.Modulus) {
					case Modulus.Weekday:
						ModulusWeekdayPicker.Value = agoDays;
						break;

					case Modulus.DayOfMonth:
						ModulusDayInMonthCount.Value = 1 + agoDays;
						break;

					case Modulus.DayFromEndOfMonth:
						ModulusDayInMonthCount.Value = -agoDays - 1;
						break;

					case Modulus.DayOfYear:
						ModulusDayInMonthPicker.Value = 1 + agoDays;
						ModulusMonthPicker.Value = agoMonths;
						break;
				}
				switch (pAnalyzedValue.Direction) {
					case Direction.Past:
						SetSpanValue(OffsetUnitPicker, OffsetCount, -pAnalyzedValue.OffsetDays, -pAnalyzedValue.OffsetMonths);
						break;
					case Direction.Future:
						SetSpanValue(OffsetUnitPicker, OffsetCount, pAnalyzedValue.OffsetDays, pAnalyzedValue.OffsetMonths);
						break;
				}
				// A zero span leaves the span controls as they were, because SetSpanValue writes
				// nothing for zero.
				SetSpanValue(SpanUnitPicker, SpanCount, pAnalyzedValue.SpanDays, pAnalyzedValue.SpanMonths);
			}
			DoEcho();
		}
		/// <summary>
		/// Shows an amount in the largest unit that divides it exactly, with months taking
		/// precedence over days: 24 months shows 2 Years, 14 days shows 2 Weeks and 10 days shows
		/// 10 Days. When both parts are zero, neither control is written.
		/// </summary>
		private void SetSpanValue(IDataControl unitPicker, IDataControl countControl, int agoDays, int agoMonths) {
			if (agoMonths != 0) {
				if (agoMonths % 12 == 0) {
					unitPicker.Value = SpanUnit.Years;
					countControl.Value = agoMonths / 12;
				}
				else {
					unitPicker.Value = SpanUnit.Months;
					countControl.Value = agoMonths;
				}
			}
			else if (agoDays != 0) {
				if (agoDays % 7 == 0) {
					unitPicker.Value = SpanUnit.Weeks;
					countControl.Value = agoDays / 7;
				}
				else {
					unitPicker.Value = SpanUnit.Days;
					countControl.Value = agoDays;
				}
			}
		}
		/// <summary>
		/// Shows the error when there is one. Otherwise it computes the concrete dates the filter
		/// selects today, using the same steps as the SQL limit: shift by PreRemainder, align to
		/// the period start, then add PostRemainder and Offset.
		/// </summary>
		private void DoEcho() {
			if (ValueStatus != null) {
				EchoDisplay.Value = Exception.FullMessage(ValueStatus, false);
			}
			else {
				string previewString = null;
				// Reference date shifted by the pre-remainder
				DateTime referenceDate = DateTime.Today.AddDays(pAnalyzedValue.PreRemainderDays).AddMonths(pAnalyzedValue.PreRemainderMonths);
				DateTime referencePoint = referenceDate;
				// Truncate the reference date to the start of the period in effect
				switch (pAnalyzedValue.Modulus) {
					case Modulus.Weekday:
						// (DayOfWeek + 6) % 7 counts days since Monday, e.g. Sunday (0) gives 6,
						// so the week start is a Monday.
						referencePoint = referencePoint.AddDays(0 - (((int)referencePoint.DayOfWeek + 6) % 7));
						break;
					case Modulus.DayOfMonth:
					case Modulus.DayFromEndOfMonth:
						referencePoint = referencePoint.AddDays(1 - referencePoint.Day);
						break;
					case Modulus.DayOfYear:
						referencePoint = referencePoint.AddDays(1 - referencePoint.DayOfYear);
						break;
				}
				// Apply the remainder and offset to the date adjusted for the modulus
				referenceDate = referencePoint.AddMonths(pAnalyzedValue.PostRemainderMonths + pAnalyzedValue.OffsetMonths);
				referencePoint = referenceDate.AddDays(pAnalyzedValue.PostRemainderDays + pAnalyzedValue.OffsetDays);
				switch (pAnalyzedValue.RangeType) {
					case RangeType.OnOrAfter:
						previewString = Strings.Format(KB.K("On or after {0}"), referencePoint);
						break;
					case RangeType.OnOrBefore:
						previewString = Strings.Format(KB.K("On or before {0}"), referencePoint);
						break;
					case RangeType.InRange:
						// In the case of a plain value (Day of 1 day), we just use it without preample.
						if (pAnalyzedValue.SpanMonths == 0 && pAnalyzedValue.SpanDays == 1) {
							previewString = referencePoint.ToString();
						}
						else {
							// The SQL upper limit is exclusive, so the last included day is one
							// before start plus span. For example, a one-month span from 1 March
							// ends on 31 March.
							referenceDate = referencePoint.AddMonths(pAnalyzedValue.SpanMonths);
							DateTime nextDate = referenceDate.AddDays(pAnalyzedValue.SpanDays - 1);
							previewString = Strings.Format(KB.K("Between {0} and {1}"), referencePoint, nextDate);
						}
						break;
				}
				// The final text is the description, followed in brackets by today's concrete date
				// or range.
				EchoDisplay.Value = Strings.IFormat("{0} ({1}: {2})", FormatAnalysis(pAnalyzedValue), KB.K("today").Translate(), previewString);
			}
		}
		/// <summary>
		/// Common handler for picker edits: it rebuilds the Analysis, refreshes the echo and then
		/// notifies, so listeners reading Value see the new state.
		/// </summary>
		private void ControlChanged() {
			if (!IgnoreControlNotifications) {
				GetValueFromControls();
				DoEcho();
				DoNotify();
			}
		}
		/// <summary>
		/// The panel switching here happens regardless of IgnoreControlNotifications; only the
		/// rebuild in ControlChanged is gated by it.
		/// </summary>
		private void RangeTypeChanged() {
			// A null or invalid range type shows the empty overlay in place of all parameters.
			if (RangeTypePicker.ValueStatus != null || RangeTypePicker.Value == null) {
				NullValueSwapPanel.SelectedIndex = 0;
			}
			else {
				NullValueSwapPanel.SelectedIndex = 1;
				switch ((RangeType)RangeTypePicker.Value) {
					case RangeType.OnOrAfter:
					case RangeType.OnOrBefore:
						SpanSwapPanel.SelectedIndex = 0;
						break;
					case RangeType.InRange:
						SpanSwapPanel.SelectedIndex = 1;
						break;
				}
			}
			ControlChanged();
		}
		/// <summary>
		/// Only Past and Future show the offset count and unit, because GetValueFromControls reads
		/// the offset only for those two.
		/// </summary>
		private void DirectionChanged() {
			Direction direction = (Direction)DirectionPicker.Value;
			if (direction == Direction.Past || direction == Direction.Future) {
				OffsetSwapPanel.SelectedIndex = 1;
			}
			else {
				OffsetSwapPanel.SelectedIndex = 0;
			}
			ControlChanged();
		}
		private void UpdateUnitChoices() {
			UpdateUnitChoices(SpanUnitPicker, SpanUnitPickerColumn);
			UpdateUnitChoices(OffsetUnitPicker, OffsetUnitPickerColumn);
		}
		/// <summary>
		/// Refills a unit list with only the units that are whole multiples of the current modulus
		/// period. Day allows all units, Weekday only Weeks, DayOfMonth and DayFromEndOfMonth
		/// Months and Years, and DayOfYear only Years. The previous unit stays selected if still
		/// offered; otherwise the nearest offered smaller unit is chosen, or, if there is none, the
		/// first offered larger one.
		/// </summary>
		private void UpdateUnitChoices(IListComboDataControl control, IListColumn column) {
			int oldUnit = -1;	// none yet (a new picker holds no value and no error)
			if (control.ValueStatus == null && control.Value != null)
				oldUnit = (int)(SpanUnit)control.Value;
			int lastGoodUnit = -1;
			control.Clear();
			for (int unit = MinSpanUnit; unit <= MaxSpanUnit; ++unit) {
				int modulus = (int)(Modulus)ModulusPicker.Value;
				// Modulus 0 is Day, which accepts every unit. Otherwise the unit's days must
				// divide by the period's days, or be zero when the period has none, and the same
				// holds for months. For example, Weeks under Weekday gives 7 % 7 = 0 and 0 months,
				// so it is kept.
				if (modulus == 0 || ((ModulusDays[modulus] != 0 ? SpanDays[unit] % ModulusDays[modulus] == 0 : SpanDays[unit] == 0) && (ModulusMonths[modulus] != 0 ? SpanMonths[unit] % ModulusMonths[modulus] == 0 : SpanMonths[unit] == 0))) {
					control.Append((SpanUnit)unit);
					column.SetValue((SpanUnit)unit);
					lastGoodUnit = unit;
					if (oldUnit < 0)
						oldUnit = unit;
				}
				else if (unit == oldUnit) {
					if (lastGoodUnit >= 0)
						oldUnit = lastGoodUnit;
					else
						oldUnit = -1; // No valid choice, no displayed selection.
				}
			}
			control.Value = (SpanUnit)(oldUnit);
		}
		/// <summary>
		/// Rebuilds the unit lists and switches the modulus sub-panel with notifications ignored,
		/// so clearing and refilling the lists does not rebuild the value each time. It then
		/// rebuilds once through ControlChanged.
		/// </summary>
		private void ModulusChange() {
			Modulus modulus = (Modulus)ModulusPicker.Value;
			bool oldIgnoreNotifications = IgnoreControlNotifications;
			try {
				IgnoreControlNotifications = true;
				UpdateUnitChoices();
				switch (modulus) {
					case Modulus.Day:
						ModulusSwapPanel.SelectedIndex = 0;
						break;
					case Modulus.Weekday:
						ModulusSwapPanel.SelectedIndex = 1;
						break;
					case Modulus.DayOfMonth:
					case Modulus.DayFromEndOfMonth:
						ModulusSwapPanel.SelectedIndex = 2;
						break;
					case Modulus.DayOfYear:
						ModulusSwapPanel.SelectedIndex = 3;
						break;
				}
			}
			finally {
				IgnoreControlNotifications = oldIgnoreNotifications;
			}
			ControlChanged();
		}
		/// <summary>
		/// Opaque public handle for the private Analysis, so callers can hold the result of
		/// AnalyzeExpression.
		/// </summary>
		public interface IAnalysis {
		}
		/// <summary>
		/// Takes the placeholder from the left operand of the comparison, or of the first conjunct
		/// for AND, and runs the full analysis against it. The out value is set as soon as it is
		/// found, even if the analysis then returns null.
		/// </summary>
		public static IAnalysis AnalyzeExpression(SqlExpression e, out SqlExpression value) {
			value = null;
			switch (e.Op) {
				case SqlExpression.OpName.And: {
						if (e.Left.Op != SqlExpression.OpName.GreaterEq)
							return null;
						value = e.Left.Left;
					}
					break;
				case SqlExpression.OpName.Less:
				case SqlExpression.OpName.GreaterEq:
					value = e.Left;
					break;
				default:
					return null;
			}
			return AnalyzeExpression(e, value);
		}
		/// <summary>
		/// Inverse of ConvertAnalysisToExpression: it returns an Analysis only for the shapes that
		/// method builds, and null for anything else. It reads each limit into post and pre shifts
		/// and a modulus. It then recognises Current, Next or Last from how the pre shift relates
		/// to the day within the period, and Past or Future from whole periods left over.
		/// </summary>
		public static IAnalysis AnalyzeExpression(SqlExpression e, SqlExpression valuePlaceholder) {
			Modulus modulus;
			RangeType rangeType;
			int postDays, postMonths, preDays, preMonths;
			int spanDays, spanMonths;
			switch (e.Op) {
				case SqlExpression.OpName.And: {
						// Both conjuncts must compare the same placeholder, the first with >= and
						// the second with <.
						if (e.Left.Op != SqlExpression.OpName.GreaterEq || !SqlExpression.EqualityComparer.Instance.Equals(e.Left.Left, valuePlaceholder) || e.Right.Op != SqlExpression.OpName.Less || !SqlExpression.EqualityComparer.Instance.Equals(e.Right.Left, valuePlaceholder))
							return null;
						// Code as a span, closed-on-left, open-on-right range.
						modulus = AnalyzeLimitExpression(e.Left.Right, out postDays, out postMonths, out preDays, out preMonths);
						if (modulus == ParsingError)
							return null;
						Modulus rightModulus = AnalyzeLimitExpression(e.Right.Right, out int rightPostDays, out int rightPostMonths, out int rightPreDays, out int rightPreMonths);
						if (rightModulus == ParsingError)
							return null;
						// Both limits must share the modulus and the pre shift, with the upper
						// limit no earlier than the lower in days and months. The span is then
						// their difference.
						if (modulus != rightModulus || preDays != rightPreDays || preMonths != rightPreMonths || postDays > rightPostDays || postMonths > rightPostMonths)
							return null;
						spanDays = rightPostDays - postDays;
						spanMonths = rightPostMonths - postMonths;
						// Exactly one of span days and span months must be non-zero, matching the
						// single-unit spans the pickers produce.
						if ((spanDays == 0 && spanMonths == 0) || (spanDays != 0 && spanMonths != 0))
							return null;
						// The span must be whole periods. Under Weekday, 14 days passes but 10
						// days or any months fail; under Day, any days or months pass.
						if ((ModulusDays[(int)modulus] != 0 ? spanDays % ModulusDays[(int)modulus] != 0 : spanDays != 0) || (modulus != Modulus.Day && (ModulusMonths[(int)modulus] != 0 ? spanMonths % ModulusMonths[(int)modulus] != 0 : spanMonths != 0)))
							return null;
						rangeType = RangeType.InRange;
						break;
					}
				case SqlExpression.OpName.GreaterEq:
				case SqlExpression.OpName.Less: {
						if (!SqlExpression.EqualityComparer.Instance.Equals(e.Left, valuePlaceholder))
							return null;
						modulus = AnalyzeLimitExpression(e.Right, out postDays, out postMonths, out preDays, out preMonths);
						if (modulus == ParsingError)
							return null;
						if (e.Op == SqlExpression.OpName.GreaterEq) {
							rangeType = RangeType.OnOrAfter;
						}
						else {
							rangeType = RangeType.OnOrBefore;
							// x < L covers up to the day before L, so one day is taken off to
							// store the inclusive limit; ConvertAnalysisToExpression adds it back.
							--postDays;
						}
						spanDays = 0;
						spanMonths = 0;
						break;
					}
				default:
					return null;
			}
			int amPreDays = 0;
			int amPreMonths = 0;
			switch (modulus) {
				case Modulus.Day:
					if (postDays < 0) {
						// "on from midnight" is "starting today" (preDays==0,postDays==0) 
						// but < 0 represents days before today
						preDays = -1;
						postDays++;
					}
					break;
				case Modulus.Weekday:
					// Position in the week, kept in 0 to 6 even when postDays is negative.
					amPreDays = postDays % 7;
					if (amPreDays < 0)
						amPreDays += 7;
					break;
				case Modulus.DayOfMonth:
					amPreDays = postDays;
					// The accepted values are 0 to 27 (days 1 to 28) and -1 to -28 (counting back
					// from month end).
					if (postDays > 27 || postDays < -28) {
						return null;
					}
					// Negative days count back from the end of the month
					if (postDays < 0) {
						amPreMonths = 1;
						modulus = Modulus.DayFromEndOfMonth;
					}
					break;
				case Modulus.DayOfYear:
					// January=0
					amPreMonths = postMonths % 12;
					if (amPreMonths < 0)
						amPreMonths += 12;
					if (postDays < 0 || postDays > MonthLengths[amPreMonths]) {
						return null;
					}
					amPreDays = postDays;
					break;
				case Modulus.DayFromEndOfMonth:   // Never returned by the above.
					break;
			}
			Direction direction;
			int offsetDays, offsetMonths;
			// Current needs no pre shift and a post part equal to the day within the period. Next
			// needs the pre shift to cancel that day, and Last needs it one day further back.
			// Example: Next Tuesday under Weekday parses to postDays 8 and preDays -1. amPreDays
			// is 8 % 7 = 1, so this is Next with offset 1 + 7 = 8, leaving 0 over.
			if (postDays == amPreDays && postMonths == amPreMonths && preDays == 0 && preMonths == 0) {
				direction = Direction.Current;
				offsetDays = amPreDays;
				offsetMonths = amPreMonths;
			}
			else if (preDays == -amPreDays && preMonths == -amPreMonths) {
				direction = Direction.Next;
				offsetDays = amPreDays + ModulusDays[(int)modulus];
				offsetMonths = amPreMonths + ModulusMonths[(int)modulus];
			}
			else if (preDays == -amPreDays - 1 && preMonths == -amPreMonths) {
				direction = Direction.Last;
				offsetDays = amPreDays;
				offsetMonths = amPreMonths;
			}
			else {
				return null;
			}
			// Any post shift beyond the recognised occurrence is the extra amount: Last turns into
			// Past and Next into Future, and that amount must be whole periods.
			int agoDays = postDays - offsetDays;
			int agoMonths = postMonths - offsetMonths;
			// agoDays and agoMonths are a multiple of ModulusDays, ModulusMonths respectively
			if (agoDays != 0 && agoMonths != 0)
				return null;
			if (agoDays != 0 || agoMonths != 0) {
				direction = direction == Direction.Last ? Direction.Past : Direction.Future;
				if ((ModulusDays[(int)modulus] != 0 ? agoDays % ModulusDays[(int)modulus] != 0 : agoDays != 0) || (modulus != Modulus.Day && (ModulusMonths[(int)modulus] != 0 ? agoMonths % ModulusMonths[(int)modulus] != 0 : agoMonths != 0)))
					return null;
			}
			// The leftover goes into Offset and the recognised occurrence into PostRemainder.
			return new Analysis(direction, modulus, preDays, preMonths, agoDays, agoMonths, offsetDays, offsetMonths, rangeType, spanDays, spanMonths);
		}
		/// <summary>
		/// Reads a limit of the form ((base + months) + days), with either constant optional,
		/// peeling the outer constants into postDays and postMonths. The base is either Now with a
		/// period epsilon, or a Cast to a period type of ((Now + days) + months). The Cast's
		/// constants become preDays and preMonths, and its Now must carry a one-day epsilon. The
		/// modulus comes from the epsilon; anything else returns ParsingError.
		/// </summary>
		private static Modulus AnalyzeLimitExpression(SqlExpression e, out int postDays, out int postMonths, out int preDays, out int preMonths) {
			preMonths = 0;
			preDays = 0;
			postMonths = 0;
			postDays = 0;

			if (e.Op == SqlExpression.OpName.Plus && e.Right.IsConstant(out object rightValue) && rightValue is TimeSpan) {
				TimeSpan dts = (TimeSpan)rightValue;
				// Only whole days are taken. A TimeSpan with a part day stays in the expression
				// and later fails the Now test.
				if ((dts.Ticks % (TimeSpan.TicksPerMillisecond * 1000 * 60 * 60 * 24)) == 0) {
					postDays = (int)(dts.Ticks / (TimeSpan.TicksPerMillisecond * 1000 * 60 * 60 * 24));
					e = e.Left;
				}
			}
			if (e.Op == SqlExpression.OpName.Plus && e.Right.IsConstant(out rightValue) && rightValue is Dalsavik.Libraries.ValueTypes.MonthSpan) {
				Dalsavik.Libraries.ValueTypes.MonthSpan dts = (Dalsavik.Libraries.ValueTypes.MonthSpan)rightValue;
				postMonths = dts.Ticks;
				e = e.Left;
			}
			if (e.Op == SqlExpression.OpName.Cast && e.SpecifiedType is DateTimeTypeInfo cti) {
				e = e.Left;
				if (e.Op == SqlExpression.OpName.Plus && e.Right.IsConstant(out rightValue) && rightValue is Dalsavik.Libraries.ValueTypes.MonthSpan) {
					Dalsavik.Libraries.ValueTypes.MonthSpan dts = (Dalsavik.Libraries.ValueTypes.MonthSpan)rightValue;
					preMonths = dts.Ticks;
					e = e.Left;
				}
				if (e.Op == SqlExpression.OpName.Plus && e.Right.IsConstant(out rightValue) && rightValue is TimeSpan) {
					TimeSpan dts = (TimeSpan)rightValue;
					if ((dts.Ticks % (TimeSpan.TicksPerMillisecond * 1000 * 60 * 60 * 24)) == 0) {
						preDays = (int)(dts.Ticks / (TimeSpan.TicksPerMillisecond * 1000 * 60 * 60 * 24));
						e = e.Left;
					}
				}
				if (e.Op != SqlExpression.OpName.Now)
					return ParsingError;
				if (!(e.ResultType is DateTimeTypeInfo ndti) || !(ndti.Epsilon is TimeSpan ndts) || ndts.Ticks != (TimeSpan.TicksPerMillisecond * 1000 * 60 * 60 * 24))
					return ParsingError;

				Modulus modulus = ModulusFromEpsilon(cti.Epsilon);
				// ConvertAnalysisToLimitExpression never builds a cast to a one-day period,
				// because Day folds its pre shift into the post shift, so such a cast is rejected.
				if (modulus != Modulus.Day)
					return modulus;
				return ParsingError;
			}
			if (e.Op == SqlExpression.OpName.Now && e.ResultType is DateTimeTypeInfo ute) {
				return ModulusFromEpsilon(ute.Epsilon);
			}
			return ParsingError;
		}
		/// <summary>
		/// Maps the period of a date type to a modulus: 7 days to Weekday, 1 day to Day, 1 month to
		/// DayOfMonth and 12 months to DayOfYear. Any other epsilon gives ParsingError.
		/// </summary>
		private static Modulus ModulusFromEpsilon(object epsilon) {
			if (epsilon is TimeSpan) {
				TimeSpan dts = (TimeSpan)epsilon;
				if (dts.Ticks == (7 * TimeSpan.TicksPerMillisecond * 1000 * 60 * 60 * 24)) {
					return Modulus.Weekday;
				}
				else if (dts.Ticks == (1 * TimeSpan.TicksPerMillisecond * 1000 * 60 * 60 * 24)) {
					return Modulus.Day;
				}
			}
			else if (epsilon is Dalsavik.Libraries.ValueTypes.MonthSpan) {
				Dalsavik.Libraries.ValueTypes.MonthSpan dts = (Dalsavik.Libraries.ValueTypes.MonthSpan)epsilon;
				if (dts.Ticks == 1) {
					return Modulus.DayOfMonth;
				}
				else if (dts.Ticks == 12) {
					return Modulus.DayOfYear;
				}
			}
			return ParsingError;
		}
		/// <summary>
		/// OnOrBefore compares with &lt; limit plus one day, so the whole limit day is included.
		/// InRange uses the same start and an exclusive end one span later.
		/// </summary>
		private static SqlExpression ConvertAnalysisToExpression(Analysis a, SqlExpression valuePlaceholder) {
			switch (a.RangeType) {
				case RangeType.OnOrAfter:
					return valuePlaceholder.GEq(ConvertAnalysisToLimitExpression(a, 0, 0));
				case RangeType.OnOrBefore:
					return valuePlaceholder.Lt(ConvertAnalysisToLimitExpression(a, 1, 0));
				case RangeType.InRange:
					return valuePlaceholder.GEq(ConvertAnalysisToLimitExpression(a, 0, 0)).And(valuePlaceholder.Lt(ConvertAnalysisToLimitExpression(a, a.SpanDays, a.SpanMonths)));
				default:
					return null;
			}
		}
		/// <summary>
		/// Builds Now plus shifts for one limit, where offsetDays and offsetMonths are the caller's
		/// addition to the base limit. For Day, the pre shift is simply added to the post shift and
		/// there is no alignment. For other moduli, today is shifted by the pre shift and cast to a
		/// type whose epsilon is the period, or taken as Now of that type when there is no shift,
		/// which is the form AnalyzeLimitExpression reads without a cast.
		/// </summary>
		private static SqlExpression ConvertAnalysisToLimitExpression(Analysis a, int offsetDays, int offsetMonths) {
			SqlExpression now = SqlExpression.Now(DateTimeTypeInfo.NonNullableOneDayEpsilon);
			int postDays = a.PostRemainderDays + a.OffsetDays + offsetDays;
			int postMonths = a.PostRemainderMonths + a.OffsetMonths + offsetMonths;
			if (a.Modulus == Modulus.Day) {
				postDays += a.PreRemainderDays;
				postMonths += a.PreRemainderMonths;
			}
			else {
				DateTimeTypeInfo ett;
				if ((ModulusDays[(int)a.Modulus]) != 0) {
					ett = new DateTimeTypeInfo(new TimeSpan(ModulusDays[(int)a.Modulus], 0, 0, 0), null, null, false);
				}
				else {
					ett = new DateTimeTypeInfo(new Dalsavik.Libraries.ValueTypes.MonthSpan(ModulusMonths[(int)a.Modulus]), null, null, false);
				}
				if (a.PreRemainderDays != 0 || a.PreRemainderMonths != 0) {
					if (a.PreRemainderDays != 0) {
						// Days are added before months, so months are outermost inside the cast,
						// as AnalyzeLimitExpression peels them.
						now = now.Plus(SqlExpression.Constant(new TimeSpan(a.PreRemainderDays, 0, 0, 0)));
					}
					if (a.PreRemainderMonths != 0) {
						now = now.Plus(SqlExpression.Constant(new Dalsavik.Libraries.ValueTypes.MonthSpan(a.PreRemainderMonths)));
					}
					now = now.Cast(ett);
				}
				else {
					now = SqlExpression.Now(ett);
				}
			}
			// Months are added before days, so days are the outermost term, which
			// AnalyzeLimitExpression peels first.
			if (postMonths != 0) {
				now = now.Plus(SqlExpression.Constant(new Dalsavik.Libraries.ValueTypes.MonthSpan(postMonths)));
			}
			if (postDays != 0) {
				now = now.Plus(SqlExpression.Constant(new TimeSpan(postDays, 0, 0, 0)));
			}
			return now;
		}
		/// <summary>
		/// Return a textual description of the expression e in terms of valueplaceholder. Return null if this is not possible.
		/// </summary>
		/// <returns>text</returns>
		public static string FormatExpression(SqlExpression e, SqlExpression valuePlaceholder) {
			IAnalysis y = AnalyzeExpression(e, valuePlaceholder);
			if (y == null)
				return null;
			return FormatAnalysis(y);
		}
		/// <summary>
		/// Adds a separator only after the first part.
		/// </summary>
		private static void Space(StringBuilder o) {
			if (o.Length > 0)
				o.Append(' ');
		}
		/// <summary>
		/// Builds the start phrase from the direction and modulus, then wraps it for the range
		/// type. For moduli other than Day, Next and Future store one extra period in
		/// PostRemainder, which is taken off before naming the weekday or month.
		/// </summary>
		private static string FormatAnalysis(IAnalysis iAnalysis) {
			Analysis a = (Analysis)iAnalysis;
			string start = null;

			if (a.Modulus == Modulus.Day) {
				switch (a.Direction) {
					case Direction.Past:
						start = Strings.Format(KB.K("{0} ago"), FormatInterval(-a.OffsetDays, -a.OffsetMonths));
						break;

					case Direction.Last:
						start = KB.K("yesterday").Translate();
						break;

					case Direction.Current:
						start = KB.K("today").Translate();
						break;

					case Direction.Next:
						start = KB.K("tomorrow").Translate();
						break;

					case Direction.Future:
						// The limit is today + 1 + OffsetDays, so the shown count includes the day
						// for tomorrow.
						start = Strings.Format(KB.K("{0} from today"), FormatInterval(1 + a.OffsetDays, a.OffsetMonths));
						break;
				}
			}
			else if (a.Direction == Direction.Current) {
				switch (a.Modulus) {
					case Modulus.Weekday:
						// Current keeps the plain day within the period in PostRemainder, e.g. 1
						// for Tuesday.
						start = Strings.Format(KB.K("{0} of this week"), WeekdayNameEnumValues.GetLabel(a.PostRemainderDays));
						break;

					case Modulus.DayOfMonth:
						start = Strings.Format(KB.K("day {0} of this month"), a.PostRemainderDays + 1);
						break;

					case Modulus.DayFromEndOfMonth:
						start = Strings.Format(KB.K("day {0} from end of this month"), -a.PostRemainderDays);
						break;

					case Modulus.DayOfYear:
						start = Strings.Format(KB.K("{0}/{1} of this year"), MonthNameEnumValues.GetLabel(a.PostRemainderMonths), a.PostRemainderDays + 1);
						break;
				}
			}
			else {
				string ours = null;
				int adjustedDays = 0;
				int adjustedMonths = 0;

				// For Next/Future, adjust for the "current" cycle.
				if (a.Direction == Direction.Next || a.Direction == Direction.Future) {
					adjustedDays = -ModulusDays[(int)a.Modulus];
					adjustedMonths = -ModulusMonths[(int)a.Modulus];
				}

				switch (a.Modulus) {
					case Modulus.Weekday:
						ours = WeekdayNameEnumValues.GetLabel(a.PostRemainderDays + adjustedDays).Translate();
						break;

					case Modulus.DayOfMonth:
						ours = Strings.Format(KB.K("day {0} of month"), a.PostRemainderDays + 1);
						break;

					case Modulus.DayFromEndOfMonth:
						ours = Strings.Format(KB.K("day {0} from end of month"), -a.PostRemainderDays);
						break;

					case Modulus.DayOfYear:
						ours = Strings.Format(KB.K("{0}/{1}"), MonthNameEnumValues.GetLabel(a.PostRemainderMonths + adjustedMonths), a.PostRemainderDays + 1);
						break;
				}
				switch (a.Direction) {
					case Direction.Past:
						start = Strings.Format(KB.K("{0} before last {1}"), FormatInterval(-a.OffsetDays, -a.OffsetMonths), ours);
						break;

					case Direction.Last:
						start = Strings.Format(KB.K("last {0}"), ours);
						break;

					case Direction.Next:
						start = Strings.Format(KB.K("next {0}"), ours);
						break;

					case Direction.Future:
						start = Strings.Format(KB.K("{0} after next {1}"), FormatInterval(a.OffsetDays, a.OffsetMonths), ours);
						break;
				}
			}
			switch (a.RangeType) {
				case RangeType.OnOrAfter:
					return Strings.Format(KB.K("On or after {0}"), start);
				case RangeType.OnOrBefore:
					return Strings.Format(KB.K("On or before {0}"), start);
				default:
					// A single plain day needs no interval description
					if (a.SpanMonths == 0 && a.SpanDays == 1 && a.Modulus == Modulus.Day) {
						return start;
					}
					else
						return Strings.Format(KB.K("In the {0} beginning {1}"), FormatInterval(a.SpanDays, a.SpanMonths, true), start);
			}
		}
		/// <summary>
		/// Writes an amount as years or months, then weeks or days, choosing years or weeks when
		/// the amount divides by 12 or 7. For example, 24 months and 3 days give 2 years 3 days.
		/// With omitExplicitOne, a single month, year, day or week is named without a count.
		/// </summary>
		private static string FormatInterval(int days, int months, bool omitExplicitOne = false) {
			// Single units are named without a count
			if (omitExplicitOne) {
				if (months == 1 || days == 1 || months == 12 || days == 7) {
					// The bare unit name is used only when the other part is zero.
					if (months * days == 0) {
						if (months == 1)
							return KB.K("month").Translate();
						else if (months == 12)
							return KB.K("year").Translate();
						else if (days == 1)
							return KB.K("day").Translate();
						else if (days == 7)
							return KB.K("week").Translate();
					}
				}
			}
			StringBuilder o = new StringBuilder();
			if (months != 0) {
				if (months % 12 == 0) {
					Strings.Append(o, KB.K("{0} {0.IsOne ? year : years }"), months / 12);
				}
				else {
					Strings.Append(o, KB.K("{0} {0.IsOne ? month : months }"), months);
				}
			}
			if (days != 0) {
				Space(o);
				if (days % 7 == 0) {
					Strings.Append(o, KB.K("{0} {0.IsOne ? week : weeks }"), days / 7);
				}
				else {
					Strings.Append(o, KB.K("{0} {0.IsOne ? day : days }"), days);
				}
			}
			return o.ToString();
		}
	}
}
