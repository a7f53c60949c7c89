/*
 * Builds the card as a four-row grid whose parts bind to this control's own properties with
 * source: this. The consumer fills the properties and keeps the control's BindingContext free.
 * Three gestures lead into commands: a card tap goes through Tap, a pin tap runs PermanentCommand,
 * and the supplements button runs SupplementsCommand with CommandParameter. Every command goes
 * through Run, which checks CanExecute first. A few plain properties pass settings straight to the
 * inner name label and grid; they are not bindable.
 */
using System.Windows.Input;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Converter;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// The card of one issue or supplement: name, thumbnail, date and size, with marks for
	/// permanent, downloaded and selected, a supplements button and the no-access message. A tap on
	/// the card runs SelectCommand while selection is enabled, else Command when the issue may be
	/// read; the pin runs PermanentCommand.
	/// </summary>
	public class IssuePreviewControl : ContentView
	{
		public static readonly BindableProperty ThumbnailSourceProperty = BindableProperty.Create(nameof(ThumbnailSource), typeof(ImageSource), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty IssueNameProperty = BindableProperty.Create(nameof(IssueName), typeof(string), typeof(IssuePreviewControl), string.Empty);
		public static readonly BindableProperty IsIssueNameVisibleProperty = BindableProperty.Create(nameof(IsIssueNameVisible), typeof(bool), typeof(IssuePreviewControl), true);
		public static readonly BindableProperty DateProperty = BindableProperty.Create(nameof(Date), typeof(object), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(object), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty IsPermanentProperty = BindableProperty.Create(nameof(IsPermanent), typeof(bool), typeof(IssuePreviewControl), false);
		public static readonly BindableProperty IsDownloadedProperty = BindableProperty.Create(nameof(IsDownloaded), typeof(bool), typeof(IssuePreviewControl), false);
		/// <summary>
		/// IsSelected is two-way by default, so the flip in Tap is written back to a bound source
		/// without extra setup.
		/// </summary>
		public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(IssuePreviewControl), false, BindingMode.TwoWay);
		public static readonly BindableProperty IsSelectionEnabledProperty = BindableProperty.Create(nameof(IsSelectionEnabled), typeof(bool), typeof(IssuePreviewControl), false);
		/// <summary>
		/// Defaults to true, so a card can be read unless told otherwise. When false, it dims the
		/// thumbnail, shows the no-access message and blocks Command in Tap.
		/// </summary>
		public static readonly BindableProperty MayReadProperty = BindableProperty.Create(nameof(MayRead), typeof(bool), typeof(IssuePreviewControl), true);
		public static readonly BindableProperty NoAccessMessageProperty = BindableProperty.Create(nameof(NoAccessMessage), typeof(string), typeof(IssuePreviewControl), string.Empty);
		public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty PermanentCommandProperty = BindableProperty.Create(nameof(PermanentCommand), typeof(ICommand), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty PermanentCommandParameterProperty = BindableProperty.Create(nameof(PermanentCommandParameter), typeof(object), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty SupplementsCommandProperty = BindableProperty.Create(nameof(SupplementsCommand), typeof(ICommand), typeof(IssuePreviewControl), null);
		public static readonly BindableProperty SupplementsButtonTextProperty = BindableProperty.Create(nameof(SupplementsButtonText), typeof(string), typeof(IssuePreviewControl), string.Empty);
		public static readonly BindableProperty SupplementsButtonShortTextProperty = BindableProperty.Create(nameof(SupplementsButtonShortText), typeof(string), typeof(IssuePreviewControl), string.Empty);
		public static readonly BindableProperty IsSupplementsButtonVisibleProperty = BindableProperty.Create(nameof(IsSupplementsButtonVisible), typeof(bool), typeof(IssuePreviewControl), false);

		public ImageSource ThumbnailSource { get => (ImageSource)GetValue(ThumbnailSourceProperty); set => SetValue(ThumbnailSourceProperty, value); }
		public string IssueName { get => (string)GetValue(IssueNameProperty); set => SetValue(IssueNameProperty, value); }
		public bool IsIssueNameVisible { get => (bool)GetValue(IsIssueNameVisibleProperty); set => SetValue(IsIssueNameVisibleProperty, value); }
		public object Date { get => GetValue(DateProperty); set => SetValue(DateProperty, value); }
		public object Size { get => GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
		public bool IsPermanent { get => (bool)GetValue(IsPermanentProperty); set => SetValue(IsPermanentProperty, value); }
		public bool IsDownloaded { get => (bool)GetValue(IsDownloadedProperty); set => SetValue(IsDownloadedProperty, value); }
		public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }
		public bool IsSelectionEnabled { get => (bool)GetValue(IsSelectionEnabledProperty); set => SetValue(IsSelectionEnabledProperty, value); }
		public bool MayRead { get => (bool)GetValue(MayReadProperty); set => SetValue(MayReadProperty, value); }
		public string NoAccessMessage { get => (string)GetValue(NoAccessMessageProperty); set => SetValue(NoAccessMessageProperty, value); }
		public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
		public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
		public ICommand PermanentCommand { get => (ICommand)GetValue(PermanentCommandProperty); set => SetValue(PermanentCommandProperty, value); }
		public object PermanentCommandParameter { get => GetValue(PermanentCommandParameterProperty); set => SetValue(PermanentCommandParameterProperty, value); }
		public ICommand SupplementsCommand { get => (ICommand)GetValue(SupplementsCommandProperty); set => SetValue(SupplementsCommandProperty, value); }
		public string SupplementsButtonText { get => (string)GetValue(SupplementsButtonTextProperty); set => SetValue(SupplementsButtonTextProperty, value); }
		public string SupplementsButtonShortText { get => (string)GetValue(SupplementsButtonShortTextProperty); set => SetValue(SupplementsButtonShortTextProperty, value); }
		public bool IsSupplementsButtonVisible { get => (bool)GetValue(IsSupplementsButtonVisibleProperty); set => SetValue(IsSupplementsButtonVisibleProperty, value); }

		/// <summary>
		/// Reads and writes the name label's font size directly. It is not bindable and works only
		/// because the constructor creates m_ctrlName.
		/// </summary>
		public double FixHeaderFontSize { get => m_ctrlName.FontSize; set => m_ctrlName.FontSize = value; }
		public string PageListAccessibilityLabel { get; set; } = string.Empty;
		/// <summary>
		/// SelectCommand and its parameter are plain properties, so they must be set in code or by
		/// a one-time assignment; later changes raise no notification.
		/// </summary>
		public ICommand SelectCommand { get; set; }
		public object SelectCommandParameter { get; set; }
		/// <summary>
		/// These pass straight through to the inner grid and place it inside the card.
		/// </summary>
		public LayoutOptions InnerLayoutHorizontalOptions { get => m_ctrlInner.HorizontalOptions; set => m_ctrlInner.HorizontalOptions = value; }
		public LayoutOptions InnerLayoutVerticalOptions { get => m_ctrlInner.VerticalOptions; set => m_ctrlInner.VerticalOptions = value; }

		private readonly Label m_ctrlName;
		private readonly Grid m_ctrlInner;

		public IssuePreviewControl()
		{
			// The name label is created through the same helper as the no-access text, so it is
			// centred and tail-truncated.
			m_ctrlName = Text(nameof(IssueName));
			m_ctrlName.FontAttributes = FontAttributes.Bold;
			m_ctrlName.SetBinding(IsVisibleProperty, new Binding(nameof(IsIssueNameVisible), source: this));

			var oThumb = new Image { Aspect = Aspect.AspectFit };
			oThumb.SetBinding(Image.SourceProperty, new Binding(nameof(ThumbnailSource), source: this));
			// Through COpacityStateConverter, the thumbnail's opacity follows MayRead.
			oThumb.SetBinding(OpacityProperty, new Binding(nameof(MayRead), source: this, converter: new COpacityStateConverter()));

			var oNoAccess = Text(nameof(NoAccessMessage));
			// The message is visible exactly when MayRead is false.
			oNoAccess.SetBinding(IsVisibleProperty, new Binding(nameof(MayRead), source: this, converter: new CBooleanInverter()));

			var oDate = new Label();
			// "{0:d}" is the short date pattern of the current culture. A Date value that is not
			// formattable is shown with its ToString.
			oDate.SetBinding(Label.TextProperty, new Binding(nameof(Date), source: this, stringFormat: "{0:d}"));
			var oSize = new Label();
			// The raw size is passed through CFileSizeConverter for display.
			oSize.SetBinding(Label.TextProperty, new Binding(nameof(Size), source: this, converter: new CFileSizeConverter()));

			var oPermanent = Symbol(Util.MaterialSymbols.Bookmark);
			// The pin is always shown. Its opacity shows whether the issue is permanent, and a tap
			// runs PermanentCommand with its own parameter.
			oPermanent.SetBinding(OpacityProperty, new Binding(nameof(IsPermanent), source: this, converter: new COpacityStateConverter()));
			var oPermanentTap = new TapGestureRecognizer();
			oPermanentTap.Tapped += (s, e) => Run(PermanentCommand, PermanentCommandParameter);
			oPermanent.GestureRecognizers.Add(oPermanentTap);

			var oDownloaded = Symbol(Util.MaterialSymbols.Download);
			oDownloaded.SetBinding(IsVisibleProperty, new Binding(nameof(IsDownloaded), source: this));
			// The check box is disabled so the user cannot toggle it directly; it mirrors
			// IsSelected, which only Tap or a binding changes.
			var oSelected = new CheckBox { IsEnabled = false };
			oSelected.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(IsSelected), source: this));
			oSelected.SetBinding(IsVisibleProperty, new Binding(nameof(IsSelectionEnabled), source: this));

			var oSupplements = new Button();
			oSupplements.SetBinding(Button.TextProperty, new Binding(nameof(SupplementsButtonText), source: this));
			oSupplements.SetBinding(IsVisibleProperty, new Binding(nameof(IsSupplementsButtonVisible), source: this));
			// The supplements button reuses CommandParameter, the same parameter as the open
			// command, rather than one of its own.
			oSupplements.Clicked += (s, e) => Run(SupplementsCommand, CommandParameter);

			// The rows hold the name, the thumbnail (star, filling the remaining height), the
			// date, size and marks row, and the supplements button. The first column stretches for
			// date and size, and three auto columns hold the marks.
			m_ctrlInner = new Grid
			{
				RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
				ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Auto) }
			};
			// Grid.Add takes the column before the row, so (0, 0) is the first column and first
			// row, and (1, 2) further down is column 1, row 2.
			m_ctrlInner.Add(m_ctrlName, 0, 0);
			Grid.SetColumnSpan(m_ctrlName, 4);
			m_ctrlInner.Add(oThumb, 0, 1);
			Grid.SetColumnSpan(oThumb, 4);
			// The no-access message shares the thumbnail's cell and is added after it, so it is
			// drawn over the dimmed image.
			m_ctrlInner.Add(oNoAccess, 0, 1);
			Grid.SetColumnSpan(oNoAccess, 4);
			m_ctrlInner.Add(new VerticalStackLayout { Children = { oDate, oSize } }, 0, 2);
			m_ctrlInner.Add(oSelected, 1, 2);
			m_ctrlInner.Add(oDownloaded, 2, 2);
			m_ctrlInner.Add(oPermanent, 3, 2);
			m_ctrlInner.Add(oSupplements, 0, 3);
			Grid.SetColumnSpan(oSupplements, 4);
			Content = m_ctrlInner;

			var oTap = new TapGestureRecognizer();
			oTap.Tapped += (s, e) => Tap();
			// The card tap is attached to the inner grid, not to the control itself.
			m_ctrlInner.GestureRecognizers.Add(oTap);
		}

		/// <summary>
		/// A tap selects while selection is enabled; otherwise it opens the issue if it may be read.
		/// </summary>
		public void Tap()
		{
			// Selection mode wins and ignores MayRead, so an unreadable issue can still be
			// selected. With IsSelectionEnabled true and MayRead false, IsSelected flips and
			// Command does not run. With both false, a tap does nothing.
			if (IsSelectionEnabled)
			{
				// The flip comes before SelectCommand runs, so through the two-way binding the
				// bound source already holds the new state when the command executes.
				IsSelected = !IsSelected;
				Run(SelectCommand, SelectCommandParameter);
			}
			else if (MayRead)
			{
				Run(Command, CommandParameter);
			}
		}

		private static void Run(ICommand oCommand, object oParameter)
		{
			// A null command or a false CanExecute skips execution without raising an error.
			if (oCommand?.CanExecute(oParameter) == true)
				oCommand.Execute(oParameter);
		}

		/// <summary>
		/// Creates a centred, tail-truncated label whose text is bound to the named property of
		/// this control.
		/// </summary>
		private Label Text(string strProperty)
		{
			var oLabel = new Label { HorizontalTextAlignment = TextAlignment.Center, LineBreakMode = LineBreakMode.TailTruncation };
			oLabel.SetBinding(Label.TextProperty, new Binding(strProperty, source: this));
			return oLabel;
		}

		/// <summary>
		/// The glyph is fixed when the label is created, not bound; only opacity or visibility
		/// changes afterwards.
		/// </summary>
		private static Label Symbol(string strGlyph) => new Label { FontFamily = "MaterialSymbols", Text = strGlyph, FontSize = 20, TextColor = Util.Colors.BaseColor, VerticalTextAlignment = TextAlignment.Center };
	}
}
