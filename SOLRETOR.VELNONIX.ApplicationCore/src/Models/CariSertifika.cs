using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Taşeron (cari) sertifika kaydı - NDT yetkinlik belgesi, ISO/Kaynakçı
    /// sertifikası, EN287 / EN9606 / EN1418 / ASME Section IX / API 1104 / EE
    /// Sertifikalı Kaynakçı Sertifikası gibi belgelerin cariye işlenmesini
    /// sağlar. Sertifika kapsamındaki operasyonlar alt tabloda (CariSertifikaOperasyon)
    /// tutulur; sertifika geçerliliği, fason üretimlerde operasyon atamasının
    /// hangi sertifikadan düşeceğini belirler.
    /// </summary>
    [Table("CariSertifikalari")]
    public class CariSertifika
    {
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Cariler.Id (sertifikayı alan / kapsayan taşeron)
        /// </summary>
        [Column("CariRef")]
        public int CariId { get; set; }

        /// <summary>
        /// Cariler.Kod (raporlama için denormalize; cari kart değişse
        /// sertifikanın o anki kodu saklanır)
        /// </summary>
        [MaxLength(64)]
        [Column("CariKodu")]
        public string CariKodu { get; set; }

        /// <summary>
        /// Cariler.Ad (denormalize)
        /// </summary>
        [MaxLength(200)]
        [Column("CariUnvan")]
        public string CariUnvan { get; set; }

        [Column("SertifikaTuru")]
        public CariSertifikaTuru SertifikaTuru { get; set; }

        /// <summary>
        /// Sertifikanın üzerinde yazan resmi sayı
        /// </summary>
        [MaxLength(100)]
        [Column("SertifikaNo")]
        public string SertifikaNo { get; set; }

        /// <summary>
        /// Sertifikayı düzenleyen denetleyici / politeknik / test laboratuvarı
        /// </summary>
        [MaxLength(200)]
        [Column("VerenKurum")]
        public string VerenKurum { get; set; }

        /// <summary>
        /// Sertifikanın yürürlüğe girdiği tarih
        /// </summary>
        [Column("BaslangicTarihi")]
        public DateTime? BaslangicTarihi { get; set; }

        /// <summary>
        /// Sertifikanın sona erme tarihi. null ise süresiz
        /// </summary>
        [Column("BitisTarihi")]
        public DateTime? BitisTarihi { get; set; }

        [Column("Durum")]
        public KullanimDurumu Durum { get; set; }

        [MaxLength(500)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        /// <summary>
        /// Sertifika scan PDF'inin Dosya tablosundaki Id'si
        /// (DosyaTuru=ManuelTalimat, ModulId=ModulKaynakCariSertifika, KayitId=Id)
        /// </summary>
        [Column("DokumanRef")]
        public int DokumanId { get; set; }

        public List<CariSertifikaOperasyon> Operasyonlar { get; set; }

        public CariSertifika()
        {
            CariKodu = string.Empty;
            CariUnvan = string.Empty;
            // New records default to YetkinlikBelgesi, and Durum defaults to the enum's zero
            // value.
            SertifikaTuru = CariSertifikaTuru.YetkinlikBelgesi;
            SertifikaNo = string.Empty;
            VerenKurum = string.Empty;
            Aciklama = string.Empty;
            // Starts empty so callers can add covered operations without a null check.
            Operasyonlar = new List<CariSertifikaOperasyon>();
        }

        /// <summary>
        /// Verilen tarih itibariyle sertifika geçerli mi?
        /// Durum=Kullanilmiyor ise hiçbir tarihte geçerli değil.
        /// BaslangicTarihi null ise sınır alt tarafsız;
        /// BitisTarihi null ise süresiz.
        /// </summary>
        public bool GecerliMi(DateTime tarih)
        {
            // Any status other than Aktif makes the certificate invalid on every date,
            // before the dates are checked.
            if (Durum != KullanimDurumu.Aktif)
            {
                return false;
            }

            // Only the date parts are compared, so a certificate is valid for the whole of its
            // start day and its end day. For example, BitisTarihi 2024-03-10 17:00 is still valid
            // when tarih is 2024-03-10 23:59.
            if (BaslangicTarihi.HasValue && BaslangicTarihi.Value.Date > tarih.Date)
            {
                return false;
            }

            if (BitisTarihi.HasValue && BitisTarihi.Value.Date < tarih.Date)
            {
                return false;
            }

            return true;
        }
    }
}
