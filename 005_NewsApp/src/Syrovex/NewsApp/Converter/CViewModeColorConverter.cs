/*
 * Tells whether a bound NewsAppViewMode belongs to the tab picked by a string parameter "0" to
 * "3", giving true or false for a bool target. Other targets, and ConvertBack, return the value
 * unchanged.
 */
using System;
using System.Globalization;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Converter
{
	class CViewModeColorConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			if(oTargetType == typeof(bool))
			{
				try
				{
					if(oValue is NewsAppViewMode)
					{
						NewsAppViewMode eVal = (NewsAppViewMode)oValue;
						string strParameter = oParameter as string;

						// Example: parameter "2" gives true for LiveNewsMoreTopics or
						// EPaperArchive and false for any other mode; an unlisted string like "4"
						// always gives false.
						if(strParameter != null
						   && ((strParameter == "0" && eVal == NewsAppViewMode.NewsAppStart)
						   || (strParameter == "1" && (eVal == NewsAppViewMode.LiveNewsMyTopics
						   || eVal == NewsAppViewMode.EPaperMyIssues))
						   || (strParameter == "2" && (eVal == NewsAppViewMode.LiveNewsMoreTopics
						   || eVal == NewsAppViewMode.EPaperArchive))
						   || (strParameter == "3" && (eVal == NewsAppViewMode.LiveNewsWatchlist
						   || eVal == NewsAppViewMode.EPaperLoadedIssues))))
						{
							oValue = true;
						}
						else if(strParameter != null)
						{
							oValue = false;
						}
						else
						{
							oValue = default(Color);
						}
					}
					else
					{
						oValue = default(Color);
					}
				}
				catch(Exception oEx)
				{
					// The exception is only logged, and the current value of oValue is returned.
					CNewsTool.WriteLine(oEx.Message);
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
