using System;
using System.Globalization;
using System.IO;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syrovex.NewsApp.Converter
{
	/// <summary>
	/// Turns an image path into an image source: "resource://" names an embedded resource of this
	/// assembly, http(s) a web image, anything else a local file. A missing or not yet loaded
	/// image gives the "missing image" resource if one was given, else the loading image (while
	/// ReturnLoadingImage is set), else null.
	/// As a multi-value converter it maps an edition's (IsDownloading, IsAuthentificationActive,
	/// IsDownloaded) to its state glyph, or with parameter "1" to the glyph's colour.
	/// </summary>
	public class CImageSourceConverter : IValueConverter, IMultiValueConverter
	{
		private const string c_strResourcePrefix = "resource://";
		private const string c_strLoadingImage = "Syrovex.NewsApp.Resources.Embedded.loading.png";

		private readonly string m_strMissingImage;

		public bool ReturnLoadingImage { get; set; } = true;

		public CImageSourceConverter()
		{
		}

		public CImageSourceConverter(string strMissingImage)
		{
			m_strMissingImage = strMissingImage;
		}

		public object Convert(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			if (oValue is ImageSource oSource)
				return oSource;

			string strPath = oValue as string;
			if (!string.IsNullOrWhiteSpace(strPath))
			{
				if (strPath.StartsWith(c_strResourcePrefix, StringComparison.OrdinalIgnoreCase))
					return FromResource(strPath.Substring(c_strResourcePrefix.Length));
				if (Uri.TryCreate(strPath, UriKind.Absolute, out Uri oUri) && (oUri.Scheme == Uri.UriSchemeHttp || oUri.Scheme == Uri.UriSchemeHttps))
					return ImageSource.FromUri(oUri);
				if (File.Exists(strPath))
					return ImageSource.FromFile(strPath);
			}

			if (!string.IsNullOrEmpty(m_strMissingImage))
				return FromResource(m_strMissingImage);
			return ReturnLoadingImage ? FromResource(c_strLoadingImage) : null;
		}

		public object ConvertBack(object oValue, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			throw new NotSupportedException();
		}

		public object Convert(object[] aoValues, Type oTargetType, object oParameter, CultureInfo oCulture)
		{
			bool IsSet(int nIndex) => aoValues != null && aoValues.Length > nIndex && aoValues[nIndex] is bool bValue && bValue;

			string strGlyph;
			Color oColor;
			if (IsSet(0))
			{
				strGlyph = Util.MaterialSymbols.Download;
				oColor = Util.Colors.BaseColor;
			}
			else if (IsSet(1))
			{
				strGlyph = Util.MaterialSymbols.Login;
				oColor = Microsoft.Maui.Graphics.Colors.DarkGray;
			}
			else if (IsSet(2))
			{
				strGlyph = Util.MaterialSymbols.Newspaper;
				oColor = Util.Colors.BaseColor;
			}
			else
			{
				strGlyph = string.Empty;
				oColor = Microsoft.Maui.Graphics.Colors.Transparent;
			}
			return (oParameter as string) == "1" ? oColor : strGlyph;
		}

		public object[] ConvertBack(object oValue, Type[] aoTargetTypes, object oParameter, CultureInfo oCulture)
		{
			throw new NotSupportedException();
		}

		private static ImageSource FromResource(string strName) => ImageSource.FromResource(strName, typeof(CImageSourceConverter).Assembly);
	}
}
