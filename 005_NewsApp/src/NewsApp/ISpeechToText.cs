/*
 * Declares starting and stopping speech-to-text, with neither call returning a result.
 */
namespace NewsApp
{
    public interface ISpeechToText
{
    void StartSpeechToText();
    void StopSpeechToText();
}
}
