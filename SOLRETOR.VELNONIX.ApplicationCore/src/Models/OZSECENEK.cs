/*
 * Maps an OZSECENEK row, one selectable option of an OZELLIK, which it links to through OREF and
 * the Ozellik field. OZELLIK copies these rows into its DTO and passes OREF on as OzellikId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZSECENEK")]
    public class OZSECENEK
    {
        public OZELLIK Ozellik;

        [Column("ID")]
        public int ID { get; set; }

        [Column("OREF")]
        public int OREF { get; set; }

        [Column("ACK")]
        [Required]
        [Display(Name = "Açıklama")]
        [MaxLength(100)]
        public string ACK { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        /// <summary>
        /// Compares only the text and the active flag, ignoring ID, OREF and the audit columns. A
        /// null model throws.
        /// </summary>
        public bool EsitMi(OZSECENEK model)
        {
            return (ACK == model.ACK && AKTIF == model.AKTIF);
        }

    }
}
