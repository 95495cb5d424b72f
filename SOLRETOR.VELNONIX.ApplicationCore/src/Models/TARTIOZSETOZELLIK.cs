/*
 * Maps the TARTIOZSETOZELLIK link row between a TARTIOZSET and a TARTIOZELLIK. It is keyed on
 * OZSETID then OZID, so each pair appears once. The two fields hold the linked objects.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIOZSETOZELLIK")]
    public class TARTIOZSETOZELLIK
    {
        public TARTIOZSET TartiOzellikSeti;
        public TARTIOZELLIK TartiOzellik;

        [Column("OZSETID", Order = 1), Key]
        public int OZSETID { get; set; }

        [Column("OZID", Order = 2), Key]
        public int OZID { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }
    }
}
