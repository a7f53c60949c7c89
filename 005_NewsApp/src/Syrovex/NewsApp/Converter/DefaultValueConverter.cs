using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Passes a value on, or the parameter when the value is null or blank text.
	/// </summary>
	public class DefaultValueConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			if (oValue == null || (oValue is string strValue && string.IsNullOrWhiteSpace(strValue)))
				return oParameter;
			return oValue;
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return Equals(oValue, oParameter) ? null : oValue;
		}
	}
}
