/*
 * Declares a single call that shows an interstitial ad for an ad-unit string.
 */
namespace NewsApp
{
    public interface IAdmobInterstitial
    {
        void Show(string adUnit);

    }
}
