using System.Threading.Tasks;

namespace NewsApp
{
	public interface ILoginService
	{
		Task Login(string email, string password, string baseURL);

		Task Login(string password, string baseURL);
	}
}
