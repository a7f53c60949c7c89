/*
 * Builds a news information page in code: a main block with a custom navigation bar, a content
 * area and a drop-down category list, plus an optional side menu revealed by sliding the main
 * block sideways. The constructor builds the visual tree, then wires taps on the bar's title area
 * and the list's Collapsed event to one toggle. Pan callbacks move and scale the menu, and
 * PanEnded settles it with an animation. OnAppearing and OnDisappearing pair view-model push and
 * pop calls with an IsPlay toggle, guarded by `_activityStopped` and the "StopPlayVideoEvent"
 * message.
 */
using System;
using Xamarin.Forms;
using NewsApp.Resources;
using NewsApp.Navigation;
using Plugin.Settings;

namespace NewsApp
{
	public class InformationPage : ContentPage, ISupportedOrientation
    {
        private InformationViewModel _viewModel;
        /// <summary>
        /// Main block TranslationX captured by PanStarted; SetPanTranslation adds the pan offset to
        /// it, so the drag is measured from where the block was when the gesture began.
        /// </summary>
        private double _mainBlockStartPanPoint;

        private Grid _menuItems;
        private BoxView _line;

        private Grid _mainBlock;
        private Button _closeMenuButton;
        private ContentView _overlay;
        private CategoryListView _categoryList;
        private MaskedImage _dropdownImage;
        private BoxView _logo;

        private AdMobBanner _adMobBanner;

        private bool _isMenuEnabled;

        /// <summary>
        /// Set once activity has been stopped for the current appearance, so StopActivity toggles
        /// IsPlay back at most once between two OnAppearing calls.
        /// </summary>
        private bool _activityStopped;

        public InformationPage(bool menuEnabled)
        {
            _isMenuEnabled = menuEnabled;

            InitializeComponents();
            NavigationPage.SetHasNavigationBar(this, false);
           
			// The menu starts hidden, so it is drawn at the collapsed scale of 0.75 that
			// ShowHideMenu and SetPanTranslation use for the closed state, and the close button
			// stays hidden until the menu opens.
			if (_isMenuEnabled)
            {
                _menuItems.Scale = 0.75;
                _closeMenuButton.IsVisible = false;

                // The line is ElementDistance wide, so this offset puts its right edge at
                // ScreenWidth minus CloseMenuButtonWidth.
                _line.TranslationX = PlatformSpecific.ScreenWidth - PlatformSpecific.CloseMenuButtonWidth - PlatformSpecific.ElementDistance;
            }

            // `_logo` is a transparent box laid over the title column, so a tap anywhere on the
            // bar's centre opens or closes the category list.
            var tapGesture = new TapGestureRecognizer { Command = new Command(ShowHideCategoryList) };
            _logo.GestureRecognizers.Add(tapGesture);

            _categoryList.Collapsed += ShowHideCategoryList;
        }

        /// <summary>
        /// The overlay takes input only while the category list is open, so its InputTransparent
        /// flag doubles as the open state.
        /// </summary>
        public bool IsCategoriesListShown { get { return !_overlay.InputTransparent; } }

