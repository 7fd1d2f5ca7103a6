using System;

namespace CalviNor.Utils
{
    public static class DateTimeExtensions
    {
        /// <summary>The date written in one of the product's formats (see DateTimeManager.FormattedDate).</summary>
        public static string FormattedDate(this DateTime date, DateTimeManager.DateTimeFormats format)
        {
            return DateTimeManager.FormattedDate(date, format);
        }
    }
}
