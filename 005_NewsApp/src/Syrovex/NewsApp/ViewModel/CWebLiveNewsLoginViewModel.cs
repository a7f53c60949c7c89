/*
 * Hosts a web login page and relays its result. The login command hands the posted field
 * dictionary to the callback supplied in the navigation data. The page closes itself when a login
 * success or failure message arrives, and it sends a CLoginViewClosedMessage whenever it
 * disappears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Util;
using Microsoft.Maui.Dispatching;

namespace Syrovex.NewsApp.ViewModel;

public class CWebLiveNewsLoginViewModel : CMvvmBaseViewModel<CWebLiveNewsLoginViewModelData>
{
    private string m_strUrl = string.Empty;
    private Action<Dictionary<string, string>>? m_dOnAuthDataRecieved;

    public CWebLiveNewsLoginViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    public string Url
    {
        get => m_strUrl;
        set => SetProperty(ref m_strUrl, value);
    }

    public ICommand LoginCommand => new Command(oParam =>
    {
        if (oParam is Dictionary<string, string> dctRequestBody)
            m_dOnAuthDataRecieved?.Invoke(dctRequestBody);
    }, _ => true);

    /// <summary>
    /// On success the busy state is shown and the page is popped after a two-second timer.
    /// Returning false from the timer callback stops the timer from repeating. If there is no
    /// current application dispatcher, no timer starts and the page stays open.
    /// </summary>
    private void OnLoginSucceeded(CLoginSucceededMessage oMsg)
    {
        Wait = true;
        var dispatcher = Microsoft.Maui.Controls.Application.Current?.Dispatcher;
        dispatcher?.StartTimer(TimeSpan.FromSeconds(2), () =>
        {
            CNewsApp.PopViewFromStack();
            return false;
        });        
    }

    /// <summary>
    /// On failure the page is popped at once, with no delay and no busy state.
    /// </summary>
    private void OnLoginFailed(CLoginFailedMessage oMsg)
    {
        CNewsApp.PopViewFromStack();
    }

    public override void Initialize(CWebLiveNewsLoginViewModelData oViewModelData)
    {
        Url = oViewModelData.LoginUrl;
        m_dOnAuthDataRecieved = oViewModelData.OnAuthDataRecieved;
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }

    public override void OnDisappearing()
    {
        base.OnDisappearing();
        CNewsTool.SendMessage(new CLoginViewClosedMessage());
    }

    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
        SubscribeToMessage<CLoginSucceededMessage>(OnLoginSucceeded);
        SubscribeToMessage<CLoginFailedMessage>(OnLoginFailed);
    }
}
