/*
 * Reads and writes the components of one recipe product. Bul applies a filter and returns a fixed
 * ordering, and ReceteMamulIdIleListele reuses it for a single product. TopluEkleGuncelleSil
 * reconciles a product's stored components with an incoming list through the base repository's
 * Sil, Guncelle and Ekle. The two delete methods instead send raw SQL straight to the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteMamulBilesenDb : Repository<ReceteMamulBilesen>
    {
        public ReceteMamulBilesenDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ReceteMamulBilesen> Bul(ReceteMamulBilesenFiltre filtre)
        {
            var query = filtre.Uygula(DbContext.ReceteMamulBilesenler);
            // Ties on IsSira are broken by SiraNo and then Id, so rows with equal sort keys still
            // come back in the same order on each call.
            return query
                .OrderBy(x => x.IsSira)
                .ThenBy(x => x.SiraNo)
                .ThenBy(x => x.Id)
                .ToList();
        }

        public ReceteMamulBilesen IdIleBul(int id)
        {
            return DbContext.ReceteMamulBilesenler.FirstOrDefault(x => x.Id == id);
        }

        public List<ReceteMamulBilesen> ReceteMamulIdIleListele(int receteMamulId)
        {
            return Bul(new ReceteMamulBilesenFiltre { ReceteMamulId = receteMamulId });
        }

        public List<ReceteMamulBilesen> TanimliPaketIdIleListele(int tanimliPaketId)
        {
            return DbContext.ReceteMamulBilesenler.Where(x => x.PaketId == tanimliPaketId).ToList();
        }

        public void TopluEkleGuncelleSil(int receteMamulId, List<ReceteMamulBilesen> yeniListe)
        {
            var mevcutListe = DbContext.ReceteMamulBilesenler.Where(x => x.ReceteMamulId == receteMamulId).ToList();
            // Only positive Ids count as references to stored rows; an Id of 0 or below marks a
            // new component.
            var yeniIdler = new HashSet<int>(yeniListe.Where(x => x.Id > 0).Select(x => x.Id));

            // Silinecekler
            mevcutListe.Where(m => !yeniIdler.Contains(m.Id)).ToList().ForEach(Sil);

            foreach (var bilesen in yeniListe)
            {
                bilesen.ReceteMamulId = receteMamulId;
                // A positive Id that is not among this product's stored rows, e.g. Id 42 copied
                // from another product, is not updated: its Id is reset to 0 and it is added as a
                // new row.
                if (bilesen.Id > 0 && mevcutListe.Any(m => m.Id == bilesen.Id))
                {
                    Guncelle(bilesen);
                }
                else
                {
                    bilesen.Id = 0;
                    Ekle(bilesen);
                }
            }
        }

        public void ReceteIdIleSil(int receteId)
        {
            if (receteId <= 0) return;
            // The {0} placeholder is sent as a parameter, not spliced into the text, and the rows
            // are removed at once rather than at the next save.
            DbContext.Database.ExecuteSqlRaw(@"
                DELETE b FROM ReceteMamulBilesen b
                INNER JOIN RECETEMAMUL m ON b.ReceteMamulId = m.ID
                WHERE m.RREF = {0}", receteId);
        }

        public void ReceteMamulIdIleSil(int receteMamulId)
        {
            if (receteMamulId <= 0) return;
            DbContext.Database.ExecuteSqlRaw("DELETE FROM ReceteMamulBilesen WHERE ReceteMamulId = {0}", receteMamulId);
        }
    }
}
