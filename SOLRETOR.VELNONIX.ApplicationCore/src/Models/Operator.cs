/*
 * Entity for table OPERATOR, keyed by No rather than an ID column. It holds OperatorAdi, KartKodu,
 * Parola, a MasrafId and an active flag, an optional VarsayilanGenelVardiyaId with its navigation,
 * and three lists of join rows. The constructor fills the strings with empty text and creates the
 * three lists, while VarsayilanGenelVardiya stays null until it is loaded or assigned.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERATOR")]
    public class Operator
    {
        [Key]
        [Column("NO")]
        public int No { get; set; }

        [MaxLength(50)]
        [Column("OPERATOR")]
        public string OperatorAdi { get; set; }

        [MaxLength(64)]
        [Column("KARTKODU")]
        public string KartKodu { get; set; }

        [MaxLength(64)]
        [Column("PAROLA")]
        public string Parola { get; set; }

        /// <summary>
        /// Non-nullable, so every row carries a MasrafId value, zero when nothing is set.
        /// </summary>
        [Column("MASRAFREF")]
        public int MasrafId { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        /// <summary>
        /// Nullable, so a row may have no VarsayilanGenelVardiya; when set it matches the
        /// navigation declared below.
        /// </summary>
        [Column("VarsayilanGenelVardiyaId")]
        public int? VarsayilanGenelVardiyaId { get; set; }

        public List<BolumOperator> BolumOperatorler { get; set; }
        public List<IstasyonOperator> IstasyonOperatorler { get; set; }
        public List<GenelVardiyaOperator> GenelVardiyaOperatorler { get; set; }
        public GenelVardiya VarsayilanGenelVardiya { get; set; }

        public Operator()
        {
            OperatorAdi = string.Empty;
            KartKodu = string.Empty;
            Parola = string.Empty;
            BolumOperatorler = new List<BolumOperator>();
            IstasyonOperatorler = new List<IstasyonOperator>();
            GenelVardiyaOperatorler = new List<GenelVardiyaOperator>();
        }
    }
}
