/*
 * Maps a named time range with TimeSpan bounds to the CalismaAraligi table and works out its
 * length in Sure, an unmapped property that handles ranges running past midnight.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("CalismaAraligi")]
    public class CalismaAraligi
    {
        [Column("Id")]
        public int Id { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("Ad")]
        public string Ad { get; set; }

        [Column("Baslangic")]
        public TimeSpan Baslangic { get; set; }

        [Column("Bitis")]
        public TimeSpan Bitis { get; set; }

        [Column("Aktif")]
        public bool Aktif { get; set; }

        public List<GenelVardiyaCalismaAraligi> VardiyaAraliklari { get; set; }

        [NotMapped]
        public TimeSpan Sure
        {
            get
            {
                if (Bitis >= Baslangic)
                {
                    return Bitis - Baslangic;
                }

                // Bitis earlier than Baslangic means the range crosses midnight: 22:00 to 06:00
                // gives 24h - 22h + 6h = 8h. Equal bounds take the branch above and give zero, not
                // a full day.
                return TimeSpan.FromDays(1) - Baslangic + Bitis;
            }
        }

        public CalismaAraligi()
        {
            Ad = string.Empty;
            Aktif = true;
            VardiyaAraliklari = new List<GenelVardiyaCalismaAraligi>();
        }

        public override string ToString()
        {
            // hh prints only the hours part, so a bound of one day or more shows without its days.
            return $"{Ad} ({Baslangic:hh\\:mm} - {Bitis:hh\\:mm})";
        }
    }
}
