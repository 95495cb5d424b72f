/*
 * Maps MAKINE rows describing a machine: code, description, speed values, production multiplier,
 * capacity, serial number, colour data, head width and cut settings. It also carries join lists to
 * equipment, machine types, machine groups, stations and work orders. ToString shows the machine
 * as its code and description.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINE")]
    public class Makine
    {
        /// <summary>
        /// Every text property and every join list is set, so a new machine carries no null strings
        /// or lists.
        /// </summary>
        public Makine()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;    
            DevirHizlari = string.Empty;
            SeriNo = string.Empty;
			RenkKodlari = string.Empty;

			MakineEkipmanlar = new List<MakineEkipman>();
            MakineMakineTurleri = new List<MakineMakineTuru>();
            MakineMakineGruplari = new List<MakineMakineGrubu>();
            Istasyonlar = new List<IstasyonMakine>();
            IsEmriMakineler = new List<IsEmriMakine>();
        }

        [Column("ID")]
        public int Id { get; set; }

        [Column("DURUM")]
        public short Durum { get; set; } 

        /// <summary>
        /// Required without AllowEmptyStrings, so the empty Kod from the constructor fails
        /// data-annotation validation, unlike Aciklama, DevirHizlari and SeriNo, which allow empty
        /// text.
        /// </summary>
        [Required, MaxLength(100)]
        [Column("KOD")]
        public string Kod { get; set; } 

        [Required(AllowEmptyStrings=true), MaxLength(300)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("DEVIRHIZI")]
        public double DevirHizi { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(500)]
        [Column("DEVIRHIZLARI")]
        public string DevirHizlari {  get; set; }

        [Column("URETIMCARPANI")]    
        public double UretimCarpani { get; set; } 

        [Column("KAPASITE")]    
        public double Kapasite { get; set; } 

        [Required(AllowEmptyStrings = true), MaxLength(200)]
        [Column("SERINO")]    
        public string SeriNo { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        /// <summary>
        /// Has no length or Required attribute, unlike the other text columns of this entity.
        /// </summary>
        [Column("RENKKODLARI")]
        public string RenkKodlari { get; set; }

		[Column("ARGB")]
        public int? ARGB { get; set; }

        [Column("KAFAGENISLIGI")]
        public double KafaGenisligi {  get; set; }

		[Column("KESIMSAYISI")]
		public double KesimSayisi { get; set; }

		[Column("KESIMARALIGI")]
		public double KesimAraligi { get; set; }

		public List<MakineEkipman> MakineEkipmanlar { get; set; }

        public List<MakineMakineTuru> MakineMakineTurleri { get; set; }
        
        public List<MakineMakineGrubu> MakineMakineGruplari { get; set; }

        public List<IstasyonMakine> Istasyonlar { get; set; }

        public List<IsEmriMakine> IsEmriMakineler { get; set; }


        public override string ToString()
        {
            // Builds text such as "M01 - Press" from Kod M01 and Aciklama Press. A null part
            // concatenates as empty, giving "M01 - ".
            return Kod + " - " + Aciklama;
        }
    }
}
