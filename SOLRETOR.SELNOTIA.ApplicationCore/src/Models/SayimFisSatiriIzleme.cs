/*
 * Records one tracked entry under a SayimFisSatiri: the material and IzlemeNumarasi, SeriLot id,
 * type and code, ERPStokYeri and SELNOTIAStokYeri values, a unit, a counted amount and a date. The
 * constructor empties the three strings and marks SayimFisSatiri with null!.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimFisSatiriIzleme
    {
        public int Id { get; set; }
        public int SayimFisSatiriId { get; set; }
        public int MalzemeId { get; set; }
        [Required(AllowEmptyStrings = true),MaxLength(24)] public string IzlemeNumarasi { get; set; }
        public int SeriLotId { get; set; }
        public short SeriLotTuru { get; set; }
        [Required(AllowEmptyStrings = true),MaxLength(101)] public string SeriLotKodu { get; set; }
        public int ERPStokYeriId { get; set; }
        [Required(AllowEmptyStrings = true),MaxLength(101)] public string ERPStokYeriKodu { get; set; }
        /// <summary>
        /// Nullable, unlike ERPStokYeriId, so an entry may have an ERP location with no matching
        /// SELNOTIA location; SELNOTIAStokYeri is then unset.
        /// </summary>
        public int? SELNOTIAStokYeriId { get; set; }
        public int BirimId { get; set; }
        public double SayimMiktari { get; set; }
        /// <summary>
        /// SonKullanmaTarihi is not nullable, so an entry created without a date keeps
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }
        public SayimFisSatiri SayimFisSatiri { get; set; }
        /// <summary>
        /// The constructor does not assign SELNOTIAStokYeri, so it starts null. SayimFisSatiri
        /// instead gets null!, which only silences the nullable check.
        /// </summary>
        public StokYeri SELNOTIAStokYeri { get; set; }

        public SayimFisSatiriIzleme()
        {
            ERPStokYeriKodu = string.Empty;
            SeriLotKodu = string.Empty;
            IzlemeNumarasi = string.Empty;
            SayimFisSatiri = null!;
        }
    }
}
