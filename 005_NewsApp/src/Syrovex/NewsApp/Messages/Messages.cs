using System;
using System.Collections.Generic;

namespace Syrovex.NewsApp.Messages
{
    /// <summary>
    /// Base of the app's messages; Info names the message unless a message says more.
    /// </summary>
    public abstract class CBaseMessage : INewsAppMessage
    {
        public virtual string Info => GetType().Name;
    }

    /// <summary>
    /// A button of an in-page alert: its caption and what it does (the alert's data is passed on).
    /// </summary>
    public class CAlertButton
    {
        public CAlertButton(string strCaption, Action<object> fnAction = null)
        {
            Caption = strCaption;
            Action = fnAction;
        }

        public string Caption { get; }
        public Action<object> Action { get; }
    }

    public class CDisplayAlertMessage : CBaseMessage
    {
        public CDisplayAlertMessage(string strTitle, string strMessage, string strButton)
            : this(strTitle, strMessage, new CAlertButton(strButton))
        {
        }

        public CDisplayAlertMessage(string strTitle, string strMessage, params CAlertButton[] arrButtons)
        {
            Title = strTitle;
            Message = strMessage;
            Buttons = new List<CAlertButton>(arrButtons ?? Array.Empty<CAlertButton>());
        }

        public string Title { get; }
        public string Message { get; }
        public List<CAlertButton> Buttons { get; }
        public override string Info => $"{Title}: {Message}";
    }

    public class CLoginSucceededMessage : CBaseMessage
    {
        public CLoginSucceededMessage(string strAccessToken, string strIdToken)
        {
            AccessToken = strAccessToken;
            IdToken = strIdToken;
        }

        public string AccessToken { get; }
        public string IdToken { get; }
    }

    public class CLoginFailedMessage : CBaseMessage
    {
        public CLoginFailedMessage(string strReason)
        {
            Reason = strReason;
        }

        public string Reason { get; }
        public override string Info => Reason;
    }

    public class CNetworkConnectivityChangedMessage : CBaseMessage
    {
        public CNetworkConnectivityChangedMessage(bool bIsOnline)
        {
            IsOnline = bIsOnline;
        }

        public bool IsOnline { get; }
    }

    public class CTrackingPermissionChangedMessage : CBaseMessage
    {
    }

    /// <summary>
    /// A view shows, hides or changes the toolbar's view-specific button.
    /// </summary>
    public class CViewSpecificButtonChangedMessage : CBaseMessage
    {
        public CViewSpecificButtonChangedMessage(bool bVisible, string strAccessibilityLabel, string strIcon)
        {
            Visible = bVisible;
            AccessibilityLabel = strAccessibilityLabel;
            Icon = strIcon;
        }

        public bool Visible { get; }
        public string AccessibilityLabel { get; }
        public string Icon { get; }
    }

    public class CRefreshCommandMessage : CBaseMessage
    {
    }

    /// <summary>
    /// The device's back button; MoveAppToBackgroundAction is what to do when no view is left to pop.
    /// </summary>
    public class CBackPressedMessage : CBaseMessage
    {
        public Action MoveAppToBackgroundAction { get; set; }
    }

    public class CEPaperPageUpdateMessage : CBaseMessage
    {
        public CEPaperPageUpdateMessage(int nPageNo)
        {
            PageNo = nPageNo;
        }

        public int PageNo { get; }
    }

    public class CResetWebViewUrlMessage : CBaseMessage
    {
    }

    public class CLoginViewClosedMessage : CBaseMessage
    {
    }
}
