/*
 * Shows the e-paper issue carousel and lets the user switch editions and refresh. A tap on the
 * edition name or the menu icon toggles between the content area and the edition list, using scale
 * and rotate animations. Picking an edition briefly flashes it, runs the view model's edition
 * command and restores the content. Refresh taps and CRefreshCommandMessage both go through
 * OnRefresh, which spins the refresh button while ViewModel.Wait stays true.
 * m_ctrlContent.IsVisible acts as the shared flag for which of the two panels is active.
 */
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Util;
using static Syrovex.NewsApp.Util.Values;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.View;

public partial class CEPaperIssueView : CBaseView<CEPaperIssueViewModel>
{
    #region Fields

    /// <summary>
    /// Last size handled by OnSizeAllocated; both start at 0, and a call with an unchanged size
    /// does no layout work.
    /// </summary>
    private double m_dblWidth;
    private double m_dblHeight;

    #endregion Fields

    #region Constructors

    /// <param name="oViewModel"></param>
    /// <param name="oViewModelData"></param>
    public CEPaperIssueView(CEPaperIssueViewModel oViewModel,
        IViewModelBaseData oViewModelData)
        : base(oViewModel, oViewModelData)
    {
        // The named controls are assigned by InitializeComponent, so it must run before
        // InitializeControls uses them.
        InitializeComponent();
        InitializeControls();
        RegisterStopAnimationsCallback(new StopAnimationsCallback(CancelIssueAnimations));
    }

    #endregion Constructors

    #region Methods

    private void CancelIssueAnimations()
    {
        m_ctrlIssueCarousel.CancelAnimations();
    }

    private void InitializeControls()
    {
        // The issue cards of the .3 part: thumbnail, marks and the taps that open an issue.
        m_ctrlIssueCarousel.ItemTemplate = CreateIssueTemplate();

        //event handler for the edition name and the menu icon
        var tapItem = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };
        // One recognizer is shared by the edition label and the menu icon, so a tap on either one
        // toggles the same way.
        tapItem.Tapped += EditionNameTapped;
        m_ctrlEdition.GestureRecognizers.Add(tapItem);
        m_ctrlMenuIcon.GestureRecognizers.Add(tapItem);

        //event handler for the edition selection
        m_ctrlEditionSelection.ItemTapped += EditionSelected;



        //event handler for the image refresh button
        TapGestureRecognizer oRefreshTap = new TapGestureRecognizer
        {
            NumberOfTapsRequired = 1
        };

