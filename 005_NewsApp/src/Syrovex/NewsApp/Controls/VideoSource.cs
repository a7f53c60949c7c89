using System;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// What a video player plays: a web address (UriVideoSource) or a local file (FileVideoSource).
	/// </summary>
	public abstract class VideoSource : Element
	{
		public static VideoSource FromUri(string strUri) => new UriVideoSource { Uri = strUri };

		public static VideoSource FromFile(string strFile) => new FileVideoSource { File = strFile };

		/// <summary>
		/// An absolute http(s) address is played from the web, anything else as a local file.
		/// </summary>
		public static VideoSource FromString(string strSource)
		{
			return System.Uri.TryCreate(strSource, UriKind.Absolute, out Uri oUri) && (oUri.Scheme == Uri.UriSchemeHttp || oUri.Scheme == Uri.UriSchemeHttps)
				? FromUri(strSource)
				: FromFile(strSource);
		}
	}

	public class UriVideoSource : VideoSource
	{
		public string Uri { get; set; }

		public override string ToString() => Uri;
	}

	public class FileVideoSource : VideoSource
	{
		public string File { get; set; }

		public override string ToString() => File;
	}
}
