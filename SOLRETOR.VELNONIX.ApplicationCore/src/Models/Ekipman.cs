/*
 * Maps table EKIPMAN, whose properties mostly carry column names that differ from the property
 * names, such as GrupKoduId stored in GROUPKODUID and OzelKodu in OZELKOD. The constructor sets
 * every string to empty and creates an empty EkipmanTakimlari list, so a new instance has no null
 * members. EkipmanTakim rows link an Ekipman to Takim entries, and ToString builds a one-line
 * label from the type, code and description.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("EKIPMAN")]
    public class Ekipman
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("DURUM")]
        public short Durum { get; set; }

        [Column("TUR")]
        public EkipmanTuru Tur { get; set; }

        /// <summary>
        /// Required without AllowEmptyStrings rejects empty as well as null strings under
        /// validation, so the empty default Kod must be given a value before the entity is
        /// validated.
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("KOD")]
        public string Kod { get; set; }

        /// <summary>
        /// AllowEmptyStrings lets Aciklama, and SeriNo below, stay empty while still refusing null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(300)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("DEVIRHIZI")]
        public double DevirHizi { get; set; }

        [Column("URETIMCARPANI")]
        public double UretimCarpani { get; set; }

        [Column("KAPASITE")]
        public double Kapasite { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(200)]
        [Column("SERINO")]
        public string SeriNo { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

		[MaxLength(100)]
		[Column("ACK2")]
		public string Aciklama2 { get; set; } 

		[MaxLength(100)]
		[Column("STOKKODU")]
		public string StokKodu { get; set; } 

		[MaxLength(100)]
		[Column("STOKACK")]
		public string StokAciklama { get; set; } 

		[MaxLength(100)]
		[Column("RAFKODU")]
		public string RafKodu { get; set; } 

		[Column("OZELKODUID")]
		public int OzelKoduId { get; set; } 

		[MaxLength(100)]
		[Column("OZELKOD")]
		public string OzelKodu { get; set; } 

		[Column("OZELKODU2ID")]
		public int OzelKodu2Id { get; set; } 

		[MaxLength(100)]
		[Column("OZELKOD2")]
		public string OzelKodu2 { get; set; } 

		[Column("MAKINEID")]
		public int MakineId { get; set; } 

		[MaxLength(100)]
		[Column("MAKINE")]
		public string Makine { get; set; } 

		[MaxLength(100)]
		[Column("MAKINEDURUM")]
		public string MakineDurum { get; set; } 

		[Column("GROUPKODUID")]
		public int GrupKoduId { get; set; } 

		[MaxLength(100)]
		[Column("GROUPKODU")]
		public string GrupKodu { get; set; } 

		[Column("RECETEID")]
		public int ReceteId { get; set; } 

		/// <summary>
		/// ReceteKodu and RevizyonReceteKodu carry no MaxLength, unlike the other string columns of
		/// this class.
		/// </summary>
		[Column("RECETEKODU")]
		public string ReceteKodu { get; set; } 

		[Column("REVRECETEID")]
		public int RevizyonReceteId { get; set; } 

		[Column("REVRECETEKODU")]
		public string RevizyonReceteKodu { get; set; } 

		[Column("REVSAYART")]
		public int RevizyonSayisiArtiran { get; set; } 

        [Column("REVSONRAPISAY")]
        public int RevizyonSonrasiSayisi { get; set; }

        [Column("GERCEKLESENURT")]
		public int GerceklesenUretim { get; set; } 

        /// <summary>
        /// Set to an empty list by the constructor, so callers can add links without a null check.
        /// </summary>
        public List<EkipmanTakim> EkipmanTakimlari { get; set; }

        public Ekipman()
		{
            Kod = string.Empty;
			Aciklama2 = string.Empty;
			StokKodu = string.Empty;
			StokAciklama = string.Empty;
			RafKodu = string.Empty;
			OzelKodu = string.Empty;
			OzelKodu2 = string.Empty;
			Makine = string.Empty;
			MakineDurum = string.Empty;
			GrupKodu = string.Empty;
			ReceteKodu = string.Empty;
			RevizyonReceteKodu = string.Empty;
			Aciklama = string.Empty;
			SeriNo = string.Empty;
            EkipmanTakimlari = new List<EkipmanTakim>();
        }

		public override string ToString()
		{
			// Joins the ToDisplayString result of Tur with Kod and Aciklama; with Kod "P1" and an
			// empty Aciklama the text ends in ": P1 - ".
			return Tur.ToDisplayString() + ": " + Kod + " - " + Aciklama; 
		}
	}
}
