/*
 * Models the header for MalCikisYuklemeFisSatiri lines, with Koli and Palet lists, scoped by
 * ERPVeritabani, FirmaNo and DonemNo. Beyond the fields it shares with MalCikisHazirlikFisi, it
 * adds an ERPFisiIslemeDurumu next to Durum, an OzelKod, and Surucu, Plaka, DorseNo and Tasiyici
 * fields. Each Surucu and Tasiyici entry is given both as an optional id and as text. The
 * constructor sets every text field to "" and creates the three lists. ERPVeritabani stays null
 * and must be assigned by the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisYuklemeFisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; } = null!;
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public MalCikisYuklemeFisiDurumu Durum { get; set; }
        /// <summary>
        /// A second status kept apart from Durum, so the two values are set independently of each
        /// other.
        /// </summary>
        public MalCikisYuklemeFisiERPFisIslemeDurumu ERPFisiIslemeDurumu { get; set; }

        public int? TamamlayanId { get; set; }
        public DateTime? TamamlamaTarihi { get; set; }

        public DateTime FisTarihi { get; set; }

        public string? FisNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string BelgeNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string Aciklama { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(10)]
        public string OzelKod { get; set; } = null!;

        /// <summary>
        /// SurucuId may be null, while SurucuTCNo, SurucuAd and SurucuSoyad below are Required with
        /// empty strings allowed. A header can therefore hold Surucu text with no id, and it holds
        /// "" rather than null when no text is given.
        /// </summary>
        public int? SurucuId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(16)]
        public string SurucuTCNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string SurucuAd { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string SurucuSoyad { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(31)]
        public string Plaka { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string DorseNo { get; set; } = null!;

        /// <summary>
        /// Same pattern as SurucuId: TasiyiciId may be null, while TasiyiciKodu holds at most 13
        /// characters and defaults to "".
        /// </summary>
        public int? TasiyiciId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(13)]
        public string TasiyiciKodu { get; set; } = null!;

        public Kullanici? Tamamlayan { get; set; }

        public List<MalCikisYuklemeFisSatiri> Satirlar { get; set; } = null!;
        public List<Koli> Koliler { get; set; } = null!;
        public List<Palet> Paletler { get; set; } = null!;


        public MalCikisYuklemeFisi()
        {
            ERPVeritabani = null!;
            FisNo = null;
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            OzelKod = string.Empty;
            SurucuTCNo = string.Empty;
            SurucuAd = string.Empty;
            SurucuSoyad = string.Empty;
            Plaka = string.Empty;
            DorseNo = string.Empty;
            TasiyiciKodu = string.Empty;
            Satirlar = new List<MalCikisYuklemeFisSatiri>();
            Koliler = new List<Koli>();
            Paletler = new List<Palet>();
        }
    }
}
