using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A one-line label whose platform handler shrinks the font until the text fits.
	/// </summary>
	public class CAutoFitLabel : Label
	{
	}
}
