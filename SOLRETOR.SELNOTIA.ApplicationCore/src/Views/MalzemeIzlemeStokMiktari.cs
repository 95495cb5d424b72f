namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// Stock quantity of a tracked item at one warehouse, location and lot, with optional box or
    /// pallet.
    /// </summary>
    public class MalzemeIzlemeStokMiktari
    {
        /// <summary>
        /// Malzeme id.
        /// </summary>
        public int MalzemeId { get; set; }

        /// <summary>
        /// Ambar numarası
        /// </summary>
        public short AmbarNo { get; set; }

        /// <summary>
        /// Seri lot id
        /// </summary>
        public int SeriLotId { get; set; }

        /// <summary>
        /// Seri lot türü - SeriLotTuru enum değerleri du doldurulur.
        /// </summary>
        public short SeriLotTuru { get; set; }

        /// <summary>
        /// Seri lot kodu
        /// </summary>
        public string SeriLotKodu { get; set; }

        /// <summary>
        /// Malzeme izleme numarası
        /// </summary>
        public string IzlemeNumarasi { get; set; }

        /// <summary>
        /// Stok yeri (ERP - Raf) Id değeri.
        /// </summary>
        public int ERPStokYeriId { get; set; }

        /// <summary>
        /// Stok yeri (ERP - Raf) kodu.
        /// </summary>
        public string ERPStokYeriKodu { get; set; }

        /// <summary>
        /// SELNOTIA stok yeri id
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }

        /// <summary>
        /// Koli Id
        /// </summary>
        public int? KoliId { get; set; }

        /// <summary>
        /// Palet Id
        /// </summary>
        public int? PaletId { get; set; }

        /// <summary>
        /// Malzeme miktari
        /// </summary>
        public double Miktar { get; set; }

        /// <summary>
        /// String fields start empty so views and exports never see null.
        /// </summary>
        public MalzemeIzlemeStokMiktari()
        {
            SeriLotKodu = string.Empty;
            IzlemeNumarasi = string.Empty;
            ERPStokYeriKodu = string.Empty;
        }
    }
}
