namespace NewsApp
{
    /// <summary>
    /// Keeps the customer's login (and one extra property) in the platform's secure store.
    /// </summary>
    public interface ILoginStoreService
    {
        void SaveLogin(string userName, string password);

        string GetUserName();

        string GetPassword();

        bool LoginExists();

        bool DeleteAccount();

        string GetProperty();
    }
}
