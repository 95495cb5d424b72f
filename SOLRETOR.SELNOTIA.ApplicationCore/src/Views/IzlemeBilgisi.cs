namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// Lot or serial tracking data with its ERP location and optional SELNOTIA location.
    /// </summary>
    public class IzlemeBilgisi
    {
        public int SeriLotId { get; set; }
        public string IzlemeNumarasi { get; set; } = string.Empty;
        public int ERPStokYeriId { get; set; }
        /// <summary>
        /// Null when the stock has no SELNOTIA location assigned.
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }
    }
}
