/*
 * Maps a numbered group of planning slices for one work order to table IsEmriPlanlamaGrup.
 * ToplamSure adds up the Sure of each slice in Parcalar, and the constructor stamps the creation
 * time and creates an empty Parcalar list.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("IsEmriPlanlamaGrup")]
    public class IsEmriPlanlamaGrup
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("IsEmriId")]
        public int IsEmriId { get; set; }
        [Column("GrupNo")]
        public int GrupNo { get; set; }
        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }
        [Column("OlusturmaTarihi")]
        public DateTime OlusturmaTarihi { get; set; }
        public IsEmri IsEmri { get; set; }
        public System.Collections.Generic.List<IsEmriPlanlamaParca> Parcalar { get; set; }
        [NotMapped]
        public TimeSpan ToplamSure
        {
            get
            {
                // Sums each slice's end minus start. For slices of 2h and 1h30m the total is
                // 3h30m, an empty list gives TimeSpan.Zero, and a slice whose end is before its
                // start lowers the total.
                TimeSpan toplam = TimeSpan.Zero;
                foreach (IsEmriPlanlamaParca parca in Parcalar)
                    toplam += parca.Sure;

                return toplam;
            }
        }

        public IsEmriPlanlamaGrup()
        {
            Aciklama = string.Empty;
            // Uses local time from DateTime.Now, not UTC, and is overwritten whenever the value is
            // loaded from the column.
            OlusturmaTarihi = DateTime.Now;
            Parcalar = new System.Collections.Generic.List<IsEmriPlanlamaParca>();
        }
    }
}
