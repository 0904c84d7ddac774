/*
 * Exposes one static method that formats a date, optionally given a current date.
 */
using System;

namespace Publisher.Core.Extensions
{
    public static class DateFormatter
    {
        public static string FormatDate(DateTime date, DateTime? currentDate = null)
        {
            return null;
        }
    }
}
