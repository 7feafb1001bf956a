/*
 * Holds a value with its text label, a bitmap, and a date split into display strings (time, day,
 * month name, year) and numeric day, month and year. The constructor leaves the five text-size
 * properties at 0 for callers to set.
 */
using System;
using Android.Graphics;
using Java.Text;
using Java.Util;

namespace BralaNo.Droid.UI.Controls.Dynamics
{
    public class DynamicsItem
    {
        public float Value { get; }
        public string TextValue { get; }

        public string TextTime { get; }
        public string TextDay { get; }
        public string TextMonth { get; }
        public string TextYear { get; }
        public int Day { get; }
        /// <summary>
        /// Zero-based, as Java's Calendar.Month returns it, so January is 0; TextMonth holds the
        /// month name instead.
        /// </summary>
        public int Month { get; }
        public int Year { get; }
        public Bitmap Flag { get; }
        public float TextValueSize { get; set; }
        public float TextTimeSize { get; set; }
        public float TextDaySize { get; set; }
        public float TextMonthSize { get; set; }
        public float TextYearSize { get; set; }

        public DynamicsItem(float value, string textValue, Date date, Bitmap flag)
        {
            Value = value;
            TextValue = textValue;
            // Formats once in the default locale and splits on the dashes: parts[0] is the
            // two-digit day, parts[1] the abbreviated month name, parts[2] the four-digit year and
            // parts[3] the 24-hour time as HH:mm.
            string[] parts = DateToString(date, "dd-MMM-yyyy-HH:mm").Split("-");
            TextTime = parts[3];
            TextDay = parts[0];
            TextMonth = parts[1];
            TextYear = parts[2];
            // Calendar.Instance uses the default time zone, as the formatter does, so the numeric
            // fields match the text fields.
            Calendar calendar = DateToCalendar(date);
            Day = calendar.Get(CalendarField.DayOfMonth);
            Month = calendar.Get(CalendarField.Month);
            Year = calendar.Get(CalendarField.Year);
            Flag = flag;
        }


        private static String DateToString(Date date, String pattern)
        {
            SimpleDateFormat formatter = new SimpleDateFormat(pattern, Locale.Default);
            return formatter.Format(date);
        }

        private static Calendar DateToCalendar(Date date)
        {
            var calendar = Calendar.Instance;
            calendar.Time = date;
            return calendar;
        }
    }
}
