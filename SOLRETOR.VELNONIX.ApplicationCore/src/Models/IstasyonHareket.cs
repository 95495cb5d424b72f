/*
 * Maps one status movement of a work station to table ISTHAREKET. Aciklama and Sure are marked
 * Required, and the constructor sets both to empty so that new instances are never null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ISTHAREKET")]
    public class IstasyonHareket
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("ISTID")]
        public int IstasyonId { get; set; }
        [Column("TARIH")]
        public DateTime Tarih { get; set; }
        [Column("DURUM")]
        public IstasyonDurum Durum { get; set; }
        [Required()]
        [MaxLength(100)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Column("KULID")]
        public int KullaniciId { get; set; }
        /// <summary>
        /// Duration is stored as text of up to 50 characters, not as a numeric or TimeSpan value.
        /// </summary>
        [Required()]
        [MaxLength(50)]
        [Column("SURE")]
        public string Sure { get; set; }
        public Istasyon Istasyon { get; set; }

        public IstasyonHareket()
        {
            Sure = string.Empty;
            Aciklama = string.Empty;
        }
    }
}
