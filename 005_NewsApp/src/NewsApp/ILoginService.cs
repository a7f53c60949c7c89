using System.Threading.Tasks;

namespace NewsApp
{
	public interface ILoginService
	{
		Task Login(string email, string password, string baseURL);

		/// <summary>
		/// As above; stored is "1" when the login was already kept on the device, else "0".
		/// </summary>
		Task Login(string email, string password, string baseURL, string stored);

		Task Login(string password, string baseURL);
	}
}
