/*
 * MalCikisFisSatiriBilesen is a child row of a MalCikisFisSatiri, linked by MalCikisFisSatiriId.
 * It names a MalzemeId with an optional MalzemeBilesenId link, and holds code, description and
 * unit strings plus two quantities, Miktar and BilesenMiktari.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisFisSatiriBilesen : KayitBilgisi
    {
        public int Id { get; set; }
        public int MalCikisFisSatiriId { get; set; }
        public int MalzemeId { get; set; }
        public int? MalzemeBilesenId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(50)]
        public string MalzemeKodu { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(200)]
        public string MalzemeAciklamasi { get; set; }
        public int BirimId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(20)]
        public string Birim { get; set; }
        public double Miktar { get; set; }
        public double BilesenMiktari { get; set; }

        public MalCikisFisSatiri? MalCikisFisSatiri { get; set; }
        public MalzemeBilesen? MalzemeBilesen { get; set; }

        /// <summary>
        /// The constructor empties the three strings, which AllowEmptyStrings lets pass [Required],
        /// and nulls MalCikisFisSatiri. MalzemeBilesen keeps its null default.
        /// </summary>
        public MalCikisFisSatiriBilesen()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Birim = string.Empty;
            MalCikisFisSatiri = null;
        }
    }
}
