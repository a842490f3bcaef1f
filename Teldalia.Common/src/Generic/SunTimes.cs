/*
 * Computes UTC sunrise and sunset for a calendar date and position from a series model of the sun.
 * The date becomes a Julian day, then Julian centuries since J2000.0, and from those come the mean
 * longitude, anomaly, eccentricity, obliquity, declination and equation of time. CalcSunTimes is
 * the only public entry; it calls calcSunriseUTC and calcSunsetUTC, which return minutes after
 * 00:00 UTC of the given Julian day and use 0 to mean no event. When a polar date yields 0, the
 * find* helpers step whole days back or forward until an event exists, and JulianToDateTime turns
 * the day number and minute count into a UTC DateTime. Every method is static and no state is
 * shared between calls.
 */
using System;

namespace Teldalia.Common.Generic
{
    public static class SunTimes
    {
        #region get sunrise and sunset time
        /// <summary>
        /// Both results come back as UTC DateTimes through the out parameters. Latitude is in
        /// degrees with north positive. For longitude, larger values move solar noon later in UTC,
        /// as the 720 + 4·longitude terms show, so west is positive. When no event is found the out
        /// value is DateTime.MinValue, and a polar result may fall on a date other than the one
        /// requested.
        /// </summary>
        public static void CalcSunTimes(int year, int month, int day, double latitude, double longitude, out DateTime sunriseUTC, out DateTime sunsetUTC)
        {
            double sjd = 0, srise = 0;
            double sset = 0;
            // Clamping keeps cos(latitude) away from zero in the hour-angle division and keeps
            // tan(latitude) finite; any input beyond ±89 is computed as ±89.
            if (latitude < -89) latitude = -89;
            if (latitude > 89) latitude = 89;
            // calcJD yields the Julian day at 00:00 UTC, so it ends in .5 (2000-01-01 gives
            // 2451544.5); every minute count below is measured from this instant.
            double jd = calcJD(year, month, day);
            int doy = calcDayOfYear(month, day, isLeapYear(year));
            double t = calcTimeJulianCent(jd);  // *** Find the time variables                   

            double eqTime = calcEquationOfTime(t);
            double solarDec = calcSunDeclination(t);
            // A nonzero result is minutes after that midnight and may lie below 0 or above 1440
            // for far longitudes, which JulianToDateTime absorbs by shifting one day. A result of
            // 0 means the hour-angle acos had no solution or an exception was logged.
            srise = calcSunriseUTC(jd, latitude, longitude);
            if (srise != 0)
                sunriseUTC = JulianToDateTime(jd, srise);
            else
            {
                // A zero at high latitude is split by season. North of 66.4° with day of year
                // 80–266, or south of -66.4° with day before 83 or after 263, earlier days are
                // searched for the last sunrise; the else-if windows search later days. The
                // windows overlap on days 80–82 and 264–266, where this first branch wins.
                if (latitude > 66.4 && doy > 79 && doy < 267 || latitude < -66.4 && (doy < 83 || doy > 263))
                {
                    //if sun rise/set doesn't occur the current day, we will find the next/previous rise/set that does occur
                    sjd = findRecentSunrise(jd, latitude, longitude);
                    // Recomputing on the day that was found gives the minute value for that day,
                    // while sjd keeps that day's Julian number.
                    srise = calcSunriseUTC(sjd, latitude, longitude);
                }
                else if (latitude > 66.4 && (doy < 83 || doy > 263) || latitude < -66.4 && doy > 79 && doy < 267)
                {
                    sjd = findNextSunrise(jd, latitude, longitude);
                    srise = calcSunriseUTC(sjd, latitude, longitude);
                }
                // Moves whole days so the minute count fits inside one day: 1500 minutes on day
                // sjd becomes 60 (01:00) on sjd + 1, and -30 becomes 1410 (23:30) on sjd − 1.
                if (srise > 1440)
                {
                    srise -= 1440;
                    sjd++;
                }
                if (srise < 0)
                {
                    srise += 1440;
                    sjd--;
                }
                // sjd is still 0 when neither polar branch ran, for example with |latitude| ≤ 66.4
                // and no event, and then the result is DateTime.MinValue; so is a normalized time
                // of exactly 0 minutes.
                if (sjd > 0 && srise > 0)
                    sunriseUTC = JulianToDateTime(sjd, srise);
                else
                    sunriseUTC = DateTime.MinValue;
            }

            // Sunset follows the same pattern with the search directions swapped: in the first
            // window the next sunset is sought forward, in the second the most recent one
            // backward.
            sset = calcSunsetUTC(jd, latitude, longitude);
            if (sset != 0)
                sunsetUTC = JulianToDateTime(jd, sset);
            else
            {
                if ((latitude > 66.4 && doy > 79 && doy < 267)
                    || (latitude < -66.4 && (doy < 83 || doy > 263)))
                {
                    //if sun rise/set doesn't occur the current day, we will find the next/previous rise/set that does occur
                    sjd = findNextSunset(jd, latitude, longitude);
                    sset = calcSunsetUTC(sjd, latitude, longitude);
                }
                else if ((latitude > 66.4 && (doy < 83 || doy > 263))
                    || (latitude < -66.4 && (doy > 79 && doy < 267)))
                {
                    sjd = findRecentSunset(jd, latitude, longitude);
                    sset = calcSunsetUTC(sjd, latitude, longitude);
                }
                if (sset > 1440)
                {
                    sset -= 1440;
                    sjd++;
                }
                if (sset < 0)
                {
                    sset += 1440;
                    sjd--;
                }

                // sjd is shared with the sunrise block above and is not reset before this check.
                if (sjd > 0 && sset > 0)
                    sunsetUTC = JulianToDateTime(sjd, sset);
                else
                    sunsetUTC = DateTime.MinValue;
            }
        }

