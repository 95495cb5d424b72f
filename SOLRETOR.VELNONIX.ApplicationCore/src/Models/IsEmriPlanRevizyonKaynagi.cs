/*
 * Maps one resource snapshot inside a work order plan revision to table
 * IsEmriPlanRevizyonKaynaklari, linked to its revision through IsEmriPlanRevizyonRef. The
 * constructor sets Kod and Ad to empty so they are never null on new instances.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("IsEmriPlanRevizyonKaynaklari")]
    public class IsEmriPlanRevizyonKaynagi
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("IsEmriPlanRevizyonRef")]
        public int IsEmriPlanRevizyonId { get; set; }
        [Column("KaynakTuru")]
        public IsEmriPlanKaynakTuru KaynakTuru { get; set; }
        [Column("KaynakId")]
        public int KaynakId { get; set; }
        /// <summary>
        /// Nullable, so null marks a resource that has no parent resource.
        /// </summary>
        [Column("UstKaynakId")]
        public int? UstKaynakId { get; set; }
        [MaxLength(100)]
        [Column("Kod")]
        public string Kod { get; set; }
        [MaxLength(250)]
        [Column("Ad")]
        public string Ad { get; set; }
        /// <summary>
        /// DevirHizi, UretimCarpani and Kapasite are non-nullable doubles and default to 0 when
        /// left unset.
        /// </summary>
        [Column("DevirHizi")]
        public double DevirHizi { get; set; }
        [Column("UretimCarpani")]
        public double UretimCarpani { get; set; }
        [Column("Kapasite")]
        public double Kapasite { get; set; }

        public IsEmriPlanRevizyonKaynagi()
        {
            Kod = string.Empty;
            Ad = string.Empty;
        }
    }
}
