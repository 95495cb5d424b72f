using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.DTO
{
    /// <summary>
    /// Request to change the status of a demand slip. When SatirIdleri is left empty, no particular
    /// lines are selected.
    /// </summary>
    public class TalepFisiDurumGuncelleIstekDto
    {
        /// <summary>
        /// Fişin ID'si
        /// </summary>
        public int? TalepFisiId { get; set; }

        /// <summary>
        /// Fıştaki tüm satırlarda değil, sadece belirli malzemelerde işlem uygulamak istiyorsanız, seçili talep fiş satırlarının ID'lerini belirtebilirsiniz
        /// </summary>
        public List<int> SatirIdleri { get; set; }

        /// <summary>
        /// Verilecek yeni durum
        /// </summary>
        public DEMANDFICHE_STATUS Durum { get; set; }

        public TalepFisiDurumGuncelleIstekDto()
        {
            SatirIdleri = new List<int>();
        }
    }
}
