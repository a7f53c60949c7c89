/*
 * Scans a QR code and returns its text, and reports camera authorization.
 */
using System.Threading.Tasks;

namespace NewsApp
{
    public interface IQrCodeScanningService
    {
        Task<string> ScanAsync();

        bool IsCameraAuthorized();
    }
}
