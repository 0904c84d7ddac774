using System;

namespace LogModels
{
	internal static class DateTimeExtensions
	{
		/// <summary>
		/// The date part as the current culture writes it short; null for no time.
		/// </summary>
		public static string ToDateString(this DateTime? value)
		{
			return value.HasValue ? value.Value.ToShortDateString() : null;
		}

		/// <summary>
		/// The time of day with seconds, as the current culture writes it; null for no time.
		/// </summary>
		public static string ToTimeString(this DateTime? value)
		{
			return value.HasValue ? value.Value.ToLongTimeString() : null;
		}
	}
}