        public InformationViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                // Setting BindingContext here is what feeds every binding path on the page, such
                // as "NavigationBar.Title" and "Categories".
                base.BindingContext = value;
            }
        }

        public bool IsMenuShown { get; set; }

        public bool IsSupportLandscape
        {
            // With no view model yet the page reports landscape as unsupported.
            get { return ViewModel != null ? ViewModel.IsSupportLandscape : false; }
        }

        #region Initialize Components
        private void InitializeComponents()
        {
            Padding = PlatformSpecific.PagePadding;
            BackgroundColor = ApplicationColors.Navbar;

            _adMobBanner = new AdMobBanner();
            _adMobBanner.SetBinding(AdMobBanner.BannerIdProperty, "BannerId");
            _adMobBanner.SetBinding(AdMobBanner.AdMobIsActiveProperty, "AdMobIsActive");
            _adMobBanner.SetBinding(AdMobBanner.UseBannerProperty, "UseBanner");

            Grid globalGrid;

            // Row layout depends on the AdMob settings: with no settings there are two rows but no
            // banner is added, with an active banner a second auto-height row holds it with no
            // spacing, and otherwise there is one star row.
            if (App.Storage.AppSettings.AdMob == null)
            {
                globalGrid = new Grid
                {
                    BackgroundColor = ApplicationColors.Color02,
                    RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Auto)},
                }
                };
            }
            else
            {
                if(App.Storage.AppSettings.AdMob.IsActive && App.Storage.AppSettings.AdMob.UseBanner)
                {
                    globalGrid = new Grid
                    {
                        BackgroundColor = ApplicationColors.Color02,
                        RowSpacing = 0,
                        RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Auto)},
                    }
                    };
                }
                else
                {
                    globalGrid = new Grid
                    {
                        BackgroundColor = ApplicationColors.Color02,
                        RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                    }
                    };
                }
            }

            // Menu, line and main block are all added without a row, so they share row 0; because
            // `_mainBlock` is added last it is drawn on top and covers the menu until it is
            // translated sideways.
            if (_isMenuEnabled)
            {
                _menuItems = CreateMenuItemsGrid();
                _line = new BoxView { HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.FillAndExpand, Color = ApplicationColors.Color02, WidthRequest = PlatformSpecific.ElementDistance };

                globalGrid.Children.Add(_menuItems);
                globalGrid.Children.Add(_line);
            }

            _mainBlock = CreateMainBlockGrid();
            globalGrid.Children.Add(_mainBlock);

            // The banner is added only under the same condition that created the second row, so
            // Grid.SetRow(…, 1) always refers to an existing row.
            if (App.Storage.AppSettings.AdMob != null && App.Storage.AppSettings.AdMob.IsActive && App.Storage.AppSettings.AdMob.UseBanner)
            {
                globalGrid.Children.Add(_adMobBanner);

                Grid.SetRow(_adMobBanner, 1);
            }
            
            Content = globalGrid;
        }

        private Grid CreateMenuItemsGrid()
        {
            // Header cell that shows the localized menu caption; it is placed in row 0 of the
            // outer menu grid below.
            var grid = new Grid
            {
                BackgroundColor = ApplicationColors.Navbar,
                Children =
                {
                    new Label
                    {
                        Text = ApplicationLanguage.Menu,
                        TextColor = ApplicationColors.Menu,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        XAlign = TextAlignment.Center,
                        WidthRequest = PlatformSpecific.MenuWidth,
                        FontSize = ApplicationFonts.Sizes.Size17,
                        FontFamily = ApplicationFonts.RobotoCondensedBold,
                    }
                }
            };
            Grid.SetRow(grid, 0);

            // Each menu row is as tall as the navigation bar; items come from the view model's
            // Menu.Items and are drawn by InternalListViewCell.
            var menuItems = new ListView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = ApplicationColors.Color02,
                ItemTemplate = new DataTemplate(typeof(InternalListViewCell)),
                RowHeight = (int)PlatformSpecific.NavigationBarHeight,
            };
            menuItems.SetBinding(ListView.ItemsSourceProperty, "Menu.Items");
            Grid.SetRow(menuItems, 1);

            // Outer menu grid: a fixed row the height of the navigation bar for the header, then a
            // star row for the list, separated by ElementDistance.
            var res = new Grid
            {
                BackgroundColor = ApplicationColors.Color02,
                RowSpacing = PlatformSpecific.ElementDistance,
                WidthRequest = PlatformSpecific.MenuWidth,
                RowDefinitions =
                {
                    new RowDefinition { Height = PlatformSpecific.NavigationBarHeight },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                },
                Children =
                {
                    grid,menuItems,
                }
            };

            return res;
        }

        private Grid CreateMainBlockGrid()
        {
            // Content area sits in row 1, under the navigation bar, with the overlay and category
            // list stacked over it in the same row.
            var blocks = new InformationBlockViewSelector
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            blocks.SetBinding(InformationBlockViewSelector.BindingContextProperty, ".");
            Grid.SetRow(blocks, 1);

            // Black overlay starts fully transparent and passes input through;
            // ShowHideCategoryList fades it to 0.7 and makes it catch taps while the list is open.
            _overlay = new ContentView
            {
                BackgroundColor = Color.Black,
                Opacity = 0,
                InputTransparent = true,
            };
            Grid.SetRow(_overlay, 1);

            // The list starts one screen height above its row, which keeps it out of view until
            // ShowHideCategoryList slides it down to 0.
            _categoryList = new CategoryListView
            {
                BackgroundColor = Color.Transparent,
                TranslationX = PlatformSpecific.NavigationListLeftMargin,
                TranslationY = -PlatformSpecific.ScreenHeight,
                WidthRequest = PlatformSpecific.NavigationListWidth,
            };
            _categoryList.SetBinding(CategoryListView.ItemsSourceProperty, "Categories");
            _categoryList.SetBinding(CategoryListView.CommandProperty, "SelectCategoryCommand");
            Grid.SetRow(_categoryList, 1);

            var rowContent = new BoxView
            {
                BackgroundColor = ApplicationColors.Navbar
            };
            // Background strip spanning all three bar columns, drawn first so every other bar
            // element sits above it.
            Grid.SetColumnSpan(rowContent, 3);

            var leftButtonImage = new MaskedImage
            {
                BackgroundColor = ApplicationColors.Menu,
                MaskColor = ApplicationColors.Navbar,
                Scale = 0.5,
            };
            leftButtonImage.SetBinding(Xamarin.Forms.Image.SourceProperty, "NavigationBar.LeftButton.Image");
            Grid.SetColumn(leftButtonImage, 0);

            // Transparent button placed over the image in the same column, so taps reach the bound
            // command while the image stays visible.
            var leftButton = new Button
            {
                BackgroundColor = Color.Transparent,
            };
            leftButton.SetBinding(Xamarin.Forms.Button.CommandProperty, "NavigationBar.LeftButton.Command");
            Grid.SetColumn(leftButton, 0);

            var logo = new WebImage
            {
                Aspect = Aspect.AspectFit,
                BackgroundColor = ApplicationColors.Navbar,
            };
            logo.SetBinding(WebImage.ImageUrlProperty, "NavigationBar.LogoImageUrl");
            logo.SetBinding(IsVisibleProperty, "NavigationBar.IsLogoVisible");
            Grid.SetColumn(logo, 1);

            // Drop-down arrow shown only in title mode; ShowHideCategoryList rotates it 180
            // degrees while the list is open and hides it when there are no categories.
            _dropdownImage = new MaskedImage
            {
                Aspect = Aspect.Fill,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = ApplicationColors.Menu,
                MaskColor = ApplicationColors.Navbar,
                HeightRequest = PlatformSpecific.NavigationBarHeight * 0.4,
                WidthRequest = PlatformSpecific.NavigationBarHeight * 0.4,
            };
            _dropdownImage.SetBinding(Xamarin.Forms.Image.SourceProperty, "NavigationBar.DropdownImage");
            _dropdownImage.SetBinding(IsVisibleProperty, "NavigationBar.IsTitleVisible");
            Grid.SetColumn(_dropdownImage, 1);

            var title = new Label
            {
                TextColor = ApplicationColors.Menu,
                FontSize = ApplicationFonts.Sizes.Size17,
                FontFamily = ApplicationFonts.RobotoCondensedBold,
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,
                LineBreakMode = LineBreakMode.TailTruncation,
            };
            title.SetBinding(Label.TextProperty, "NavigationBar.Title");
            title.SetBinding(IsVisibleProperty, "NavigationBar.IsTitleVisible");
            Grid.SetColumn(title, 1);

            _logo = new BoxView
            {
                Color = Color.Transparent,
            };
            Grid.SetColumn(_logo, 1);

            var rightButtonImage = new MaskedImage
            {
                BackgroundColor = ApplicationColors.Menu,
                MaskColor = ApplicationColors.Navbar,
                Scale = 0.5,
            };
            rightButtonImage.SetBinding(Xamarin.Forms.Image.SourceProperty, "NavigationBar.RightButton.Image");
            Grid.SetColumn(rightButtonImage, 2);

            var rightButton = new Button
            {
                BackgroundColor = Color.Transparent,
            };
            rightButton.SetBinding(Xamarin.Forms.Button.CommandProperty, "NavigationBar.RightButton.Command");
            Grid.SetColumn(rightButton, 2);

            // Side columns are square, as wide as the bar is high, and the centre takes the
            // remaining width. Children later in the list are drawn on top, so each transparent
            // button covers its image and `_logo` covers the logo, arrow and title.
            var navigationBar = new Grid
            {
                HeightRequest = PlatformSpecific.NavigationBarHeight,
                ColumnSpacing = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = PlatformSpecific.NavigationBarHeight },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = PlatformSpecific.NavigationBarHeight },
                },
                Children =
                {
                    rowContent,
                    leftButtonImage,leftButton,
                    logo,_dropdownImage,title,_logo,
					rightButtonImage, rightButton,
                }
            };
            Grid.SetRow(navigationBar, 0);

			// The auto row sizes to the navigation bar and the default star row gets the content.
			// Child order sets stacking: content, then overlay, then category list, then the bar
			// on top, so the list slides out from under the bar. IsClippedToBounds hides the list
			// while it sits above the grid.
			var res = new Grid
			{
				BackgroundColor = ApplicationColors.Color02,
                IsClippedToBounds = true,
                RowSpacing = 0,
                RowDefinitions = 
				{ 
                    new RowDefinition { Height = GridLength.Auto},
                    new RowDefinition { },
                },
	            Children = 
				{
                    blocks,
                    _overlay,_categoryList,
                    navigationBar,
				}
			};
            if(_isMenuEnabled)
            {
                // Transparent button spanning both rows and added last, so while the menu is open
                // any tap on the visible part of the main block closes it instead of reaching the
                // content.
                _closeMenuButton = new Button 
                {
                    BackgroundColor = Color.Transparent,
                };
                _closeMenuButton.Clicked += OnShowHideMenuClicked;
                Grid.SetRowSpan(_closeMenuButton, 2);
                res.Children.Add(_closeMenuButton);
            }

            return res;
        }

        #endregion

        #region Initialize Data

        protected override void OnAppearing()
		{
            base.OnAppearing();

            // Pages bound to something other than an InformationViewModel return here, before
            // subscribing or touching IsPlay.
            var viewModel = BindingContext as InformationViewModel;
            if(viewModel == null)
            {
                return;
            }
            viewModel.OnViewPushed();

            // Reset so the StopActivity call from OnDisappearing or the message can toggle IsPlay
            // back for this appearance.
            _activityStopped = false;
            MessagingCenter.Subscribe<object>(this, "StopPlayVideoEvent", (sender) => StopActivity());

            // IsPlay is flipped rather than set, so playback state relies on StopActivity flipping
            // it once more before the next appearance.
            if(BindingContext is ArticleInformationAsyncViewModel)
            {
                var tmp = BindingContext as ArticleInformationAsyncViewModel;
                tmp.IsPlay = !tmp.IsPlay;
            }
            if (BindingContext is EventInformationViewModel)
            {
                var tmp = BindingContext as EventInformationViewModel;
                tmp.IsPlay = !tmp.IsPlay;
            }
		}

        private void StopActivity()
        {
            // The message and OnDisappearing can both call this; the flag makes the second call a
            // no-op so IsPlay is not flipped twice.
            if (_activityStopped)
            {
                return;
            }
            _activityStopped = true;

            if (BindingContext is ArticleInformationAsyncViewModel)
            {
                var tmp = BindingContext as ArticleInformationAsyncViewModel;
                tmp.IsPlay = !tmp.IsPlay;
            }
            if (BindingContext is EventInformationViewModel)
            {
                var tmp = BindingContext as EventInformationViewModel;
                tmp.IsPlay = !tmp.IsPlay;
            }
        }
        
        protected override void OnDisappearing()
		{
            base.OnDisappearing();

            var viewModel = BindingContext as InformationViewModel;
            if (viewModel == null)
            {
                return;
            }
            viewModel.OnViewPopped();

            // Runs before unsubscribing, so a stop already triggered by the message is not
            // repeated.
            StopActivity();

            MessagingCenter.Unsubscribe<object>(this, "StopPlayVideoEvent");
        }
        
        #endregion

        #region Menu
        
        /// <summary>
        /// Only closes; the close button is visible only while the menu is shown, and this check
        /// ignores a click that races with the state change.
        /// </summary>
        private void OnShowHideMenuClicked(object sender, EventArgs args)
        {
            if (IsMenuShown) 
				ShowHideMenu();
        }
        
        public void ShowHideMenu()
        {
            // The target is chosen from IsMenuShown before it is flipped: shown goes to
            // translation 0 and scale 0.75 (closed), hidden goes to MenuWidth and scale 1 (open).
            // Both animations start from the current values, so a half-dragged menu finishes
            // smoothly. Uses `_menuItems` and `_closeMenuButton`, which exist only when the page
            // was built with the menu enabled.
            var pos = _mainBlock.TranslationX;
            var newPos = IsMenuShown ? 0 : PlatformSpecific.MenuWidth;
            var animation = new Animation(v => _mainBlock.TranslationX = v, pos, newPos);
            _mainBlock.Animate("translate", animation);

            var scale = _menuItems.Scale;
            var newScale = IsMenuShown ? 0.75 : 1;
            var animationScale = new Animation(v => _menuItems.Scale = v, scale, newScale);
            _menuItems.Animate("scale", animationScale);

            IsMenuShown = !IsMenuShown;
            _closeMenuButton.IsVisible = IsMenuShown;
        }

        public void PanStarted()
        {
            if (!_viewModel.MenuEnabled)
                return;

            _mainBlockStartPanPoint = _mainBlock.TranslationX;
        }

        public void SetPanTranslation(int translation)
        {
            if (!_viewModel.MenuEnabled)
                return;

            // Clamped to [0, MenuWidth]. With MenuWidth 240 and a start of 0, a pan of 120 gives
            // 120; a pan of 300 gives 240 and a pan of −50 gives 0.
            var newPos = _mainBlockStartPanPoint + translation;
            if (newPos > PlatformSpecific.MenuWidth)
                newPos = PlatformSpecific.MenuWidth;
            if (newPos < 0)
                newPos = 0;

            _mainBlock.TranslationX = newPos;
            // Scale grows linearly from 0.75 at 0 to 1 at MenuWidth: with MenuWidth 240 and newPos
            // 120 it is 120/240/4 + 0.75 = 0.875.
            _menuItems.Scale = newPos / PlatformSpecific.MenuWidth / 4 + 0.75;
        }

        public void PanEnded(bool fastPan)
        {
            if (!_viewModel.MenuEnabled)
                return;

            // A slow pan decides by distance, and a fast pan always toggles. Flipping IsMenuShown
            // first makes ShowHideMenu, which toggles again, return to the current state. With
            // MenuWidth 240, a closed menu dragged under 84 stays closed and an open menu still
            // past 156 stays open; other positions toggle it.
            if (!fastPan)
            {
                var translation = _mainBlock.TranslationX;
                if ((!IsMenuShown && translation < 0.35 * PlatformSpecific.MenuWidth) || (IsMenuShown && translation > 0.65 * PlatformSpecific.MenuWidth))
                    IsMenuShown = !IsMenuShown;
            }

            ShowHideMenu();
        }

		#endregion

        #region CategoriesList
        public void ShowHideCategoryList()
        {
            // The list exists only in title mode; with the logo showing, taps on the bar centre
            // are ignored.
            if (_viewModel.NavigationBar.IsLogoVisible)
                return;

            // Without categories the arrow is hidden so the bar no longer suggests a list, and
            // nothing opens.
            if(_categoryList.ItemsSource == null)
            {
                _dropdownImage.IsVisible = false;
                return;
            }

            var willBeOpened = !IsCategoriesListShown;
            
            if (willBeOpened)
            {
                // The list gets the current category before it becomes visible, while it is still
                // off screen.
                var categoryId = _viewModel.GetCurrentCategoryId();
                _categoryList.WillOpen(categoryId);
            }

            _overlay.InputTransparent = !_overlay.InputTransparent;

            // The start position is set at once so TranslateTo always runs a full screen height:
            // down to 0 when opening, up to −ScreenHeight when closing.
            _categoryList.TranslationY = willBeOpened ? -PlatformSpecific.ScreenHeight : 0;
            _overlay.FadeTo(willBeOpened ? 0.7 : 0);
            _categoryList.TranslateTo(PlatformSpecific.NavigationListLeftMargin, willBeOpened ? 0 : -PlatformSpecific.ScreenHeight);
            _dropdownImage.Rotation = willBeOpened ? 180 : 0;
        }
        #endregion

        #region InternalListViewCell
        private class InternalListViewCell : ViewCell
        {
            public InternalListViewCell()
            {
                // Menu entry title is nudged 5 units right so it does not touch the cell's left
                // edge.
                var title = new Label
                {
                    TextColor = ApplicationColors.Menu,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    FontSize = ApplicationFonts.Sizes.Size17,
                    FontFamily = ApplicationFonts.RobotoCondensedLight,
                    TranslationX = 5,
                };
                title.SetBinding(Label.TextProperty, "Title");

                // Full-size transparent button over the title makes the whole row tap the item's
                // OpenCommand.
                var button = new Button
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    BackgroundColor = Color.Transparent,
                };
                button.SetBinding(Button.CommandProperty, "OpenCommand");

                var rootCell = new Grid
                {
                    BackgroundColor = ApplicationColors.Navbar,
                    Children =
                    {
                        title,button,
                        new BoxView { HeightRequest = 0.5,Color = ApplicationColors.Color02, VerticalOptions = LayoutOptions.End }
                    }
                };
                View = rootCell;
            }
        }
        #endregion
    }
}
