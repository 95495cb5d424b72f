/*
 * Dosya is an entity class whose attributes map each property onto a column of RESIMDATA2, often
 * under a different name. MaxLength attributes set the size of the text columns. The constructor
 * starts the name and description as empty strings.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.IO.Models
{
    [Table("RESIMDATA2")]
    public class Dosya
    {
        /// <summary>
        /// Because the property is named Id, it is the key by convention, and SQL Server fills it
        /// as an identity.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }

        [Column("TIP")]
        public short Tur { get; set; }

        [Column("DATAREF")]
        public int ModulId { get; set; }

        [Column("MREF")]
        public int KayitId { get; set; }

        [MaxLength(50)]
        [Column("ACK")]
        public string Ad { get; set; }

        [Column("AciklamaAlani")]
        public string Aciklama { get; set; }

        /// <summary>
        /// Binary content is read whole into this array whenever the entity is loaded.
        /// </summary>
        [Column("RDATA")]
        public byte[] Data { get; set; }

        [MaxLength(10)]
        [Column("RevizyonNo")]
        public string RevizyonNo { get; set; }

        [Column("RevizyonTarihi")]
        public DateTime? RevizyonTarihi { get; set; }

        [MaxLength(500)]
        [Column("RevizyonNedeni")]
        public string RevizyonNedeni { get; set; }

        [Column("Aktif")]
        public bool Aktif { get; set; }

        /// <summary>
        /// New instances therefore store empty text rather than NULL in ACK and AciklamaAlani
        /// unless those are set. Data and the revision fields stay null.
        /// </summary>
        public Dosya()
        {
            Ad = string.Empty;
            Aciklama = string.Empty;
        }
    }

}
