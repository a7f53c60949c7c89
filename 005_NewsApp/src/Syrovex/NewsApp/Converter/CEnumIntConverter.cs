using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Converts an enum value to its int and back to the enum type of the target.
	/// </summary>
	public class CEnumIntConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return oValue is Enum ? System.Convert.ToInt32(oValue, CultureInfo.InvariantCulture) : oValue;
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			Type oType = Nullable.GetUnderlyingType(oTargetType) ?? oTargetType;
			return oType.IsEnum && oValue is int nValue ? Enum.ToObject(oType, nValue) : oValue;
		}
	}
}
