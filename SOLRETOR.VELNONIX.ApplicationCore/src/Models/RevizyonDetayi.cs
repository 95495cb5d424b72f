namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Audit kaydına ait alan bazlı değişim detayı.
    /// </summary>
    [Table("RevizyonDetaylari")]
    public class RevizyonDetayi
    {
        /// <summary>
        /// Kimlik.
        /// </summary>
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Log tablosundaki Id (Master-Detail foreign key).
        /// </summary>
        [Column("LogRef")]
        public int LogId { get; set; }

        /// <summary>
        /// Detay satırının bağlı olduğu alt kayıt türü.
        /// </summary>
        [MaxLength(50)]
        [Column("AltKayitTuru")]
        public string? AltKayitTuru { get; set; } = string.Empty;

        /// <summary>
        /// Detay satırının bağlı olduğu alt kaydın Id'si.
        /// </summary>
        [Column("AltKayitId")]
        public int? AltKayitId { get; set; }

        /// <summary>
        /// Değişen alanın kodu.
        /// </summary>
        [MaxLength(100)]
        [Column("AlanKodu")]
        public string AlanKodu { get; set; } = string.Empty;

        /// <summary>
        /// Değişen alanın adı.
        /// </summary>
        [MaxLength(200)]
        [Column("AlanAdi")]
        public string AlanAdi { get; set; } = string.Empty;

        /// <summary>
        /// Değişen alanın veri türü.
        /// </summary>
        [MaxLength(50)]
        [Column("VeriTuru")]
        public string VeriTuru { get; set; } = string.Empty;

        /// <summary>
        /// Eski değer (string'e dönüştürülmüş).
        /// </summary>
        [Column("EskiDeger")]
        public string? EskiDeger { get; set; } = string.Empty;

        /// <summary>
        /// Yeni değer (string'e dönüştürülmüş).
        /// </summary>
        [Column("YeniDeger")]
        public string? YeniDeger { get; set; } = string.Empty;

        /// <summary>
        /// Detay satırının işlem türü.
        /// </summary>
        [Column("DetayIslemTuru")]
        public RevizyonDetayIslemTuru DetayIslemTuru { get; set; }

        /// <summary>
        /// Master log kaydı.
        /// Navigation property (entity).
        /// </summary>
        public AuditLog Log { get; set; } = default!;
    }

    /// <summary>
    /// Revizyon takibi zorunlu olan alanları işaretleyen öznitelik.
    /// </summary>
    /// <inheritdoc />
    [AttributeUsage(AttributeTargets.Field)]
    public class ZorunluRevizyonTakibiAttribute : Attribute
    {
    }
}
