/*
 * Maps a VAROPHAR row that logs an operator's action on a shift at a station, with the date held
 * as a DateTime and the time of day kept as separate text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VAROPHAR")]
    public class VardiyaOperatorHareketi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [Column("OPRTNO")]
        public string OperatorNo { get; set; }

        [Required]
        [Column("VARDIYANO")]
        public string VardiyaNo { get; set; }

        [Column("ISTNO")]
        public int IstasyonNo { get; set; }

        [MaxLength(40)]
        [Column("TUR")]
        public string Tur { get; set; }

        [MaxLength(40)]
        [Column("ISLEMTIPI")]
        public string IslemTipi { get; set; }

        [Column("ISLEMTARIH")]
        public DateTime IslemTarihi { get; set; }

        [Required]
        [MaxLength(30)]
        [Column("ISLEMSAAT")]
        public string IslemSaati { get; set; }

        [Required]
        [MaxLength(400)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Required]
        [MaxLength(400)]
        [Column("ACK2")]
        public string Aciklama2 { get; set; }

        /// <summary>
        /// Required strings start empty so they are never null, but RequiredAttribute rejects empty
        /// strings by default, so OperatorNo, VardiyaNo, IslemSaati, Aciklama and Aciklama2 must be
        /// filled before data-annotation validation passes.
        /// </summary>
        public VardiyaOperatorHareketi()
        {
            OperatorNo = string.Empty;
            VardiyaNo = string.Empty;
            Tur = string.Empty;
            IslemTipi = string.Empty;
            IslemSaati = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
        }
    }
}
