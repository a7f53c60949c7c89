/*
 * Scans a code with the ZXing mobile scanner, labelling its cancel and flash buttons with
 * localized texts, and returns the decoded text. A failed scan shows a localized alert and is not
 * rethrown.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using NewsApp;
using NewsApp.Droid;
using NewsApp.Resources;
using ZXing;
using ZXing.Mobile;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(AndroidQrCodeScanningService))]

namespace NewsApp.Droid
{
    public class AndroidQrCodeScanningService : IQrCodeScanningService
    {
        public async Task<string> ScanAsync()
        {
            var scanner = new MobileBarcodeScanner();
            ZXing.Result result = null;

            try
            {
                scanner.CancelButtonText = ApplicationLanguage.Scanner_CancelButton;
                scanner.FlashButtonText = ApplicationLanguage.Scanner_FlashButton;
                result = await scanner.Scan();
            }
            catch
            {
                var alertWindow = new AlertDialog.Builder(Forms.Context);

                alertWindow.SetTitle(ApplicationLanguage.Tip);
                alertWindow.SetMessage(ApplicationLanguage.QR_Scanner_Error);

                // The button's handler is empty, so tapping it only closes the dialog.
                alertWindow.SetPositiveButton("OK", (senderAlert, args) => 
                {

                });

                alertWindow.Create().Show();
            }

            // Null whenever the scanner gave back no result or the scan failed.
            return result?.Text;
        }

        public bool IsCameraAuthorized()
        {
            // Camera access is reported as granted without any check.
            return true;
        }
    }
}
