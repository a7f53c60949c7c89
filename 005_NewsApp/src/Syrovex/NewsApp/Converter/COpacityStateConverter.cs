using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// An enabled (true) item is fully opaque, a disabled one is dimmed.
	/// </summary>
	public class COpacityStateConverter : IValueConverter
	{
		private const double c_dblDisabledOpacity = 0.4;

		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return oValue is bool bValue && !bValue ? c_dblDisabledOpacity : 1.0;
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return oValue is double dblValue && dblValue >= 1.0;
		}
	}
}
