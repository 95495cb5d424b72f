/*
 * Models one line of a MalCikisYuklemeFisi. FisId and Fis link it to its header, and
 * MalCikisFisSatiriId links it to a MalCikisFisSatiri. It carries a SiraNo, Miktar, capped text
 * fields and a list of MalCikisYuklemeFisSatiriKontrol records. Its fields match
 * MalCikisHazirlikFisSatiri plus a Kapandi flag. The constructor sets every text field to "" and
 * creates the Kontroller list, so a new line meets its Required checks.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisYuklemeFisSatiri : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }

        public int SiraNo { get; set; }

        public int MalCikisFisSatiriId { get; set; } = default!;
        [Required(AllowEmptyStrings = true)]
        [MaxLength(17)]
        public string MalCikisFisNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string SevkiyatPlaniKodu { get; set; } = null!;
        public double Miktar { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(24)]
        public string CikisIzlemeNumarasi { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(16)]
        public string HareketOzelKodu { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(40)]
        public string HareketOzelKodu2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(251)]
        public string SatirAciklamasi { get; set; } = null!;
        /// <summary>
        /// Unlike Degisti below, Kapandi has no NotMapped attribute, so it belongs to the persisted
        /// shape; it starts false.
        /// </summary>
        public bool Kapandi { get; set; }

        [NotMapped]
        public bool Degisti { get; set; }

        public MalCikisYuklemeFisi Fis { get; set; } = null!;
        public MalCikisFisSatiri MalCikisFisSatiri { get; set; } = null!;

        public List<MalCikisYuklemeFisSatiriKontrol> Kontroller { get; set; } = null!;


        public MalCikisYuklemeFisSatiri()
        {
            MalCikisFisNo = string.Empty;
            SevkiyatPlaniKodu = string.Empty;
            SatirAciklamasi = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            Fis = null!;
            MalCikisFisSatiri = null!;
            Kontroller = new List<MalCikisYuklemeFisSatiriKontrol>();
        }
    }
}
