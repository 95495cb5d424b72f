/*
 * Follows the same pattern for Ilce records: filtered or Id-based reads, and write methods that
 * only mark change-tracker states until the context saves.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class IlceDb : Repository<Ilce>
    {
        public IlceDb(SELNOTIADbContext context) : base(context)
        {
        }

        public List<Ilce> Bul(IlceFiltre filtre)
        {
            // Uygula builds the query from the filter, and ToList runs it. The list is empty when
            // nothing matches.
            return filtre.Uygula(DbContext.Ilce)
                .ToList();
        }

        public Ilce? IdIleBul(int id)
        {
            return DbContext.Ilce
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public void Ekle(Ilce entity)
        {
            DbContext.Entry(entity).State = EntityState.Added;
        }

        public void Guncelle(Ilce entity)
        {
            // Modified marks all properties, so the full row is written on save.
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        public void Sil(Ilce entity)
        {
            DbContext.Entry(entity).State = EntityState.Deleted;
        }
    }
}
