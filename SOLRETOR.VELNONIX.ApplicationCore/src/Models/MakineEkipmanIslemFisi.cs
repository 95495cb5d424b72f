/*
 * Maps MAKEPHAREKET rows, each an operation slip for a machine or an equipment item. A slip holds
 * a date, document and slip numbers, an Islem kind, production and request references, timing,
 * staff, used material and failure text, and creator and editor stamps.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKEPHAREKET")]
    public class MakineEkipmanIslemFisi
    {
        /// <summary>
        /// All ten text properties start empty, so a new slip holds no null strings.
        /// </summary>
        public MakineEkipmanIslemFisi()
        {
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            SeriNo = string.Empty;  
            Makine = string.Empty;
            Ekipman = string.Empty;
            TalepIstekAciklamasi = string.Empty;
            SorumluPersonel = string.Empty;
            KullanilanMalzeme = string.Empty;
            ArizaAciklamasi = string.Empty;
        }

        [Column("ID")]
        public int Id { get; set; }

        [Column("TARIH")]
        public DateTime Tarih { get; set; }

        /// <summary>
        /// Has no MaxLength, unlike the other text columns of this slip.
        /// </summary>
        [Column("BELGENO")]
        public string BelgeNo { get; set; }
        [Column("ACK")]
        [MaxLength(150)]
        public string Aciklama { get; set; }

        [Column("ACK2")]
        [MaxLength(150)]
        public string Aciklama2 { get; set; }
		/// <summary>
		/// ref id: Uretim.ID
		/// </summary>
		[Column("URTNO")]
        public int UretimNo { get; set; }
        [Column("SERINO")]
        [MaxLength(50)]
        public string SeriNo { get; set; }

        [Column("ISLEM")]
        public MakineEkipmanIslemFisiIslem Islem { get; set; }

        [Column("MAKID")]
        public int MakineId { get; set; }

        /// <summary>
        /// A text column of up to 50 characters stored beside MakineId, not a navigation to the
        /// Makine entity. Keep it consistent with the id when either changes.
        /// </summary>
        [Column("MAKINE")]
        [MaxLength(50)]
        public string Makine { get; set; }

        [Column("EKIPID")]
        public int EkipmanId { get; set; }

        /// <summary>
        /// Likewise holds text next to EkipmanId rather than an Ekipman entity.
        /// </summary>
        [Column("EKIPMAN")]
        [MaxLength(50)]
        public string Ekipman { get; set; }

        /// <summary>
        /// The creator and its date are required, while Degistiren and DEGIS_TRH are nullable, so a
        /// slip can exist with no editor recorded.
        /// </summary>
        [Column("OLUSTURAN")]
        public int Olusturan{ get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("URTALINDI")]
        public bool UretimeAlinmaDurumu { get; set; }

        [Column("KKONTROL")]
        public short KaliteKontrol { get; set; }

        [Column("TALEPFISACK")]
        [MaxLength(150)]
        public string TalepIstekAciklamasi { get; set; }

        /// <summary>
        /// A numeric slip number, separate from the BelgeNo text.
        /// </summary>
        [Column("FISNO")]
        public int FisNo { get; set; }

        /// <summary>
        /// Both durations are nullable decimals, so a missing value stays distinct from zero.
        /// </summary>
        [Column("IslemSuresi")]
        public decimal? IslemSuresi { get; set; }

        [Column("IscilikSuresi")]
        public decimal? IscilikSuresi { get; set; }

        [Column("SorumluPersonel")]
        [MaxLength(50)]
        public string SorumluPersonel { get; set; }

        [Column("KullanilanMalzeme")]
        [MaxLength(500)]
        public string KullanilanMalzeme { get; set; }

        [Column("ArizaAciklamasi")]
        [MaxLength(500)]
        public string ArizaAciklamasi { get; set; }
        /// <summary>
		/// Ref : Uretim, << URETIMIST >> 
		/// </summary>
        [Column("IstekFisiId")]
		public int? IstekFisiId { get; set; }
	}
}
