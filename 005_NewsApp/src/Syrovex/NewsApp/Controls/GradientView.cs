/*
 * Holds only bindable properties for a platform renderer to paint: the colours, the direction,
 * corner rounding and an explicit size. By default there are no colours, the direction is left to
 * right, and corners are square with radius 0.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A box painted with a linear gradient by its renderer.
	/// </summary>
	public class GradientView : Microsoft.Maui.Controls.View
	{
		/// <summary>
		/// A bindable default is created once and shared by every instance. Changing elements of an
		/// assigned array does not raise a property change, so assign a new array instead.
		/// </summary>
		public static readonly BindableProperty GradientColorsProperty = BindableProperty.Create(nameof(GradientColors), typeof(Color[]), typeof(GradientView), new Color[0]);
		public static readonly BindableProperty LeftToRightProperty = BindableProperty.Create(nameof(LeftToRight), typeof(bool), typeof(GradientView), true);
		public static readonly BindableProperty RoundCornersProperty = BindableProperty.Create(nameof(RoundCorners), typeof(bool), typeof(GradientView), false);
		/// <summary>
		/// The radius and the RoundCorners flag are stored separately; nothing here ties one to the
		/// other.
		/// </summary>
		public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(GradientView), 0f);
		/// <summary>
		/// ViewWidth and ViewHeight are separate from the layout's Width and Height. They stay 0
		/// unless the user of the view sets them.
		/// </summary>
		public static readonly BindableProperty ViewWidthProperty = BindableProperty.Create(nameof(ViewWidth), typeof(double), typeof(GradientView), 0d);
		public static readonly BindableProperty ViewHeightProperty = BindableProperty.Create(nameof(ViewHeight), typeof(double), typeof(GradientView), 0d);

		public Color[] GradientColors { get => (Color[])GetValue(GradientColorsProperty); set => SetValue(GradientColorsProperty, value); }
		public bool LeftToRight { get => (bool)GetValue(LeftToRightProperty); set => SetValue(LeftToRightProperty, value); }
		public bool RoundCorners { get => (bool)GetValue(RoundCornersProperty); set => SetValue(RoundCornersProperty, value); }
		public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
		public double ViewWidth { get => (double)GetValue(ViewWidthProperty); set => SetValue(ViewWidthProperty, value); }
		public double ViewHeight { get => (double)GetValue(ViewHeightProperty); set => SetValue(ViewHeightProperty, value); }
	}
}
