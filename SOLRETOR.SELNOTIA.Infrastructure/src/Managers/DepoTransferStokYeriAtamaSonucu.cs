using System.Collections.Generic;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// Otomatik stok yeri atama sonucu
    /// </summary>
    public class DepoTransferStokYeriAtamaSonucu
    {
        /// <summary>
        /// Seri lot kodları
        /// </summary>
        public List<string> SeriLotKodlari { get; set; } = new List<string>();

        /// <summary>
        /// Atanan miktar
        /// </summary>
        public double AtananMiktar { get; set; }

        /// <summary>
        /// Bağlı olduğu satırın indeksi
        /// </summary>
        public int? SatirIndeks { get; set; }

        /// <summary>
        /// Koli/palet numarası (varsa)
        /// </summary>
        public string? KoliPaletNumarasi { get; set; }
    }
}
