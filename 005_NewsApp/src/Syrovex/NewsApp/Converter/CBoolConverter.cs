using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Maps a bool to one of two values given as the parameter "valueIfTrue|valueIfFalse", converted
	/// to the target type (e.g. "0.5|1.0" for an Opacity).
	/// </summary>
	public class CBoolConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			string[] astrValues = (oParameter as string)?.Split('|');
			if (astrValues == null || astrValues.Length != 2)
				return oValue;

			string strValue = oValue is bool bValue && bValue ? astrValues[0] : astrValues[1];
			return CConverterTool.ChangeType(strValue, oTargetType);
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			string[] astrValues = (oParameter as string)?.Split('|');
			if (astrValues == null || astrValues.Length != 2)
				return oValue;
			return string.Equals(System.Convert.ToString(oValue, CultureInfo.InvariantCulture), astrValues[0]);
		}
	}

	/// <summary>
	/// Turns the text of a converter parameter into the binding's target type.
	/// </summary>
	internal static class CConverterTool
	{
		public static object ChangeType(string strValue, Type oTargetType)
		{
			if (oTargetType == null || oTargetType == typeof(object) || oTargetType == typeof(string))
				return strValue;
			Type oType = Nullable.GetUnderlyingType(oTargetType) ?? oTargetType;
			if (oType.IsEnum)
				return Enum.Parse(oType, strValue, true);
			if (oType == typeof(Microsoft.Maui.Graphics.Color))
				return Microsoft.Maui.Graphics.Color.Parse(strValue);
			return System.Convert.ChangeType(strValue, oType, CultureInfo.InvariantCulture);
		}
	}
}
