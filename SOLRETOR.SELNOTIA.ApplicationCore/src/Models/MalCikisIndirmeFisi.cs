/*
 * Models the header for MalCikisIndirmeFisSatiri lines, scoped by ERPVeritabani, FirmaNo and
 * DonemNo, with a Durum, optional completion fields and a SevkiyatKodu. Its shape follows
 * MalCikisHazirlikFisi, but it has no Koli or Palet lists and no BelgeNo. The constructor creates
 * an empty Satirlar list and sets SevkiyatKodu and Aciklama to "". It leaves ERPVeritabani null,
 * and that field must be set before its Required check can pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisIndirmeFisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; } = null!;
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public MalCikisIndirmeFisiDurumu Durum { get; set; }

        public int? TamamlayanId { get; set; }
        public DateTime? TamamlamaTarihi { get; set; }

        public DateTime FisTarihi { get; set; }

        public string? FisNo { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string SevkiyatKodu { get; set; } = null!;

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string Aciklama { get; set; } = null!;

        public Kullanici? Tamamlayan { get; set; }

        public List<MalCikisIndirmeFisSatiri> Satirlar { get; set; } = null!;


        public MalCikisIndirmeFisi()
        {
            ERPVeritabani = null!;
            FisNo = null;
            SevkiyatKodu = string.Empty;
            Aciklama = string.Empty;
            Satirlar = new List<MalCikisIndirmeFisSatiri>();
        }
    }
}
