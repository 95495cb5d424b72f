/*
 * Maps a TARTIOZSET row, a numbered and described set whose members are TARTIOZSETOZELLIK rows in
 * OzellikSetiOzellikler. The constructor starts that list empty. Unlike OZSET, its ACK carries no
 * display name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTIOZSET")]
    public class TARTIOZSET
    {
        public List<TARTIOZSETOZELLIK> OzellikSetiOzellikler;

        [Column("ID")]
        public int ID { get; set; }

        [Column("SETNO")]
        public short SETNO { get; set; }

        [Column("ACK")]
        [Required]
        [MaxLength(100)]
        public string ACK { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        public TARTIOZSET()
        {
            OzellikSetiOzellikler = new List<TARTIOZSETOZELLIK>();
        }

        /// <summary>
        /// Two sets are equal when SETNO, ACK and AKTIF match, and ID, members and audit columns
        /// are ignored. A null model throws.
        /// </summary>
        public bool EsitMi(TARTIOZSET model)
        {
            return (SETNO == model.SETNO && ACK == model.ACK && AKTIF == model.AKTIF);
        }

        /// <summary>
        /// Returns "number - text", so SETNO 12 with ACK "Kutu" becomes "12 - Kutu".
        /// </summary>
        public override string ToString()
        {
            return SETNO + " - " + ACK;
        }
    }
}
