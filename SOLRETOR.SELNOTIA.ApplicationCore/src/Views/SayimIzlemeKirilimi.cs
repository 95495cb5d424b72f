namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// Count breakdown of an item by lot, location and expiry date.
    /// </summary>
    public class SayimIzlemeKirilimi
    {
        public int MalzemeId { get; set; }

        public int? VaryantId { get; set; }

        public int SeriLotId { get; set; }

        public short SeriLotTuru { get; set; }

        public string SeriLotKodu { get; set; }

        public int ERPStokYeriId { get; set; }

        public string ERPStokYeriKodu { get; set; }

        public int? SELNOTIAStokYeriId { get; set; }

        public string IzlemeNumarasi { get; set; }

        public DateTime SonKullanmaTarihi { get; set; }
        
        /// <summary>
        /// Malzemenin miktari ile birim katsayisini carpip ana birimini bulur.
        /// Ör: 1 Koli Gofre Karton icinde 20 Top TNT mevcut.
        /// </summary>
        public double AnaBirimMiktari { get; set; }

        /// <summary>
        /// String fields start empty, never null.
        /// </summary>
        public SayimIzlemeKirilimi()
        {
            SeriLotKodu = string.Empty;
            ERPStokYeriKodu = string.Empty;
            IzlemeNumarasi = string.Empty;
        }
    }
}
