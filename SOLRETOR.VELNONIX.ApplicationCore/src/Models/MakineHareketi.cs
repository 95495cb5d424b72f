/*
 * Maps one machine event row in MAKINEHAREKET. Ids sit beside copies of the route, operation,
 * station and machine names and codes, so a row can be read without looking those records up.
 * Duration is split across four integer fields, and nothing here normalises them. For example, one
 * day, two hours and thirty minutes is SureGun=1, SureSaat=2, SureDakika=30, SureSaniye=0, and 90
 * minutes would stay 90 unless the writer converts it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINEHAREKET")]
    public class MakineHareketi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("URTREF")]
        public int UretimId { get; set; }

        [Column("URTROYREF")]
        public int IsEmriId { get; set; }

        [Column("URTROYMAKINEREF")]
        public int IsEmriMakineId { get; set; }

        [Column("ROTAID")]
        public int RotaId { get; set; }

        [Column("ROTANO")]
        public int RotaNo { get; set; }

        /// <summary>
        /// RequiredAttribute rejects empty strings by default. The empty defaults set in the
        /// constructor therefore fail validation until real text is assigned, and the same holds
        /// for the other required strings.
        /// </summary>
        [Required]
        [MaxLength(200)]
        [Column("ROTA")]
        public string RotaAdi { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }

        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("OPRS")]
        public string OperasyonAdi { get; set; }

        [Column("OPRSSIRA")]
        public int OperasyonSirasi { get; set; }

        [Column("ISTID")]
        public int IstasyonId { get; set; }

        [Column("ISTNO")]
        public int IstasyonNo { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("IST")]
        public string IstasyonAdi { get; set; }

        [Column("MAKINEID")]
        public int MakineId { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("MAKINEKOD")]
        public string MakineKodu { get; set; }

        [Required]
        [MaxLength(300)]
        [Column("MAKINEACK")]
        public string MakineAciklamasi { get; set; }

        /// <summary>
        /// The event kind is stored through the MakineDurumu enum.
        /// </summary>
        [Column("ISLEM")]
        public MakineDurumu Islem { get; set; }

        [Column("TARIH")]
        public DateTime Tarih { get; set; }

        [Column("SUREGUN")]
        public int SureGun { get; set; }

        [Column("SURESAAT")]
        public int SureSaat { get; set; }

        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }

        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }

        [Column("DEVIRHIZI")]
        public double DevirHizi { get; set; }

        [Column("URETIMCARPANI")]
        public double UretimCarpani { get; set; }

        /// <summary>
        /// Sets the five required strings to empty so they are never null. They still need real
        /// values before validation, as noted above.
        /// </summary>
        public MakineHareketi()
        {
            RotaAdi = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
            MakineKodu = string.Empty;
            MakineAciklamasi = string.Empty;
        }
    }
}
