/*
 * Result with KullaniciId, RolId, RolAdi, an AdminMi flag, and a Yetkiler list of
 * KullaniciIslemTuru values.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class KullaniciYetkileriSonuc
{
    /// <summary>
    /// RolAdi and Yetkiler start empty rather than null.
    /// </summary>
    public KullaniciYetkileriSonuc()
    {
        RolAdi = string.Empty;
        Yetkiler = [];
    }

    public int KullaniciId { get; set; }

    public int RolId { get; set; }

    public string RolAdi { get; set; }

    public bool AdminMi { get; set; }

    public List<KullaniciIslemTuru> Yetkiler { get; set; }
}
