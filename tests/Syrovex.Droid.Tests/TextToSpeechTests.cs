using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Util;
using Xunit;

namespace Syrovex.Droid.Tests
{
    public class TextToSpeechTests
    {
        /// <summary>
        /// Reading a text aloud goes through Android's speech engine line by line (blank lines are not spoken) and reports
        /// the end once, after the last line.
        /// </summary>
        [Fact]
        public void ATextIsReadLineByLineAndItsEndIsReportedOnce()
        {
            DroidHost.Start();
            ITextToSpeech oEngine = DependencyService.Get<ITextToSpeech>();
            int nStarted = 0;
            int nDone = 0;
            oEngine.OnSpeakStarted += (_, _) => nStarted++;

            CTextToSpeech.Speak("First line\r\n\r\n   Second line  \nThird line", SpeechRate.Slow, () => nDone++);

            Assert.True(CTextToSpeech.IsRunning());
            Assert.True(DroidHost.RunUntil(() => nDone > 0));
            DroidHost.RunUntil(() => false, 0.3);
            Assert.Equal((3, 1), (nStarted, nDone));
            Assert.False(CTextToSpeech.IsRunning());
        }
    }
}
