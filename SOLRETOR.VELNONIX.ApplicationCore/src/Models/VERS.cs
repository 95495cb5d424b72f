/*
 * Maps the VERS table, which holds the application and database version strings; the application
 * version, at most 20 characters, is the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VERS")]
    public class VERS
    {

        [Key]
        [MaxLength(20)]
        [Column("VERS")]
        public string UygulamaVersiyonu { get; set; }

        [MaxLength(20)]
        [Column("DATAVERS")]
        public string VeritabaniVersiyonu { get; set; }
    }
}
