/*
 * Entity mapped to the REPORTDESIGN table. It holds a named design, its module and number, a raw
 * byte payload and three child lists. The constructor sets the three text columns to empty strings
 * and creates empty lists. Data stays null until a caller assigns it.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("REPORTDESIGN")]
    public class RaporTasarimi
    {
        #region Ana Bilgiler
        [Column("ID")]
        public int Id { get; set; }
        [Required, MaxLength(100), Column("REPNAME")]
        public string Ad { get; set; }
        [Column("REPTYPE")]
        public RaporModulu Modul { get; set; }
        [Column("TYPENO")]
        public int RaporNo { get; set; }
        /// <summary>
        /// Stored as-is in REPDATA with no declared length limit. The constructor does not set it,
        /// so a new instance holds null here.
        /// </summary>
        [Column("REPDATA")]
        public byte[] Data { get; set; }
        [Column("IST")]
        public string Istasyonlar { get; set; }
        [Column("OPRS")]
        public string Operasyonlar { get; set; }
        /// <summary>
        /// This is a short rather than a bool, so the column can hold values other than 0 and 1.
        /// </summary>
        [Column("DEFAULTREPORT")]
        public short Varsayilan { get; set; }
        #endregion

        #region Navigational Properties
        public List<ReportMamul> ReportMamul { get; set; }
        public List<ReportMamulEk1> ReportMamulEk1 { get; set; }
        public List<ReportMamulEk2> ReportMamulEk2 { get; set; }

        #endregion
        public RaporTasarimi()
        {
            this.Ad = string.Empty;
            this.Istasyonlar = string.Empty;
            this.Operasyonlar = string.Empty;
            this.ReportMamul = new List<ReportMamul>();
            this.ReportMamulEk1 = new List<ReportMamulEk1>();
            this.ReportMamulEk2 = new List<ReportMamulEk2>();
        }


        public override string ToString()
        {
            return this.Ad;
        }

    }
}
