using System;
using System.Globalization;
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

		[Fact]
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

		[Fact]
		public void UnreadableTextIsRejected()
		{
			var duration = new IntervalTypeInfo(new TimeSpan(0, 0, 1), null, null, false).GetTypeEditTextHandler(US);
			Assert.Throws<FormatException>(() => duration.ParseEditText("soon"));
		}
	}
}
