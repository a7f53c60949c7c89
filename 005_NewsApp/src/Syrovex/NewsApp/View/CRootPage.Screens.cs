using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The root page's controls (as its missing XAML would declare them) and its screen stacks: one
/// CViewStack per mode, the back and view-specific buttons, the mode toggle and the bottom bar.
/// </summary>
public partial class CRootPage : CBasePage<CRootViewModel>
{
	private Grid m_ctrlRoot;
	private Grid m_ctrlToolbar;
	private Grid m_ctrlBottomBar;
	private Label m_btnPopContent;
	private Label m_btnViewSpecific;
	private ContentView m_btnNewsMode;
	private CLabeledButton m_btnSettings;
	private CLabeledButton m_btnCommand1;
	private CLabeledButton m_btnCommand3;
	private CViewStack m_ctrlLiveNewsViewStack;
	private CViewStack m_ctrlEPaperViewStack;
	private FlexLayout m_ctrlMessageBar;
	private ProgressControl m_ctrlProgress;
	private StackLayout m_ctrlPushedObjects;
	private StackLayout m_ctrlVirtualSpace;
	private Grid m_ctrlTutorial;
	private Microsoft.Maui.Controls.CarouselView m_ctrlTutorialCarousel;
	private CLaunchView m_ctrlLaunchView;

	private bool m_bStarted;
	private CRootViewModel m_oHookedViewModel;
	private readonly int m_nSubscriberId = CNewsApp.GetSubscriberId();

	public CRootPage(CRootViewModel _ViewModel)
		: base(_ViewModel)
	{
		InitializeComponent();
	}

	public CViewStack LiveNewsViewStack => m_ctrlLiveNewsViewStack;

	public CViewStack EPaperViewStack => m_ctrlEPaperViewStack;

	public CLaunchView LaunchView => m_ctrlLaunchView;

	/// <summary>
	/// The stack of the mode shown now.
	/// </summary>
	public CViewStack CurrentViewStack => ViewModel.CurrentMode == Util.AppMode.News ? m_ctrlLiveNewsViewStack : m_ctrlEPaperViewStack;

	/// <summary>
	/// The root view model starts (launch screen or straight into the app) when the page first
	/// appears; the buttons are wired to it then.
	/// </summary>
	protected override void OnAppearing()
	{
		base.OnAppearing();
		if (m_bStarted)
			return;
		m_bStarted = true;
		WireControls();
		CNewsTool.SubscribeToMessage<CBackPressedMessage>(m_nSubscriberId, OnBackPressed);
		CNewsTool.SubscribeToMessage<CViewSpecificButtonChangedMessage>(m_nSubscriberId, OnViewSpecificButtonChanged);
		ViewModel.SubscribeToMessages();
		ViewModel.Initialize(null);
	}

