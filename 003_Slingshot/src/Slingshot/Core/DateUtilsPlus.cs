/*
 * Parses a W3C date-time string, made of a date, a T, a time and either Z or a numeric offset,
 * into a UTC DateTime. Fields are cut out with IndexOf and Substring, the offset is subtracted to
 * reach UTC, and any failure along the way is rethrown as one Exception whose message holds the
 * input and the inner error text.
 */
using System;

namespace Slingshot.Core {

    public class DateUtilsPlus {
        public DateUtilsPlus() {
        }

        public static DateTime parseW3CDTF(string str) {
            DateTime result;
            try {
                //split based on T
                string datePart = str.Substring(0, str.IndexOf("T"));
                // The length works out to everything after the T, since the date part and the T
                // itself are removed from the total.
                string dtString = str.Substring(str.IndexOf("T") + 1, str.Length - datePart.Length - 1);
                string[] dt = datePart.Split('-');

                int year = Int32.Parse(dt[0]);
                int month = Int32.Parse(dt[1]);
                int day = Int32.Parse(dt[2]);

                int tzDir, tzHr, tzMin;

                if (dtString.IndexOf("Z") != -1) {
                    //timezone is Z
                    tzDir = 1;
                    tzHr = 0;
                    tzMin = 0;
                    dtString = dtString.Replace("Z", "");
                } else {
                    string tzd;

                    // Without Z or +, the offset is taken to start at the first '-' in the time
                    // part, the sign of a negative offset.
                    if (dtString.IndexOf("+") != -1) {
                        tzDir = 1;
                        tzd = dtString.Substring(dtString.IndexOf("+") + 1);
                        tzHr = Int32.Parse(tzd.Substring(0, tzd.IndexOf(":")));
                        tzMin = Int32.Parse(tzd.Substring(tzd.IndexOf(":") + 1));
                        dtString = dtString.Substring(0, dtString.IndexOf("+"));
                    } else {
                        tzDir = -1;
                        tzd = dtString.Substring(dtString.IndexOf("-") + 1);
                        tzHr = Int32.Parse(tzd.Substring(0, tzd.IndexOf(":")));
                        tzMin = Int32.Parse(tzd.Substring(tzd.IndexOf(":") + 1));
                        dtString = dtString.Substring(0, dtString.IndexOf("-"));
                    }
                }

                string[] arr = dtString.Split(':');
                int hr = Int32.Parse(arr[0]);
                int min = Int32.Parse(arr[1]);

                // Seconds and their fraction are optional: "15.25" gives sec 15 and msec 250
                // through 1000 * 0.25; with no third field both stay 0.
                string[] secs = arr.Length > 2 ? arr[2].ToString().Split('.') : null;
                int sec = secs != null && secs.Length > 0 ? Int32.Parse(secs[0]) : 0;
                int msec = secs != null && secs.Length > 1 ? (int)(1000 * float.Parse("0." + secs[1], System.Globalization.CultureInfo.InvariantCulture)) : 0;

                DateTime tmpDT = new DateTime(year, month, day, hr, min, sec, msec, DateTimeKind.Utc);
                // Subtracting the offset turns local time into UTC: for T10:30:15.25+02:00, tzDir
                // is 1 and tzHr 2, so the time moves back to 08:30; a -05:00 offset moves it
                // forward five hours.
                tmpDT = tmpDT.AddHours(tzHr * tzDir * -1);
                tmpDT = tmpDT.AddMinutes(tzMin * tzDir * -1);


                result = tmpDT;

                DateTime tryResult;
                // The shifted year, month and day are formatted and parsed again; a failed parse
                // throws, and the catch below wraps that error.
                bool valid = DateTime.TryParse(String.Format("{0}-{1}-{2}", tmpDT.Year, tmpDT.Month, tmpDT.Day), out tryResult);
                if (valid == false) {
                    throw new Exception("This date does not conform to W3CDTF.");
                }
            } catch (Exception e) {
                string emsg = "Unable to parse the string [" + str + "] into a date. ";
                emsg += "The internal error was: " + e.ToString();
                throw new Exception(emsg);
            }
            return result;
        }
    }
}
