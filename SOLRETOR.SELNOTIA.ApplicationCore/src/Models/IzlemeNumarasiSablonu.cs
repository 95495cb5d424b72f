/*
 * Holds a named tracking-number template whose Alanlar are joined in SiraNo order to build a
 * number; generation needs at least one counter part.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class IzlemeNumarasiSablonu : KayitBilgisi
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(100)]
        public string Aciklama { get; set; }
        public List<IzlemeNumarasiSablonAlani> Alanlar { get; set; }

        public IzlemeNumarasiSablonu()
        {
            Alanlar = new List<IzlemeNumarasiSablonAlani>();
        }
    }
}
