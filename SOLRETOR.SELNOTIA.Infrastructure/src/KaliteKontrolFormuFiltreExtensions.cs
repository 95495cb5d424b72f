/*
 * Restricts quality-control forms to active or passive ones when the filter asks for it, and
 * always orders them by Aciklama ascending.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure;

public static class KaliteKontrolFormuFiltreExtensions
{
    public static IQueryable<KaliteKontrolFormu> Uygula(
        this KaliteKontrolFormuFiltre filtre,
        IQueryable<KaliteKontrolFormu> query)
    {
        if (filtre.Aktif.HasValue)
        {
            query = query.Where(x => x.Aktif == filtre.Aktif.Value);
        }

        // Aktif/Pasif seçilmemişse tümünü getir (Where koşulu eklenmez)
        return query.OrderBy(x => x.Aciklama);
    }
}
