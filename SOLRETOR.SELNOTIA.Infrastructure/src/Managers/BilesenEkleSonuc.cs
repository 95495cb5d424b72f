using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// Result of adding a component; ArtanMiktar holds the quantity left over after the add.
    /// </summary>
    public class BilesenEkleSonuc
    {
        /// <summary>
        /// Eklendi mi?
        /// </summary>
        public bool Eklendi { get; set; }
        /// <summary>
        /// Eklenen/Gruplandırılan satır
        /// </summary>
        public MalCikisFisSatiri? Satir { get; set; }
        /// <summary>
        /// The component that was added, or null when nothing was added.
        /// </summary>
        public MalCikisFisSatiriBilesen? Bilesen { get; set; }
        /// <summary>
        /// Artan miktar
        /// </summary>
        public double ArtanMiktar { get; set; }
    }
}
