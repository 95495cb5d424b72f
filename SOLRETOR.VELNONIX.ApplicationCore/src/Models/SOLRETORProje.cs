/*
 * Maps a project row in RSTSIPARIS, carrying codes, customer and address text, four free
 * descriptions and audit data on who created and changed it and when. Several property names
 * differ from their column names, so queries written against the table must follow the Column
 * attributes, not the C# names. The constructor fills every text property with an empty string and
 * creates the production list. The date fields are left at their type defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RSTSIPARIS")]
    public class SOLRETORProje
    {
        [Column("ID")]
        public int Id { get; set; }
        /// <summary>
        /// ProjeTarihi is stored in SIPARISTARIHI.
        /// </summary>
        [Column("SIPARISTARIHI")]
        public DateTime ProjeTarihi { get; set; }
        [Column("TERMINTARIHI")]
        public DateTime? TerminTarihi { get; set; }
        [MaxLength(100)]
        [Column("PRJKOD")]
        public string ProjeKodu { get; set; }
        [MaxLength(100)]
        [Column("PRJACK")]
        public string ProjeAciklamasi { get; set; }
        /// <summary>
        /// ProjeKodu2 is stored in SIPARISNO and is the only required text column; [Required]
        /// rejects an empty string by default, so the constructor's empty value fails
        /// data-annotation validation until a real value is set.
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Column("SIPARISNO")]
        public string ProjeKodu2 { get; set; }
        /// <summary>
        /// ProjeAciklamasi2 is stored in PROJEKODU.
        /// </summary>
        [MaxLength(50)]
        [Column("PROJEKODU")]
        public string ProjeAciklamasi2 { get; set; }
        /// <summary>
        /// ERPCariKod allows 51 characters, one more than the neighbouring 50-character codes.
        /// </summary>
        [MaxLength(51)]
        [Column("ERPCARIKOD")]
        public string ERPCariKod { get; set; }
        [MaxLength(250)]
        [Column("CARI")]
        public string Cari { get; set; }
        [MaxLength(50)]
        [Column("BELGENO")]
        public string BelgeNo { get; set; }
        [MaxLength(50)]
        [Column("OZELKOD")]
        public string OzelKod { get; set; }
        [MaxLength(50)]
        [Column("OZELKOD2")]
        public string OzelKod2 { get; set; }
        [MaxLength(50)]
        [Column("OZELKOD3")]
        public string OzelKod3 { get; set; }
        [MaxLength(250)]
        [Column("ADRES1")]
        public string Adres1 { get; set; }
        [MaxLength(250)]
        [Column("ADRES2")]
        public string Adres2 { get; set; }
        [MaxLength(50)]
        [Column("ULKE")]
        public string Ulke { get; set; }
        [MaxLength(50)]
        [Column("IL")]
        public string Il { get; set; }
        [MaxLength(50)]
        [Column("ILCE")]
        public string Ilce { get; set; }
        [MaxLength(50)]
        [Column("BOLGE_EYALET")]
        public string BolgeEyalet { get; set; }
        [MaxLength(150)]
        [Column("ACIKLAMA1")]
        public string Aciklama1 { get; set; }
        [MaxLength(150)]
        [Column("ACIKLAMA2")]
        public string Aciklama2 { get; set; }
        [MaxLength(150)]
        [Column("ACIKLAMA3")]
        public string Aciklama3 { get; set; }
        [MaxLength(150)]
        [Column("ACIKLAMA4")]
        public string Aciklama4 { get; set; }
        /// <summary>
        /// Creator id and creation time are non-nullable, while the modifier pair is nullable, so a
        /// row can exist with no modifier recorded.
        /// </summary>
        [Column("OLUSTURAN")]
        public int OlusturanId { get; set; }
        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }
        [Column("DEGISTIREN")]
        public int? DegistirenId { get; set; }
        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        public List<Uretim> Uretimler { get; set; }

        /// <summary>
        /// ProjeTarihi and OlusturmaTarihi stay at DateTime.MinValue unless set, while TerminTarihi
        /// and DegistirmeTarihi stay null.
        /// </summary>
        public SOLRETORProje()
        {
            ProjeKodu = string.Empty;
            ProjeAciklamasi = string.Empty;
            ProjeKodu2 = string.Empty;
            ProjeAciklamasi2 = string.Empty;
            ERPCariKod = string.Empty;
            Cari = string.Empty;
            BelgeNo = string.Empty;
            OzelKod = string.Empty;
            OzelKod2 = string.Empty;
            OzelKod3 = string.Empty;
            Adres1 = string.Empty;
            Adres2 = string.Empty;
            Ulke = string.Empty;
            Il = string.Empty;
            Ilce = string.Empty;
            BolgeEyalet = string.Empty;
            Aciklama1 = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            Aciklama4 = string.Empty;
            Uretimler = new List<Uretim>();
        }
    }
}
