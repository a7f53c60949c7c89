// Stand-in for Plugin.CurrentActivity: CrossCurrentActivity.Current.Activity is the top activity of the Android stand-in, else the one last set.
using System.Linq;
using Android.App;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        static readonly CurrentActivityImplementation s_oCurrent = new CurrentActivityImplementation();

        public static ICurrentActivity Current => s_oCurrent;
    }

    class CurrentActivityImplementation : ICurrentActivity
    {
        Activity m_oActivity;

        public Activity Activity
        {
            get
            {
                // Unlike the plugin, which tracks activities through lifecycle callbacks, this
                // reads ActivityHost's list first.
                Activity oTop = ActivityHost.Activities.LastOrDefault(a => !a.IsFinishing);
                return oTop ?? (m_oActivity != null && !m_oActivity.IsFinishing ? m_oActivity : null);
            }
            set => m_oActivity = value;
        }
    }
}
