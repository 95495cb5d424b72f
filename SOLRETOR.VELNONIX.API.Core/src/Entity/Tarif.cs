/*
 * Maps TARIF rows: an int Id marked AutoIncrement, plus code, description and content strings from
 * KOD, ACK and ICERIK.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("TARIF")]
    public class Tarif
    {
        [AutoIncrement]
        [Column("ID")]
        public int Id { get; set; }

        [Column("KOD")]
        public string Kod { get; set; }

        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("ICERIK")]
        public string Icerik { get; set; }
    }
}
