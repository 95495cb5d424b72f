/*
 * Maps one row of PROSESKALITEFORMKAYDI, a filled-in ProsesKaliteKontrolFormu tied to an Uretim
 * and optionally an IsEmri. Each answered field is held in Degerler as a
 * ProsesKaliteKontrolFormGirisiDeger row. The creating user and time are non-nullable, while the
 * editing user and time are nullable, so an entry can be stored with no edit recorded. The
 * constructor starts the strings as empty and Degerler as an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PROSESKALITEFORMKAYDI")]
    public class ProsesKaliteKontrolFormGirisi
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("FORMID")]
        public int ProsesKaliteKontrolFormuId { get; set; }
        [Column("URETIMID")]
        public int UretimId { get; set; }
        /// <summary>
        /// IsEmriId is nullable, so an entry may have no IsEmri, while UretimId must always hold a
        /// value.
        /// </summary>
        [Column("URTROYID")]
        public int? IsEmriId { get; set; }
        [Column("STATUS")]
        public ProsesKaliteKontrolFormGirisiSonuc Sonuc { get; set; }
        [MaxLength(100)]
        [Column("OPRASYONADI")]
        public string OperasyonAdi { get; set; }
        /// <summary>
        /// MakineYadaEkipmanId is nullable, whereas MakineId and EkipmanId below are non-nullable
        /// ints that read 0 when not set. This class does not tie these three together.
        /// </summary>
        [Column("MAKOREKIPID")]
        public int? MakineYadaEkipmanId { get; set; }
        [Column("TUR")]
        public ProsesKaliteKontrolTuru? Tur { get; set; }
        [Column("FISNO")]
        public int FISNO { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }
        [MaxLength(50)]
        [Column("DOSYAVT")]
        public string DosyaVeritabani { get; set; }
        [Column("KAYIT_KULID")]
        public int OlusturanId { get; set; }
        [Column("KAYIT_TARIHI")]
        public DateTime OlusturmaTarihi { get; set; }
        [Column("DUZENLEME_TARIHI")]
        public DateTime? DuzenlenmeTarihi { get; set; }
        [Column("DUZENLEME_KULID")]
        public int? DuzenleyenId { get; set; }
        [Column("MakineId")]
        public int MakineId { get; set; }
        [Column("EkipmanId")]
        public int EkipmanId { get; set; }
        [Column("OperatorNo")]
        public int OperatorNo { get; set; }
        [MaxLength(250)]
        [Column("LotBilgisi")]
        public string LotBilgisi { get; set; }
        /// <summary>
        /// Aksiyon is a non-nullable enum and starts at its zero member. SartliKabulNedeni is a
        /// separate string capped at 500, and nothing here ties it to Aksiyon.
        /// </summary>
        [Column("Aksiyon")]
        public KaliteKontrolAksiyonu Aksiyon { get; set; }
        [MaxLength(500)]
        [Column("SartliKabulNedeni")]
        public string SartliKabulNedeni { get; set; }

        public ProsesKaliteKontrolFormu ProsesKaliteKontrolFormu { get; set; }
        public Uretim Uretim { get; set; }
        public IsEmri IsEmri { get; set; }
        public List<ProsesKaliteKontrolFormGirisiDeger> Degerler { get; set; }

        public ProsesKaliteKontrolFormGirisi()
        {
            OperasyonAdi = string.Empty;
            DosyaVeritabani = string.Empty;
            LotBilgisi = string.Empty;
            SartliKabulNedeni = string.Empty;
            Degerler = new List<ProsesKaliteKontrolFormGirisiDeger>();
        }
    }
}
