/*
 * Date helpers that move a date to its day's last instant or to whole seconds, find week, month
 * and year boundaries from a given date or from today, and format a nullable date as SQL text. The
 * today-based properties read the clock on every access, so two reads around midnight can
 * disagree. End boundaries are one millisecond before the next period's start, so each pairs with
 * its start value to form an inclusive range.
 */
using System;

namespace EntityServices.Utilities
{
    public static class DateUtility
    {
        public static DateTime FormatEndDate(DateTime dateEnd)
        {
            // Rebuilding from year, month and day drops the time of day and leaves Kind
            // unspecified; adding a day and removing one millisecond then gives 23:59:59.999 of
            // the same day.
            DateTime ret = new DateTime(dateEnd.Year, dateEnd.Month, dateEnd.Day);
            ret = ret.AddDays(1);
            ret = ret.AddMilliseconds(-1);
            return ret;
        }

        /// <summary>
        /// Drops the fraction of a second, so 23:59:59.999 stays on its day when sent as SQL datetime.
        /// </summary>
        public static DateTime ToWholeSeconds(DateTime value)
        {
            // Ticks modulo TicksPerSecond is the sub-second part, so subtracting it turns
            // 10:15:30.999 into 10:15:30.000.
            return value.AddTicks(-(value.Ticks % TimeSpan.TicksPerSecond));
        }

        public static DateTime? FormatEndDate(DateTime? dateEnd)
        {
            if (dateEnd == null) return null;

            return FormatEndDate(dateEnd.Value);
        }

        // Receives a date and returns the start of the month based on that date.
        public static DateTime getStartOfMonth(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// A null argument throws InvalidOperationException from Value, so callers must pass a
        /// date.
        /// </summary>
        public static DateTime getStartOfMonth(DateTime? date)
        {
            return getStartOfMonth(date.Value);
        }

        /// <summary>
        /// Weeks start on Sunday: each day steps back by its distance from Sunday, so a Wednesday
        /// moves back three days, and the time of day is kept.
        /// </summary>
        public static DateTime StartOfWeek(DateTime date)
        {
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    {
                        return date.AddDays(-1);
                    }
                case DayOfWeek.Tuesday:
                    {
                        return date.AddDays(-2);
                    }
                case DayOfWeek.Wednesday:
                    {
                        return date.AddDays(-3);
                    }
                case DayOfWeek.Thursday:
                    {
                        return date.AddDays(-4);
                    }
                case DayOfWeek.Friday:
                    {
                        return date.AddDays(-5);
                    }
                case DayOfWeek.Saturday:
                    {
                        return date.AddDays(-6);
                    }
                case DayOfWeek.Sunday:
                    {
                        return date;
                    }
                default:
                    {
                        // Do nothing
                        return date;
                    }
            }
        }

        public static DateTime StartOfMonth
        {
            get
            {
                return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            }
        }

        public static DateTime StartOfYear
        {
            get
            {
                return new DateTime(DateTime.Today.Year, 1, 1);
            }
        }

        /// <summary>
        /// Same month of the previous year, on day one.
        /// </summary>
        public static DateTime StartOfMonthLastYear
        {
            get
            {
                return new DateTime(DateTime.Today.Year - 1, DateTime.Today.Month, 1);
            }
        }

        public static DateTime StartOfLastYear
        {
            get
            {
                return new DateTime(DateTime.Today.Year - 1, 1, 1);
            }
        }

        public static DateTime EndOfMonth
        {
            get
            {
                int month = (DateTime.Today.Month) + 1;
                if (month > 12) month -= 12;

                DateTime ret = new DateTime(DateTime.Today.Year, month, 1);
                // The result comes from StartOfMonth plus one month, so December rolls into
                // January of the next year, and subtracting one millisecond gives the current
                // month's last instant.
                ret = StartOfMonth.AddMonths(1);
                ret = ret.AddMilliseconds(-1);
                return ret;
            }
        }

        public static DateTime EndOfYear
        {
            get
            {
                DateTime ret = new DateTime(DateTime.Today.Year + 1, 1, 1);
                ret = ret.AddMilliseconds(-1);

                return ret;
            }
        }

        public static DateTime EndOfLastYear
        {
            get
            {
                // One millisecond before this year's January 1 is the last instant of last year.
                DateTime ret = new DateTime(DateTime.Today.Year, 1, 1);
                ret = ret.AddMilliseconds(-1);

                return ret;
            }
        }

        public static DateTime MinCompareDate = new DateTime(2020, 1, 1);

        public static string toSql(DateTime? value)
        {
            string sql = "";

            // A null value gives an empty string instead of a formatted date.
            if (value == null) return sql;

            DateTime date = value.Value;

            // Parts are written without zero padding, so month 3 appears as 3 and 5 milliseconds
            // as .5.
            sql = $"{date.Year}-{date.Month}-{date.Day} {date.Hour}:{date.Minute}:{date.Second}.{date.Millisecond}";

            return sql;
        }
    }
}
