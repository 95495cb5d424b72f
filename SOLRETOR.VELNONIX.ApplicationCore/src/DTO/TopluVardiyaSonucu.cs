using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Outcome of adding shifts in bulk; EklenenSayisi is always the count of VardiyaAdlari, so a
    /// shift counts as added only by having its name in that list.
    /// </summary>
    public class TopluVardiyaSonucu
    {
        public int EklenenSayisi { get { return VardiyaAdlari.Count; } }

        public int EklenenGunSayisi { get; set; }

        public List<string> VardiyaAdlari { get; set; } = new List<string>();
        public List<string> Cakismalar { get; set; } = new List<string>();

        /// <summary>
        /// Eklenmeye çalışan veya eklenmiş olan vardiyaların, çalışma saatleriyle (Calismasaati.xml) çakışmaları
        /// </summary>
        public List<string> CalismaSaatiCakismalari { get; set; } = new List<string>();
    }
}
