/*
 * Wraps a ProgressBar whose colour and value follow this control's ProgressColor and Progress
 * properties. Progress starts at 0 and the colour at gray, and anything set on this control passes
 * on to the bar.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// The thin progress line under the toolbar.
	/// </summary>
	public class ProgressControl : ContentView
	{
		public static readonly BindableProperty ProgressColorProperty = BindableProperty.Create(nameof(ProgressColor), typeof(Color), typeof(ProgressControl), Microsoft.Maui.Graphics.Colors.Gray);
		public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(double), typeof(ProgressControl), 0d);

		public Color ProgressColor { get => (Color)GetValue(ProgressColorProperty); set => SetValue(ProgressColorProperty, value); }
		public double Progress { get => (double)GetValue(ProgressProperty); set => SetValue(ProgressProperty, value); }

		public ProgressControl()
		{
			var oBar = new ProgressBar();
			// The source is set to this control, so the bindings do not depend on the
			// BindingContext that a page may give it.
			oBar.SetBinding(ProgressBar.ProgressColorProperty, new Binding(nameof(ProgressColor), source: this));
			oBar.SetBinding(ProgressBar.ProgressProperty, new Binding(nameof(Progress), source: this));
			
			Content = oBar;
		}
	}
}