        private static double radToDeg(double angleRad)
        {
            return (180.0 * angleRad / Math.PI);
        }

        private static double degToRad(double angleDeg)
        {
            return (Math.PI * angleDeg / 180.0);
        }

        /// <summary>
        /// Gives the 1-based day of year without a month table: floor(275·month/9) approximates the
        /// days before the month, and k corrects for February from March on (2 in common years, 1
        /// in leap years). For March 1 in a common year this is 91 − 2·1 + 1 − 30 = 60, in a leap
        /// year 61, and January 1 gives 30 − 0 + 1 − 30 = 1.
        /// </summary>
        private static int calcDayOfYear(int month, int day, bool isLeapYear)
        {
            int k = (isLeapYear) ? 1 : 2;
            return (int)Math.Floor(275.0f * month / 9.0f) - k * (int)Math.Floor((month + 9.0f) / 12.0f) + day - 30;
        }


        /*	returnDayOfWeek*/
        private static String calcDayOfWeek(double juld)
        {
            // Adding 1.5 turns the .5-based Julian day into an integer count whose remainder mod 7
            // is 0 on Sunday. For example 2451544.5 (2000-01-01) gives 2451546 % 7 = 6, which
            // falls to the default, Saturday.
            var dow = (int)((juld + 1.5) % 7);
            string dayOfWeek;
            switch (dow)
            {
                case 5:
                    dayOfWeek = "Friday";
                    break;
                case 4:
                    dayOfWeek = "Thursday";
                    break;
                case 3:
                    dayOfWeek = "Wednesday";
                    break;
                case 2:
                    dayOfWeek = "Tuesday";
                    break;
                case 1:
                    dayOfWeek = "Monday";
                    break;
                case 0:
                    dayOfWeek = "Sunday";
                    break;
                default:
                    dayOfWeek = "Saturday";
                    break;
            }
            return dayOfWeek;
        }

        /// <summary>
        /// Gregorian rule: every fourth year is leap except century years not divisible by 400, so
        /// 2000 is leap and 1900 is not.
        /// </summary>
        private static bool isLeapYear(int year)
        {
            return (year % 4 == 0 && (year % 100 != 0 || year % 400 == 0));
        }

