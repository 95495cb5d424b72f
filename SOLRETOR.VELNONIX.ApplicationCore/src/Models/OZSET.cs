/*
 * Maps an OZSET row, a numbered and described set. Its members are OZSETOZELLIK rows kept in
 * OzellikSetiOzellikler, which the constructor starts as an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZSET")]
    public class OZSET
    {
        public List<OZSETOZELLIK> OzellikSetiOzellikler;

        [Column("ID")]
        public int ID { get; set; }

        [Column("SETNO")]
        public short SETNO { get; set; }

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

        public OZSET()
        {
            OzellikSetiOzellikler = new List<OZSETOZELLIK>();
        }

        /// <summary>
        /// Two sets are equal when SETNO, ACK and AKTIF match, and ID, members and audit columns
        /// are ignored.
        /// </summary>
        public bool EsitMi(OZSET model)
        {
            return (SETNO == model.SETNO && ACK == model.ACK && AKTIF == model.AKTIF);
        }

        /// <summary>
        /// Joins the number and text with " - ", so SETNO 3 and ACK "Ana" give "3 - Ana". A null
        /// ACK leaves "3 - ".
        /// </summary>
        public override string ToString()
        {
            return SETNO + " - " + ACK;
        }
    }
}
