using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Operation definition with the columns the operation statistics query reads.
    /// </summary>
    [Table("OPERASYON")]
    public class Operasyon
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("NO")]
        public int Numara { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("FASON")]
        public OperasyonFason Fason { get; set; }

        [Column("SURE")]
        public int Sure { get; set; }
    }
}
