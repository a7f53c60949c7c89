/*
 * Speaks text through Android's TextToSpeech engine and creates the engine on the first request.
 * The engine starts up asynchronously, so the first Speak only stores the text and language, and
 * OnInit speaks them once the engine reports success. Later calls speak at once. initSpeaker
 * stores a progress listener that is attached only in OnInit, so it takes effect only if set
 * before the engine finishes starting. Shutdown releases the engine and clears it, so the next
 * call builds a new one.
 */
using Android.Speech.Tts;
using Java.Util;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

[assembly: Dependency(typeof(TextToSpeechImplementation))]

public class TextToSpeechImplementation : Java.Lang.Object, TextToSpeech.IOnInitListener, NewsApp.ITextToSpeech {
    private TextToSpeech speaker;
    /// <summary>
    /// The pending text and language, which OnInit reads when the engine is ready.
    /// </summary>
    private string toSpeak;
    private Java.Util.Locale _lang;
    private UtteranceProgressListener _listener;

    public TextToSpeechImplementation() {

    }

    public void Speak(string text, Java.Util.Locale lang, string utteranceId) {
        var ctx = Forms.Context; // useful for many Android SDK features
        toSpeak = text;
        _lang = lang;
        if (speaker == null) {
            speaker = new TextToSpeech(ctx, this);
        } else {
            var utteranceParams = new Dictionary<string, string>();
            utteranceParams.Add(TextToSpeech.Engine.KeyParamUtteranceId, utteranceId);
            speaker.SetLanguage(_lang);
            // Flush drops any utterance that is still queued or playing before this one starts.
            speaker.Speak(toSpeak, QueueMode.Flush, utteranceParams);
        }
    }

    /// <summary>
    /// The shared pages' call: the text in the device's language.
    /// </summary>
    public void Speak(string text) {
        Speak(text, Java.Util.Locale.Default, "ThisUtterance");
    }

    public void initSpeaker(UtteranceProgressListener listener) {
        var ctx = Forms.Context; // useful for many Android SDK features
        _listener = listener;
        if (speaker == null) {
            speaker = new TextToSpeech(ctx, this);
        }
    }

    public bool IsSpeaking() {
        if(speaker == null) {
            return false;
        }
        return speaker.IsSpeaking;
    }
    public void Stop() {
        if (speaker != null) {
			speaker.Stop();
        }
    }
    public void Shutdown() {
        if (speaker != null) {
            speaker.Shutdown();
            speaker = null;
        }
    }

    public void OnInit(OperationResult status) {
        // If the engine fails to start, nothing is spoken and no listener is attached.
        if (status.Equals(OperationResult.Success)) {

            var utteranceParams = new Dictionary<string, string>();
            utteranceParams.Add(TextToSpeech.Engine.KeyParamUtteranceId, "ThisUtterance");
            speaker.SetLanguage(_lang);
            speaker.Speak(toSpeak, QueueMode.Flush, utteranceParams);
            speaker.SetOnUtteranceProgressListener(_listener);
        }
    }
}
