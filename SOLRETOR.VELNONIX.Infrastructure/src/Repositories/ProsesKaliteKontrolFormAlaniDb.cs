/*
 * Stores and reads the fields of a process quality-control form. Add, update and remove only mark
 * the entity on the context's change tracker. Nothing here calls SaveChanges, so the changes reach
 * the database only when the context is saved. TopluEkleGuncelleSil compares a submitted field
 * list with the form's stored fields and queues the changes in a fixed order: first adds, then
 * Sira updates, then deletes.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ProsesKaliteKontrolFormAlaniDb : Repository<ProsesKaliteKontrolFormAlani>
    {
        public ProsesKaliteKontrolFormAlaniDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public override void Ekle(ProsesKaliteKontrolFormAlani alan)
        {
            DbContext.Add(alan);
        }

        public override void Guncelle(ProsesKaliteKontrolFormAlani alan)
        {
            DbContext.Update(alan);
        }

        public override void Sil(ProsesKaliteKontrolFormAlani alan)
        {
            DbContext.Remove(alan);
        }

        public List<ProsesKaliteKontrolFormAlani> FormIdIleBul(int formId)
        {
            // Fields come back in ascending Sira.
            return DbContext.ProsesKaliteKontrolFormAlanlari.Where(x => x.ProsesKaliteKontrolFormuId == formId).OrderBy(x => x.Sira).ToList();
        }

        public bool AlankKullanimdaMi(int formId, string aciklama)
        {
            return DbContext.ProsesKaliteKontrolFormAlanlari.Any(x => x.ProsesKaliteKontrolFormuId == formId && x.Aciklama == aciklama);
        }

        public ProsesKaliteKontrolFormAlani IdIleBul(int alanId)
        {
            return DbContext.ProsesKaliteKontrolFormAlanlari.Where(x => x.Id == alanId).FirstOrDefault();
        }

        public void TopluEkleGuncelleSil(ProsesKaliteKontrolFormu kontrolForm, List<ProsesKaliteKontrolFormAlani> alanlar)
        {
            // A form whose Id is 0 or less is given no stored fields, so every submitted field
            // lands in the add list and nothing is deleted.
            List<ProsesKaliteKontrolFormAlani> mevcutKayitlar = kontrolForm.Id > 0 ? FormIdIleBul(kontrolForm.Id) : new List<ProsesKaliteKontrolFormAlani>();
            // Matching is by Id. A submitted field whose Id is not among the stored ones, such as
            // a new one with Id 0, is added.
            List<ProsesKaliteKontrolFormAlani> eklenecekler = alanlar.Where(m => !mevcutKayitlar.Any(x => x.Id == m.Id)).ToList();
            // A submitted field is selected when any stored field has the same form id as it, or
            // any stored field has a different Sira. The test runs against the whole stored list,
            // not against the stored row with the same Id.
            List<ProsesKaliteKontrolFormAlani> degisecekler = alanlar.Where(g => mevcutKayitlar.Any(x => x.ProsesKaliteKontrolFormuId == g.ProsesKaliteKontrolFormuId || x.Sira != g.Sira)).ToList();
            // A stored field whose Id does not appear in the submitted list is removed.
            List<ProsesKaliteKontrolFormAlani> silinecekler = mevcutKayitlar.Where(m => !alanlar.Any(x => x.Id == m.Id)).ToList();

            eklenecekler.ForEach(x => Ekle(x));
            foreach (ProsesKaliteKontrolFormAlani alan in degisecekler)
            {
                // The row is read again by form id and field id. For a new field, or one that
                // belongs to another form, this returns null and the field is skipped.
                ProsesKaliteKontrolFormAlani mevcutAlan = KaliteKontrolFormIdVeGuncellId(kontrolForm.Id, alan.Id);
                if (mevcutAlan != null)
                {
                    // Only Sira is copied onto the tracked row. The other submitted properties are
                    // not carried over.
                    mevcutAlan.Sira = alan.Sira;
                    Guncelle(mevcutAlan);
                }
            }
            silinecekler.ForEach(x => Sil(x));
        }

        public ProsesKaliteKontrolFormAlani KaliteKontrolFormIdVeGuncellId(int formId, int id)
        {
            return DbContext.ProsesKaliteKontrolFormAlanlari.Where(x => x.ProsesKaliteKontrolFormuId == formId && x.Id == id).FirstOrDefault();
        }
    }
}
