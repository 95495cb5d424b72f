/*
 * Maps one time slice of a work order plan revision to table IsEmriPlanRevizyonParcalari, keyed to
 * its revision through IsEmriPlanRevizyonRef. Its columns match those of IsEmriPlanlamaParca, but
 * it has no navigation properties and no computed members.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("IsEmriPlanRevizyonParcalari")]
    public class IsEmriPlanRevizyonParcasi
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("IsEmriPlanRevizyonRef")]
        public int IsEmriPlanRevizyonId { get; set; }
        /// <summary>
        /// GrupNo and ParcaNo together place the slice within a group of the revision.
        /// </summary>
        [Column("GrupNo")]
        public int GrupNo { get; set; }
        [Column("ParcaNo")]
        public int ParcaNo { get; set; }
        [Column("Baslangic")]
        public DateTime Baslangic { get; set; }
        [Column("Bitis")]
        public DateTime Bitis { get; set; }
        /// <summary>
        /// Station, machine, operator and both shift ids are nullable, so a slice may have none of
        /// them.
        /// </summary>
        [Column("IstasyonId")]
        public int? IstasyonId { get; set; }
        [Column("MakineId")]
        public int? MakineId { get; set; }
        [Column("OperatorNo")]
        public int? OperatorNo { get; set; }
        [Column("GenelVardiyaId")]
        public int? GenelVardiyaId { get; set; }
        [Column("OzelVardiyaId")]
        public int? OzelVardiyaId { get; set; }
        /// <summary>
        /// Non-nullable, so an unset slice is stored with false.
        /// </summary>
        [Column("MolalarDusuldu")]
        public bool MolalarDusuldu { get; set; }
    }
}
