/*
 * Ties a BirimSetiId to two Koli levels, and each level is given as a BirimId paired with a
 * RaporTasarimId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PaketlemeBirimCevrimTanim")]
    public class PaketlemeBirimCevrimTanim
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("BirimSetiId")]
        public int BirimSetiId { get; set; }

        /// <summary>
        /// All ids are non-nullable ints, so an unset level reads as 0 rather than null.
        /// </summary>
        [Column("Koli1BirimId")]
        public int Koli1BirimId { get; set; }
        [Column("Koli1RaporTasarimId")]
        public int Koli1RaporTasarimId { get; set; }
        [Column("Koli2BirimId")]
        public int Koli2BirimId { get; set; }
        [Column("Koli2RaporTasarimId")]
        public int Koli2RaporTasarimId { get; set; }
    }
}
