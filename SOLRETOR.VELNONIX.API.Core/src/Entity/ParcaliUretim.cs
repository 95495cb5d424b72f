/*
 * Maps PURETIM rows, each holding quantities tied to a production, station, operation and product
 * id. Shipped, rejected and revised quantities are optional, and rejections carry a reason and
 * description. Two material fields are not mapped.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("PURETIM")]
    public class ParcaliUretim
    {
        [Key]
        [AutoIncrement]
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// MiktarOnay reads the MIKTAR column as a non-nullable double. The other quantities below
        /// are nullable, so null can be told apart from zero.
        /// </summary>
        [Column("MIKTAR")]
        public double MiktarOnay { get; set; }

        [Column("TARIH")]
        public DateTime Tarih { get; set; }

        /// <summary>
        /// MaxLength(150) limits this text to 150 characters when DataAnnotations validation runs.
        /// RetSebep and RetAciklama have their own limits of 100 and 250.
        /// </summary>
        [Column("ACK")]
        [MaxLength(150)]
        public string? Aciklama { get; set; }

        [Column("UREF")]
        public int UretimId { get; set; }

        [Column("ISTID")]
        public int IstasyonId { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }

        [Column("KULID")]
        public int KullaniciId { get; set; }

        [Column("OLUSTURMA_TARIHI")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("MAMULID")]
        public int UretimMamulId { get; set; }

        [Column("URTROYID")]
        public int URTROYID { get; set; }

        [Column("OPRSSIRA")]
        public int OperasyonSira { get; set; }

        [Column("SEVKEDILENMIKTAR")]
        public double? SevkEdilenMiktar { get; set; }

        [Column("RETMIKTAR")]
        public double? MiktarRet { get; set; }

        [Column("RETSEBEP")]
        [MaxLength(100)]
        public string? RetSebep { get; set; }

        [Column("RETACIKLAMA")]
        [MaxLength(250)]
        public string? RetAciklama { get; set; }

        [Column("REVIZEMIKTAR")]
        public double? RevizeEdilenMiktar { get; set; }

        [Column("UINFO1")]
        public double? Uinfo1 { get; set; }

        [Column("UINFO2")]
        public double? Uinfo2 { get; set; }

        [Column("TUR")]
        public ParcaliUretimTur Tur { get; set; }

        [Column("SEVKTUR")]
        public ParcaliUretimSevkTuru SevkTuru { get; set; }

        #region NotMapped Columns

        /// <summary>
        /// These are not mapped, so they are filled by whatever loads the row. The empty-string
        /// defaults keep them non-null on a new instance.
        /// </summary>
        [NotMapped]
        public string MalzemeKodu { get; set; } = string.Empty;

        [NotMapped]
        public string MalzemeAciklamasi { get; set; } = string.Empty;


        #endregion
    }
}
