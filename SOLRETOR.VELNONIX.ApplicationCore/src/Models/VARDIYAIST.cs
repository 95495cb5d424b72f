/*
 * Maps a VARDIYAIST row linking a VARDIYAID to an ISTID through plain integer columns that no
 * attribute checks.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VARDIYAIST")]
    public class VARDIYAIST
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("VARDIYAID")]
        public int VARDIYAID { get; set; }
        [Column("ISTID")]
        public int ISTID { get; set; }
    }
}
