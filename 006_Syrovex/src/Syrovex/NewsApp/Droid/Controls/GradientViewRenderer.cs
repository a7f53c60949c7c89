/*
 * Paints a GradientView as a LinearLayout whose background is a GradientDrawable built from the
 * element's colours, direction, corner radius and minimum size. The element's values are copied
 * into fields on element change. Each relevant property change refreshes one field and calls
 * CreateLayout, which rebuilds the drawable and sets the layout as the native control again.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Color = Microsoft.Maui.Graphics.Color;

namespace Syrovex.NewsApp.Droid.Controls
{
	public class GradientViewRenderer : ViewRenderer<GradientView, Android.Views.View>
	{
		private LinearLayout m_oLayout;
		private Color[] m_arrGradientColors;
		private float m_dblCornerRadius;
		private double m_dblViewHeight;
		private double m_dblViewWidth;
		private bool m_bRoundCorners;
		private bool m_bLeftToRight;

		public GradientViewRenderer(Context oContext) : base(oContext)
		{ 
		}

		private void CreateLayout()
		{
			// The sizes are truncated to whole units, so a width of 120.7 gives a minimum width of
			// 120.
			m_oLayout.SetMinimumWidth((int)m_dblViewWidth);
			m_oLayout.SetMinimumHeight((int)m_dblViewHeight);

			CreateGradient();

			// Setting the native control again after each rebuild keeps the updated layout in
			// place as the control.
			SetNativeControl(m_oLayout);
		}

		private void CreateGradient()
		{
			// One ARGB integer is made per colour in the same order, so the first colour is at the
			// start of the gradient.
			var color = new int[m_arrGradientColors.Count()];
			GradientDrawable.Orientation oOrientation;

			for (int nIndex = 0; nIndex < m_arrGradientColors.Count(); nIndex++)
			{
				var element = m_arrGradientColors[nIndex];
				color[nIndex] = (int)element.ToAndroid();
			}

			// The gradient runs top to bottom unless LeftToRight is set.
			oOrientation = GradientDrawable.Orientation.TopBottom; 
			if (m_bLeftToRight)
			{
				oOrientation = GradientDrawable.Orientation.LeftRight;
			}

			GradientDrawable gradient = new GradientDrawable(oOrientation, color);
			if (m_bRoundCorners)
			{
				// GradientDrawable expects eight values, an x and a y radius for each corner from
				// top-left clockwise, so every corner gets the same circular radius.
				gradient.SetCornerRadii(new float[] { m_dblCornerRadius, m_dblCornerRadius, m_dblCornerRadius, m_dblCornerRadius, m_dblCornerRadius, m_dblCornerRadius, m_dblCornerRadius, m_dblCornerRadius });
			}
			m_oLayout.SetBackground(gradient);
		}

		protected override void OnElementChanged(ElementChangedEventArgs<GradientView> oEventArgs)
		{
			base.OnElementChanged(oEventArgs);

			// On the first call the element's properties are read without a null check, so that
			// call needs a new element; LeftToRight is only read in the block below.
			if (Control == null)
			{
				m_oLayout = new LinearLayout(Android.App.Application.Context);
				m_oLayout.SetBackgroundColor(Android.Graphics.Color.White);

				m_arrGradientColors		= oEventArgs.NewElement.GradientColors;
				m_dblCornerRadius		= (float)oEventArgs.NewElement.CornerRadius;
				m_dblViewWidth			= oEventArgs.NewElement.ViewWidth;
				m_dblViewHeight			= oEventArgs.NewElement.ViewHeight;
				m_bRoundCorners			= oEventArgs.NewElement.RoundCorners;

				CreateLayout();
			}

			// This also runs right after the first-time setup, copying LeftToRight as well, so the
			// first element builds the layout twice.
			if (oEventArgs.NewElement != null)
			{
				m_arrGradientColors		= oEventArgs.NewElement.GradientColors;
				m_dblCornerRadius		= (float)oEventArgs.NewElement.CornerRadius;
				m_dblViewWidth			= oEventArgs.NewElement.ViewWidth;
				m_dblViewHeight			= oEventArgs.NewElement.ViewHeight;
				m_bRoundCorners			= oEventArgs.NewElement.RoundCorners;
				m_bLeftToRight			= oEventArgs.NewElement.LeftToRight;

				CreateLayout();
			}
		}

		protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged(sender, e);

			if (e.PropertyName == GradientView.ViewHeightProperty.PropertyName)
			{
				m_dblViewHeight		= Element.ViewHeight;
				CreateLayout();
			}
			else if (e.PropertyName == GradientView.ViewWidthProperty.PropertyName)
			{
				m_dblViewWidth		= Element.ViewWidth;
				CreateLayout();
			}
			else if (e.PropertyName == GradientView.GradientColorsProperty.PropertyName)
			{
				m_arrGradientColors = Element.GradientColors;
				CreateLayout();
			}
			else if (e.PropertyName == GradientView.CornerRadiusProperty.PropertyName)
			{
				m_dblCornerRadius = (float)Element.CornerRadius;
				CreateLayout();
			}
			else if (e.PropertyName == GradientView.RoundCornersProperty.PropertyName)
			{
				m_bRoundCorners = Element.RoundCorners;
				CreateLayout();
			}
			else if (e.PropertyName == GradientView.LeftToRightProperty.PropertyName)
			{
				m_bLeftToRight = Element.LeftToRight;
				CreateLayout();
			}
			else if (e.PropertyName == VisualElement.WidthProperty.PropertyName)
			{
				CreateLayout();
			}
			else if (e.PropertyName == VisualElement.HeightProperty.PropertyName)
			{
				CreateLayout();
			}
		}
	}
}
