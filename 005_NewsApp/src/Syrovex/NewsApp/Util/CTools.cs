using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.Util
{
    /// <summary>
    /// Single-row models (settings, login, system times) read and written in one step.
    /// </summary>
    public static class CDataTool
    {
        /// <summary>
        /// Changes the model's one row (a new row when there is none) and saves it.
        /// </summary>
        public static void UpdateOnlyModel<TModel>(Action<TModel> fnUpdate) where TModel : CBaseModel, new()
        {
            if (!CNewsTool.GetService(out IDataService oDataService))
                return;
            TModel oModel = oDataService.LoadFirst<TModel>() ?? new TModel();
            fnUpdate(oModel);
            oDataService.Save(oModel);
        }

        public static bool GetAccountsPermissionAsked() => GetSettings()?.AccountsPermissionAsked ?? false;

        public static void SetAccountsPermissionAsked() => UpdateOnlyModel<CSettings>(oSettings => oSettings.AccountsPermissionAsked = true);

        public static string GetSystemUser() => GetSettings()?.SystemUser ?? string.Empty;

        public static void SetSystemUser(string strSystemUser) => UpdateOnlyModel<CSettings>(oSettings => oSettings.SystemUser = strSystemUser);

        private static CSettings GetSettings() => CNewsTool.GetService(out IDataService oDataService) ? oDataService.LoadFirst<CSettings>() : null;
    }

    /// <summary>
    /// REST calls that several screens make.
    /// </summary>
    public static class CRestTool
    {
        /// <summary>
        /// Asks the controller for a web story's portal address; the callback gets it.
        /// </summary>
        public static void GetWebStoryPortalUrl(string strStoryGuid, Action<string> fnOnUrl)
        {
            if (!CNewsTool.GetService(out IRestService oRestService))
                return;
            CNewsTool.GetService(out ILoginService oLoginService);
            oRestService.Request<string>(oLoginService, CNewsApp.GetControllerUrl(), true, RequestAction.LiveNewsStoryUrl,
                fnOnUrl, null, strError => CNewsTool.WriteLine(strError, false, nameof(GetWebStoryPortalUrl)),
                new CRequestParam("strStoryGuid", strStoryGuid)).LogExceptions();
        }

        /// <summary>
        /// Tells the controller that the user took a story off the watch list (sent when online).
        /// </summary>
        public static void RemoveFromWatchList(FDLogType eStoryLogType, int kStoryId)
        {
            if (!CNewsTool.GetService(out IRequestService oRequestService))
                return;
            string strUserGuid = CNewsTool.GetService(out IDataService oDataService) ? oDataService.LoadFirst<CLogin>()?.UserGuid ?? string.Empty : string.Empty;
            oRequestService.Request(CNewsApp.GetControllerUrl(), RequestAction.RemoveFromWatchList,
                new CRequestParam("strUserGuid", strUserGuid), new CRequestParam("eStoryLogType", eStoryLogType.ToString()), new CRequestParam("kStoryId", kStoryId.ToString()));
        }
    }

    public static class CHtmlTool
    {
        /// <summary>
        /// The readable text of a page's story: the content of the first &lt;rootTag&gt; whose class
        /// list has rootClass, without markup, scripts and styles, with entities decoded and white
        /// space collapsed. Empty when the page has no such element.
        /// </summary>
        public static string GetStoryText(string strHtml, string strRootTag, string strRootClass)
        {
            if (string.IsNullOrEmpty(strHtml) || string.IsNullOrEmpty(strRootTag))
                return string.Empty;

            string strTag = Regex.Escape(strRootTag);
            Regex oOpen = new Regex($@"<{strTag}\b[^>]*>", RegexOptions.IgnoreCase);
            Regex oClass = new Regex($@"\bclass\s*=\s*([""'])(?:[^""']*\s)?{Regex.Escape(strRootClass ?? string.Empty)}(?:\s[^""']*)?\1", RegexOptions.IgnoreCase);
            Match oStart = oOpen.Match(strHtml);
            while (oStart.Success && !string.IsNullOrEmpty(strRootClass) && !oClass.IsMatch(oStart.Value))
                oStart = oStart.NextMatch();
            if (!oStart.Success)
                return string.Empty;

            // The matching end tag: same-named elements inside open and close in pairs.
            Regex oTags = new Regex($@"<(/?){strTag}\b[^>]*>", RegexOptions.IgnoreCase);
            int nDepth = 0;
            int nEnd = strHtml.Length;
            for (Match oTag = oTags.Match(strHtml, oStart.Index); oTag.Success; oTag = oTag.NextMatch())
            {
                nDepth += oTag.Groups[1].Value == "/" ? -1 : 1;
                if (nDepth == 0)
                {
                    nEnd = oTag.Index;
                    break;
                }
            }

            string strContent = strHtml.Substring(oStart.Index + oStart.Length, nEnd - oStart.Index - oStart.Length);
            strContent = Regex.Replace(strContent, @"<(script|style)\b[^>]*>.*?</\1\s*>", " ", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            strContent = Regex.Replace(strContent, @"<[^>]+>", " ");
            strContent = WebUtility.HtmlDecode(strContent);
            return Regex.Replace(strContent, @"\s+", " ").Trim();
        }
    }

    /// <summary>
    /// Reads text aloud through the platform's ITextToSpeech, one text at a time.
    /// </summary>
    public static class CTextToSpeech
    {
        private static bool s_bRunning;
        private static Action s_fnOnDone;

        public static bool IsRunning() => s_bRunning;

        /// <summary>
        /// onDone runs when the text is read or reading is stopped; without a platform speech
        /// engine it runs at once.
        /// </summary>
        public static void Speak(string strText, SpeechRate eSpeechRate, Action fnOnDone)
        {
            ITextToSpeech oTextToSpeech = DependencyService.Get<ITextToSpeech>();
            if (oTextToSpeech == null)
            {
                fnOnDone?.Invoke();
                return;
            }

            oTextToSpeech.OnSpeakEnded -= OnSpeakEnded;
            oTextToSpeech.OnSpeakEnded += OnSpeakEnded;
            s_fnOnDone = fnOnDone;
            s_bRunning = true;
            oTextToSpeech.Speak(strText, eSpeechRate);
        }

        public static void Stop()
        {
            DependencyService.Get<ITextToSpeech>()?.Stop();
            OnSpeakEnded(null, EventArgs.Empty);
        }

        private static void OnSpeakEnded(object oSender, EventArgs oArgs)
        {
            s_bRunning = false;
            Action fnOnDone = s_fnOnDone;
            s_fnOnDone = null;
            fnOnDone?.Invoke();
        }
    }

    public static class CTrackingPermissionTool
    {
        /// <summary>
        /// Whether the user allowed tracking; no platform permission service means not granted.
        /// </summary>
        public static bool IsTrackingPermissionGranted()
        {
            return DependencyService.Get<ITrackingPermission>()?.TrackingPermissionStatus == TrackingPermissionStatus.Granted;
        }
    }

    public static class CFileTool
    {
        public static string ReadAllText(string strPath) => File.ReadAllText(strPath);

        /// <summary>
        /// A folder of the app's personal data (created when missing).
        /// </summary>
        public static string GetFullPersonalFolderPath(string strFolder)
        {
            string strPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), strFolder ?? string.Empty);
            Directory.CreateDirectory(strPath);
            return strPath;
        }
    }
}
