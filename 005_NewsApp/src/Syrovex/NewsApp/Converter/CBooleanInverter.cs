using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Negates a bool in both directions; a value that is no bool counts as false.
	/// </summary>
	public class CBooleanInverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return !(oValue is bool bValue && bValue);
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return Convert(oValue, oTargetType, oParameter, oCulture);
		}
	}
}
