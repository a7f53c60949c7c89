/*
 * Declares speaking a given text aloud and stopping speech that is already underway.
 */
namespace NewsApp
{
    public interface ITextToSpeech
    {
        void Speak(string text);
        void Stop();
    }
}
