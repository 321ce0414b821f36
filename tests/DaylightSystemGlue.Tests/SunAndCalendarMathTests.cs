using System;
using NUnit.Framework;

namespace DaylightSystemGlue.Tests
{
	/// <summary>
	/// The daylight system's managed sun and calendar math in Module1 (pure managed methods only: the rest of
	/// Module1 needs its native half). Expected values come from standard formulas, not from the code under test.
	/// </summary>
	[TestFixture]
	public unsafe class SunAndCalendarMathTests
	{
		private const double Deg = Math.PI / 180.0;

		[Test]
		public void IsLeap_FollowsTheGregorianRule()
		{
			Assert.AreEqual(1, Module1.isleap(2024));
			Assert.AreEqual(0, Module1.isleap(2023));
			Assert.AreEqual(0, Module1.isleap(1900));
			Assert.AreEqual(1, Module1.isleap(2000));
		}

		// Julian days of 0h UT on each date (the Julian day count from the proleptic Gregorian calendar).
		[TestCase(2451544.5, 2000, 1, 1)]
		[TestCase(2460369.5, 2024, 2, 29)]
		[TestCase(2460370.5, 2024, 3, 1)]
		// Before the 1582 reform the Julian calendar applies: 4 October was followed by 15 October.
		[TestCase(2299159.5, 1582, 10, 4)]
		[TestCase(2299160.5, 1582, 10, 15)]
		public void Julian2Gregorian_GivesTheCalendarDate(double jdate, int year, int month, int day)
		{
			int m, d, y;
			Module1.julian2gregorian(jdate, &m, &d, &y);
			Assert.AreEqual(new[] { year, month, day }, new[] { y, m, d });
		}

		[Test]
		public void SunradHorizontal_AtSolarNoonOfTheSolstice_SunIsDueSouthAt90MinusLatitudePlusDeclination()
		{
			// 2000-06-21 12:00 UT at Greenwich, latitude 51.5 N; the sun at RA 6h and declination 23.44 stands on the
			// meridian (within the equation of time of sidereal noon), at altitude 90 - 51.5 + 23.44 = 61.94 degrees.
			double az, alt, sTime;
			Module1.sunrad_horizontal(&az, &alt, &sTime, Math.PI / 2, 23.44 * Deg, 0.0, 51.5 * Deg, 2451717.0, 0.5);
			Assert.AreEqual(61.94, alt / Deg, 0.05);
			Assert.AreEqual(180.0, az / Deg, 0.1);
			Assert.AreEqual(12.0, sTime, 0.01);
		}

		// One case per azimuth quadrant: morning in London (east-south-east), afternoon in New York (longitude 74 W,
		// west), and a winter morning and afternoon in Sydney (longitude 151.2 E, south of the equator, the sun in the
		// north-east, then the north-west).
		[TestCase(2451716.875, 0.375, 6.0, 23.44, 0.0, 51.5)]
		[TestCase(2451717.375, 0.875, 6.0, 23.44, 74.0, 40.7)]
		[TestCase(2451716.5, 0.0, 6.0, 23.44, -151.2, -33.9)]
		[TestCase(2451716.7083333335, 0.20833333333333334, 6.0, 23.44, -151.2, -33.9)]
		public void SunradHorizontal_MatchesTheStandardHorizontalCoordinates(double jdate, double jtime, double raHours, double decDeg, double westLongitudeDeg, double latitudeDeg)
		{
			double ra = raHours * 15 * Deg, dec = decDeg * Deg, lon = westLongitudeDeg * Deg, lat = latitudeDeg * Deg;
			// Greenwich mean sidereal time (IAU 1982, in hours from J2000.0), then the hour angle and the horizontal
			// coordinates with the azimuth counted from north through east.
			double gmst = (18.697374558 + 24.06570982441908 * (jdate - 2451545.0)) * 15 * Deg;
			double hourAngle = gmst - lon - ra;
			double expectedAlt = Math.Asin(Math.Sin(lat) * Math.Sin(dec) + Math.Cos(lat) * Math.Cos(dec) * Math.Cos(hourAngle));
			double expectedAz = Math.Atan2(-Math.Cos(dec) * Math.Sin(hourAngle), Math.Sin(dec) * Math.Cos(lat) - Math.Cos(dec) * Math.Cos(hourAngle) * Math.Sin(lat));
			expectedAz = (expectedAz + 2 * Math.PI) % (2 * Math.PI);

			double az, alt, sTime;
			Module1.sunrad_horizontal(&az, &alt, &sTime, ra, dec, lon, lat, jdate, jtime);
			Assert.AreEqual(expectedAlt, alt, 1e-3);
			Assert.AreEqual(expectedAz, az, 1e-3);
		}

		// The zone is the longitude (east positive) over 15 degrees, rounded half away from zero; beyond 180 degrees
		// the longitude wraps round (190 E is 170 W).
		[TestCase(120f, 8)]
		[TestCase(-75f, -5)]
		[TestCase(7.5f, 1)]
		[TestCase(-7.5f, -1)]
		[TestCase(190f, -11)]
		public void GetTimeZone_GivesTheHourZoneOfALongitude(float longitude, int zone)
		{
			Assert.AreEqual(zone, Module1.getTimeZone(longitude));
		}

		[Test]
		public void TimeDimension_ConvertsSecondsSinceMidnightToHoursAndBack()
		{
			Assert.AreEqual(12.5f, Module1.TimeDimensionDisplayValue(null, 45000f));
			Assert.AreEqual(45000f, Module1.TimeDimensionInternalValue(null, 12.5f));
		}

		[Test]
		public void TimeDimension_KeepsValuesWithinOneDay()
		{
			Assert.AreEqual(0f, Module1.TimeDimensionDisplayValue(null, -1f));
			Assert.AreEqual(86399f / 3600f, Module1.TimeDimensionDisplayValue(null, 90000f));
			Assert.AreEqual(0f, Module1.TimeDimensionInternalValue(null, -1f));
			Assert.AreEqual(86399f, Module1.TimeDimensionInternalValue(null, 24f));
		}
	}
}
