using SQLite;

namespace Syrovex.NewsApp.Model
{
    /// <summary>
    /// A purchase made on this device; the Android head backs it up to the server and restores it from there.
    /// </summary>
    [Table("Purchase")]
    public partial class CPurchase : CBaseModel
    {
        /// <summary>
        /// The store has not confirmed the payment yet.
        /// </summary>
        public bool PaymentPending { get; set; }

        /// <summary>
        /// The server holds this purchase.
        /// </summary>
        public bool BackedUp { get; set; }
    }
}
