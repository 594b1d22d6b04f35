/*
 * Calendar week ("KW") of a date as counted in Germany, i.e. by ISO 8601: weeks start on Monday
 * and week 1 is the week holding the year's first Thursday.
 */
using System;
using System.Globalization;

namespace Galtania.Framework.Common.Date
{
    public static class DateTimeWeekExtensions
    {
        public static int GetWeekOfYear(this DateTime date)
        {
            return ISOWeek.GetWeekOfYear(date);
        }
    }
}
