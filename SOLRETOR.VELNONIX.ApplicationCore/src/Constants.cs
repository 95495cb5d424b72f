/*
 * Constants and settable static properties shared across the application core. The const values
 * are compiled into every caller, so a change needs those callers rebuilt. The properties start as
 * empty strings, so readers get empty text until something assigns them.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore
{
    public static class Constants
    {
        public const string LisansYazilimKodu = "r-mes";
        public const string LogoVersiyonu = "2.96";
        /// <summary>
        /// These settable values hold one value per process. Any code that writes to them changes
        /// what every reader sees afterward.
        /// </summary>
        public static string LisansModul { get; set; } = string.Empty;
        public static string VERITABANI_VELNONIX { get; set; } = string.Empty;
        public static string VERITABANI_ERP { get; set; } = string.Empty;
        public const string VeritabaniAdiLogs = "VELNONIX_LOGS";
        public static string VERGI_NO { get; set; } = string.Empty;
        public const string KULLANICI_SIFRE_ANAHTARI = "<USER_PASSWORD_KEY>";
        public const string DOSYA_SIFRE_ANAHTARI = "<FILE_ENCRYPTION_KEY>";
        public static string LISANS_SERVIS_HOST { get; set; } = string.Empty;
        public const string LISANS_API_PAROLA = "<LICENSE_API_PASSWORD>";
    }
}
