/*
 * Maps a SarfOperasyonTanim row that ties an OperasyonId and a SarfErpId to the record given by
 * KayitId, with Tur as the record's type enum. Every column name matches its property name, and
 * the constructor sets nothing.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SarfOperasyonTanim")]
    public class SarfOperasyonTanim
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("Tur")]
        public SarfOperasyonTanimTur Tur { get; set; }
        [Column("KayitId")]
        public int KayitId { get; set; }
        [Column("OperasyonId")]
        public int OperasyonId { get; set; }
        [Column("SarfErpId")]
        public int SarfErpId { get; set; }

        public SarfOperasyonTanim()
        {

        }
    }
}
