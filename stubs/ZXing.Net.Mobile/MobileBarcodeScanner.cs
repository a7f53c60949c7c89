// Stand-in for ZXing.Net.Mobile's MobileBarcodeScanner: there is no camera here, so a scan ends as a cancelled one does (null result).
using System.Threading.Tasks;

namespace ZXing.Mobile
{
    public partial class MobileBarcodeScanningOptions
    {
        public bool? TryHarder { get; set; }
        public static MobileBarcodeScanningOptions Default => new MobileBarcodeScanningOptions();
    }

    public partial class MobileBarcodeScanner
    {
        public MobileBarcodeScanner() { }
        public string TopText { get; set; }
        public string BottomText { get; set; }
        public string CancelButtonText { get; set; } = "Cancel";
        public string FlashButtonText { get; set; } = "Flash";
        public bool UseCustomOverlay { get; set; }
        public Task<Result> Scan() => Task.FromResult<Result>(null);
        public Task<Result> Scan(MobileBarcodeScanningOptions options) => Scan();
        public void Cancel() { }
    }
}
