// Stand-in for BranchXamarinSDK: no Branch service here; Init reports a session that carries no link data (as a launch without a Branch link does).
using System.Collections.Generic;

namespace BranchXamarinSDK
{
    public partial interface IBranchSessionInterface
    {
        void InitSessionComplete(Dictionary<string, object> data);
        void SessionRequestError(BranchError error);
    }

    public partial class BranchError
    {
        public BranchError(string message, int code) { ErrorMessage = message; ErrorCode = code; }
        public string ErrorMessage { get; }
        public int ErrorCode { get; }
        public override string ToString() => $"{ErrorCode}: {ErrorMessage}";
    }

    public partial class Branch
    {
        public static bool Debug { get; set; }
        public static Branch GetInstance() => new Branch();
    }

    public static partial class BranchAndroid
    {
        public static void Init(Android.Content.Context context, string branchKey, IBranchSessionInterface callback)
        {
            new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => callback?.InitSessionComplete(new Dictionary<string, object> { ["+clicked_branch_link"] = false, ["+is_first_session"] = false }));
        }
    }
}
