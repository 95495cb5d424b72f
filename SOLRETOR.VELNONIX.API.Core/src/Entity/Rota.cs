using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Route definition. Surec is a RotaSurecTuru value and Sure is an integer duration.
    /// </summary>
    [Table("ROTA")]
    public class Rota
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("NO")]
        public int Numara { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("SRC")]
        public RotaSurecTuru Surec { get; set; }

        [Column("SURE")]
        public int Sure { get; set; }

        [Column("OZKOD")]
        public string OzelKod { get; set; }
    }
}
