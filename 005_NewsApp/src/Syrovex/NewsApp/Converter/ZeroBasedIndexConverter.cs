using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Shows a zero-based index as a one-based number and takes it back.
	/// </summary>
	public class ZeroBasedIndexConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return oValue is int nIndex ? nIndex + 1 : oValue;
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			if (oValue is int nNumber)
				return nNumber - 1;
			return int.TryParse(oValue as string, out int nParsed) ? nParsed - 1 : oValue;
		}
	}
}
