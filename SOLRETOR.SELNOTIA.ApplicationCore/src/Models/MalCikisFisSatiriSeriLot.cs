/*
 * MalCikisFisSatiriSeriLot assigns a Miktar of one SeriLotId of a MalzemeId to a
 * MalCikisFisSatiri. It records the ERP stock place id and code, an optional SELNOTIAStokYeri,
 * optional Koli and Palet, and the GirisStokFisSatiriId and GirisSeriLotHareketiId it refers to.
 * It also carries a CikisIzlemeNumarasi and a SonKullanmaTarihi.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisFisSatiriSeriLot
    {
        public int Id { get; set; }
        public int MalCikisFisSatiriId { get; set; }
        public int MalzemeId { get; set; }
        /// <summary>
        /// ERPStokYeriId is non-nullable, while SELNOTIAStokYeriId, KoliId and PaletId are
        /// nullable, so only those three links may be absent.
        /// </summary>
        public int ERPStokYeriId { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string ERPStokYeriKodu { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
        public int SeriLotId { get; set; }
        public int? KoliId { get; set; }
        public int? PaletId { get; set; }
        public short SeriLotTuru { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(101)]
        public string SeriLotKodu { get; set; }
        public int GirisStokFisSatiriId { get; set; }
        public int GirisSeriLotHareketiId { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        [Required(AllowEmptyStrings = true)]
        [MaxLength(24)]
        public string CikisIzlemeNumarasi { get; set; }
        /// <summary>
        /// SonKullanmaTarihi is a non-nullable DateTime, so a row where it is never set holds
        /// DateTime.MinValue.
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }

        public MalCikisFisSatiri? MalCikisFisSatiri { get; set; }
        public StokYeri? SELNOTIAStokYeri { get; set; }
        public Koli? Koli { get; set; }
        public Palet? Palet { get; set; }
        public MalzemeIzlemeHareketi? MalzemeIzlemeHareketi { get; set; }

        public MalCikisFisSatiriSeriLot()
        {
            ERPStokYeriKodu = string.Empty;
            SeriLotKodu = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
            MalCikisFisSatiri = null;
            MalzemeIzlemeHareketi = null;
        }
    }
}
