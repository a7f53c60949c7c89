// Stand-in for Android's speech recognition (Android.Speech): no microphone or recognition service here, so each
// listening session ends at once with SpeechRecognizerError.NoMatch, as a device that heard nothing would answer.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Speech
{
    public enum SpeechRecognizerError
    {
        NetworkTimeout = 1, Network = 2, Audio = 3, Server = 4, Client = 5, SpeechTimeout = 6, NoMatch = 7, RecognizerBusy = 8, InsufficientPermissions = 9
    }

    public interface IRecognitionListener : Android.Runtime.IJavaObject
    {
        void OnBeginningOfSpeech();
        void OnBufferReceived(byte[] buffer);
        void OnEndOfSpeech();
        void OnError(SpeechRecognizerError error);
        void OnEvent(int eventType, Bundle @params);
        void OnPartialResults(Bundle partialResults);
        void OnReadyForSpeech(Bundle @params);
        void OnResults(Bundle results);
        void OnRmsChanged(float rmsdB);
    }

    public static class RecognizerIntent
    {
        public const string ActionRecognizeSpeech = "android.speech.action.RECOGNIZE_SPEECH";
        public const string ExtraLanguageModel = "android.speech.extra.LANGUAGE_MODEL";
        public const string LanguageModelFreeForm = "free_form";
    }

    public partial class SpeechRecognizer : Java.Lang.Object
    {
        public const string ResultsRecognition = "results_recognition";

        IRecognitionListener _listener;

        SpeechRecognizer() { }

        public static SpeechRecognizer CreateSpeechRecognizer(Context context) => new SpeechRecognizer();

        public void SetRecognitionListener(IRecognitionListener listener) => _listener = listener;

        public void StartListening(Intent recognizerIntent)
        {
            // Both callbacks run synchronously inside this call and the session always ends with
            // NoMatch; Android delivers them later on the main thread, after real recognition.
            _listener?.OnReadyForSpeech(new Bundle());
            _listener?.OnError(SpeechRecognizerError.NoMatch);
        }

        public void StopListening() { }
    }
}

namespace Android.OS
{
    public partial class Bundle
    {
        public IList<string> GetStringArrayList(string key) => _values.TryGetValue(key, out var value) ? value as IList<string> : null;
    }
}
