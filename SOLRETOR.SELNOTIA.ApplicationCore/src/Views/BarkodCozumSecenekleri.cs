namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// Options that limit where barcode resolution looks.
    /// </summary>
    public class BarkodCozumSecenekleri
    {
        /// <summary>
        /// Defoin null ise tüm ambarlarda arama yapar. Aksi halde belirli bir ambar numarasına göre sonucları filtreler. 
        /// </summary>
        public short? AmbarNo { get; set; }

        /// <summary>
        /// Koli ve palet arama yapılıp yapılmayacağı
        /// </summary>
        public bool KoliPaletAra { get; set; }

        /// <summary>
        /// SELNOTIA stok yeri arama yapılıp yapılmayacağı
        /// </summary>
        public bool StokYeriAra { get; set; }
    }
}
