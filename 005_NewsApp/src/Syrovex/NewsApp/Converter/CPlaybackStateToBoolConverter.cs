/*
 * Used in one direction only: null, a non-state value or an unknown parameter all give false.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Controls;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// True when the player's state is the state given as parameter (e.g. Buffering).
	/// </summary>
	public class CPlaybackStateToBoolConverter : IValueConverter
	{
		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			if (oValue is PlaybackState eState)
			{
				// The parameter may be a PlaybackState value itself.
				if (oParameter is PlaybackState eWanted)
					return eState == eWanted;
				// The parameter may also be the state's name as text, matched without regard to
				// case.
				if (oParameter is string strWanted && Enum.TryParse(strWanted, true, out PlaybackState eParsed))
					return eState == eParsed;
			}
			return false;
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			throw new NotSupportedException();
		}
	}
}
