/*
 * Defines PaketlemeFisSatiri, one material line of a PaketlemeFisi, linked through FisId and Fis.
 * It copies material code, description, variant and unit data onto the line, with the unit
 * multipliers and a quantity. It holds a list of PaketlemeFisSatiriIzleme rows that record
 * serial/lot, stock place, box and pallet detail for the line.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class PaketlemeFisSatiri : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }
        public short SiraNo { get; set; }
        public int MalzemeId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string MalzemeKodu { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string MalzemeAciklamasi { get; set; }
        public MalzemeIzlemeTuru Izleme { get; set; }
        public bool StokYeriTakibi { get; set; }
        public bool Varyantli { get; set; }
        public int? VaryantId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(25)]
        public string VaryantKodu { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(11)]
        public string Birim { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public double Miktar { get; set; }
        public short AmbarNo { get; set; }

        /// <summary>
        /// Guid starts as null and is [Required], so it must be assigned before the line validates.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string Guid { get; set; }
        public PaketlemeFisi Fis { get; set; }
        /// <summary>
        /// Starts as an empty list, so tracking rows can be added at once; each row points back by
        /// PaketlemeFisSatiriId.
        /// </summary>
        public List<PaketlemeFisSatiriIzleme> Izlemeler { get; set; }

        public PaketlemeFisSatiri()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            VaryantKodu = string.Empty;
            Birim = string.Empty;
            Guid = null;
            this.Fis = null;
            Izlemeler = new List<PaketlemeFisSatiriIzleme>();
        }
    }
}
