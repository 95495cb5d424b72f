/*
 * Models one line of a MalCikisHazirlikFisi. FisId and Fis point back to its header, and
 * MalCikisFisSatiriId and MalCikisFisSatiri point to the line it draws on. It carries a SiraNo, a
 * Miktar, several length-capped text fields and its own MalCikisHazirlikFisSatiriKontrol records.
 * The constructor sets every text field to an empty string and creates an empty Kontroller list,
 * so a new line passes its Required checks and can take Kontrol records at once.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisHazirlikFisSatiri : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }

        public int SiraNo { get; set; }

        public int MalCikisFisSatiriId { get; set; } = default!;
        /// <summary>
        /// With AllowEmptyStrings, Required accepts "" but rejects null. Each MaxLength here and
        /// below caps the stored text, for example 17 characters for MalCikisFisNo and 251 for
        /// SatirAciklamasi.
        /// </summary>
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
        /// NotMapped keeps Degisti out of the persisted columns, so it lives only in memory and is
        /// false on every new instance.
        /// </summary>
        [NotMapped]
        public bool Degisti { get; set; }

        public MalCikisHazirlikFisi Fis { get; set; } = null!;
        public MalCikisFisSatiri MalCikisFisSatiri { get; set; } = null!;

        public List<MalCikisHazirlikFisSatiriKontrol> Kontroller { get; set; } = null!;


        public MalCikisHazirlikFisSatiri()
        {
            MalCikisFisNo = string.Empty;
            SevkiyatPlaniKodu = string.Empty;
            SatirAciklamasi = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            Fis = null!;
            MalCikisFisSatiri = null!;
            Kontroller = new List<MalCikisHazirlikFisSatiriKontrol>();
        }
    }
}
