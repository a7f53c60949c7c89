namespace NewsApp
{
    /// <summary>
    /// The dealer chat of the platform.
    /// </summary>
    public interface IChatServices
    {
        void updateUserWithAttributes();
    }
}
