/*
 * Builds the video list's item template in code: a white horizontal row with a preview image, then
 * a heading and a description of at most two lines, each bound to a property of the list item.
 * Tapping the row raises Video_Tapped and also runs the VideoTappedCommand found on the binding
 * context of m_ctrlVideoViewPage. The row is returned inside a ContentView.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CVideoView : CBaseView<ViewModel.CVideoViewModel>
	{
		public CVideoView() : base(null, null)
		{
			InitializeComponent ();
		}

		internal object LoadDataTemplate()
		{
			StackLayout sl = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				BackgroundColor = Colors.White,
				Spacing = 0,
				Margin = new Thickness(15, 0, 15, 15),
			};

			var tap = new TapGestureRecognizer();
			// The source is set explicitly because the row's own binding context is the list item,
			// not the object that holds the command.
			tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.VideoTappedCommand", source: m_ctrlVideoViewPage));
			// The "." path passes the whole tapped item as the command parameter.
			tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
			tap.Tapped += Video_Tapped;
			sl.GestureRecognizers.Add(tap);

			var image = new Image
			{
				HeightRequest = 80,
				WidthRequest = 140,
				Aspect = Aspect.AspectFill,
			};
			// If the resource is not an IValueConverter, the cast gives null and PreviewPath is
			// bound without conversion.
			image.SetBinding(Image.SourceProperty, new Binding("PreviewPath", converter: Application.Current.Resources["cnvImageSource"] as IValueConverter));
			sl.Children.Add(image);

			var heading = new Label {
				TextColor = Colors.Black,
				Style = Application.Current.Resources["style_label_opensans_bold"] as Style, 
				FontSize = Device.GetNamedSize (NamedSize.Small, typeof(Label)), 
				FontAttributes = FontAttributes.Bold,
			};
			heading.SetBinding(Label.TextProperty, new Binding("Heading"));
			heading.LineBreakMode = LineBreakMode.TailTruncation;

			var description = new Label{
				FontSize = Device.GetNamedSize (NamedSize.Small, typeof(Label)), 
				TextColor = Colors.Black,
				Style = Application.Current.Resources["style_label_opensans_regular"] as Style,
			};
			// The converter gets the translated "NoVideoDescriptionAvailable" text as its
			// parameter.
			description.SetBinding(Label.TextProperty, new Binding("Description",
				converter: Application.Current.Resources["cnvDefaultValue"] as IValueConverter,
				converterParameter: ((IMarkupExtension)new TranslateExtension { Text = "NoVideoDescriptionAvailable" }).ProvideValue(null)));
			description.LineBreakMode = LineBreakMode.TailTruncation;
			description.MaxLines = 2;

			sl.Children.Add(
				new StackLayout
				{
					Margin = new Thickness(10, 10, 10, 10),
					Children =
					{
						heading,
						description,
					}
				}
			);

			var content = new ContentView();
			content.SetValue(ContentView.ContentProperty, sl);
			return content;
		}
	}
}
