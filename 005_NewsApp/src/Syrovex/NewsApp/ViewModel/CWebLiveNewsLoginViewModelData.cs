/*
 * Navigation data for the login page: the address to load, and the callback that receives the
 * authentication fields the page posts.
 */
using System;
using System.Collections.Generic;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

public class CWebLiveNewsLoginViewModelData : IViewModelBaseData
{
    public CWebLiveNewsLoginViewModelData(string strLoginUrl, Action<Dictionary<string, string>> dOnAuthDataRecieved)
    {
        LoginUrl = strLoginUrl;
        OnAuthDataRecieved = dOnAuthDataRecieved;
    }

    public string LoginUrl { get; private set; }
    public Action<Dictionary<string, string>> OnAuthDataRecieved { get; private set; }
}
