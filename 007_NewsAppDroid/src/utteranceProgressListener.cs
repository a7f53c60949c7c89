/*
 * Receives text-to-speech progress callbacks, logs each one to the console and, when an utterance
 * finishes, passes its id to the renderer so it can reset the play button image.
 */
using System;
using Android.Speech.Tts;
using NewsApp;
using NewsApp.Droid;

namespace NewsApp.Droid
{
    public class utteranceProgressListener : UtteranceProgressListener
    {
        private ArticleViewRenderer _renderer;

        public utteranceProgressListener(ArticleViewRenderer renderer)
        {
            _renderer = renderer;
        }

        public override void OnStart(string utteranceId)
        {
            Console.WriteLine("OnStart called");
        }

        public override void OnError(string utteranceId)
        {
            Console.WriteLine("OnError called");
        }

        public override void OnDone(string utteranceId)
        {
            Console.WriteLine("OnDone called");
            // Only completion updates the renderer; start and error are only logged.
            _renderer.setTextToSpeechButtonPlayImage(utteranceId);
        }
    }
}
