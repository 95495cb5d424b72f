/*
 * Maps MAKINEGRUPLAR with a composite key of MAKINEID then MAKINEGRUPID, so a machine can sit in
 * several groups but each pair appears once, with fields for both objects.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// stores the groups machines are in.
    /// </summary>
    [Table("MAKINEGRUPLAR")]
    public class MAKINEGRUPLAR
    {

        [Key, Column("MAKINEID", Order = 1)]
        public int MAKINEID { get; set; }

        [Key, Column("MAKINEGRUPID", Order = 2)]
        public int MAKINEGRUPID { get; set; }

        public MAKINE Makine;

        public MAKINEGRUP MakineGrup;

    }
}
