/*
 * Holds login credentials, the cookie name and values, and whether storing login data is allowed,
 * with checks for stored cookie or login info.
 */
namespace NewsApp
{
	public interface ICookiesService
	{
		string Password { get; set; }

		string Login { get; set; }

		string CookieName { get; set; }

		string CookieValues { get; set; }

		bool HasPermissionToStoreLoginData { get; set; }

        bool HasCookieInfo();

		bool HasLoginInfo();
	}
}
