using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// Stock location with its SELNOTIA and ERP codes, coordinates and total quantities.
    /// </summary>
    public class StokYeriToplamMiktar
    {
        /// <summary>
        /// Id değeri.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Bolum id.
        /// </summary>
        public int? BolumId { get; set; }

        /// <summary>
        /// Stok yeri ERP id.
        /// </summary>
        public int? StokYeriERPId { get; set; }

        /// <summary>
        /// Sıra numarası.
        /// </summary>
        public int SiraNo { get; set; }

        /// <summary>
        /// RMS veri tabanındaki kodu.
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Logo veritabanı (raf) kodu.
        /// </summary>
        public string StokYeriERPKod { get; set; }

        /// <summary>
        /// RMS veri tabanındaki açıklama.
        /// </summary>
        public string Aciklama { get; set; }

        /// <summary>
        /// Logo veritabanı (raf) açıklama.
        /// </summary>
        public string StokYeriERPAciklama { get; set; }

        /// <summary>
        /// Ambar numarası.
        /// </summary>
        public short AmbarNo { get; set; }

        /// <summary>
        /// İlgili ambar
        /// </summary>
        public string AmbarAdi { get; set; }

        /// <summary>
        /// Enlem değeri.
        /// </summary>
        public decimal Enlem { get; set; }

        /// <summary>
        /// Boylam değeri.
        /// </summary>
        public decimal Boylam { get; set; }

        /// <summary>
        /// Toplam giriş miktarı.
        /// </summary>
        public double ToplamGirisMiktari { get; set; }

        /// <summary>
        /// Toplam çıkış miktarı.
        /// </summary>
        public double ToplamCikisMiktari { get; set; }

        /// <summary>
        /// Toplam miktar (Giriş - Çıkış)
        /// </summary>
        public double ToplamMiktar { get; set; }

        /// <summary>
        /// Bölüm.
        /// </summary>
        public Bolum Bolum { get; set; }

        /// <summary>
        /// Özellikler.
        /// </summary>
        public List<StokYeriOzellik> Ozellikler { get; set; }

        /// <summary>
        /// Strings start empty and the feature list is an empty list; Bolum stays null.
        /// </summary>
        public StokYeriToplamMiktar()
        {
            Kod = string.Empty;
            StokYeriERPKod = string.Empty;
            Aciklama = string.Empty;
            StokYeriERPAciklama = string.Empty;
            AmbarAdi = string.Empty;
            Ozellikler = new List<StokYeriOzellik>();
        }
    }
}
