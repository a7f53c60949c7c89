/*
 * Turns a duration into text for display only, e.g. 65 seconds become "1:05" and 3725 seconds
 * "1:02:05".
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Shows a duration (TimeSpan, or seconds as a number or text) as m:ss, or h:mm:ss from one hour.
	/// </summary>
	public class CDurationConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			TimeSpan oDuration;
			switch (oValue)
			{
				case TimeSpan oSpan:
					oDuration = oSpan;
					break;
				// Numbers are taken as seconds; other numeric types fall to the default case.
				case int or long or double or float:
					oDuration = TimeSpan.FromSeconds(System.Convert.ToDouble(oValue, CultureInfo.InvariantCulture));
					break;
				case string strValue when double.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out double dblSeconds):
					oDuration = TimeSpan.FromSeconds(dblSeconds);
					break;
				// Text that is not a number is tried as a TimeSpan, e.g. "00:01:30" gives 90
				// seconds and so "1:30".
				case string strValue when TimeSpan.TryParse(strValue, CultureInfo.InvariantCulture, out TimeSpan oParsed):
					oDuration = oParsed;
					break;
				default:
					return string.Empty;
			}

			// The hours are the whole TotalHours and do not wrap at a day, so 26 hours give
			// "26:00:00".
			return oDuration.TotalHours >= 1
				? $"{(int)oDuration.TotalHours}:{oDuration.Minutes:00}:{oDuration.Seconds:00}"
				: $"{oDuration.Minutes}:{oDuration.Seconds:00}";
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			throw new NotSupportedException();
		}
	}
}
