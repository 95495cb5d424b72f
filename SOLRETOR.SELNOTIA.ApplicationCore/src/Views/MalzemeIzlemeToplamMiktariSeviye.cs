namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// One row of a hierarchical stock list; Seviye sets its depth for display.
    /// </summary>
    public class MalzemeIzlemeToplamMiktariSeviye
    {
        /// <summary>
        /// Listede gösterilecek hiyerarşi levelini belirtir
        /// </summary>
        public short Seviye { get; set; }

        /// <summary>
        /// İlgili ambar.
        /// </summary>
        public short AmbarNo { get; set; }

        /// <summary>
        /// İlgili ambar adı.
        /// </summary>
        public string AmbarAdi { get; set; }

        /// <summary>
        /// İlgili stok yeri Id
        /// </summary>
        public int ERPStokYeriId { get; set; }

        /// <summary>
        /// İlgili SELNOTIA stok yeri Id
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }

        /// <summary>
        /// İlgili ERP stok yeri kodu
        /// </summary>
        public string ERPStokYeriKodu { get; set; }

        /// <summary>
        /// İlgili SELNOTIA stok yeri kodu
        /// </summary>
        public string SELNOTIAStokYeriKodu { get; set; }

        /// <summary>
        /// Seri lot kaydının Id değeri
        /// </summary>
        public int SeriLotId { get; set; }

        /// <summary>
        /// Seri lot türü
        /// </summary>
        public short SeriLotTuru { get; set; }

        /// <summary>
        /// Seri lot türü adı
        /// </summary>
        public string SeriLotKodu { get; set; }

        /// <summary>
        /// İzleme numarası
        /// 
        /// Not: Eğer izleme seviyesi malzemenin değil de üst mamulün ise bu alanın doldurulması yapılmayacaktır. (Null dönmesi gerekir.)
        ///      Zira sadece malzemenin izlemesi takip edilecek olup mamul izlemesi bu işlem ile ilgilenmeyecektir.
        /// </summary>
        public string IzlemeNumarasi { get; set; }

        /// <summary>
        /// Kalan miktar: (Giriş + GirişIptal) - (Çıkış + ÇıkışIptal)
        /// </summary>
        public double KalanMiktar { get; set; }

        /// <summary>
        /// String fields start empty; some rows may set IzlemeNumarasi back to null.
        /// </summary>
        public MalzemeIzlemeToplamMiktariSeviye()
        {
            AmbarAdi = string.Empty;
            ERPStokYeriKodu = string.Empty;
            SELNOTIAStokYeriKodu = string.Empty;
            SeriLotKodu = string.Empty;
            IzlemeNumarasi = string.Empty;
        }
    }
}