	private void WireControls()
	{
		if (m_oHookedViewModel != ViewModel)
		{
			m_oHookedViewModel = ViewModel;
			ViewModel.ShowScreenRequested += OnShowScreenRequested;
			ViewModel.PropertyChanged += (oSender, oArgs) =>
			{
				if (oArgs.PropertyName == nameof(CRootViewModel.ShowLaunchScreen) && !ViewModel.ShowLaunchScreen)
					HideLaunchScreen();
				else if (oArgs.PropertyName == nameof(CRootViewModel.MessageTitle))
					m_ctrlMessageBar.IsVisible = !string.IsNullOrEmpty(ViewModel.MessageTitle);
			};
		}

		m_btnSettings.SetBinding(CLabeledButton.CommandProperty, new Binding(nameof(CRootViewModel.SettingsCommand)));
		m_btnCommand1.SetBinding(CLabeledButton.CommandProperty, new Binding(nameof(CRootViewModel.Command1Command)));
		m_btnCommand3.SetBinding(CLabeledButton.CommandProperty, new Binding(nameof(CRootViewModel.Command3Command)));

		var oNewsModeTap = new TapGestureRecognizer();
		oNewsModeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(CRootViewModel.NewsModeCommand)));
		m_btnNewsMode.GestureRecognizers.Add(oNewsModeTap);
		m_btnNewsMode.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(CRootViewModel.ModeChangeAllowed)));

		var oBackTap = new TapGestureRecognizer();
		oBackTap.Tapped += (oSender, oArgs) =>
		{
			if (TopView is INewsAppContentView { OverloadBackButton: true } oView)
				oView.OverloadedBackButtonAction?.Invoke(oSender, oArgs);
			else
				PopViewFromStack();
		};
		m_btnPopContent.GestureRecognizers.Add(oBackTap);

		var oViewSpecificTap = new TapGestureRecognizer();
		oViewSpecificTap.Tapped += (oSender, oArgs) => (TopView as INewsAppContentView)?.OverloadedViewSpecificButtonAction?.Invoke(oSender, oArgs);
		m_btnViewSpecific.GestureRecognizers.Add(oViewSpecificTap);
	}

	private Microsoft.Maui.Controls.View TopView => CurrentViewStack?.Top;

	private void OnShowScreenRequested(Util.AppMode eMode, Type tViewModel, IViewModelBaseData oViewModelData, bool bOnlyIfEmpty)
	{
		m_ctrlLiveNewsViewStack.IsVisible = eMode == Util.AppMode.News;
		m_ctrlEPaperViewStack.IsVisible = eMode != Util.AppMode.News;
		CViewStack oStack = eMode == Util.AppMode.News ? m_ctrlLiveNewsViewStack : m_ctrlEPaperViewStack;
		if (bOnlyIfEmpty && oStack.Count > 0)
		{
			UpdateToolbar();
			return;
		}
		PushViewToStack(tViewModel, oViewModelData, Util.PageAnimation.None, false, bOnlyIfEmpty ? Util.ClearStack.None : Util.ClearStack.All);
	}

	/// <summary>
	/// Makes the view of the view model and puts it on top of the current mode's stack, after
	/// removing the top view (Current) or all views (All).
	/// </summary>
	public void PushViewToStack(Type tViewModel, IViewModelBaseData oData, Util.PageAnimation eAnimation, bool bShowBackButton, Util.ClearStack eClearStack)
	{
		CViewStack oStack = CurrentViewStack;
		if (eClearStack == Util.ClearStack.All)
		{
			foreach (Microsoft.Maui.Controls.View oRemoved in oStack.PopAll())
				Dispose(oRemoved);
		}
		else if (eClearStack == Util.ClearStack.Current && oStack.Count > 0)
		{
			Dispose(oStack.Pop());
		}

		Microsoft.Maui.Controls.View oView = MvvmMauiPresenter.CreateView(tViewModel, oData);
		if (oView == null)
		{
			CNewsTool.WriteLine($"No view for {tViewModel.Name}", false);
			(oStack.Top as INewsAppContentView)?.OnFlipToFront();
			UpdateToolbar();
			return;
		}

		(oStack.Top as INewsAppContentView)?.OnFlipToBack();
		oStack.Push(oView);
		(oView as INewsAppContentView)?.OnAppearing();
		Animate(oView, eAnimation);
		UpdateToolbar();
	}

	/// <summary>
	/// Brings a pushed view in: fading, sliding from the right, or rising from the bottom. Only a
	/// view that is on screen (has its platform handler) can be animated.
	/// </summary>
	private void Animate(Microsoft.Maui.Controls.View oView, Util.PageAnimation eAnimation)
	{
		if (oView.Handler == null || eAnimation == Util.PageAnimation.None)
			return;
		uint nDuration = 250;
		switch (eAnimation)
		{
			case Util.PageAnimation.SlideIn:
				oView.TranslationX = Width;
				oView.TranslateTo(0, 0, nDuration, Easing.CubicOut);
				break;
			case Util.PageAnimation.BottomIn:
				oView.TranslationY = Height;
				oView.TranslateTo(0, 0, nDuration, Easing.CubicOut);
				break;
			default:
				oView.Opacity = 0;
				oView.FadeTo(1, nDuration);
				break;
		}
	}

	/// <summary>
	/// Removes the top view of the current stack; the one below comes to the front. The last view
	/// stays.
	/// </summary>
	public void PopViewFromStack()
	{
		CViewStack oStack = CurrentViewStack;
		if (oStack.Count <= 1)
			return;
		Dispose(oStack.Pop());
		(oStack.Top as INewsAppContentView)?.OnFlipToFront();
		UpdateToolbar();
	}

	private static void Dispose(Microsoft.Maui.Controls.View oView)
	{
		(oView as INewsAppContentView)?.SaveModifiedData();
		(oView as INewsAppContentView)?.OnDisappearing();
	}

	/// <summary>
	/// The back button shows above the first screen of a stack; the view-specific button when the
	/// top view brings its own.
	/// </summary>
	private void UpdateToolbar()
	{
		var oTop = TopView as INewsAppContentView;
		m_btnPopContent.IsVisible = CurrentViewStack.Count > 1 || oTop?.OverloadBackButton == true;
		if (oTop?.OverloadBackButton == true && !string.IsNullOrEmpty(oTop.OverloadedBackButtonIcon))
			m_btnPopContent.Text = oTop.OverloadedBackButtonIcon;
		else
			m_btnPopContent.Text = MaterialSymbols.ArrowBack;
		m_btnViewSpecific.IsVisible = oTop?.OverloadViewSpecificButton == true;
		if (oTop?.OverloadViewSpecificButton == true)
			m_btnViewSpecific.Text = oTop.OverloadedViewSpecificButtonIcon;
	}

	/// <summary>
	/// Back closes the alert, then the top screen; on the first screen the app goes to the
	/// background.
	/// </summary>
	private void OnBackPressed(CBackPressedMessage oMsg)
	{
		Dispatcher.Dispatch(() =>
		{
			if (ViewModel.ShowDisplayAlert)
				ViewModel.DisplayAlertCommandCommand.Execute(null);
			else if (CurrentViewStack.Count > 1)
				PopViewFromStack();
			else
				oMsg.MoveAppToBackgroundAction?.Invoke();
		});
	}

	private void OnViewSpecificButtonChanged(CViewSpecificButtonChangedMessage oMsg)
	{
		Dispatcher.Dispatch(() =>
		{
			m_btnViewSpecific.IsVisible = oMsg.Visible;
			if (!string.IsNullOrEmpty(oMsg.Icon))
				m_btnViewSpecific.Text = oMsg.Icon;
			if (!string.IsNullOrEmpty(oMsg.AccessibilityLabel))
				AutomationProperties.SetName(m_btnViewSpecific, oMsg.AccessibilityLabel);
		});
	}
}
