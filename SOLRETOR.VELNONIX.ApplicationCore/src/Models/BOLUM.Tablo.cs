/*
 * Maps the BOLUM table: each row has an integer ID, required ACK and KARTKODU strings, an optional
 * PAROLA, an AKTIF flag, and an in-memory list of Operator objects.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("BOLUM")]
    public class BOLUM
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("ACK"), Required, MaxLength(50)]
        public string ACK { get; set; }
        [Column("KARTKODU"), Required, MaxLength(64)]
        public string KARTKODU { get; set; }
        [Column("PAROLA"), MaxLength(64)]
        public string PAROLA { get; set; }
        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        /// <summary>
        /// Starts as an empty list, so code can add Operator entries without a null check.
        /// </summary>
        public List<Operator> Operatorler = new List<Operator>();
    }
}
