/*
 * Defines a MalzemeBilesen entity and its MalzemeBilesenBarkod child list. A component row is
 * identified by ERPVeritabani and FirmaNo, names a main material by id, code and description, and
 * names a component material with dimensions, quantity and text attributes. Each barcode row
 * points back through MalzemeBilesenId and the MalzemeBilesen navigation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalzemeBilesen : KayitBilgisi
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }


        /// <summary>
        /// AnaMalzemeId is required as a non-nullable int, while BilesenMalzemeId below may be
        /// null.
        /// </summary>
        public int AnaMalzemeId { get; set; }


        /// <summary>
        /// Plain [Required] rejects empty strings, so AnaMalzemeKodu and AnaMalzemeAciklamasi must
        /// be set to non-empty values before validation passes, even though the constructor starts
        /// them empty.
        /// </summary>
        [Required]
        [MaxLength(25)]
        public string AnaMalzemeKodu { get; set; }


        [Required]
        [MaxLength(51)]
        public string AnaMalzemeAciklamasi { get; set; }


        public int? BilesenMalzemeId { get; set; }


        /// <summary>
        /// BilesenMalzemeKodu must be non-empty even when BilesenMalzemeId is null, so a component
        /// can be named by code alone.
        /// </summary>
        [Required]
        [MaxLength(50)]
        public string BilesenMalzemeKodu { get; set; }


        [Required]
        [MaxLength(200)]
        public string BilesenMalzemeAciklamasi { get; set; }
        public double En { get; set; }
        public double Boy { get; set; }
        public double Derinlik { get; set; }
        public double Kalinlik { get; set; }
        public double BilesenMiktari { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(30)]
        public string Yon { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(50)]
        public string Sekil { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(250)]
        public string Ozellik { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(20)]
        public string Birim { get; set; }
        public bool Aktif { get; set; }

        public List<MalzemeBilesenBarkod> Barkodlar { get; set; }

        /// <summary>
        /// ERPVeritabani is set to null here, but it is [Required], so callers must assign it
        /// before validation; the other strings start empty.
        /// </summary>
        public MalzemeBilesen()
        {
            ERPVeritabani = null;
            AnaMalzemeKodu = string.Empty;
            AnaMalzemeAciklamasi = string.Empty;
            BilesenMalzemeKodu = string.Empty;
            BilesenMalzemeAciklamasi = string.Empty;
            Yon = string.Empty;
            Sekil = string.Empty;
            Ozellik = string.Empty;
            Birim = string.Empty;
            Barkodlar = new List<MalzemeBilesenBarkod>();
        }
    }

    public class MalzemeBilesenBarkod
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }


        public int MalzemeBilesenId { get; set; }

        [Required]
        [MaxLength(101)]
        public string Barkod { get; set; }
        /// <summary>
        /// Varsayilan is a flag on each row; neither class coordinates it across the Barkodlar
        /// list.
        /// </summary>
        public bool Varsayilan { get; set; }

        public MalzemeBilesen MalzemeBilesen { get; set; }

        public MalzemeBilesenBarkod()
        {
            ERPVeritabani = null;
            Barkod = string.Empty;
            this.MalzemeBilesen = null;
        }
    }
}
