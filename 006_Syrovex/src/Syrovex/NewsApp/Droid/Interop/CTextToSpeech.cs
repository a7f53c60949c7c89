/*
 * Reads text aloud with Android's TextToSpeech engine and raises events when speech starts and
 * when a whole text has finished. The first Speak creates the engine. Its setup completes later in
 * OnInit, which attaches the progress listener and speaks the text stored in m_strToSpeak. Later
 * calls reuse the engine and speak at once. Each non-blank line is queued as its own utterance,
 * and m_nSpeakCount counts down as utterances finish or fail, so OnSpeakEnded fires after the last
 * one.
 */
#region Using Directives

using Android.Runtime;
using Android.Speech.Tts;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.Util;

using System;
using System.Linq;
using System.Text.RegularExpressions;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    /// <summary>
    /// CTextToSpeech
    /// </summary>
    // see: https://github.com/xamarin/Essentials/blob/8f65af875beab07d2b72d0b31b7d7d4ce012c824/Xamarin.Essentials/TextToSpeech/TextToSpeech.android.cs
    public class CTextToSpeech : Java.Lang.Object, ITextToSpeech, TextToSpeech.IOnInitListener
    {
        /// <summary>
        /// Both events start with empty handlers, so raising them never meets a null delegate.
        /// </summary>
        public event EventHandler<EventArgs> OnSpeakEnded = delegate { };
        public event EventHandler<EventArgs> OnSpeakStarted = delegate { };

        private TextToSpeech m_oTextToSpeech;
        private string m_strToSpeak;
        /// <summary>
        /// Number of queued lines that have not yet finished or failed; each new text and each Stop
        /// reset it.
        /// </summary>
        private int m_nSpeakCount;
        private float m_dblSpeechRate = 1f; // set speech rate to 1 to prevent Android from returning wrong values. See https://stackoverflow.com/questions/41637047/tts-setspeechrate-value-changed-from-1-8-to-18-0

        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="status"></param>
        public void OnInit([GeneratedEnum] OperationResult status)
        {
            // On any other status the listener is not attached and the pending text is not spoken.
            // Because the engine object already exists, later Speak calls go straight to the
            // private Speak.
            if (status.Equals(Android.Speech.Tts.OperationResult.Success))
            {
                m_oTextToSpeech.SetOnUtteranceProgressListener(new CNewsAppUtteranceProgressListener(() => OnSpeakStarted?.Invoke(this, null),
                                                                                                        OnSpeakDone));
                Speak();
            }
        }

        /// <summary>
        /// Speak
        /// </summary>
        public void Speak(string strText, SpeechRate eSpeechRate, bool bEnqueue = false)
        {
            // Blank or whitespace-only text is ignored and leaves any current speech running.
            if (!string.IsNullOrWhiteSpace(strText))
            {
                m_strToSpeak = strText;
                m_dblSpeechRate = GetSpeechRate(eSpeechRate);
                try
                {
                    // Text and rate are stored first because a new engine only speaks once OnInit
                    // runs.
                    if (m_oTextToSpeech == null)
                    {
                        m_oTextToSpeech = new TextToSpeech(Android.App.Application.Context, this);
                    }
                    else
                    {
                        Speak();
                    }
                }
                catch (Exception ex)
                {
                    CNewsTool.WriteLine(ex.Message, methodName: nameof(Speak));
                }
            }
        }

        /// <summary>
        /// Speak
        /// </summary>
        private void Speak()
        {
            // All lines share one utterance id taken from this object's hash code. The listener
            // ignores the id, because progress is tracked by counting.
            string strUtteranceId = this.GetHashCode().ToString() ?? "";

            m_oTextToSpeech?.SetSpeechRate(m_dblSpeechRate);

            // Lines "Hello", an empty line and " World " yield "Hello" and "World": two utterances
            // and a count of 2.
            System.Collections.Generic.List<string> oSentences = Regex.Split(m_strToSpeak, "\r\n|\r|\n")
                                                                        .Where(p => !string.IsNullOrWhiteSpace(p))
                                                                        .Select(p => p.Trim())
                                                                        .ToList();
            m_nSpeakCount = oSentences.Count();

            // The first line flushes whatever the engine is still saying, and the other lines are
            // added behind it.
            QueueMode eQueueMode = QueueMode.Flush;
            foreach (string strSentence in oSentences)
            {
                m_oTextToSpeech?.Speak(strSentence, eQueueMode, null, strUtteranceId);
                eQueueMode = QueueMode.Add;
            }
        }

        private float GetSpeechRate(SpeechRate eSpeechRate)
        {
            // Rates are multiples of normal speed; for example Slow gives 0.75, and any value not
            // listed falls back to 1.
            float nRate = 1;
            switch (eSpeechRate)
            {
                case SpeechRate.VeryFast:
                    nRate = 2;
                    break;
                case SpeechRate.Fast:
                    nRate = 1.5f;
                    break;
                case SpeechRate.Medium:
                    nRate = 1;
                    break;
                case SpeechRate.Slow:
                    nRate = 0.75f;
                    break;
                case SpeechRate.VerySlow:
                    nRate = 0.5f;
                    break;
            }
            return nRate;
        }

        private void OnSpeakDone()
        {
            m_nSpeakCount--;
            // The count is clamped at zero, so a finish or error callback that arrives when it is
            // already zero, for example after Stop, also raises OnSpeakEnded.
            if (m_nSpeakCount <= 0)
            {
                m_nSpeakCount = 0;
                OnSpeakEnded?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Stop
        /// </summary>
        public void Stop()
        {
            // Stop does not raise OnSpeakEnded itself; it only halts the engine and resets the
            // count.
            if (m_oTextToSpeech != null && m_oTextToSpeech.IsSpeaking)
            {
                m_oTextToSpeech.Stop();
            }
            m_nSpeakCount = 0;
        }

        public bool IsSpeechPlayerVoiceSupported()
        {
            return false;
        }

        /// <summary>
        /// Logs the languages the speech engine offers; before the first Speak there is no engine and nothing is logged.
        /// </summary>
        public void TraceSpeechPlayerVoices()
        {
            if (m_oTextToSpeech == null)
            {
                return;
            }

            foreach (Java.Util.Locale oLocale in Java.Util.Locale.GetAvailableLocales())
            {
                // Results at or above Available also include country and variant matches, so all
                // of those locales are logged.
                if (m_oTextToSpeech.IsLanguageAvailable(oLocale) >= LanguageAvailableResult.Available)
                {
                    CNewsTool.WriteLine(oLocale.ToString(), methodName: nameof(TraceSpeechPlayerVoices));
                }
            }
        }

        /// <summary>
        /// CNewsAppUtteranceProgressListener
        /// </summary>
        private class CNewsAppUtteranceProgressListener : UtteranceProgressListener
        {
            private Action m_OnSpeakStarted;
            private Action m_OnSpeakEnded;

            public CNewsAppUtteranceProgressListener(Action oOnSpeakStarted, Action oOnSpeakEnded)
            {
                m_OnSpeakStarted = oOnSpeakStarted;
                m_OnSpeakEnded = oOnSpeakEnded;
            }

            /// <summary>
            /// Errors are reported the same way as completion, so a failed line still counts down
            /// toward OnSpeakEnded.
            /// </summary>
            public override void OnDone(string strUtteranceId)
            {
                m_OnSpeakEnded?.Invoke();
            }

            public override void OnError(string strUtteranceId)
            {
                m_OnSpeakEnded?.Invoke();
            }

            /// <summary>
            /// Fires for every line, so OnSpeakStarted is raised once per utterance, not once per
            /// text.
            /// </summary>
            public override void OnStart(string strUtteranceId)
            {
                m_OnSpeakStarted?.Invoke();
            }
        }
    }
}
