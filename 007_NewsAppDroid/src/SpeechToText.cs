/*
 * Starts and stops Android speech recognition and passes what it hears on through MessagingCenter.
 * The first match of a result goes out as "STT". Both the result path and the error path then send
 * "Final", so a listener learns that the session ended either way. One recognizer is created and
 * reused, and every other listener callback is ignored.
 */
using Android.OS;
using Android.Speech;
using NewsApp.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(SpeechToText))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Speech input through Android's SpeechRecognizer: the best match is sent as "STT", and "Final"
    /// tells the page that recognition has ended.
    /// </summary>
    public class SpeechToText : Java.Lang.Object, ISpeechToText, IRecognitionListener
    {
        SpeechRecognizer _recognizer;

        public void StartSpeechToText()
        {
            // The recognizer is created on the first start only. Later starts reuse it and
            // register this listener again.
            _recognizer = _recognizer ?? SpeechRecognizer.CreateSpeechRecognizer(Forms.Context);
            _recognizer.SetRecognitionListener(this);
            var intent = new Android.Content.Intent(RecognizerIntent.ActionRecognizeSpeech);
            intent.PutExtra(RecognizerIntent.ExtraLanguageModel, RecognizerIntent.LanguageModelFreeForm);
            _recognizer.StartListening(intent);
        }

        public void StopSpeechToText()
        {
            _recognizer?.StopListening();
        }

        public void OnResults(Bundle results)
        {
            var matches = results.GetStringArrayList(SpeechRecognizer.ResultsRecognition);
            if (matches != null && matches.Count > 0)
            {
                MessagingCenter.Send<ISpeechToText, string>(this, "STT", matches[0]);
            }
            // This is sent even when there are no matches, so the page can leave its listening
            // state.
            MessagingCenter.Send<ISpeechToText>(this, "Final");
        }

        public void OnError(SpeechRecognizerError error)
        {
            MessagingCenter.Send<ISpeechToText>(this, "Final");
        }

        public void OnBeginningOfSpeech() { }
        public void OnBufferReceived(byte[] buffer) { }
        public void OnEndOfSpeech() { }
        public void OnEvent(int eventType, Bundle @params) { }
        public void OnPartialResults(Bundle partialResults) { }
        public void OnReadyForSpeech(Bundle @params) { }
        public void OnRmsChanged(float rmsdB) { }
    }
}
