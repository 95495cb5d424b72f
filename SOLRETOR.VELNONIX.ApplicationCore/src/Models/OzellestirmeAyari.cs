/*
 * Maps table OzellestirmeAyari as name/value pairs keyed by Ad, so each Ad has one Deger; Deger
 * has no length limit and both start empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OzellestirmeAyari")]
    public class OzellestirmeAyari
    {
        [Key]
        [MaxLength(100)]
        public string Ad { get; set; }
        public string Deger { get; set; }
        public OzellestirmeAyari()
        {
            Ad = string.Empty;
            Deger = string.Empty;
        }
    }
}