        oRefreshTap.Tapped += OnRefresh;
        m_btnRefresh.GestureRecognizers.Add(oRefreshTap);
    }

    /// <param name="oSender"></param>
    /// <param name="oEventArgs"></param>
    private void EditionNameTapped(object oSender, EventArgs oEventArgs)
    {
        // Visibility changes and animations are posted to the main thread; the task is passed to
        // LogExceptions rather than awaited.
        MainThread.BeginInvokeOnMainThread(() => EditionNameTappedAsync().LogExceptions());
    }

    private async Task EditionNameTappedAsync()
    {
        // Stops a scale still in progress so two toggles do not animate the content at the same
        // time.
        m_ctrlContent.CancelAnimations();

        if (m_ctrlContent.IsVisible)
        {
            // With no editions the tap does nothing and the content stays visible.
            if (ViewModel.EditionList.Count > 0)
            {
                m_ctrlEditionSelection.IsVisible = true;
                AutomationProperties.SetName(m_ctrlMenuIcon, Strings.ExitEditionSelectionAccessibilityLabel);
                // The rotation is not awaited, so it runs alongside the shrink; the content is
                // hidden only once its scale reaches 0.
                m_ctrlMenuIcon.RotateTo(180, 1000, Easing.CubicInOut);
                await m_ctrlContent.ScaleTo(0.0, 1000, Easing.CubicInOut);
                m_ctrlContent.IsVisible = false;
            }
        }
        else
        {
            AutomationProperties.SetName(m_ctrlMenuIcon, Strings.ChangeEditionAccessibilityLabel);
            // Content must be visible before it scales back from 0 to 1; the edition list is
            // hidden only after that finishes.
            m_ctrlContent.IsVisible = true;
            m_ctrlMenuIcon.RotateTo(0, 1000, Easing.CubicInOut);
            await m_ctrlContent.ScaleTo(1, 1000, Easing.CubicInOut);
            m_ctrlEditionSelection.IsVisible = false;
        }
    }

    /// <param name="oSender"></param>
    /// <param name="oEventArgs"></param>
    private void OnRefresh(object? oSender, EventArgs? oEventArgs)
    {
        // While a refresh is already running (Wait is true), further taps and messages are
        // ignored.
        if (ViewModel.Wait == false)
        {
            if (CNewsTool.IsOnline() == false)
            {
                CNewsTool.SendMessage(new CDisplayAlertMessage(Strings.CaptionNoInternetConnection,
                                                                Strings.DeviceHasNoInternetConnection,
                                                                Strings.OK));

                return;
            }

            DoAnimatedMethod(RefreshAnimated, null);
        }
    }

    private async Task RefreshAnimated()
    {
        try
        {
            ViewModel.RefreshCommand.Execute(null);

            // Each pass turns the button once in one second, then resets Rotation to 0 so the next
            // RotateTo(360) is again a full turn. Wait is only checked between turns: if Wait
            // lasts 2.5 s, three turns run. If Wait is already false after Execute, the button
            // does not spin.
            while (ViewModel.Wait == true)
            {
                await m_btnRefresh.RotateTo(360, 1000);
                m_btnRefresh.Rotation = 0;
            }
        }
        catch (Exception e)
        {
            CNewsTool.WriteLine(e.ToString());
        }
    }

    /// <param name="oMsg"></param>
    private void OnRefreshCommand(CRefreshCommandMessage oMsg)
    {
        CNewsTool.WriteLine("REFRESH MESSAGE RECEIVED");
        // The message is routed through OnRefresh on the main thread, so it gets the same Wait and
        // connectivity checks as a tap.
        MainThread.BeginInvokeOnMainThread(() => OnRefresh(null, null));
    }

    /// <param name="oSender"></param>
    /// <param name="oEventArgs"></param>
    private void EditionSelected(object oSender, ItemTappedEventArgs oEventArgs)
    {
        EditionSelectedAsync(oEventArgs).LogExceptions();
    }

    /// <param name="oEventArgs"></param>
    private async Task EditionSelectedAsync(ItemTappedEventArgs oEventArgs)
    {
        if (oEventArgs.Item is CEdition oEdition)
        {
            m_ctrlEditionSelection.SelectedItem = null;

            // Content stays visible until the opening scale completes, so taps during that
            // animation are ignored.
            if (m_ctrlContent.IsVisible) return;

            await AnimatedEditionSelection(oEdition);
        }
    }

    /// <param name="oEdition"></param>
    private async Task AnimatedEditionSelection(CEdition oEdition)
    {
        m_ctrlContent.CancelAnimations();

        // Fades the edition's Opacity from 1 to 0 over 250 ms in 16 ms steps; the delay waits out
        // the fade before the fade back in.
        Microsoft.Maui.Controls.Animation anim1 = new Microsoft.Maui.Controls.Animation(v => oEdition.Opacity = v, 1, 0);
        anim1.Commit(this, "Anim1", 16, 250, Easing.CubicInOut, (oFinalValue, bCanceled) => { });

        await Task.Delay(250);

        Microsoft.Maui.Controls.Animation anim2 = new Microsoft.Maui.Controls.Animation(v => oEdition.Opacity = v, 0, 1);
        anim2.Commit(this, "Anim2", 16, 250, Easing.CubicInOut, (oFinalValue, bCanceled) => { });

        await Task.Delay(250);

        // The command runs only after the flash; if there is no command, the null-conditional
        // skips it and the content is still restored.
        ViewModel.EditionSelectedCommand?.Execute(oEdition.Id);

        m_ctrlContent.IsVisible = true;
        m_ctrlMenuIcon.RotateTo(0, 1000, Easing.CubicInOut);
        await m_ctrlContent.ScaleTo(1, 1000, Easing.CubicInOut);
        m_ctrlEditionSelection.IsVisible = false;


        AutomationProperties.SetName(m_ctrlMenuIcon, Strings.ChangeEditionAccessibilityLabel);
    }

    #endregion Methods

    #region Public

    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
        SubscribeToMessage<CRefreshCommandMessage>(OnRefreshCommand);
    }

    public override NewsAppViewMode? ViewMode
    {
        get
        {
            return NewsAppViewMode.EPaperMyIssues;
        }
    }

    /// <param name="dblWidth"></param>
    /// <param name="dblHeight"></param>
    protected override void OnSizeAllocated(double dblWidth, double dblHeight)
    {
        base.OnSizeAllocated(dblWidth, dblHeight);

        if (dblWidth > 0 && dblHeight > 0)
        {
            if (dblWidth != m_dblWidth || dblHeight != m_dblHeight)
            {
                m_dblWidth = dblWidth;
                m_dblHeight = dblHeight;


                // A width greater than the height counts as landscape, and a square counts as
                // portrait: 800×600 gives padding 0, 600×800 gives padding 20.
                if (dblWidth > dblHeight)
                {
                    ViewModel.IsLandscape = true;
                    m_ctrlIssueCarousel.Padding = new Thickness(0);
                }
                else
                {
                    ViewModel.IsLandscape = false;
                    m_ctrlIssueCarousel.Padding = new Thickness(20);
                }
            }
        }
    }

    #endregion Public
}
