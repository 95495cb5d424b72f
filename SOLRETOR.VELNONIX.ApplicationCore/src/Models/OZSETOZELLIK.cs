/*
 * Maps the OZSETOZELLIK link row that joins one OZSET to one OZELLIK. The Key attributes make
 * OZSETID then OZID a composite key, so each pair can appear once. The two fields hold the linked
 * objects.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZSETOZELLIK")]
    public class OZSETOZELLIK
    {
        public OZSET OzellikSeti;
        public OZELLIK Ozellik;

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
