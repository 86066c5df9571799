/*
 * Tests a program by calling its subs by name with string arguments and checking the string
 * results. One program instance is started and shared by all tests through the fixture. Some subs
 * leave their result in a private field of program.Main rather than returning it. For those subs
 * the test makes the call first and then reads the field by reflection.
 */
using System;
using System.Globalization;
using System.Reflection;
using Dbasic;
using Xunit;

namespace Taiyo.Tests {
	/// <summary>
	/// xUnit builds one TokyoFixture for the RuleTests class and disposes it after the class's last
	/// test, so the program starts only once.
	/// </summary>
	public sealed class TokyoFixture : IDisposable {
		/// <summary>
		/// Because every test shares this instance, any state a sub leaves behind stays visible to
		/// later calls.
		/// </summary>
		public readonly Program Program = Program.StartTokyo();

		public void Dispose() {
			Program.Dispose();
		}
	}

	/// <summary>
	/// The rules the program rests on, run as the program runs its subs: through htSubs, in Tokyo
	/// (time zone 9).
	/// </summary>
	public class RuleTests : IClassFixture<TokyoFixture> {
		private readonly Program program;

		public RuleTests(TokyoFixture fixture) {
			program = fixture.Program;
		}

		/// <summary>
		/// Parsing with the invariant culture reads a decimal point the same way on any machine. A
		/// non-numeric result throws FormatException and fails the test.
		/// </summary>
		private double Number(string sub, params string[] args) {
			return double.Parse(program.Call(sub, args), CultureInfo.InvariantCulture);
		}

		[Fact]
		public void Compare_EmptyAndZeroAreEqualOnlyOnTheirSide() {
			b4p main = program.Main;
			// An empty string equals "0" in both directions for CompareEqual. LCompareEqual allows
			// this only when the empty string is on the left, and RCompareEqual only when it is on
			// the right.
			Assert.True(main.CompareEqual("", "0"));
			Assert.True(main.CompareEqual("0", ""));
			Assert.False(main.CompareEqual("0", "0.0"));
			Assert.True(main.LCompareEqual("", "0"));
			Assert.False(main.LCompareEqual("0", ""));
			Assert.True(main.RCompareEqual("0", ""));
			Assert.False(main.RCompareEqual("", "0"));
			Assert.True(main.RCompareEqual("3C", "3C"));
		}

		[Fact]
		public void Angles_FoldIntoTheirRange() {
			// Angles fold into 0 to 360: -30 + 360 = 330 and 725 - 720 = 5. Hours fold into 0 to
			// 24: 25.5 - 24 = 1.5 and -1 + 24 = 23.
			Assert.Equal("330", program.Call("__main_ang", "-30"));
			Assert.Equal("5", program.Call("__main_ang", "725"));
			Assert.Equal("1.5", program.Call("__main_hrs", "25.5"));
			Assert.Equal("23", program.Call("__main_hrs", "-1"));
			// Radians fold into 0 to 2 pi, so -1 becomes 2 pi - 1. An empty argument gives 0.
			Assert.Equal(2 * Math.PI - 1, Number("__main_pai", "-1"), 10);
			Assert.Equal(0, Number("__main_pai", ""), 10);
			// atnq(x, y) is the angle of (y, x), 0 to 2 pi.
			Assert.Equal(Math.PI / 4, Number("__main_atnq", "1", "1"), 10);
			Assert.Equal(3 * Math.PI / 4, Number("__main_atnq", "1", "-1"), 10);
			Assert.Equal(5 * Math.PI / 4, Number("__main_atnq", "-1", "-1"), 10);
			Assert.Equal(7 * Math.PI / 4, Number("__main_atnq", "-1", "1"), 10);
			Assert.Equal(Math.PI / 2, Number("__main_atnq", "1", "0"), 10);
		}

		[Fact]
		public void Formatters_CutRatherThanRound() {
			// 12.5 degrees gives 29'59" rather than 30'00", so the expected strings show seconds
			// being cut, not rounded.
			Assert.Equal("+12°29'59\"", program.Call("__main_degreede", "12.5"));
			Assert.Equal("-00°29'59\"", program.Call("__main_degreede", "-0.5"));
			Assert.Equal("+123°14'59\"", program.Call("__main_degreede", "123.25"));
			// Right ascension uses 15 degrees per hour: 37.5 / 15 = 2.5 h, which is written as
			// 02h29m59s.
			Assert.Equal("02h29m59s", program.Call("__main_degreera", "37.5"));
			Assert.Equal("06:29", program.Call("__main_hours2hhmm", "6.5"));
			// 25.25 h wraps to 1.25 h, which is written as 01:14.
			Assert.Equal("01:14", program.Call("__main_hours2hhmm", "25.25"));
			Assert.Equal("02h59m", program.Call("__main_hours2hhmmlong", "2.999"));
			Assert.Equal("-02h30m", program.Call("__main_hours2hhmmlong", "-1.5"));
			Assert.Equal("01:30:00", program.Call("__main_hours2hhmmss", "1.5"));
			Assert.Equal("12°45'00.00\"", program.Call("__main_gps2degrees", "12.75"));
			Assert.Equal("-12°45'00.00\"", program.Call("__main_gps2degrees", "-12.75"));
			// 2.0625° is 0.1375 h: 8 minutes 15 seconds.
			Assert.Equal("8m15s", program.Call("__main_degreetimemmss", (2.0625 / 57.2957795130824).ToString("R", CultureInfo.InvariantCulture)));
		}

