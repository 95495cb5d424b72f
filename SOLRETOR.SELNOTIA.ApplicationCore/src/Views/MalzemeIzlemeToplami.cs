using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// Totals for a tracking number in one warehouse and location.
    /// </summary>
    public class MalzemeIzlemeToplami
    {
        /// <summary>
        /// Malzemeye atanan izleme numarası
        /// </summary>
        public string IzlemeNumarasi { get; set; }

        /// <summary>
        /// Tüm hareketlerde girişi yapılan stok yeri kaydının id'si
        /// </summary>
        public int SeriLotId { get; set; }

        /// <summary>
        /// PartiLot (0) veya Sertifika (1) kodu. SeriLotTuru enum'ına karşılık gelir.
        /// </summary>
        public string SeriLotKodu { get; set; }

        /// <summary>
        /// SeriLotKodu enum karşılığı
        /// </summary>
        public short SeriLotTuru { get; set; }

        /// <summary>
        /// İlgili stok yerine ait ERP id değeri
        /// </summary>
        public int ERPStokYeriId { get; set; }

        /// <summary>
        /// İlgili ERP stok yerinin kod değeri
        /// </summary>
        public string ERPStokYeriKodu { get; set; }

        /// <summary>
        /// SELNOTIA stok yeri Id
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }

        /// <summary>
        /// SELNOTIA stok yeri kodu
        /// </summary>
        public string SELNOTIAStokYeriKodu { get; set; }

        /// <summary>
        /// İlgili ambar
        /// </summary>
        public short AmbarNo { get; set; }

        /// <summary>
        /// Girişin ambara göre toplamı.
        /// GIRIS, GIRIS_IPTAL dahil (+), CIKIS, CIKIS_IPTAL (-)
        /// </summary>
        public double ToplamGiris { get; set; }

        /// <summary>
        /// Çıkışın ambara göre toplamı.
        /// CIKIS, CIKIS_IPTAL (+), GIRIS, GIRIS_IPTAL (-)
        /// </summary>
        public double ToplamCikis { get; set; }

        /// <summary>
        /// Aradaki fark
        /// </summary>
        public double KalanMiktar { get; set; }

        /// <summary>
        /// All string fields start empty, although SELNOTIAStokYeriId may still be null.
        /// </summary>
        public MalzemeIzlemeToplami()
        {
            IzlemeNumarasi = string.Empty;
            SeriLotKodu = string.Empty;
            ERPStokYeriKodu = string.Empty;
            SELNOTIAStokYeriKodu = string.Empty;
        }
    }
}
