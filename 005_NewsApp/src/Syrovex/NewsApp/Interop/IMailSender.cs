namespace Syrovex.NewsApp.Interop
{
    /// <summary>
    /// Each platform implements this; the four fields are plain strings handed to the built-in mail
    /// app.
    /// </summary>
    public interface IMailSender
    {
        /// <summary>
        ///   Opens the build-in mail application and sends a mail with the attribute values
        /// </summary>
        void Send(string strTo, string strCc, string strSubject, string strBody);
    }
}
