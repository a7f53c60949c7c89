using System;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// A grid that reports horizontal pans; the platform renderer detects them and calls the Raise
    /// methods (distances and velocities in dp).
    /// </summary>
    public class PanGrid : Grid
    {
        public event Action PanStarted = () => { };

        public event Action<float> PanProgress = d => { };

        public event Action<float> PanEnded = v => { };

        public void RaisePanStarted()
        {
            PanStarted();
        }

        public void RaisePanProgress(float distance)
        {
            PanProgress(distance);
        }

        public void RaisePanEnded(float velocity)
        {
            PanEnded(velocity);
        }
    }
}
