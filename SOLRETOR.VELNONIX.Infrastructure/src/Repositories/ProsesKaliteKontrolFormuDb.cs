/*
 * Reads and stages changes for process quality-control forms through the shared database context.
 * The add, update and delete overrides only mark entity state in the context, and nothing reaches
 * the database until SaveChanges is called on that same context. The queries list forms, apply a
 * filter, load one form with its fields and their options, and check names and recorded entries
 * before a form is created or deleted.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ProsesKaliteKontrolFormuDb : Repository<ProsesKaliteKontrolFormu>
    {
        public ProsesKaliteKontrolFormuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public override void Ekle(ProsesKaliteKontrolFormu alan)
        {
            DbContext.Add(alan);
        }

        public override void Guncelle(ProsesKaliteKontrolFormu alan)
        {
            DbContext.Update(alan);
        }

        public override void Sil(ProsesKaliteKontrolFormu alan)
        {
            DbContext.Remove(alan);
        }

        public List<ProsesKaliteKontrolFormu> Listele()
        {
            return DbContext.ProsesKaliteKontrolFormlari
                .Where(x => x.Aktif)
                .OrderBy(x => x.Aciklama)
                .ToList();
        }

        /// <summary>
        /// Inactive forms come back unless the filter's Uygula excludes them, and any ordering the
        /// filter adds is replaced by the Aciklama ordering here.
        /// </summary>
        public List<ProsesKaliteKontrolFormu> Bul(KaliteKontrolFiltre filtre)
        {
            return filtre.Uygula(DbContext.ProsesKaliteKontrolFormlari)
                .OrderBy(x => x.Aciklama)
                .ToList();
        }

        public ProsesKaliteKontrolFormu IdIleBul(int id)
        {
            var result = DbContext.ProsesKaliteKontrolFormlari
                .Include(x => x.Alanlar)
                .ThenInclude(a => a.Secenekler)
                .FirstOrDefault(x => x.Id == id);

            // The fields arrive in no guaranteed order, so they are sorted by Sira in memory; an
            // unknown id returns null and skips this step.
            if (result != null)
                result.Alanlar = result.Alanlar.OrderBy(x => x.Sira).ToList();

            return result;
        }

        public List<ProsesKaliteKontrolFormu> KontrolFormGrubuIdIleBul(int kontrolFormGrubuId)
        {
            return DbContext.ProsesKaliteKontrolFormlari
                .Where(x => x.KontrolFormGrubuId == kontrolFormGrubuId && x.Aktif == true)
                .ToList();
        }

        /// <summary>
        /// Compares the exact description against every form, inactive ones too.
        /// </summary>
        public bool FormKullanimdaVarMi(string aciklama)
        {
            return DbContext.ProsesKaliteKontrolFormlari.Any(x => x.Aciklama == aciklama);
        }

        /// <summary>
        /// Any recorded entry that points at the form blocks deletion; an id with no entries, even
        /// one matching no form, gives true.
        /// </summary>
        public bool SilinebilirMi(int id)
        {
            if (DbContext.ProsesKaliteKontrolFormGirisleri.Any(x => x.ProsesKaliteKontrolFormuId == id))
            {
                return false;
            }

            return true;
        }
    }
}
