/*
 * Defines an entity that can form a tree through an optional parent id and a self-referencing
 * UstBolum property, with length-limited required strings and two decimal(18,8) values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Bolum
    {
        public int Id { get; set; }
        public int? UstBolumId { get; set; }

        [Required, MaxLength(50)]
        public string ERPVeritabani { get; set; }

        public short FirmaNo { get; set; }
        public short? AmbarNo { get; set; }

        [Required, MaxLength(51)]
        public string AmbarAdi { get; set; }

        [Required, MaxLength(101)]
        public string Ad { get; set; }

        // Coordinates
        [Column(TypeName = "decimal(18,8)")]
        public decimal Enlem { get; set; }

        /// <summary>
        /// decimal(18,8) keeps eight digits after the point, which leaves ten before it.
        /// </summary>
        [Column(TypeName = "decimal(18,8)")]
        public decimal Boylam { get; set; }

        // Relationship
        public Bolum UstBolum { get; set; }

        /// <summary>
        /// By default [Required] rejects empty strings as well as null, so all three of these
        /// strings must be assigned before validation passes.
        /// </summary>
        public Bolum()
        {
            ERPVeritabani = null;
            AmbarAdi = string.Empty;
            Ad = string.Empty;
        }
    }

}
