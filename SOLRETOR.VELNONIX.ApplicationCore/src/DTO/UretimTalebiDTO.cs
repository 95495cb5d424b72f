using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Open order line offered for a production request, adding a stock-production quantity and
    /// recipe choice.
    /// </summary>
    public class UretimTalebiDTO : AcikSiparisSatiriDTO
    {
        public bool Secili { get; set; }

        /// <summary>
        /// Üretim talep satırlarında, seçilen üretim adetlerinden kalan stoğa üretilen miktardır. AutoMapper'da eşlenmez.
        /// </summary>
        public double StogaUretimMiktari { get; set; }
        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklamasi { get; set; }
        public ReceteTuru ReceteTuru { get; set; }
        public int ReceteSayisi { get; set; }
        /// <summary>
        /// True only when no recipe was found; the chosen ReceteId is not checked.
        /// </summary>
        public bool ReceteYok => ReceteSayisi == 0;
        public string Sonuc { get; set; }

        /// <summary>
        /// Total to produce: order quantity plus extra for stock, e.g. 10 ordered plus 5 for stock
        /// gives 15.
        /// </summary>
        public double ToplamMiktar => UretimMiktari + StogaUretimMiktari;

        public UretimTalebiDTO()
        {
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            Sonuc = string.Empty;
        }
        /// <summary>
        /// The ratio must be taken before base.BirimeCevir, which presumably replaces
        /// AnaBirimCarpani with the new factor and would make the ratio 1.
        /// </summary>
        public override void BirimeCevir(double carpan1, double carpan2)
        {
            //değişimdeki çarpan oranı düzeltirken aşağıdaki ifade kullanılmaktadır. Çarpanlar değiştiği için bu orana göre StogaUretimMiktari değeri de düzeltilir.
            var carpanOrani = AnaBirimCarpani / AcikSiparisSatiriDTO.AnaBirimCarpaniHesapla(carpan1, carpan2);
            base.BirimeCevir(carpan1, carpan2);
            // Rescales the stock quantity like the base quantities, e.g. from a factor of 1 to 12,
            // 24 becomes 2.
            StogaUretimMiktari *= carpanOrani;
        }
    }
}
