/*
 * Maps stored form answers. Each ProsesKaliteFormDeger ties a text value to a KayitId and a
 * FormAlanId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("PROSESKALITEFORMDEGER")]
    public class ProsesKaliteFormDeger
    {
        [Key]
        [AutoIncrement]
        [Column("ID")]
        public int Id { get; set; }

        [Column("KAYITID")]
        public int KayitId { get; set; }

        [Column("FORMALANID")]
        public int FormAlanId { get; set; }

        [Column("DEGER")]
        public string Deger { get; set; }
    }

    /// <summary>
    /// Each photo row carries an int DegerRef, its whole image bytes in Data and a name in Isim.
    /// </summary>
    [Table("PROSESKALITEFORMFOTOGRAF")]
    public class ProsesKaliteFormFotograf
    {
        [Key]
        [AutoIncrement]
        [Column("ID")]
        public int Id { get; set; }

        [Column("DEGERREF")]
        public int DegerRef { get; set; }

        [Column("DATA")]
        public byte[] Data { get; set; }

        [Column("ISIM")]
        public string Isim { get; set; }
    }
}
