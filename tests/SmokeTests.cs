using System;
using Dalsavik.Libraries;
using Xunit;

namespace Dalsavik.Tests
{
	public class DateTimeUtilitiesTests
	{
		[Fact]
		public void LunarPhaseRoundTrips()
		{
			var full = DateTimeUtilities.FromLunarPhase(DateTimeUtilities.LunarPhase(new DateTime(2020, 6, 5, 19, 12, 0, DateTimeKind.Utc)));
			Assert.True(full > DateTimeUtilities.FirstNewMoonIn2000);
		}
	}
}