        /// <summary>
        /// Turns a .5-based Julian day plus a minute offset into a UTC DateTime. Any exception,
        /// such as a DateTime argument out of range, is logged and DateTime.MinValue is returned.
        /// </summary>
        private static DateTime JulianToDateTime(double julianday, double minutes)
        {
            try
            {
                // Splits the minutes into hours, minutes and rounded seconds: 390.99 minutes gives
                // 6.5165 hours, so 6 h, 30.99 min, and 59.4 s rounds to 59 s.
                double frachours = minutes / 60;
                var hours = (int)Math.Floor(frachours);
                double fracminutes = 60 * (frachours - Math.Floor(frachours));
                var minutes2 = (int)Math.Floor(fracminutes);
                double fracseconds = 60 * (fracminutes - Math.Floor(fracminutes));
                var seconds = (int)Math.Floor(fracseconds + 0.5);
                // Rounding can reach 60 seconds, and the carries ripple upward: 60 s becomes 0 s
                // plus a minute, which can in turn complete an hour.
                if (seconds >= 60)
                {
                    seconds -= 60;
                    minutes2++;
                }
                if (minutes2 >= 60)
                {
                    minutes2 -= 60;
                    hours++;
                }
                // A single adjustment covers offsets from -1440 up to just under 2880 minutes. For
                // -30 minutes, floor gives hours -1 and minutes 30, which becomes 23:30 on the
                // previous day.
                if (hours > 23)
                {
                    hours -= 24;
                    julianday += 1.0;
                }
                if (hours < 0)
                {
                    hours += 24;
                    julianday -= 1.0;
                }

                // From numerical recipes

                int JGREG = 2299161; /* Gregorian calendar 
								started on Oct 5 1582 (Julian 2299161) */
                var julian = (int)Math.Floor(julianday + 0.5);
                // julianday + 0.5 − julian lies in [0,1), so the int cast makes julianfraction 0.
                // The day therefore comes from the integer day number alone, and the time of day
                // is carried only by hours, minutes2 and seconds.
                var julianfraction = (int)(julianday + 0.5 - julian);
                int ja;
                // Below 2299161 the day number is read as a Julian-calendar date; from there on,
                // alpha adds back the century days that the Gregorian calendar skips.
                if (julian < JGREG)
                    ja = julian;
                else
                {
                    var alpha = (int)Math.Floor((julian - 1867216.25) / 36524.25);
                    ja = julian + 1 + alpha - (int)Math.Floor(alpha / 4.0);
                }
                // Worked example for julianday 2451544.5: julian 2451545, alpha 15, ja 2451558, jb
                // 2453082, jc 6715, jd 2452653, je 14, day 429 − 428 = 1, month 1, year 6715 −
                // 4715 = 2000.
                int jb = ja + 1524;
                var jc = (int)Math.Floor((jb - 122.1) / 365.25);
                int jd = (int)Math.Floor(365.25 * jc);
                var je = (int)Math.Floor((jb - jd) / 30.6001);
                int day = jb - jd - (int)Math.Floor(30.6001 * je) + julianfraction;
                // je 4–13 maps to March–December; je 14 or 15 maps to January or February, which
                // belong to the following year, hence jc − 4715.
                int month = (je < 14) ? je - 1 : je - 13;
                int year = (month > 2) ? jc - 4716 : jc - 4715;
                return new DateTime(year, month, day, hours, minutes2, seconds, DateTimeKind.Utc);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// January and February count as months 13 and 14 of the previous year, so a leap day falls
        /// at the end of that year; B is the Gregorian correction. For 2000-01-01: year 1999, month
        /// 13, A 19, B −13, so 2452653 + 428 + 1 − 13 − 1524.5 = 2451544.5.
        /// </summary>
        private static double calcJD(int year, int month, int day)
        {
            if (month <= 2)
            {
                year -= 1;
                month += 12;
            }
            double A = Math.Floor(year / 100.0);
            double B = 2 - A + Math.Floor(A / 4.0);

            double JD = Math.Floor(365.25 * (year + 4716)) + Math.Floor(30.6001 * (month + 1)) + day + B - 1524.5;
            return JD;
        }

        private static double calcTimeJulianCent(double jd)
        {
            // Julian centuries from JD 2451545.0. For example 2451544.5 gives −0.5/36525 ≈
            // −1.37e−5, and every series below takes this t.
            double T = (jd - 2451545.0) / 36525.0;
            return T;
        }

        private static double calcJDFromJulianCent(double t)
        {
            double JD = t * 36525.0 + 2451545.0;
            return JD;
        }

        private static double calcGeomMeanLongSun(double t)
        {
            // Reduced to 0–360 degrees. The mean anomaly below is left unreduced and is used only
            // inside sin and cos.
            double L0 = 280.46646 + t * (36000.76983 + 0.0003032 * t);
            while (L0 > 360.0)
            {
                L0 -= 360.0;
            }
            while (L0 < 0.0)
            {
                L0 += 360.0;
            }
            return L0;		// in degrees
        }

        private static double calcGeomMeanAnomalySun(double t)
        {
            double M = 357.52911 + t * (35999.05029 - 0.0001537 * t);
            return M;		// in degrees
        }

        private static double calcEccentricityEarthOrbit(double t)
        {
            double e = 0.016708634 - t * (0.000042037 + 0.0000001267 * t);
            return e;		// unitless
        }

        private static double calcSunEqOfCenter(double t)
        {
            double m = calcGeomMeanAnomalySun(t);
            double mrad = degToRad(m);
            double sinm = Math.Sin(mrad);
            double sin2m = Math.Sin(mrad + mrad);
            double sin3m = Math.Sin(mrad + mrad + mrad);
            // Sine series in M, 2M and 3M with slowly drifting coefficients; adding it to the mean
            // longitude or the mean anomaly gives the true values.
            double C = sinm * (1.914602 - t * (0.004817 + 0.000014 * t)) + sin2m * (0.019993 - 0.000101 * t) + sin3m * 0.000289;
            return C;		// in degrees
        }

        private static double calcSunTrueLong(double t)
        {
            double l0 = calcGeomMeanLongSun(t);
            double c = calcSunEqOfCenter(t);

            double O = l0 + c;
            return O;		// in degrees
        }

        private static double calcSunTrueAnomaly(double t)
        {
            double m = calcGeomMeanAnomalySun(t);
            double c = calcSunEqOfCenter(t);

            double v = m + c;
            return v;		// in degrees
        }

        private static double calcSunRadVector(double t)
        {
            double v = calcSunTrueAnomaly(t);
            double e = calcEccentricityEarthOrbit(t);

            // Earth–sun distance from the ellipse relation a(1 − e²)/(1 + e·cos v), using the true
            // anomaly.
            double R = (1.000001018 * (1 - e * e)) / (1 + e * Math.Cos(degToRad(v)));
            return R;		// in AUs
        }

        private static double calcSunApparentLong(double t)
        {
            double o = calcSunTrueLong(t);
            double omega = 125.04 - 1934.136 * t;

            // Subtracts a fixed 0.00569° and a term that swings by ±0.00478° with omega.
            double lambda = o - 0.00569 - 0.00478 * Math.Sin(degToRad(omega));
            return lambda;		// in degrees
        }

        private static double calcMeanObliquityOfEcliptic(double t)
        {
            double seconds = 21.448 - t * (46.8150 + t * (0.00059 - t * (0.001813)));
            // 23°26' plus a polynomial in arc seconds; at t = 0 this is 23 + (26 + 21.448/60)/60 ≈
            // 23.4393°.
            double e0 = 23.0 + (26.0 + (seconds / 60.0)) / 60.0;
            return e0;		// in degrees
        }

        private static double calcObliquityCorrection(double t)
        {
            double e0 = calcMeanObliquityOfEcliptic(t);

            double omega = 125.04 - 1934.136 * t;

            double e = e0 + 0.00256 * Math.Cos(degToRad(omega));
            return e;		// in degrees
        }

        private static double calcSunRtAscension(double t)
        {
            double e = calcObliquityCorrection(t);
            double lambda = calcSunApparentLong(t);

            double tananum = (Math.Cos(degToRad(e)) * Math.Sin(degToRad(lambda)));
            double tanadenom = (Math.Cos(degToRad(lambda)));
            // Atan2 keeps the quadrant, so the result lies between −180 and 180 degrees.
            double alpha = radToDeg(Math.Atan2(tananum, tanadenom));
            return alpha;		// in degrees
        }

        private static double calcSunDeclination(double t)
        {
            double e = calcObliquityCorrection(t);
            double lambda = calcSunApparentLong(t);
            double sint = Math.Sin(degToRad(e)) * Math.Sin(degToRad(lambda));
            double theta = radToDeg(Math.Asin(sint));
            return theta;		// in degrees
        }

        private static double calcEquationOfTime(double t)
        {
            double epsilon = calcObliquityCorrection(t);
            double l0 = calcGeomMeanLongSun(t);
            double e = calcEccentricityEarthOrbit(t);
            double m = calcGeomMeanAnomalySun(t);

            double y = Math.Tan(degToRad(epsilon) / 2.0);
            y *= y;

            double sin2l0 = Math.Sin(2.0 * degToRad(l0));
            double sinm = Math.Sin(degToRad(m));
            double cos2l0 = Math.Cos(2.0 * degToRad(l0));
            double sin4l0 = Math.Sin(4.0 * degToRad(l0));
            double sin2m = Math.Sin(2.0 * degToRad(m));

            double Etime = y * sin2l0 - 2.0 * e * sinm + 4.0 * e * y * sinm * cos2l0 - 0.5 * y * y * sin4l0 - 1.25 * e * e * sin2m;
            // y is tan²(ε/2) and the series is in radians. radToDeg converts it to degrees, and ×4
            // gives minutes because Earth turns one degree in four minutes.
            return radToDeg(Etime) * 4.0;	// in minutes of time
        }

        private static double calcHourAngleSunrise(double lat, double solarDec)
        {
            double latRad = degToRad(lat);
            double sdRad = degToRad(solarDec);

            // The Acos argument goes beyond ±1 when the sun stays above or below the 90.833°
            // zenith angle all day; Math.Acos then returns NaN, which the sunrise and sunset
            // routines turn into 0. With latitude 0 and declination 0 the argument is cos(90.833°)
            // ≈ −0.0145, so HA ≈ 90.83°.
            double HA = (Math.Acos(Math.Cos(degToRad(90.833)) / (Math.Cos(latRad) * Math.Cos(sdRad)) - Math.Tan(latRad) * Math.Tan(sdRad)));

            return HA;		// in radians (for sunset, use -HA)
        }

        private static double calcHourAngleSunset(double lat, double solarDec)
        {
            double latRad = degToRad(lat);
            double sdRad = degToRad(solarDec);

            double HA = (Math.Acos(Math.Cos(degToRad(90.833)) / (Math.Cos(latRad) * Math.Cos(sdRad)) - Math.Tan(latRad) * Math.Tan(sdRad)));

            // Same angle, negated, so the longitude − hour-angle step in calcSunsetUTC lands after
            // noon.
            return -HA;		// in radians (for sunset, use -HA)
        }

        /// <summary>
        /// Returns minutes after 00:00 UTC of JD. The first pass takes declination and equation of
        /// time at local solar noon; the second pass evaluates them again at the time the first
        /// pass gave.
        /// </summary>
        private static double calcSunriseUTC(double JD, double latitude, double longitude)
        {
            double timeUTC = 0;
            try
            {
                double t = calcTimeJulianCent(JD);

                // *** Find the time of solar noon at the location, and use
                //     that declination. This is better than start of the 
                //     Julian day

                double noonmin = calcSolNoonUTC(t, longitude);
                double tnoon = calcTimeJulianCent(JD + noonmin / 1440.0);

                // *** First pass to approximate sunrise (using solar noon)

                double eqTime = calcEquationOfTime(tnoon);
                double solarDec = calcSunDeclination(tnoon);
                double hourAngle = calcHourAngleSunrise(latitude, solarDec);

                double delta = longitude - radToDeg(hourAngle);
                double timeDiff = 4 * delta;	// in minutes of time
                // 720 is noon in minutes and each degree is four minutes. For longitude 0, eqTime
                // 0 and hour angle 90°: 720 + 4·(0 − 90) = 360, i.e. 06:00 UTC, while the sunset
                // version gives 1080.
                timeUTC = 720 + (timeDiff) - eqTime;	// in minutes

                // second pass includes fractional jday in gamma calc

                double newt = calcTimeJulianCent(calcJDFromJulianCent(t) + timeUTC / 1440.0);
                eqTime = calcEquationOfTime(newt);
                solarDec = calcSunDeclination(newt);
                hourAngle = calcHourAngleSunrise(latitude, solarDec);
                delta = longitude - radToDeg(hourAngle);
                timeDiff = 4 * delta;	// in minutes of time
                timeUTC = 720 + (timeDiff) - eqTime;	// in minutes
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
            // NaN from Math.Acos becomes 0, the no-sunrise signal that CalcSunTimes and the find
            // helpers test; a logged exception also leaves 0.
            return double.IsNaN(timeUTC) ? 0 : timeUTC;
        }

        /// <summary>
        /// Returns solar noon in minutes after 00:00 UTC: 720 + 4·longitude − eqTime, so longitude
        /// 90 with eqTime 0 gives 1080 (18:00 UTC). The first pass takes eqTime at t shifted by
        /// longitude/360 of a day, and the second takes it at the time that estimate yields.
        /// </summary>
        private static double calcSolNoonUTC(double t, double longitude)
        {
            // First pass uses approximate solar noon to calculate eqtime
            double tnoon = calcTimeJulianCent(calcJDFromJulianCent(t) + longitude / 360.0);
            double eqTime = calcEquationOfTime(tnoon);
            double solNoonUTC = 720 + (longitude * 4) - eqTime; // min

            double newt = calcTimeJulianCent(calcJDFromJulianCent(t) - 0.5 + solNoonUTC / 1440.0);

            eqTime = calcEquationOfTime(newt);
            solNoonUTC = 720 + (longitude * 4) - eqTime; // min			

            return solNoonUTC;
        }

        /// <summary>
        /// Same two-pass scheme as calcSunriseUTC, using the negated hour angle so the result falls
        /// after solar noon.
        /// </summary>
        private static double calcSunsetUTC(double JD, double latitude, double longitude)
        {
            double timeUTC = 0;
            try
            {
                double t = calcTimeJulianCent(JD);

                // *** Find the time of solar noon at the location, and use
                //     that declination. This is better than start of the 
                //     Julian day

                double noonmin = calcSolNoonUTC(t, longitude);
                double tnoon = calcTimeJulianCent(JD + noonmin / 1440.0);

                double eqTime = calcEquationOfTime(tnoon);
                double solarDec = calcSunDeclination(tnoon);
                double hourAngle = calcHourAngleSunset(latitude, solarDec);

                double delta = longitude - radToDeg(hourAngle);
                double timeDiff = 4 * delta;
                timeUTC = 720 + (timeDiff) - eqTime;

                // second pass includes fractional jday in gamma calc

                double newt = calcTimeJulianCent(calcJDFromJulianCent(t) + timeUTC / 1440.0);
                eqTime = calcEquationOfTime(newt);
                solarDec = calcSunDeclination(newt);
                hourAngle = calcHourAngleSunset(latitude, solarDec);
                delta = longitude - radToDeg(hourAngle);
                timeDiff = 4 * delta;
                timeUTC = 720 + (timeDiff) - eqTime; // in minutes			
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }

            // As with sunrise, NaN or a logged exception returns 0, meaning no sunset on this day.
            return double.IsNaN(timeUTC) ? 0 : timeUTC;
        }

        /// <summary>
        /// Steps back one whole day at a time until calcSunriseUTC gives a nonzero time, then
        /// returns that day's .5-based Julian number; the caller computes the time again for it.
        /// The loop ends only when such a day is found.
        /// </summary>
        private static double findRecentSunrise(double julianday, double latitude, double longitude)
        {
            double time = calcSunriseUTC(julianday, latitude, longitude);
            while (time == 0)
            {
                julianday--;
                time = calcSunriseUTC(julianday, latitude, longitude);
            }
            return julianday;
        }

        /// <summary>
        /// Same backward day-by-day search, testing calcSunsetUTC instead.
        /// </summary>
        private static double findRecentSunset(double julianday, double latitude, double longitude)
        {
            double time = calcSunsetUTC(julianday, latitude, longitude);
            while (time == 0)
            {
                julianday--;
                time = calcSunsetUTC(julianday, latitude, longitude);
            }
            return julianday;
        }

        /// <summary>
        /// Same search moving forward one day at a time until a sunrise exists.
        /// </summary>
        private static double findNextSunrise(double julianday, double latitude, double longitude)
        {
            double time = calcSunriseUTC(julianday, latitude, longitude);
            while (time == 0)
            {
                julianday++;
                time = calcSunriseUTC(julianday, latitude, longitude);
            }
            return julianday;
        }

        /// <summary>
        /// Forward search until a sunset exists; CalcSunTimes uses it in the window where the sun
        /// stays up.
        /// </summary>
        private static double findNextSunset(double julianday, double latitude, double longitude)
        {
            double time = calcSunsetUTC(julianday, latitude, longitude);
            while (time == 0)
            {
                julianday++;
                time = calcSunsetUTC(julianday, latitude, longitude);
            }
            return julianday;
        }
        #endregion
    }
}
