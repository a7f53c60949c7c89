using System;

namespace NewsApp
{
	/// <summary>
	/// Unix timestamps to local dates and back, and the date texts shown in lists.
	/// </summary>
	public static class DateUtils
	{
		public static DateTime? ToDateFromUnixTimestamp(int? timestamp)
		{
			if (timestamp == null)
			{
				return null;
			}
			return ToDateTimeFromUnixTimestamp(timestamp.Value);
		}

		public static DateTime ToDateTimeFromUnixTimestamp(int timestamp)
		{
			return DateTimeOffset.FromUnixTimeSeconds(timestamp).LocalDateTime;
		}

		public static long ToUnixTimestamp(DateTime date)
		{
			return new DateTimeOffset(date).ToUnixTimeSeconds();
		}

		/// <summary>
		/// The app's own form, e.g. "24.12.2026, 18:30"; no date gives an empty text.
		/// </summary>
		public static string FormatDateAndTime(DateTime? date)
		{
			return date == null ? string.Empty : date.Value.ToString("dd.MM.yyyy, HH:mm");
		}

		/// <summary>
		/// The device culture's short date and time; no date gives an empty text.
		/// </summary>
		public static string LocalFormatDateAndTime(DateTime? date)
		{
			return date == null ? string.Empty : date.Value.ToString("g");
		}
	}

	public static class DateTimeExtensions
	{
		/// <summary>
		/// Midnight of the week's Monday.
		/// </summary>
		public static DateTime StartOfWeek(this DateTime date)
		{
			int diff = ((int)date.DayOfWeek + 6) % 7;
			return date.Date.AddDays(-diff);
		}

		public static DateTime StartOfMonth(this DateTime date)
		{
			return new DateTime(date.Year, date.Month, 1, 0, 0, 0, date.Kind);
		}

		public static DateTime StartOfYear(this DateTime date)
		{
			return new DateTime(date.Year, 1, 1, 0, 0, 0, date.Kind);
		}
	}
}
