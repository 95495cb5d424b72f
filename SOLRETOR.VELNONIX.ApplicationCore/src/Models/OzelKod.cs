/*
 * Maps table OZELKOD: a row of type Tip with a short CNT, a code and a description, each limited
 * to 50 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELKOD")]
    public class OzelKod
    {
        [Column("id")]
        public int Id { get; set; }
        [Column("CNT")]
        public short? CNT { get; set; }
        [Column("TIP")]
        public OzelKodlar Tip { get; set; }
        [MaxLength(50)]
        [Column("KOD")]
        public string Kod { get; set; }
        [MaxLength(50)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        public OzelKod()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
        }

        public bool EsitMi(OzelKod model)
        {
            // Id, CNT and Tip are not compared, so rows of different types sharing code and
            // description count as equal; a null model throws.
            return Aciklama == model.Aciklama
                && Kod == model.Kod;
        }

    }


}
