/*
 * Maps VERS rows holding an application version and a database version as text; the application
 * version is the key, so each value occurs once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VERS")]
    public class Versiyon
    {
        [Key]
        [MaxLength(20)]
        [Column("VERS")]
        public string UygulamaVersiyonu { get; set; }

        [MaxLength(20)]
        [Column("DATAVERS")]
        public string VeritabaniVersiyonu { get; set; }

        public Versiyon()
        {
            UygulamaVersiyonu = string.Empty;
            VeritabaniVersiyonu = string.Empty;
        }
    }
}
