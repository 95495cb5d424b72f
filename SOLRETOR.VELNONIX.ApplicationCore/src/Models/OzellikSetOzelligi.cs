/*
 * Join entity that places an Ozellik into an OzellikSet and records who created the link, when it
 * was created, and a Siralama value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZSETOZELLIK")]
    public class OzellikSetOzelligi
    {
        /// <summary>
        /// The two [Key] attributes form a composite key. The Column Order values make OZSETID the
        /// first key column and OZID the second.
        /// </summary>
        [Key]
        [Column("OZSETID",Order=1)]
        public int OzellikSetId { get; set; }
        [Key]
        [Column("OZID",Order=2)]
        public int OzellikId { get; set; }
        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }
        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }
        [Column("Siralama")]
        public Int16 Siralama { get; set; }
        public OzellikSet OzellikSeti { get; set; }
        public Ozellik Ozellik { get; set; }
    }
}
