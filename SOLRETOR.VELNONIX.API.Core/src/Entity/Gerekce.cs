using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Reason asked for when an operation changes state. Islem holds the GerekceIslem flags the
    /// reason is used for; the choices of a Secenek reason are held in Degerler, not in this table.
    /// </summary>
    [Table("GEREKCE")]
    public class Gerekce
    {
        [Key]
        [Column("ID")]
        public int Id { get; set; }

        [Column("TUR")]
        public GerekceTur Tur { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("VTEXT")]
        public string? VarsayilanDeger { get; set; }

        [Column("ZORUNLU")]
        public bool Zorunlu { get; set; }

        [Column("ISLEM")]
        public GerekceIslem Islem { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        [NotMapped]
        public List<GerekceSecenek> Degerler { get; set; }

        public Gerekce()
        {
            Degerler = new List<GerekceSecenek>();
        }
    }

    /// <summary>
    /// One selectable choice of a reason. GerekceId links it to its reason row.
    /// </summary>
    [Table("GEREKCESECENEK")]
    public class GerekceSecenek
    {
        [Key]
        [Column("ID")]
        public int Id { get; set; }

        [Column("GREF")]
        public int GerekceId { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }
    }
}
