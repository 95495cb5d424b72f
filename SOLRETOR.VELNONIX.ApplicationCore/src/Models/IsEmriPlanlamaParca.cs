/*
 * Maps one scheduled time slice of a work order to table IsEmriPlanlamaParca, belonging to a group
 * through PlanlamaGrupId. It exposes its length as Sure, tests overlap with another interval
 * through Cakisiyor, and formats itself for display.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("IsEmriPlanlamaParca")]
    public class IsEmriPlanlamaParca
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("PlanlamaGrupId")]
        public int PlanlamaGrupId { get; set; }
        [Column("IsEmriId")]
        public int IsEmriId { get; set; }
        [Column("ParcaNo")]
        public int ParcaNo { get; set; }
        [Column("Baslangic")]
        public DateTime Baslangic { get; set; }
        [Column("Bitis")]
        public DateTime Bitis { get; set; }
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
        [Column("MolalarDusuldu")]
        public bool MolalarDusuldu { get; set; }
        public IsEmriPlanlamaGrup PlanlamaGrup { get; set; }
        public IsEmri IsEmri { get; set; }
        public Istasyon Istasyon { get; set; }
        public GenelVardiya GenelVardiya { get; set; }
        public OzelVardiya OzelVardiya { get; set; }

        [NotMapped]
        public TimeSpan Sure
        {
            // End minus start, so it is negative when Bitis is earlier than Baslangic.
            // IsEmriPlanlamaGrup.ToplamSure adds these values together.
            get { return Bitis - Baslangic; }
        }

        public bool Cakisiyor(DateTime baslangic, DateTime bitis)
        {
            // Treats the intervals as half-open, so ranges that only touch do not overlap. A slice
            // from 08:00 to 10:00 and a query from 10:00 to 12:00 give false, while a query from
            // 09:59 to 12:00 gives true.
            return Baslangic < bitis && baslangic < Bitis;
        }

        public override string ToString()
        {
            // Formats with the current culture, for example "Parça 2: 05.03.2024 08:00 -
            // 05.03.2024 10:00".
            return string.Format("Parça {0}: {1:dd.MM.yyyy HH:mm} - {2:dd.MM.yyyy HH:mm}", ParcaNo, Baslangic, Bitis);
        }
    }
}
