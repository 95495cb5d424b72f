/*
 * Maps ISTMAKINE, linking Istasyon and MAKINE by a composite key of ISTID then MAKINEID, so each
 * pair appears only once, with fields for both objects.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ISTMAKINE")]
    public class ISTMAKINE
    {
        [Key, Column("ISTID", Order = 1)]
        public int ISTID { get; set; }

        [Key, Column("MAKINEID", Order = 2)]
        public int MAKINEID { get; set; }

        public Istasyon Istasyon;

        public MAKINE Makine;

    }
}
