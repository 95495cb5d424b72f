using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// Logo ERP settings. AyarService fills it from the ERPAyariLogo rows by property name (Ad) and
    /// writes it back the same way.
    /// </summary>
    public class ERPAyarlariLogo
    {
        /// <summary>
        /// "No-Name" of the Logo user the slips are written with; callers parse the part before the
        /// first '-' as the user number, so an unset value stops slip posting with a format error.
        /// </summary>
        [Display(Name = "ERP Kullanıcı Bilgisi")]
        public string ERPKullaniciBilgisi { get; set; } = string.Empty;

        /// <summary>
        /// When true, slips written to the Logo tables are re-saved through the SOLRETOR object
        /// service at ObjectServiceIP:ObjectServicePort.
        /// </summary>
        [Display(Name = "SOLRETOR Object Servisi Kullanılsın")]
        public bool ObjectServiceKullan { get; set; }

        [Display(Name = "SOLRETOR Object Servisi IP")]
        public string ObjectServiceIP { get; set; } = "127.0.0.1";

        [Display(Name = "SOLRETOR Object Servisi Port")]
        public int ObjectServicePort { get; set; } = 37078;

        [Display(Name = "SOLRETOR Object Servisi Api Key")]
        public string ObjectServiceApiKey { get; set; } = string.Empty;
    }
}
