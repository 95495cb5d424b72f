/*
 * Maps OZELKOD rows, each holding an OzelKodTip type, a code and a description. The key column is
 * spelled in lower case as id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("OZELKOD")]
    public class OzelKod
    {
        [Column("id")]
        [AutoIncrement]
        [Key]
        public int Id { get; set; }

        [Column("TIP")]
        public OzelKodTip Tip { get; set; }

        [Column("KOD")]
        public string Kod { get; set; }

        [Column("ACK")]
        public string Aciklama { get; set; }
    }
}
