// Stand-in for Mono.Android's Android.Speech(.Tts): a text-to-speech engine with no audio: it initialises, "speaks" each utterance (start, then done, on the main queue) and reports IsSpeaking meanwhile.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Speech.Tts
{
    public enum OperationResult { Error = -1, Stopped = -2, Success = 0 }

    public enum QueueMode { Flush = 0, Add = 1 }

    public enum LanguageAvailableResult { Available = 0, CountryAvailable = 1, CountryVarAvailable = 2, MissingData = -1, NotSupported = -2 }

    public abstract partial class UtteranceProgressListener : Java.Lang.Object
    {
        public abstract void OnStart(string utteranceId);
        public abstract void OnDone(string utteranceId);
        public abstract void OnError(string utteranceId);
        public virtual void OnStop(string utteranceId, bool interrupted) { }
    }

    public partial class TextToSpeech : Java.Lang.Object
    {
        readonly Handler _handler = new Handler(Looper.MainLooper);
        UtteranceProgressListener _listener;
        int _generation;

        public TextToSpeech(Context context, IOnInitListener listener)
        {
            _handler.Post(() => listener?.OnInit(OperationResult.Success));
        }

        public bool IsSpeaking { get; private set; }
        public Java.Util.Locale Language { get; private set; } = Java.Util.Locale.Default;
        public float SpeechRate { get; private set; } = 1f;
        public float Pitch { get; private set; } = 1f;
        /// <summary>The texts spoken, in order.</summary>
        public IList<string> Spoken { get; } = new List<string>();

        public LanguageAvailableResult SetLanguage(Java.Util.Locale loc) { Language = loc; return LanguageAvailableResult.Available; }
        /// <summary>
        /// Every locale is reported Available here, and SetLanguage always accepts; Android answers
        /// MissingData or NotSupported for locales its engine lacks.
        /// </summary>
        public LanguageAvailableResult IsLanguageAvailable(Java.Util.Locale loc) => LanguageAvailableResult.Available;
        public OperationResult SetSpeechRate(float speechRate) { SpeechRate = speechRate; return OperationResult.Success; }
        public OperationResult SetPitch(float pitch) { Pitch = pitch; return OperationResult.Success; }
        public OperationResult SetOnUtteranceProgressListener(UtteranceProgressListener listener) { _listener = listener; return OperationResult.Success; }

        public OperationResult Speak(string text, QueueMode queueMode, IDictionary<string, string> @params)
        {
            string id = null;
            @params?.TryGetValue(Engine.KeyParamUtteranceId, out id);
            return Speak(text, queueMode, (Bundle)null, id);
        }

        public OperationResult Speak(string text, QueueMode queueMode, Bundle @params, string utteranceId)
        {
            if (queueMode == QueueMode.Flush) _generation++;
            var gen = _generation;
            IsSpeaking = true;
            Spoken.Add(text);
            // The utterance starts and finishes in one posted callback, with no audio and no
            // duration; Android's engine calls OnStart when sound begins and OnDone when it ends.
            _handler.Post(() =>
            {
                if (gen != _generation) return;
                _listener?.OnStart(utteranceId);
                IsSpeaking = false;
                _listener?.OnDone(utteranceId);
            });
            return OperationResult.Success;
        }

        public OperationResult Stop() { _generation++; IsSpeaking = false; return OperationResult.Success; }
        public void Shutdown() => Stop();

        public partial interface IOnInitListener
        {
            void OnInit(OperationResult status);
        }

        public partial class Engine : Java.Lang.Object
        {
            public const string KeyParamUtteranceId = "utteranceId";
            public const string KeyParamStream = "streamType";
        }
    }
}
