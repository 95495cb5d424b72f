/*
 * Describes one part of a SeriLotSablonu: its SiraNo position, its Tur, and a Deger text of up to
 * 100 characters that may be empty. The SeriLotSablonu reference starts null behind null!.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SeriLotSablonAlani
    {
        public int Id { get; set; }
        public int SeriLotSablonuId { get; set; }
        public short SiraNo { get; set; }
        public SeriLotSablonAlanTuru Tur { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(100)] public string Deger { get; set; }
        public SeriLotSablonu SeriLotSablonu { get; set; }
        /// <summary>
        /// This list starts empty, so per-day SeriLotSablonGunlukSonNumara entries can be appended
        /// at once.
        /// </summary>
        public List<SeriLotSablonGunlukSonNumara> SeriLotSablonGunlukSonNumaralar { get; set; }

        public SeriLotSablonAlani()
        {
            Deger = string.Empty;
            SeriLotSablonu = null!;
            SeriLotSablonGunlukSonNumaralar = new List<SeriLotSablonGunlukSonNumara>();
        }
    }
}
