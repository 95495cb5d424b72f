/*
 * Defines a Rol with a name, a description and a Yonetici flag, plus a list of RolYetki rows. Each
 * RolYetki grants one KullaniciIslemTuru operation to a role.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Rol
    {
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        public string Ad { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(250)]
        public string Aciklama { get; set; }
        public bool Yonetici { get; set; }

        public List<RolYetki> Yetkiler { get; set; }

        public Rol()
        {
            // Ad starts empty but is plain [Required], so it must be set to a non-empty name
            // before validation.
            Ad = string.Empty;
            Aciklama = string.Empty;
            Yetkiler = new List<RolYetki>();
        }
    }

    /// <summary>
    /// RolYetki declares no Id; it is identified only by RolId and Islem.
    /// </summary>
    public class RolYetki
    {
        public int RolId { get; set; }
        public KullaniciIslemTuru Islem { get; set; }

        public Rol Rol { get; set; }

        public RolYetki()
        {
            this.Rol = null;
        }
    }
}
