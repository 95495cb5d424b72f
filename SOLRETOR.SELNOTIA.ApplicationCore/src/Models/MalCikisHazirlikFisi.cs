/*
 * Models the header that groups MalCikisHazirlikFisSatiri lines with Koli and Palet lists, scoped
 * by ERPVeritabani, FirmaNo and DonemNo. It tracks progress through a Durum value and optional
 * completion fields. The constructor creates the three lists empty and sets BelgeNo and Aciklama
 * to "". It leaves ERPVeritabani null, and because that field is Required without empty strings,
 * the caller must assign it before validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisHazirlikFisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; } = null!;
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public MalCikisHazirlikFisiDurumu Durum { get; set; }

        /// <summary>
        /// Both are nullable, so a header can hold no completing user and no completion time.
        /// Tamamlayan is the matching optional navigation.
        /// </summary>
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

        /// <summary>
        /// NotMapped: this flag is kept only in memory and is false on a new instance.
        /// </summary>
        [NotMapped]
        public bool YuklemeFisindeKullanildi { get; set; }

        public Kullanici? Tamamlayan { get; set; }

        public List<MalCikisHazirlikFisSatiri> Satirlar { get; set; } = null!;
        public List<Koli> Koliler { get; set; } = null!;
        public List<Palet> Paletler { get; set; } = null!;


        public MalCikisHazirlikFisi()
        {
            ERPVeritabani = null!;
            FisNo = null;
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            Satirlar = new List<MalCikisHazirlikFisSatiri>();
            Koliler = new List<Koli>();
            Paletler = new List<Palet>();
        }
    }
}
