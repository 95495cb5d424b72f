/*
 * Maps table EKIPMANHAREKET, where one row stores an Islem value and a Tarih together with ids
 * such as RotaId, OperasyonId, IstasyonId, MakineId and EkipmanId. Beside each id the row also
 * holds that entity's number, code or name as text, so it can be read without joining other
 * tables. The class has no navigation properties and no computation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("EKIPMANHAREKET")]
    public class EkipmanHareketi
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
        /// Required without AllowEmptyStrings makes validation reject empty text, so the empty
        /// defaults the constructor gives the seven Required strings must be replaced before the
        /// entity is validated.
        /// </summary>
        [Required, MaxLength(200)]
        [Column("ROTA")]
        public string RotaAdi { get; set; }
        [Column("OPRSID")]
        public int OperasyonId { get; set; }
        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }
        [Required, MaxLength(200)]
        [Column("OPRS")]
        public string OperasyonAdi { get; set; }
        [Column("OPRSSIRA")]
        public int OperasyonSirasi { get; set; }
        [Column("ISTID")]
        public int IstasyonId { get; set; }
        [Column("ISTNO")]
        public int IstasyonNo { get; set; }
        [Required, MaxLength(200)]
        [Column("IST")]
        public string IstasyonAdi { get; set; }
        [Column("MAKINEID")]
        public int MakineId { get; set; }
        [Required, MaxLength(100)]
        [Column("MAKINEKOD")]
        public string MakineKodu { get; set; }
        [Required, MaxLength(300)]
        [Column("MAKINEACK")]
        public string MakineAciklamasi { get; set; }
        [Column("EKIPMANID")]
        public int EkipmanId { get; set; }
        [Required, MaxLength(100)]
        [Column("EKIPMANKOD")]
        public string EkipmanKodu { get; set; }
        [Required, MaxLength(300)]
        [Column("EKIPMANACK")]
        public string EkipmanAciklamasi { get; set; }
        /// <summary>
        /// Typed as the MakineDurumu enum, so the column holds the enum's underlying numeric value.
        /// </summary>
        [Column("ISLEM")]
        public MakineDurumu Islem { get; set; }
        [Column("TARIH")]
        public DateTime Tarih { get; set; }
        /// <summary>
        /// Four separate integer columns; nothing in this class combines them or keeps them within
        /// any range.
        /// </summary>
        [Column("SUREGUN")]
        public int SureGun { get; set; }
        [Column("SURESAAT")]
        public int SureSaat { get; set; }
        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }
        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }
        /// <summary>
        /// These two columns share names with columns of Ekipman but are values of this row, tied
        /// to Ekipman only through EkipmanId.
        /// </summary>
        [Column("DEVIRHIZI")]
        public double DevirHizi { get; set; }
        [Column("URETIMCARPANI")]
        public double UretimCarpani { get; set; }

        public EkipmanHareketi()
		{
			RotaAdi = string.Empty;
			OperasyonAdi = string.Empty;
			IstasyonAdi = string.Empty;
			MakineKodu  = string.Empty;
			MakineAciklamasi  = string.Empty;
			EkipmanKodu  = string.Empty;
			EkipmanAciklamasi  = string.Empty;
        }
	}
}
