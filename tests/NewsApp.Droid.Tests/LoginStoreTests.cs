// LoginStore: the sign-in MainActivity and the onboarding keep in the account store.
using Xamarin.Forms;
using Xunit;

namespace NewsApp.Droid.Tests
{
    public class LoginStoreTests
    {
        [Fact]
        public void The_last_login_is_kept_with_its_property_until_deleted()
        {
            Forms.Init(null, null, typeof(MainActivity).Assembly);
            var store = new LoginStore();
            // Starts from no account, so logins left by earlier runs do not affect the reads
            // below.
            store.DeleteAccount();

            store.SaveLogin("anna", "secret-1");
            // A save with an empty user name sits between two valid ones; the reads expect the
            // last valid login.
            store.SaveLogin("", "ignored");
            store.SaveLogin("ben", "secret-2");
            Assert.Equal("ben", store.GetUserName());
            Assert.Equal("secret-2", store.GetPassword());

            Assert.Equal(string.Empty, store.GetProperty());
            // The first property is added; a second AddProperty returns false and keeps "1".
            Assert.True(store.AddProperty("1"));
            Assert.False(store.AddProperty("0"));
            Assert.Equal("1", store.GetProperty());

            // DeleteAccount returns true here, and afterwards no login exists.
            Assert.True(store.DeleteAccount());
            Assert.False(store.LoginExists());
        }
    }
}
