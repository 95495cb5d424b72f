/*
 * Short-backed kinds of certificate held for a current account, from competence documents through
 * test, inspection, material and ISO certificates, numbered 1 to 9.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum CariSertifikaTuru : short
    {
        [Display(Name = "Yetkinlik Belgesi")]
        YetkinlikBelgesi = 1,

        [Display(Name = "Proses Sertifikası")]
        ProsesSertifikasi = 2,

        [Display(Name = "Uygunluk Belgesi")]
        UygunlukBelgesi = 3,

        [Display(Name = "Kalite Sertifikası")]
        KaliteSertifikasi = 4,

        [Display(Name = "Test / Analiz Raporu")]
        TestAnalizRaporu = 5,

        [Display(Name = "Muayene / Kontrol Raporu")]
        MuayeneKontrolRaporu = 6,

        [Display(Name = "Malzeme Sertifikası")]
        MalzemeSertifikasi = 7,

        [Display(Name = "ISO / Yönetim Sistemi Sertifikası")]
        IsoYonetimSistemiSertifikasi = 8,

        /// <summary>
        /// Diger (9) is the catch-all; with no 0 member, default(T) is not a named value.
        /// </summary>
        [Display(Name = "Diğer")]
        Diger = 9,
    }
}
