/*
 * Maps table OperatorSertifika: a row links an OperatorNo to a SertifikaId with its number,
 * issuer, optional validity window and a note, plus the Sertifika navigation. GecerliMi decides
 * validity for a given day, comparing only the date parts of the bounds.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OperatorSertifika")]
    public class OperatorSertifika
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("OperatorNo")]
        public int OperatorNo { get; set; }

        [Column("SertifikaId")]
        public int SertifikaId { get; set; }

        /// <summary>
        /// Sertifika numarası
        /// </summary>
        [MaxLength(100)]
        [Column("SertifikaNo")]
        public string SertifikaNo { get; set; }

        /// <summary>
        /// Belgeyi veren kurum
        /// </summary>
        [MaxLength(200)]
        [Column("VerenKurum")]
        public string VerenKurum { get; set; }

        /// <summary>
        /// Geçerlilik başlangıcı (boş olabilir)
        /// </summary>
        [Column("BaslangicTarihi")]
        public DateTime? BaslangicTarihi { get; set; }

        /// <summary>
        /// Geçerlilik sonu (boş olabilir)
        /// </summary>
        [Column("BitisTarihi")]
        public DateTime? BitisTarihi { get; set; }

        [MaxLength(500)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        public Sertifika Sertifika { get; set; }

        public OperatorSertifika()
        {
            SertifikaNo = string.Empty;
            VerenKurum = string.Empty;
            Aciklama = string.Empty;
        }

        /// <summary>
        /// Verilen tarih için bu kaydın geçerli olup olmadığını döner.
        /// </summary>
        public bool GecerliMi(DateTime tarih)
        {
            // Only calendar dates are compared, so hours are ignored and a missing start never
            // rejects; a start on the same day as tarih passes, a start on the next day fails.
            if (BaslangicTarihi.HasValue && BaslangicTarihi.Value.Date > tarih.Date)
                return false;
            // The end bound is inclusive: a BitisTarihi on the same day as tarih, at any hour,
            // still passes, while one on the day before returns false.
            if (BitisTarihi.HasValue && BitisTarihi.Value.Date < tarih.Date)
                return false;
            // Reached when neither bound rejects, so with both bounds null every date is valid.
            return true;
        }
    }
}
