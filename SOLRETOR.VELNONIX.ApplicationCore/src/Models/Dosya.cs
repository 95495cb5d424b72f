using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Sistemin herhangi bir yerinden  istenen bir dosyayı kaydetmek için
    /// modül: Hangi modulden dosya istendiğini belirtir
    /// kayit id: modul'de hangi kayıda dosya eklendiğini belirtir
    /// </summary>
    [Table("RESIMDATA2")]
    public class Dosya
    {
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Gerçek dosya olmayan ama içerik olarak istenilecek dosya listesini belirtir
        /// </summary>
        [Column("TIP")]
        public DosyaTuru Tur { get; set; }

        /// <summary>
        /// Hangi modül üzerinden eklendi
        /// </summary>
        [Column("DATAREF")]
        public int ModulId { get; set; }

        /// <summary>
        /// Hangi modülde hangi kaydın içerisine eklendi
        /// </summary>
        [Column("MREF")]
        public int KayitId { get; set; }

        /// <summary>
        /// Dosya adı
        /// </summary>
        [MaxLength(50)]
        [Column("ACK")]
        public string Ad { get; set; }

        /// <summary>
        /// Açıklama alanı
        /// </summary>
        [Column("AciklamaAlani")]
        public string Aciklama { get; set; }

        /// <summary>
        /// Holds the whole file contents in the row. Null means no content.
        /// </summary>
        [Column("RDATA")]
        public byte[] Data { get; set; }

        /// <summary>
        /// Revizyon numarası
        /// </summary>
        [MaxLength(10)]
        [Column("RevizyonNo")]
        public string RevizyonNo { get; set; }

        /// <summary>
        /// Revizyon tarihi
        /// </summary>
        [Column("RevizyonTarihi")]
        public DateTime? RevizyonTarihi { get; set; }

        /// <summary>
        /// Revizyon nedeni
        /// </summary>
        [MaxLength(500)]
        [Column("RevizyonNedeni")]
        public string RevizyonNedeni { get; set; }

        /// <summary>
        /// Kullanım durumu
        /// </summary>
        [Column("Aktif")]
        public bool Aktif { get; set; }

        /// <summary>
        /// Derived from Aktif and not stored. Its name is the same as an enum type name.
        /// </summary>
        [NotMapped]
        public string KullanimDurumu
        {
            get
            {
                if (!Aktif)
                {
                    return "Kullanım Dışı";
                }

                return "Aktif";
            }
        }

        public Dosya()
        {
            Ad = string.Empty;
            Aciklama = string.Empty;
            // New files start at revision "00". RevizyonNo is text, so "10" sorts before "9".
            RevizyonNo = "00";
            RevizyonNedeni = string.Empty;
            // New files are active by default.
            Aktif = true;
        }
    }
}
