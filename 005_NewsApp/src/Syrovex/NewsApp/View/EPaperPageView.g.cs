namespace Syrovex.NewsApp.View;

using System;
using System.Collections.Generic;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Application = Microsoft.Maui.Controls.Application;

public partial class CEPaperPageView : global::Syrovex.NewsApp.View.CBaseView<global::Syrovex.NewsApp.ViewModel.CEPaperPageViewModel>
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull("This")]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull("m_ctrlRoot")]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull("m_ctrlCarousel_Android")]
	[global::System.Diagnostics.CodeAnalysis.MemberNotNull("m_ctrlPageThumbListView")]
	private void InitializeComponent()
	{
		global::Syrovex.NewsApp.Converter.CBooleanInverter cnvInvert = new global::Syrovex.NewsApp.Converter.CBooleanInverter();
		global::Syrovex.NewsApp.Converter.CImageSourceConverter cnvImage = new global::Syrovex.NewsApp.Converter.CImageSourceConverter();
		global::Microsoft.Maui.Controls.CarouselView m_ctrlCarousel_iOS = new global::Microsoft.Maui.Controls.CarouselView();
		global::Microsoft.Maui.Controls.ActivityIndicator m_ctrlWaitIndicator = new global::Microsoft.Maui.Controls.ActivityIndicator();
		global::Microsoft.Maui.Controls.OnPlatform<global::Microsoft.Maui.Controls.View> carouselOnPlatform = new global::Microsoft.Maui.Controls.OnPlatform<global::Microsoft.Maui.Controls.View>();
		global::Microsoft.Maui.Controls.On onIos = new global::Microsoft.Maui.Controls.On();
		global::Microsoft.Maui.Controls.On onAndroid = new global::Microsoft.Maui.Controls.On();

		m_ctrlRoot = new global::Microsoft.Maui.Controls.Grid();
		m_ctrlCarousel_Android = new global::Microsoft.Maui.Controls.CarouselView();
		m_ctrlPageThumbListView = new global::Syrovex.NewsApp.Controls.PageThumbListView();

		global::Microsoft.Maui.Controls.Internals.INameScope nameScope = global::Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new global::Microsoft.Maui.Controls.Internals.NameScope();
		global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
		nameScope.RegisterName("This", this);
		if (StyleId == null) {
			StyleId = "This";
		}
		nameScope.RegisterName("m_ctrlRoot", m_ctrlRoot);
		if (m_ctrlRoot.StyleId == null) {
			m_ctrlRoot.StyleId = "m_ctrlRoot";
		}
		nameScope.RegisterName("m_ctrlCarousel_iOS", m_ctrlCarousel_iOS);
		if (m_ctrlCarousel_iOS.StyleId == null) {
			m_ctrlCarousel_iOS.StyleId = "m_ctrlCarousel_iOS";
		}
		nameScope.RegisterName("m_ctrlCarousel_Android", m_ctrlCarousel_Android);
		if (m_ctrlCarousel_Android.StyleId == null) {
			m_ctrlCarousel_Android.StyleId = "m_ctrlCarousel_Android";
		}
		nameScope.RegisterName("m_ctrlPageThumbListView", m_ctrlPageThumbListView);
		if (m_ctrlPageThumbListView.StyleId == null) {
			m_ctrlPageThumbListView.StyleId = "m_ctrlPageThumbListView";
		}

		This = this;

		Resources = new global::Microsoft.Maui.Controls.ResourceDictionary {
			{ "cnvInvert", cnvInvert },
			{ "cnvImage", cnvImage }
		};

		m_ctrlRoot.RowDefinitions.Add(new global::Microsoft.Maui.Controls.RowDefinition { Height = global::Microsoft.Maui.GridLength.Star });
		global::Microsoft.Maui.Controls.RowDefinition thumbRow = new global::Microsoft.Maui.Controls.RowDefinition();
		thumbRow.SetBinding(global::Microsoft.Maui.Controls.RowDefinition.HeightProperty, new global::Microsoft.Maui.Controls.Binding("ThumbPageHeight"));
		m_ctrlRoot.RowDefinitions.Add(thumbRow);

		// iOS carousel
		onIos.Platform = new List<string> { "iOS" };
		global::Microsoft.Maui.Controls.Grid.SetRow(m_ctrlCarousel_iOS, 0);
		global::Microsoft.Maui.Controls.Grid.SetRowSpan(m_ctrlCarousel_iOS, 2);
		m_ctrlCarousel_iOS.Loop = false;
		m_ctrlCarousel_iOS.IsScrollAnimated = false;
		m_ctrlCarousel_iOS.SetBinding(global::Microsoft.Maui.Controls.ItemsView.ItemsSourceProperty, new global::Microsoft.Maui.Controls.Binding("PdfPageList"));
		m_ctrlCarousel_iOS.SetBinding(global::Microsoft.Maui.Controls.CarouselView.PositionProperty, new global::Microsoft.Maui.Controls.Binding("PdfPageIndex"));
		m_ctrlCarousel_iOS.SetValue(global::Microsoft.Maui.Controls.AutomationProperties.NameProperty,
			((IMarkupExtension)new TranslateExtension { Text = "PageCarouselAccessibilityLabel" }).ProvideValue(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider()));
		CarouselItemTemplate_iOS iosTemplateLoader = new CarouselItemTemplate_iOS { root = this };
		global::Microsoft.Maui.Controls.DataTemplate iosItemTemplate = new global::Microsoft.Maui.Controls.DataTemplate(iosTemplateLoader.LoadDataTemplate);
		iosTemplateLoader.parentValues = new object[] { iosItemTemplate, m_ctrlCarousel_iOS, onIos, carouselOnPlatform, m_ctrlRoot, this };
		m_ctrlCarousel_iOS.ItemTemplate = iosItemTemplate;
		onIos.Value = m_ctrlCarousel_iOS;
		carouselOnPlatform.Platforms.Add(onIos);

		// Android carousel
		onAndroid.Platform = new List<string> { "Android" };
		global::Microsoft.Maui.Controls.Grid.SetRow(m_ctrlCarousel_Android, 0);
		global::Microsoft.Maui.Controls.Grid.SetRowSpan(m_ctrlCarousel_Android, 2);
		m_ctrlCarousel_Android.SetBinding(global::Microsoft.Maui.Controls.ItemsView.ItemsSourceProperty, new global::Microsoft.Maui.Controls.Binding("PdfPageList"));
		m_ctrlCarousel_Android.SetBinding(global::Microsoft.Maui.Controls.CarouselView.PositionProperty, new global::Microsoft.Maui.Controls.Binding("PdfPageIndex"));
		m_ctrlCarousel_Android.HorizontalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill;
		m_ctrlCarousel_Android.VerticalOptions = global::Microsoft.Maui.Controls.LayoutOptions.Fill;
		m_ctrlCarousel_Android.Loop = false;
		m_ctrlCarousel_Android.IsScrollAnimated = false;
		m_ctrlCarousel_Android.SetValue(global::Microsoft.Maui.Controls.AutomationProperties.NameProperty,
			((IMarkupExtension)new TranslateExtension { Text = "PageCarouselAccessibilityLabel" }).ProvideValue(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider()));
		global::Microsoft.Maui.Controls.Binding pageLabelBinding = new global::Microsoft.Maui.Controls.Binding("BindingContext.CurrentPageNo")
		{
			Source = this,
			StringFormat = (string)((IMarkupExtension)new TranslateExtension { Text = "PageAccessibilityLabel" }).ProvideValue(new global::Microsoft.Maui.Controls.Xaml.Internals.XamlServiceProvider())
		};
		m_ctrlCarousel_Android.SetBinding(global::Syrovex.NewsApp.Controls.AccessibleCarouselViewProperties.SelectedItemAccessibilityLabelProperty, pageLabelBinding);
		CarouselItemTemplate_Android androidTemplateLoader = new CarouselItemTemplate_Android { root = this };
		global::Microsoft.Maui.Controls.DataTemplate androidItemTemplate = new global::Microsoft.Maui.Controls.DataTemplate(androidTemplateLoader.LoadDataTemplate);
		androidTemplateLoader.parentValues = new object[] { androidItemTemplate, m_ctrlCarousel_Android, onAndroid, carouselOnPlatform, m_ctrlRoot, this };
		m_ctrlCarousel_Android.ItemTemplate = androidItemTemplate;
		onAndroid.Value = m_ctrlCarousel_Android;
		carouselOnPlatform.Platforms.Add(onAndroid);

		m_ctrlRoot.Children.Add((global::Microsoft.Maui.Controls.View)carouselOnPlatform);

		// Wait indicator
		global::Microsoft.Maui.Controls.Grid.SetRow(m_ctrlWaitIndicator, 0);
		global::Microsoft.Maui.Controls.Grid.SetRowSpan(m_ctrlWaitIndicator, 2);
		m_ctrlWaitIndicator.Style = (global::Microsoft.Maui.Controls.Style)Application.Current.Resources["sytle_activity_indicator"];
		m_ctrlWaitIndicator.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.Binding("Wait"));
		m_ctrlWaitIndicator.SetBinding(global::Microsoft.Maui.Controls.ActivityIndicator.IsRunningProperty, new global::Microsoft.Maui.Controls.Binding("Wait"));
		m_ctrlRoot.Children.Add(m_ctrlWaitIndicator);

		// Page thumbnails
		global::Microsoft.Maui.Controls.Grid.SetRow(m_ctrlPageThumbListView, 1);
		m_ctrlPageThumbListView.SetBinding(global::Syrovex.NewsApp.Controls.PageThumbListView.PageThumbListProperty, new global::Microsoft.Maui.Controls.Binding("PageThumbList"));
		m_ctrlPageThumbListView.SetBinding(global::Syrovex.NewsApp.Controls.PageThumbListView.PageWidthProperty, new global::Microsoft.Maui.Controls.Binding("ThumbPageWidth"));
		m_ctrlPageThumbListView.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsEnabledProperty, new global::Microsoft.Maui.Controls.Binding("UsePageThumbsBar"));
		m_ctrlPageThumbListView.SetBinding(global::Microsoft.Maui.Controls.VisualElement.IsVisibleProperty, new global::Microsoft.Maui.Controls.Binding("ThumbsVisible"));
		m_ctrlPageThumbListView.SetBinding(global::Syrovex.NewsApp.Controls.PageThumbListView.PositionProperty, new global::Microsoft.Maui.Controls.Binding("PdfPageIndex"));
		m_ctrlRoot.Children.Add(m_ctrlPageThumbListView);

		Content = m_ctrlRoot;
	}
}
