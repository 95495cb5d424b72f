/*
 * Describes one ordered part of a tracking-number template. SiraNo sets its position and Tur sets
 * how it is rendered. Deger holds fixed text, a date format string or a counter value, depending
 * on Tur.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public enum IzlemeNumarasiSablonAlaniTuru : short
    {
        SabitYazi = 0,
        Tarih = 1,
        FisTarihi = 2,
        ArtanNumara = 3,
        GunlukArtanNumara = 4
    }

    public class IzlemeNumarasiSablonAlani
    {
        public int Id { get; set; }
        public int IzlemeNumarasiSablonuId { get; set; }

        public short SiraNo { get; set; }
        public IzlemeNumarasiSablonAlaniTuru Tur { get; set; }

        /// <summary>
        /// Empty is allowed here, but for the counter kinds an empty value counts as exhausted, so
        /// number generation throws.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(100)]
        public string Deger { get; set; }

        public IzlemeNumarasiSablonu IzlemeNumarasiSablonu { get; set; }
        public List<IzlemeNumarasiSablonuGunlukSonNumara> IzlemeNumarasiSablonuGunlukSonNumaralar { get; set; }

        public IzlemeNumarasiSablonAlani()
        {
            Deger = string.Empty;
            IzlemeNumarasiSablonuGunlukSonNumaralar = new List<IzlemeNumarasiSablonuGunlukSonNumara>();
        }
    }
}
