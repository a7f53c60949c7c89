using System;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A box that reports the raw touches its renderer sees (position and kind).
	/// </summary>
	public class TapBoxView : BoxView
	{
		public event EventHandler<(float X, float Y, TouchEvent Event)> Touched;

		public void OnTouch(float fX, float fY, TouchEvent eTouchEvent)
		{
			Touched?.Invoke(this, (fX, fY, eTouchEvent));
		}
	}
}
