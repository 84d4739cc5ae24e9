using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.TypeInfo;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>
	/// An edit field gets its handler from the column's TypeInfo, shows FormatForEdit text and reads typed text back with ParseEditText.
	/// </summary>
	public class TypeInfoEditTextTests
	{
		static readonly CultureInfo US = CultureInfo.GetCultureInfo("en-US");

		[UIFact]
		public void DateTimeEditTextRoundTrips()
		{
			var ti = new DateTimeTypeInfo(new TimeSpan(0, 1, 0), null, null, false);
			TypeEditTextHandler h = ti.GetTypeEditTextHandler(US);
			var when = new DateTime(2024, 3, 15, 14, 30, 0);
			string text = h.FormatForEdit(when);
			Assert.Equal("Friday, March 15, 2024 2:30 PM", text);
			Assert.Equal(when, h.ParseEditText(text));
			Assert.Equal(text, ((TypeTextConversionProvider)ti).GetTypeFormatter(US).Format(when));
		}

		[UIFact]
		public void DayPrecisionDateHasNoTimeAndReadsTypedDatesInCultureOrder()
		{
			TypeEditTextHandler h = DateTimeTypeInfo.NonNullableOneDayEpsilon.GetTypeEditTextHandler(US);
			Assert.Equal("Friday, March 15, 2024", h.FormatForEdit(new DateTime(2024, 3, 15)));
			Assert.Equal(new DateTime(2024, 3, 4), h.ParseEditText("3/4/2024"));
			Assert.Equal(new DateTime(2024, 4, 3), DateTimeTypeInfo.NonNullableOneDayEpsilon.GetTypeEditTextHandler(CultureInfo.GetCultureInfo("en-GB")).ParseEditText("3/4/2024"));
		}

		[UIFact]
		public void DurationEditTextRoundTripsAndReadsHoursMinutes()
		{
			var ti = new IntervalTypeInfo(new TimeSpan(0, 0, 1), null, null, false);
			TypeEditTextHandler h = ti.GetTypeEditTextHandler(US);
			var span = new TimeSpan(1, 2, 30, 15);
			Assert.Equal("26:30:15", h.FormatForEdit(span));
			Assert.Equal(span, h.ParseEditText("26:30:15"));
			Assert.Equal(-span, h.ParseEditText("-26:30:15"));
			Assert.Equal(new TimeSpan(1, 30, 0), h.ParseEditText("1:30"));
		}

		[UIFact]
		public void NumbersAreGroupedAsTheCultureSays()
		{
			var ci = (CultureInfo)US.Clone();
			ci.NumberFormat.NumberGroupSizes = new[] { 3, 0 };
			var number = new FixedPointTypeInfo(0.01m, null, null, false);
			Assert.Equal("1234567,890.00", ((TypeTextConversionProvider)number).GetTypeFormatter(ci).Format(1234567890m));
		}

		[UIFact]
		public void UnreadableTextIsRejected()
		{
			var date = new DateTimeTypeInfo(new TimeSpan(0, 1, 0), null, null, false).GetTypeEditTextHandler(US);
			Assert.Throws<Dalsavik.Libraries.GeneralException>(() => date.ParseEditText("no such day"));
			var duration = new IntervalTypeInfo(new TimeSpan(0, 0, 1), null, null, false).GetTypeEditTextHandler(US);
			Assert.Throws<FormatException>(() => duration.ParseEditText("soon"));
		}

		[UIFact]
		public void ImpossibleDayOrOverlongNumberIsRejected()
		{
			var date = new DateTimeTypeInfo(new TimeSpan(0, 1, 0), null, null, false).GetTypeEditTextHandler(US);
			Assert.Throws<Dalsavik.Libraries.GeneralException>(() => date.ParseEditText("Wednesday, April 31, 2024 2:30 PM"));
			Assert.Throws<Dalsavik.Libraries.GeneralException>(() => date.ParseEditText("9999999999 Jan 5"));
		}

		[UIFact]
		public void OptionalFractionOfSecondMayBeLeftOut()
		{
			var f = DateTimeFormatter.CreateFromMSFormat(US, "yyyy-MM-dd HH:mm:ssFFF");
			var text = new StringBuilder();
			f.AppendFormatted(text, new DateTime(2024, 3, 15, 14, 30, 0), DateTimeFormatterInsertion.FieldIndex.Second);
			Assert.Equal("2024-03-15 14:30:00", text.ToString());
			Assert.Null(new UnformattingParser(f).TryUnformat("2024-03-15 14:30:00", out DateTime when));
			Assert.Equal(new DateTime(2024, 3, 15, 14, 30, 0), when);
		}

		[UIFact]
		public void DurationsReadInTheirOwnCultureWhenAnotherCultureWasUsedBetween()
		{
			var ti = new IntervalTypeInfo(new TimeSpan(0, 0, 1), null, null, false);
			var span = new TimeSpan(1, 2, 30, 15);
			TypeEditTextHandler us = ti.GetTypeEditTextHandler(US);
			Assert.Equal(span, us.ParseEditText("26:30:15"));
			var dotted = (CultureInfo)US.Clone();
			dotted.DateTimeFormat.TimeSeparator = ".";
			dotted.NumberFormat.NumberDecimalSeparator = ",";
			Assert.Equal(span, ti.GetTypeEditTextHandler(dotted).ParseEditText("26.30.15"));
			Assert.Equal(span, us.ParseEditText("26:30:15"));
		}

		/// <summary>
		/// A style showing numbers with at most two fraction digits.
		/// </summary>
		class TwoDigitNumberStyle : IStyle, IPropertiesCollection, IFacetsCollection
		{
			readonly Dictionary<string, object> values = new Dictionary<string, object> {
				["NegativeSign"] = "-", ["PositiveSign"] = "+", ["NegativePattern"] = PresentationDecoration.Before, ["PositivePattern"] = PresentationDecoration.None,
				["GroupMark"] = ",", ["GroupSizes"] = new uint[] { 3 }, ["RadixMark"] = ".", ["MinimumFractionDigits"] = 0u, ["MaximumFractionDigits"] = 2u,
				["ElideRadixMark"] = true, ["ElideZeroUnits"] = false };
			public object this[string name] => values[name];
			IFacet IFacetsCollection.this[string name] => this;
			public IPropertiesCollection Properties => this;
			public IFacetsCollection Facets => this;
			public string Name { get; set; }
			public IStyle FindNamedDerivedStyle(string name) => this;
			public IStyle GetStyle(string styleref, bool forceDerivation) => this;
			IFacet IFacet.GetStyle(string styleref, bool forceDerivation) => this;
			public object GetFormat(Type formatType) => null;
		}

		[UIFact]
		public void EditTextKeepsTheDigitsTheEpsilonNeeds()
		{
			TypeEditTextHandler h = new FixedPointTypeInfo(0.0001m, null, null, false).GetTypeEditTextHandler(new TwoDigitNumberStyle());
			Assert.Equal("1.2345", h.FormatForEdit(1.2345m));
			Assert.Equal(1.2345m, h.ParseEditText("1.2345"));
		}
	}
}
