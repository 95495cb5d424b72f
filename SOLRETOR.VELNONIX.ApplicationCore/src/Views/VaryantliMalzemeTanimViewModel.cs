/*
 * Extends VaryantliMalzemeTanim with six display strings, three for the Mamul and three for the
 * Sarf.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class VaryantliMalzemeTanimViewModel : VaryantliMalzemeTanim
    {
        public string Mamul { get; set; }
        public string MamulBirim { get; set; }
        public string MamulVaryant { get; set; }
        public string Sarf { get; set; }
        public string SarfBirim { get; set; }
        public string SarfVaryant { get; set; }

        /// <summary>
        /// Runs after the base constructor, so these six assignments add to what
        /// VaryantliMalzemeTanim sets up rather than replace it.
        /// </summary>
        public VaryantliMalzemeTanimViewModel()
        {
            Mamul = string.Empty;
            MamulBirim = string.Empty;
            MamulVaryant = string.Empty;
            Sarf = string.Empty;
            SarfBirim = string.Empty;
            SarfVaryant = string.Empty;
        }
    }
}
