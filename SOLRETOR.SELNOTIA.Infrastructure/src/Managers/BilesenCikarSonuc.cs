using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// Bileşen çıkarma sonucu
    /// </summary>
    public class BilesenCikarSonuc
    {
        /// <summary>
        /// Bileşen çıkarıldı mı?
        /// </summary>
        public bool Cikarildi { get; set; }
        /// <summary>
        /// Güncellenen/Gruplandırılan satır
        /// </summary>
        public MalCikisFisSatiri? Satir { get; set; }
        /// <summary>
        /// Bileşen
        /// </summary>
        public MalCikisFisSatiriBilesen? Bilesen { get; set; }
        /// <summary>
        /// Artan miktar
        /// </summary>
        public double ArtanMiktar { get; set; }
    }
}
