using System;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Picks a value by a flag. The parameter is "index|valueIfSet|valueIfNotSet": index 0 reads the
	/// bound bool as it is, index 1 inverts it. The chosen text is converted to the target type
	/// (e.g. "0|Underline|None" for TextDecorations).
	/// </summary>
	public class CPermanentConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			string[] astrValues = (oParameter as string)?.Split('|');
			if (astrValues == null || astrValues.Length != 3)
				return oValue;

			bool bSet = oValue is bool bValue && bValue;
			if (astrValues[0] == "1")
				bSet = !bSet;
			return CConverterTool.ChangeType(bSet ? astrValues[1] : astrValues[2], oTargetType);
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			throw new NotSupportedException();
		}
	}
}
