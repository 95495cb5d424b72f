/*
 * Defines the PaketlemeFisi header entity, scoped by ERPVeritabani, FirmaNo and DonemNo through
 * IFirmaDonem. It holds the date, number, description, workplace and warehouse, and owns lists of
 * lines, boxes and pallets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class PaketlemeFisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public DateTime FisTarihi { get; set; }

        [Required]
        [MaxLength(17)]
        public string FisNo { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(51)]
        public string Aciklama { get; set; }
        public short IsyeriNo { get; set; }

        [Required]
        [MaxLength(61)]
        public string IsyeriAdi { get; set; }
        public short AmbarNo { get; set; }

        [Required]
        [MaxLength(51)]
        public string AmbarAdi { get; set; }

        /// <summary>
        /// All three lists start empty in the constructor; Palet rows point back through
        /// PaketlemeFisiId.
        /// </summary>
        public List<PaketlemeFisSatiri> Satirlar { get; set; }
        public List<Koli> Koliler { get; set; }
        public List<Palet> Paletler { get; set; }

        public PaketlemeFisi()
        {
            // ERPVeritabani and FisNo start null, and IsyeriAdi and AmbarAdi start empty, yet all
            // four are plain [Required], so each needs a non-empty value before validation passes.
            ERPVeritabani = null;
            FisNo = null;
            Aciklama = string.Empty;
            IsyeriAdi = string.Empty;
            AmbarAdi = string.Empty;
            Satirlar = new List<PaketlemeFisSatiri>();
            Koliler = new List<Koli>();
            Paletler = new List<Palet>();
        }
    }
}
