/*
 * Selectable option under a work order movement reason, linked to its parent through the GREF
 * column and carrying creator and modifier audit fields; two options count as equal when
 * description and Aktif match.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("GEREKCESECENEK")]
    public class IsEmriHareketGerekceSecenegi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("GREF")]
        public int IsEmriHareketGerekcesiId { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("ACK")]
        [Display(Name = "Açıklama")]
        public string Aciklama { get; set; }

        [Column("OLUSTURAN")]
        public int OlusturanId { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("DEGISTIREN")]
        public int? DegistirenId { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        /// <summary>
        /// Aktif is text here, not the bool used by the parent reason.
        /// </summary>
        [Required]
        [MaxLength(20)]
        [Column("AKTIF")]
        public string Aktif { get; set; }

        public IsEmriHareketGerekcesi IsEmrihareketGerekcesi { get; set; }

        public IsEmriHareketGerekceSecenegi()
        {
            Aciklama = string.Empty;
            Aktif = string.Empty;
        }

        /// <summary>
        /// Ignores Id, the parent link and audit fields, so options under different reasons can
        /// match; strings compare ordinally and a null argument throws NullReferenceException.
        /// </summary>
        public bool EsitMi(IsEmriHareketGerekceSecenegi gerekceSecenegi)
        {
            return Aciklama == gerekceSecenegi.Aciklama &&
                Aktif == gerekceSecenegi.Aktif;
        }
    }
}
