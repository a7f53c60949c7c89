namespace NewsApp
{
    /// <summary>
    /// Sender type of the speech results sent under "STT" through MessagingCenter.
    /// </summary>
    public interface IMessageSender
    {
    }
}
