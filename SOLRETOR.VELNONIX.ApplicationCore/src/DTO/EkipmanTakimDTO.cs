/*
 * Pairs a Takim's code and description with the ids from an optional EkipmanTakim link, plus a
 * selection flag.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class EkipmanTakimDTO
        {
        public bool Secildi { get; set; }
        public int TakimId { get; set; }
        public int EkipmanId { get; set; }
        public string TakimKodu { get; set; }
        public string TakimAciklama { get; set; }

        /// <summary>
        /// ekipmanTakim may be null, which leaves both ids at 0. takim is read directly, so it must
        /// not be null. Secildi stays false.
        /// </summary>
        public EkipmanTakimDTO(Takim takim, EkipmanTakim ekipmanTakim)
            {
            this.TakimId = ekipmanTakim?.TakimId ?? 0;
            this.EkipmanId = ekipmanTakim?.EkipmanId ?? 0;
            this.TakimKodu = takim.Kod;
            this.TakimAciklama = takim.Aciklama;
            }
        }
    }
