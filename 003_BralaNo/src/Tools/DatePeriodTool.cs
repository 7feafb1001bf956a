/*
 * Supplies date ranges relative to today's local date, recomputed on every access. The ranges run
 * from newest to oldest: Today, Yesterday, Last7Days, Last30Days, ThisYear, PreviousYear and Rest.
 * Each range's To is the day before the From of the next newer range.
 */
using System;

namespace BralaNo.Tools
{
    public class DatePeriodTool
    {
        public static DatePeriod Today =>
            new DatePeriod(DateTime.Today, DateTime.Today);

        public static DatePeriod Yesterday =>
            new DatePeriod(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(-1));

        /// <summary>
        /// For example, on 20 June, Last7Days is 13 to 18 June, Last30Days is 21 May to 12 June,
        /// and ThisYear is 1 January to 20 May.
        /// </summary>
        public static DatePeriod Last7Days =>
            new DatePeriod(DateTime.Today.AddDays(-7), DateTime.Today.AddDays(-2));

        public static DatePeriod Last30Days =>
            new DatePeriod(DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-8));

        public static DatePeriod ThisYear =>
             new DatePeriod(new DateTime(DateTime.Today.Year,1,1), DateTime.Today.AddDays(-31));

        public static DatePeriod PreviousYear =>
             new DatePeriod(new DateTime(DateTime.Today.AddYears(-1).Year, 1, 1), new DateTime(DateTime.Today.AddYears(-1).Year, 12, 31));

        public static DatePeriod Rest =>
             new DatePeriod(new DateTime(1970, 1, 1), new DateTime(DateTime.Today.AddYears(-2).Year, 12, 31));

    }

    public class DatePeriod
    {
        public DatePeriod(DateTime from, DateTime to)
        {
            From = from;
            To = to;
        }

        public DateTime From { get; set; }

        public DateTime To { get; set; }
    }
}
