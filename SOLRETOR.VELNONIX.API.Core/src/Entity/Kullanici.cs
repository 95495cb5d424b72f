using System.ComponentModel.DataAnnotations.Schema;
using SOLRETOR.VELNONIX.API.Core.Models;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// User account. Sifre and Yetki are stored encrypted; the column permission lists are not
    /// stored here and are filled after a successful login.
    /// </summary>
    [Table("KULLANICI")]
    public class Kullanici
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("KULLANICI")]
        public string? KullaniciAdi { get; set; }

        [Column("SIFRE")]
        public string? Sifre { get; set; }

        [Column("YETKI")]
        public string? Yetki { get; set; }

        #region NotMapped Columns

        [NotMapped]
        public List<KullaniciKolonYetki> UretimKolonYetkiler { get; set; }

        [NotMapped]
        public List<KullaniciKolonYetki> MamulKolonYetkiler { get; set; }

        [NotMapped]
        public List<KullaniciKolonYetki> SarfKolonYetkiler { get; set; }

        [NotMapped]
        public List<KullaniciKolonYetki> SiparisKolonYetkiler { get; set; }

        #endregion
    }
}
