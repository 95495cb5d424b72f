/*
 * Stores quality control forms together with their fields and each field's options and files,
 * scoped by ERP database, firm number and period number. Bul and IdIleBul read forms, while Ekle,
 * EkleGuncelleSil and Sil only set EF Core tracking states, so nothing reaches the database until
 * the context saves. EkleGuncelleSil first loads the stored copy through IdIleBul and compares it
 * with the incoming graph to choose between Added, Modified and Deleted for each child.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Linq.Expressions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class KaliteKontrolFormuDb : Repository<KaliteKontrolFormu>
    {
        public KaliteKontrolFormuDb(Data.SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public List<KaliteKontrolFormu> Bul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolFormuFiltre filtre)
        {
            // The ERP database, firm and period scope is applied first, and the filter then
            // narrows it further; ToList runs the query.
            var q = DbContext.KaliteKontrolFormu.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

            return filtre.Uygula(q).ToList();
        }

        public KaliteKontrolFormu? IdIleBul(int id)
        {
            // Fields are loaded in SiraNo order, with their options and files; returns null when
            // no form has this id.
            return DbContext.KaliteKontrolFormu
                    .Include(x => x.Alanlar.OrderBy(a => a.SiraNo)).ThenInclude(a => a.Secenekler)
                    .Include(x => x.Alanlar.OrderBy(a => a.SiraNo)).ThenInclude(a => a.Dosyalar)
                    .Where(x => x.Id == id)
                    .FirstOrDefault();
        }

        public void Ekle(KaliteKontrolFormu form)
        {
            // Setting the state of one entry affects only that entity, so each field, option and
            // file is marked Added explicitly below.
            DbContext.Entry(form).State = EntityState.Added;

            foreach (var alan in form.Alanlar)
            {
                DbContext.Entry(alan).State = EntityState.Added;
                alan.Secenekler.ForEach(s => DbContext.Entry(s).State = EntityState.Added);
                alan.Dosyalar.ForEach(d => DbContext.Entry(d).State = EntityState.Added);
            }
        }

        public void EkleGuncelleSil(KaliteKontrolFormu form)
        {
            // The stored graph is the reference for deciding which children were removed; an
            // unknown id throws instead of being treated as a new form.
            var vt = IdIleBul(form.Id) ?? throw new InvalidOperationException($"Form bulunamadı. Id: {form.Id}");

            DbContext.Entry(form).State = EntityState.Modified;

            //Alanlar
            foreach (var alan in form.Alanlar)
            {
                // An Id of 0 means the field is new: Id 0 becomes Added and Id 7 becomes Modified.
                // The same rule applies to options and files.
                DbContext.Entry(alan).State = alan.Id == 0 ? EntityState.Added : EntityState.Modified;

                //Secenekler
                alan.Secenekler.ForEach(s => DbContext.Entry(s).State = s.Id == 0 ? EntityState.Added : EntityState.Modified);
                // Stored options of this field whose Id is missing from the incoming list are
                // marked Deleted; a new field has no stored match, so nothing is deleted for it.
                vt.Alanlar.FirstOrDefault(x => x.Id == alan.Id)?.Secenekler?.Where(x => !alan.Secenekler.Any(y => y.Id == x.Id)).ToList().ForEach(s => DbContext.Entry(s).State = EntityState.Deleted);

                //Dosyalar
                foreach (var dosya in alan.Dosyalar)
                {
                    DbContext.Entry(dosya).State = dosya.Id == 0 ? EntityState.Added : EntityState.Modified;
                }
                vt.Alanlar.FirstOrDefault(x => x.Id == alan.Id)?.Dosyalar?.Where(x => !alan.Dosyalar.Any(y => y.Id == x.Id)).ToList().ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            }
            // Stored fields that no longer appear in the incoming form are marked Deleted.
            vt.Alanlar.Where(x => !form.Alanlar.Any(y => y.Id == x.Id)).ToList().ForEach(alan => DbContext.Entry(alan).State = EntityState.Deleted);
        }

        public bool FormGirisiVarMi(int kaliteKontrolFormuId)
        {
            // Reports whether any form entry references this form.
            return DbContext.KaliteKontrolFormGirisi.Any(g => g.KaliteKontrolFormuId == kaliteKontrolFormuId);
        }

        public void Sil(KaliteKontrolFormu form)
        {
            DbContext.Entry(form).State = EntityState.Deleted;
        }
    }
}