		[Fact]
		public void JulianDate_ModesAndCalendars() {
			// JD 2451545 is 2000-01-01 12:00 UT. Mode "" acts like mode 0, and mode 4 gives an
			// empty string.
			Assert.Equal("2000/01/01", program.Call("__main_jddatetime", "2451545", "0"));
			Assert.Equal("2000/01/01", program.Call("__main_jddatetime", "2451545", ""));
			Assert.Equal("2000/01/01 - 12:00", program.Call("__main_jddatetime", "2451545", "1"));
			Assert.Equal("01/01", program.Call("__main_jddatetime", "2451545", "2"));
			Assert.Equal("12:00", program.Call("__main_jddatetime", "2451545", "3"));
			Assert.Equal("", program.Call("__main_jddatetime", "2451545", "4"));
			// The Julian calendar's last day and the Gregorian calendar's first.
			Assert.Equal("1582/10/04", program.Call("__main_jddatetime", "2299160", "0"));
			// Two dates one day apart in JD are ten days apart on the calendar.
			Assert.Equal("1582/10/15", program.Call("__main_jddatetime", "2299161", "0"));
			Assert.Equal("2024/02/29", program.Call("__main_jddatetime", "2460370", "0"));
			// Clock ticks to Julian date: 2000-01-01 12:00 in Tokyo is 03:00 UT.
			program.Call("__main_juliandate", new DateTime(2000, 1, 1, 12, 0, 0).Ticks.ToString(CultureInfo.InvariantCulture));
			Assert.Equal("2000/01/01 - 03:00", program.Call("__main_jddatetime", (string)typeof(b4p).GetField("var__main_jd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Main), "1"));
		}

		[Fact]
		public void Easter_ByTheRuleAndIn2021() {
			Assert.Equal("March 31", program.Call("__main_dateofeaster", "2024"));
			Assert.Equal("April 20", program.Call("__main_dateofeaster", "2025"));
			Assert.Equal("April 4", program.Call("__main_dateofeaster", "2021"));
		}

		[Fact]
		public void EquinoxesAndSolstices_InUniversalAndLocalTime() {
			// This call fills the private table var__main_est. Rows 1 to 4 hold the four events,
			// column 1 the UT time and column 2 the time nine hours later. For example, 20:48
			// becomes 05:48 on the next date.
			program.Call("__main_equinoxsolstice", "2024");
			string[,] table = (string[,])typeof(b4p).GetField("var__main_est", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(program.Main);
			Assert.Equal("2024/03/20 - 03:02", table[1, 1]);
			Assert.Equal("2024/03/20 - 12:02", table[1, 2]);
			Assert.Equal("2024/06/20 - 20:48", table[2, 1]);
			Assert.Equal("2024/06/21 - 05:48", table[2, 2]);
			Assert.Equal("2024/09/22 - 12:37", table[3, 1]);
			Assert.Equal("2024/12/21 - 09:15", table[4, 1]);
			Assert.Equal(new[] { "Spring equinox: ", "Autumn equinox: ", "1.gif", "3.gif" }, new[] { table[1, 3], table[1, 4], table[1, 5], table[1, 6] });
			Assert.Equal(new[] { "Winter solstice: ", "Summer solstice: ", "4.gif", "2.gif" }, new[] { table[4, 3], table[4, 4], table[4, 5], table[4, 6] });
		}

		[Fact]
		public void Constellation_EachLimitBelongsToTheNextRange() {
			// Each limit stays in the lower range: 27.75 gives 0 and 27.76 gives 1. Past 351.71
			// the result wraps back to 0.
			Assert.Equal("0", program.Call("__main_getconstellation", "0"));
			Assert.Equal("0", program.Call("__main_getconstellation", "27.75"));
			Assert.Equal("1", program.Call("__main_getconstellation", "27.76"));
			Assert.Equal("9", program.Call("__main_getconstellation", "247.85"));
			Assert.Equal("10", program.Call("__main_getconstellation", "266.43"));
			Assert.Equal("12", program.Call("__main_getconstellation", "351.71"));
			Assert.Equal("0", program.Call("__main_getconstellation", "351.72"));
		}

		[Fact]
		public void Twilight_BandsByAltitude() {
			// Below -18 is night. -18, -12 and -6 start the astronomical, nautical and civil
			// bands, and -0.5 is still civil. At exactly 0 the label depends on the current clock
			// hour: dawn before noon, dusk after.
			Assert.Equal("[night]", program.Call("__main_gettwilight", "-18.5"));
			Assert.Equal("[astro]", program.Call("__main_gettwilight", "-18"));
			Assert.Equal("[nautical]", program.Call("__main_gettwilight", "-12"));
			Assert.Equal("[civil]", program.Call("__main_gettwilight", "-6"));
			Assert.Equal("[civil]", program.Call("__main_gettwilight", "-0.5"));
			Assert.Equal(DateTime.Now.Hour < 12 ? "[dawn]" : "[dusk]", program.Call("__main_gettwilight", "0"));
			Assert.Equal("[daytime]", program.Call("__main_gettwilight", "6"));
		}

		/// <summary>
		/// The argument is a zenith distance, so 96 is 6 degrees below the horizon. The result is
		/// in hours.
		/// </summary>
		[Fact]
		public void TwilightAngle_NoSuchTwilightGivesZero() {
			// Tokyo always has civil twilight: about half an hour before rise.
			Assert.InRange(Number("__main_gettwilightangle", "96"), 0.3, 0.7);
			// The nadir (180 degrees from the zenith) is never reached there.
			Assert.Equal("0", program.Call("__main_gettwilightangle", "180"));
		}
	}
}
