/*
 * Defines PaketlemeFisSatiriIzleme, one serial/lot tracking row under a PaketlemeFisSatiri. It
 * records the material, serial/lot code, ERP source keys, ERP and optional SELNOTIA stock place,
 * and optional box and pallet, with a quantity and expiry date. Navigation properties mirror each
 * foreign key.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class PaketlemeFisSatiriIzleme
    {
        public int Id { get; set; }
        public int PaketlemeFisSatiriId { get; set; }
        public int MalzemeId { get; set; }
        public int? KoliId { get; set; }
        public int? PaletId { get; set; }
        public int SeriLotId { get; set; }
        public short SeriLotTuru { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string SeriLotKodu { get; set; }
        /// <summary>
        /// These two ints hold ERP-side source keys and have no navigation property in this model.
        /// </summary>
        public int KaynakStokFisSatiriErpId { get; set; }
        public int KaynakSeriLotHareketiErpId { get; set; }
        public int ERPStokYeriId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string ERPStokYeriKodu { get; set; }
        /// <summary>
        /// Only the SELNOTIA stock place, box and pallet links are optional; the ERP stock place id
        /// is a non-nullable int.
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(24)]
        public string IzlemeNumarasi { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        public DateTime SonKullanmaTarihi { get; set; }

        public PaketlemeFisSatiri PaketlemeFisSatiri { get; set; }
        public StokYeri SELNOTIAStokYeri { get; set; }
        public Koli Koli { get; set; }
        public Palet Palet { get; set; }
        /// <summary>
        /// No key for this navigation is declared here; MalzemeIzlemeHareketi carries
        /// PaketlemeFisSatiriIzlemeId and links the two from its side.
        /// </summary>
        public MalzemeIzlemeHareketi MalzemeIzlemeHareketi { get; set; }

        public PaketlemeFisSatiriIzleme()
        {
            SeriLotKodu = string.Empty;
            ERPStokYeriKodu = string.Empty;
            IzlemeNumarasi = string.Empty;
            this.PaketlemeFisSatiri = null;
            this.MalzemeIzlemeHareketi = null;
        }
    }
}
