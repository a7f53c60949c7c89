using System;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Interop
{
    /// <summary>
    /// bEnqueue defaults to false, so a plain Speak call passes false. Start and end of speech are
    /// reported through the two events, not return values.
    /// </summary>
    public interface ITextToSpeech
    {
        /// <summary>
        ///   Utters the specified string.
        /// </summary>
        void Speak(string strText, SpeechRate eSpeechRate, bool bEnqueue = false);
        /// <summary>
        ///   Stops any pending or current speaker player task.
        /// </summary>
        void Stop();
        /// <summary>
        ///   Is the current system language supported by the speech player?
        /// </summary>
        bool IsSpeechPlayerVoiceSupported();
        /// <summary>
        ///    Alle verfügbaren Sprachen loggen
        /// </summary>
        void TraceSpeechPlayerVoices();
        event EventHandler<EventArgs> OnSpeakEnded;
        event EventHandler<EventArgs> OnSpeakStarted;
    }
}
