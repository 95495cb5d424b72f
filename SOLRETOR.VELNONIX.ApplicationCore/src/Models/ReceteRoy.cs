/*
 * Maps the RECETEROY table, which holds the ROY columns tied to a Recete through RECETEREF, plus
 * status, display settings, duration and TARIF content. Route, operation and station data appear
 * both as ID, number and name columns and as reference properties, and nothing in the class keeps
 * the two in step.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RECETEROY")]
    public class ReceteRoy
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("RECETEREF")]
        public int ReceteId { get; set; }

        [Column("ROTAID")]
        public int RotaId { get; set; }

        [Column("ROTANO")]
        public int RotaNo { get; set; }

        [Column("ROTA")]
        [MaxLength(100)]
        public string RotaAdi { get; set; }

        [Column("OPRSSIRA")]
        public int OperasyonSirasi { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }

        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }

        [Column("OPRS")]
        [MaxLength(100)]
        public string OperasyonAdi { get; set; }

        /// <summary>
        /// ISTSEC is a nullable Int16 while the other station columns are not, so a row may have no
        /// value here.
        /// </summary>
        [Column("ISTSEC")]
        public Int16? ISTSEC { get; set; }

        [Column("ISTID")]
        public int IstasyonId { get; set; }

        [Column("ISTNO")]
        public int IstasyonNo { get; set; }

        [Column("IST")]
        [MaxLength(100)]
        public string IstasyonAdi { get; set; }

        [Column("DRM")]
        public OperasyonDurumu Durum { get; set; }

        [Column("START")]
        public Int16 IstasyondaGoruntulenmeTuru { get; set; }

        /// <summary>
        /// STARTDATE is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        [Column("STARTDATE")]
        public DateTime IstasyondaGoruntulenmeTarihi { get; set; }

        /// <summary>
        /// Nothing here links SURE to the four split duration columns below, so changing one leaves
        /// the others as they were.
        /// </summary>
        [Column("SURE")]
        public int? SURE { get; set; }

        [Column("SUREGUN")]
        public int SureGun { get; set; }

        [Column("SURESAAT")]
        public int SureSaat { get; set; }

        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }

        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }

        /// <summary>
        /// The 8000-character limit matches TARIF.ICERIK, so content copied from a TARIF fits;
        /// TarifId and the Tarif reference sit beside it with nothing keeping them in step.
        /// </summary>
        [Column("TARIF")]
        [MaxLength(8000)]
        public string TarifIcerik { get; set; }

        [Column("TARIFID")]
        public int? TarifId { get; set; }

        [Column("MIKTARBAGILACK")]
        [MaxLength(40)]
        public string MIKTARBAGILACK { get; set; }

        #region Referanslar

        public Recete Recete { get; set; }
        public Rota Rota { get; set; }
        public Operasyon Operasyon { get; set; }
        public Istasyon Istasyon { get; set; }
        public TARIF Tarif { get; set; }

        #endregion
    }
}
