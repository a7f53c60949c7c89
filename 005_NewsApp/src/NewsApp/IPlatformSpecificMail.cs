/*
 * Opens the platform mail composer with a recipient and subject.
 */
namespace NewsApp
{
    public interface IPlatformSpecificMail
    {
        void ShowMailPage(string to, string subject);
    }
}
