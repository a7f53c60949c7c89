/*
 * Used for display only, e.g. 1536 gives "1.5 KB" and 500 gives "500 B".
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Shows a size in bytes as B, KB, MB or GB with one decimal (1024 steps).
	/// </summary>
	public class CFileSizeConverter : IValueConverter
	{
		private static readonly string[] s_astrUnits = { "B", "KB", "MB", "GB" };

		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			if (oValue == null)
				return string.Empty;

			double dblSize;
			try
			{
				// Values that cannot be converted are shown as their own text.
				dblSize = System.Convert.ToDouble(oValue, CultureInfo.InvariantCulture);
			}
			catch (Exception)
			{
				return oValue.ToString();
			}

			int nUnit = 0;
			// Stops at GB, so 2 TB shows as "2048.0 GB".
			while (dblSize >= 1024 && nUnit < s_astrUnits.Length - 1)
			{
				dblSize /= 1024;
				nUnit++;
			}
			// Bytes show no decimals; the larger units use the binding's culture for the decimal
			// separator.
			return nUnit == 0 ? $"{dblSize:0} {s_astrUnits[nUnit]}" : string.Format(oCulture ?? CultureInfo.CurrentCulture, "{0:0.0} {1}", dblSize, s_astrUnits[nUnit]);
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			throw new NotSupportedException();
		}
	}
}
