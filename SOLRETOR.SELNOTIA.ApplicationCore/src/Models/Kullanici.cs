/*
 * Kullanici holds one record with a KullaniciTuru, optional DonemNo and FirmaNo, a RolId with its
 * Rol navigation, an Aktif flag and a list of KullaniciParametre rows. The constructor starts the
 * strings empty, leaves ERPVeritabani and Rol null, and creates Parametreler empty so rows can be
 * added to it at once.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Kullanici
    {
        public int Id { get; set; }
        public KullaniciTuru Tur { get; set; }
        [Required]
        [MaxLength(50)]
        public string KullaniciAdi { get; set; }
        public short? DonemNo { get; set; }
        public short? FirmaNo { get; set; }
        /// <summary>
        /// AllowEmptyStrings lets the empty Parola default pass [Required]; only null fails.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(100)]
        public string Parola { get; set; }
        public int RolId { get; set; }
        [Required]
        [MaxLength(50)]
        public string? ERPVeritabani { get; set; }
        public bool Aktif { get; set; }
        public Rol? Rol { get; set; }
        public List<KullaniciParametre> Parametreler { get; set; }

        public Kullanici()
        {
            KullaniciAdi = string.Empty;
            Parola = string.Empty;
            ERPVeritabani = null;
            Rol = null;
            Parametreler = new List<KullaniciParametre>();
        }
    }
}
