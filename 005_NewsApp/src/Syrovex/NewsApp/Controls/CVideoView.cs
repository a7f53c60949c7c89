/*
 * Holds four bindable properties and no logic. A platform handler reads Source and AutoPlay and
 * writes back Duration and State. Until it reports, State is NotReady and Duration is 0.
 */
using System;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// The video player element. The platform renderer plays Source and reports State and the
	/// Duration (seconds) back through the read-write properties.
	/// </summary>
	public class CVideoView : Microsoft.Maui.Controls.View
	{
		public static readonly BindableProperty SourceProperty = BindableProperty.Create(nameof(Source), typeof(VideoSource), typeof(CVideoView), null);
		public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(CVideoView), false);
		/// <summary>
		/// Duration is a whole number of seconds, so fractions reported by the platform have to be
		/// rounded or cut before they are stored.
		/// </summary>
		public static readonly BindableProperty DurationProperty = BindableProperty.Create(nameof(Duration), typeof(int), typeof(CVideoView), 0);
		public static readonly BindableProperty StateProperty = BindableProperty.Create(nameof(State), typeof(PlaybackState), typeof(CVideoView), PlaybackState.NotReady);

		public VideoSource Source
		{
			get => (VideoSource)GetValue(SourceProperty);
			set => SetValue(SourceProperty, value);
		}

		public bool AutoPlay
		{
			get => (bool)GetValue(AutoPlayProperty);
			set => SetValue(AutoPlayProperty, value);
		}

		public int Duration
		{
			get => (int)GetValue(DurationProperty);
			set => SetValue(DurationProperty, value);
		}

		public PlaybackState State
		{
			get => (PlaybackState)GetValue(StateProperty);
			set => SetValue(StateProperty, value);
		}
	}
}
