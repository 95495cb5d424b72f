/*
 * Maps one planning status change of a work order to table IsEmriPlanlamaHareketi. It records the
 * user, time, previous and new UretimPlanlamaDurumu and a description of up to 200 characters, and
 * the constructor sets that description to empty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("IsEmriPlanlamaHareketi")]
    public class IsEmriPlanlamaHareketi
    {
        [Column("Id")]
        public int Id { get; set; }
        [Column("IsEmriId")]
        public int IsEmriId { get; set; }
        [Column("UretimId")]
        public int UretimId { get; set; }
        [Column("Tarih")]
        public DateTime Tarih { get; set; }
        /// <summary>
        /// Nullable, so the first recorded status change can have no previous status.
        /// </summary>
        [Column("OncekiDurum")]
        public UretimPlanlamaDurumu? OncekiDurum { get; set; }
        [Column("Durum")]
        public UretimPlanlamaDurumu Durum { get; set; }
        [Column("KullaniciId")]
        public int KullaniciId { get; set; }
        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        public IsEmriPlanlamaHareketi()
        {
            Aciklama = string.Empty;
        }
    }
}
