/*
 * Handles login, logout, session checks and an async token refresh that returns CLogin; Logout and
 * CheckSessionAlive receive the REST and data services to use.
 */
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.Services
{
    public interface ILoginService : IMvvmService
    {
        void Login();
        void Logout(IRestService oRestService, IDataService oDataService);
        void CheckSessionAlive(IRestService oRestService, IDataService oDataService);
        System.Threading.Tasks.Task<CLogin> RefreshToken();
    }
}
