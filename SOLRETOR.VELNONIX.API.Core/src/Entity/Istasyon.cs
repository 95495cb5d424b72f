using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Station definition. The property names are the aliases the station statistics query reads
    /// (Numara, Faaliyet), so IstasyonIstatistikViewModel can be filled from it.
    /// </summary>
    [Table("IST")]
    public class Istasyon
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("NO")]
        public int Numara { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("OZKOD")]
        public string? OzelKod { get; set; }

        [Column("FAL")]
        public IstasyonFaaliyet Faaliyet { get; set; }
    }
}
