/*
 * Narrows a KullaniciLog query by whichever criteria are set, chaining one Where per criterion so
 * that every set criterion must hold. Unset criteria add nothing, and a filter with none set
 * returns the query unchanged.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Filters;

public class KullaniciLogFiltre
{
    public DateTime? TarihIlk { get; set; }

    public DateTime? TarihSon { get; set; }

    public int? KullaniciId { get; set; }

    public List<KullaniciIslemTuru> Islemler { get; set; } = [];

    public int? KaynakId { get; set; }

    public string Ara { get; set; }

    public IQueryable<KullaniciLog> Uygula(IQueryable<KullaniciLog> query)
    {
        if (TarihIlk != null)
        {
            query = query.Where(x => x.Tarih >= TarihIlk.Value);
        }

        if (TarihSon != null)
        {
            query = query.Where(x => x.Tarih <= TarihSon.Value);
        }

        // A KullaniciId that is null, zero or negative adds no condition, so it matches logs of
        // any user.
        if (KullaniciId is > 0)
        {
            query = query.Where(x => x.KullaniciId == KullaniciId.Value);
        }

        if (Islemler.Any())
        {
            query = query.Where(x => Islemler.Contains(x.Islem));
        }

        if (KaynakId is > 0)
        {
            query = query.Where(x => x.KaynakId == KaynakId);
        }

        if (!string.IsNullOrWhiteSpace(Ara))
        {
            query = query.Where(x => x.Aciklama.Contains(Ara));
        }

        return query;
    }
}
