using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Syrovex.NewsApp.Api;

namespace Syrovex.NewsApp.Model
{
    /// <summary>
    /// Durations of the steps of an e-paper update or download, by step name, for the debug log.
    /// </summary>
    public class CEPaperTimeMeasurement
    {
        private readonly Stopwatch m_oStopwatch = Stopwatch.StartNew();
        private readonly Dictionary<string, long> m_oStarted = new();
        private readonly Dictionary<string, long> m_oDurations = new();

        public void Start(string strStep)
        {
            lock (m_oStopwatch)
                m_oStarted[strStep] = m_oStopwatch.ElapsedMilliseconds;
        }

        public void Stop(string strStep)
        {
            lock (m_oStopwatch)
            {
                if (m_oStarted.Remove(strStep, out long nStart))
                    m_oDurations[strStep] = m_oStopwatch.ElapsedMilliseconds - nStart;
            }
        }

        public long GetDuration(string strStep)
        {
            lock (m_oStopwatch)
                return m_oDurations.TryGetValue(strStep, out long nDuration) ? nDuration : -1;
        }

        public override string ToString()
        {
            lock (m_oStopwatch)
                return string.Join(Environment.NewLine, m_oDurations.Select(oEntry => $"{oEntry.Key}: {oEntry.Value} ms"));
        }
    }

    /// <summary>
    /// The state of an issue's download: pages loaded of all, and its end.
    /// </summary>
    public class CPageDownloadNotifier
    {
        private int m_nLoadedPages;

        public CPageDownloadNotifier(CIssue oIssue, int nPageCount)
        {
            Issue = oIssue;
            PageCount = nPageCount;
        }

        public CIssue Issue { get; }
        public int PageCount { get; internal set; }
        public int LoadedPages => m_nLoadedPages;
        public bool Finished => Completion.Task.IsCompleted;

        /// <summary>
        /// Completes with the number of pages loaded.
        /// </summary>
        public TaskCompletionSource<int> Completion { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

        public event Action<CPage, int, int> PageLoaded;

        internal void OnPageLoaded(CPage oPage)
        {
            int nLoaded = Interlocked.Increment(ref m_nLoadedPages);
            PageLoaded?.Invoke(oPage, nLoaded, PageCount);
        }

        internal void OnFinished() => Completion.TrySetResult(m_nLoadedPages);
    }

    /// <summary>
    /// The state of a supplement's download.
    /// </summary>
    public class CSupplementDownloadNotifier
    {
        public CSupplementDownloadNotifier(CIssue oIssue, ISupplement oSupplement)
        {
            Issue = oIssue;
            Supplement = oSupplement;
        }

        public CIssue Issue { get; }
        public ISupplement Supplement { get; }
        public bool Finished => Completion.Task.IsCompleted;

        /// <summary>
        /// Completes true when the supplement's PDF is stored.
        /// </summary>
        public TaskCompletionSource<bool> Completion { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);

        internal void OnFinished(bool bSucceeded) => Completion.TrySetResult(bSucceeded);
    }
}
