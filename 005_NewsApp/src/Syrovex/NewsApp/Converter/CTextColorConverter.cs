/*
 * Maps a bool binding value to the active or inactive power menu label colour when the target is
 * Color; for other targets, and in ConvertBack, the value returns unchanged.
 */
using System;
using System.Globalization;


namespace Syrovex.NewsApp.Converter
{
	public class CTextColorConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo eCulture)
		{
			if(oTargetType == typeof(Color))
			{
				if(oValue is bool)
				{
					bool bValue = (bool)oValue;

					if(bValue)
					{
						oValue = Util.Colors.PowerMenuActiveLabel;
					}
					else
					{
						oValue = Util.Colors.PowerMenuInactiveLabel;
					}
				}
				else
				{
					oValue = default(Color);
				}
			}

			return oValue;
		}

		public object ConvertBack(object oValue, Type targetType, object parameter, CultureInfo culture)
		{
			return oValue;
		}
	}
}
