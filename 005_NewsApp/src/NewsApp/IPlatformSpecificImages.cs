/*
 * Gives the platform's start-screen image as a string.
 */
namespace NewsApp
{
    public interface IPlatformSpecificImages
    {
        string StartScreen { get; }
    }
}
