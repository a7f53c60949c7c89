using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Turns a video address (web URL or local path) into the video control's source.
	/// </summary>
	public class VideoSourceConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			string strUrl = oValue as string;
			if (string.IsNullOrWhiteSpace(strUrl))
				return null;
			return VideoSource.FromString(strUrl);
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			return (oValue as VideoSource)?.ToString();
		}
	}
}
