/*
 * Reads and writes quality-control form entries, and lists the slips and slip lines that carry
 * quality-control entries, through an Entity Framework Core context. Each read is limited to one
 * ERP database, firm number and period number. The write methods only set change-tracker states;
 * nothing is saved here, so the caller must save the context afterwards for any of the changes to
 * reach the database. EkleGuncelleSil relies on IdIleBul to load the stored graph, which it
 * compares with the incoming one. The eight listing methods share one query shape: optional
 * filters, then a count of entries and the newest entry per row.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using static SOLRETOR.SELNOTIA.ApplicationCore.Extensions.PaginationExtensions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    /// <summary>
    /// Repository for KaliteKontrolFormGirisi. The base Repository provides the shared DbContext
    /// that every method here uses.
    /// </summary>
    public class KaliteKontrolFormGirisiDb : Repository<KaliteKontrolFormGirisi>
    {
        public KaliteKontrolFormGirisiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Returns one page of form entries in the given database, firm and period. Each entry
        /// comes with its form and the two related user navigations loaded, but not its values or
        /// links.
        /// </summary>
        public SayfaListe<KaliteKontrolFormGirisi> Bul(string erpVeritabani, short firmaNo, short donemNo, int sayfaNo, int satirLimiti, KaliteKontrolFormGirisiFiltre filtre)
        {
            // The scope filter is applied before the caller's filter, so filtre cannot widen the
            // result beyond this database, firm and period.
            var q = DbContext.KaliteKontrolFormGirisi
                .Include(x => x.KaliteKontrolFormu).Include(x => x.Olusturan).Include(x => x.Degistiren)
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);
            // filtre.Uygula adds the caller's conditions to the query, and ToPaginatedList then
            // cuts out page sayfaNo of satirLimiti rows.
            return filtre.Uygula(q).ToPaginatedList(sayfaNo, satirLimiti);
        }

        /// <summary>
        /// Loads one entry with its values, each value's files and its links. Returns null when no
        /// row has this id. EkleGuncelleSil uses this graph as the stored state it compares
        /// against.
        /// </summary>
        public KaliteKontrolFormGirisi? IdIleBul(int id) => DbContext.KaliteKontrolFormGirisi
            .Include(x => x.Olusturan)
            .Include(x => x.Degistiren)
            .Include(x => x.Degerler).ThenInclude(x => x.Dosyalar)
            .Include(x => x.Baglantilar)
            .FirstOrDefault(x => x.Id == id);

        /// <summary>
        /// Returns the newest entry in the caller's database, firm and period that matches filtre,
        /// or null if none match. The form, values and links are not loaded.
        /// </summary>
        public KaliteKontrolFormGirisi? SonGirisBul(IFirmaDonem firmaDonem, SonKaliteKontrolFormGirisiFiltre filtre)
        {
            var q = DbContext.KaliteKontrolFormGirisi.Where(x => x.ERPVeritabani == firmaDonem.ERPVeritabani && x.FirmaNo == firmaDonem.FirmaNo && x.DonemNo == firmaDonem.DonemNo);
            // Ordering by Tarih descending and taking the first row picks the latest entry. If two
            // entries share the same Tarih, which one is returned is not fixed by this query.
            return filtre.Uygula(q).OrderByDescending(x => x.Tarih).FirstOrDefault();
        }

        /// <summary>
        /// Marks a new entry and its whole child graph for insertion. Every value, every file under
        /// each value and every link is set to Added, whatever their Id is.
        /// </summary>
        public void Ekle(KaliteKontrolFormGirisi giris)
        {
            DbContext.Entry(giris).State = EntityState.Added;
            // Values are marked one by one so that each value's files can be reached and marked in
            // the same pass.
            foreach (var deger in giris.Degerler)
            {
                DbContext.Entry(deger).State = EntityState.Added;
                deger.Dosyalar.ForEach(dosya => DbContext.Entry(dosya).State = EntityState.Added);
            }
            giris.Baglantilar.ForEach(baglanti => DbContext.Entry(baglanti).State = EntityState.Added);
        }

        /// <summary>
        /// Turns the incoming graph into inserts, updates and deletes by comparing it with the
        /// stored graph. A child with Id 0 is new, a child with a known Id is updated, and a stored
        /// child missing from the incoming graph is deleted. The incoming lists must hold the full
        /// desired state, because anything they leave out is removed.
        /// </summary>
        public void EkleGuncelleSil(KaliteKontrolFormGirisi giris)
        {
            // The stored graph, with values, files and links, is what the deletion checks below
            // compare against.
            var mevcutGiris = IdIleBul(giris.Id);
            if (mevcutGiris is null)
                throw new InvalidOperationException($"Form girişi bulunamadı. Id: {giris.Id}");
            // Modified marks the root entry itself for update. Its children are handled one by one
            // below.
            DbContext.Entry(giris).State = EntityState.Modified;
            foreach (var deger in giris.Degerler)
            {
                // Id 0 means the value has not been stored yet. For example, values with ids 5 and
                // 0 become one update and one insert.
                DbContext.Entry(deger).State = deger.Id == 0 ? EntityState.Added : EntityState.Modified;
                foreach (var dosya in deger.Dosyalar)
                    DbContext.Entry(dosya).State = dosya.Id == 0 ? EntityState.Added : EntityState.Modified;
                // Finds the stored copy of this value. A new value (Id 0) has no stored copy, so
                // no files are deleted for it.
                var mevcutDeger = mevcutGiris.Degerler.FirstOrDefault(x => x.Id == deger.Id);
                // Stored files of this value that no longer appear in the incoming value are
                // marked Deleted. For example, stored files 7 and 8 against incoming files 8 and 0
                // delete 7, update 8 and insert the new one.
                mevcutDeger?.Dosyalar.Where(x => !deger.Dosyalar.Any(y => y.Id == x.Id)).ToList().ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            }
            // Stored values with no matching Id in the incoming list are deleted. For example,
            // stored 1, 2, 3 against incoming 1, 3, 0 deletes 2. ToList copies the matches first,
            // so the state changes do not run while the collection is being enumerated.
            mevcutGiris.Degerler.Where(x => !giris.Degerler.Any(y => y.Id == x.Id)).ToList().ForEach(deger => DbContext.Entry(deger).State = EntityState.Deleted);
            // Links follow the same rule as values: Id 0 means insert, any other Id means update.
            foreach (var baglanti in giris.Baglantilar)
                DbContext.Entry(baglanti).State = baglanti.Id == 0 ? EntityState.Added : EntityState.Modified;
            // Stored links missing from the incoming list are marked Deleted, the same way as
            // values.
            mevcutGiris.Baglantilar.Where(x => !giris.Baglantilar.Any(y => y.Id == x.Id)).ToList()
                .ForEach(baglanti => DbContext.Entry(baglanti).State = EntityState.Deleted);
        }

        /// <summary>
        /// Only the root entry is marked Deleted here. What happens to its values, files and links
        /// depends on the model's delete configuration.
        /// </summary>
        public void Sil(KaliteKontrolFormGirisi giris)
        {
            DbContext.Entry(giris).State = EntityState.Deleted;
        }

        /// <summary>
        /// Loads the entries whose ids are in idler, with their links. Missing ids are skipped, and
        /// an empty list returns an empty result.
        /// </summary>
        public List<KaliteKontrolFormGirisi> IdlerIleBul(List<int> idler) => DbContext.KaliteKontrolFormGirisi
            .Include(x => x.Baglantilar).Where(x => idler.Contains(x.Id)).ToList();

        /// <summary>
        /// Lists goods-receipt slips in the given database, firm and period. A slip is not filtered
        /// out for having no entries. It is filtered by status only when KaliteKontrolDurumu is
        /// set, so without that filter every slip in the date range is returned.
        /// </summary>
        public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenMalKabulFisleriBul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolBekleyenFiltre filtre)
        {
            var q = DbContext.MalKabulFisi.Where(f => f.ERPVeritabani == erpVeritabani && f.FirmaNo == firmaNo && f.DonemNo == donemNo);
            // Both date bounds are inclusive, and each bound is applied only when it is set. If no
            // bounds are set, there is no date limit.
            if (filtre.FisTarihiIlk.HasValue) q = q.Where(f => f.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon.HasValue) q = q.Where(f => f.FisTarihi <= filtre.FisTarihiSon);
            // Both sides are cast to int? so the status on the slip and the status in the filter
            // are compared as plain numbers.
            if (filtre.KaliteKontrolDurumu.HasValue) q = q.Where(f => (int?)f.KaliteKontrolDurumu == (int?)filtre.KaliteKontrolDurumu);
            // For each slip, KontrolAdedi counts its linked entries. SonGiris picks the link whose
            // form entry has the latest Tarih, taking that entry's id, date, form id and form
            // description. A slip with no links gets a count of 0, and the SonGiris subquery finds
            // no row.
            return q
                .Select(f => new
                {
                    Fis = f,
                    KontrolAdedi = f.KaliteKontrolGirisleri.Count(),
                    SonGiris = f.KaliteKontrolGirisleri
                        .OrderByDescending(b => b.KaliteKontrolFormGirisi.Tarih)
                        .Select(b => new
                        {
                            FormGirisiId = b.KaliteKontrolFormGirisiId,
                            Tarih = b.KaliteKontrolFormGirisi.Tarih,
                            FormId = b.KaliteKontrolFormGirisi.KaliteKontrolFormuId,
                            FormAciklama = b.KaliteKontrolFormGirisi.KaliteKontrolFormu.Aciklama
                        })
                        .FirstOrDefault()
                })
                .Select(x => new KaliteKontrolBekleyenFisDto
                {
                    Id = x.Fis.Id,
                    FisNo = x.Fis.FisNo,
                    Tarih = x.Fis.FisTarihi,
                    Durumu = x.Fis.KaliteKontrolDurumu,
                    KontrolAdedi = x.KontrolAdedi,
                    SonGirisId = x.SonGiris.FormGirisiId,
                    SonGirisTarihi = x.SonGiris.Tarih,
                    SonFormId = x.SonGiris.FormId,
                    SonFormAciklama = x.SonGiris.FormAciklama
                })
                .OrderBy(x => x.FisNo)
                .ToList();
        }

        /// <summary>
        /// Lists receipt lines of the Malzeme kind only. Sub-lines are left out, so
        /// each line is counted once. Scoping and date filters use the parent receipt.
        /// </summary>
        public List<KaliteKontrolBekleyenFisSatiriDto> KontrolBekleyenMalKabulSatirlariBul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolBekleyenFiltre filtre)
        {
            // Date and scope conditions are checked on the parent slip, while the status filter
            // below is checked on the line's own KaliteKontrolDurumu.
            var q = DbContext.MalKabulFisSatiri.Include(s => s.Fis)
                .Where(s => s.Fis.ERPVeritabani == erpVeritabani && s.Fis.FirmaNo == firmaNo && s.Fis.DonemNo == donemNo)
                .Where(s => s.Tur == MalKabulFisSatiriTuru.Malzeme && !s.FisAltSatiri);
            if (filtre.FisTarihiIlk.HasValue) q = q.Where(s => s.Fis.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon.HasValue) q = q.Where(s => s.Fis.FisTarihi <= filtre.FisTarihiSon);
            // The status on the line, not on the slip, decides whether the line passes this
            // filter.
            if (filtre.KaliteKontrolDurumu.HasValue) q = q.Where(s => (int?)s.KaliteKontrolDurumu == (int?)filtre.KaliteKontrolDurumu);
            // The count and the latest entry are worked out per line from the line's own links,
            // not from its slip's links. The rows are then projected into the line DTO, with the
            // slip number and date copied from the parent.
            return q
                .Select(s => new
                {
                    Satir = s,
                    KontrolAdedi = s.KaliteKontrolGirisleri.Count(),
                    SonGiris = s.KaliteKontrolGirisleri
                        .OrderByDescending(b => b.KaliteKontrolFormGirisi.Tarih)
                        .Select(b => new
                        {
                            FormGirisiId = b.KaliteKontrolFormGirisiId,
                            Tarih = b.KaliteKontrolFormGirisi.Tarih,
                            FormId = b.KaliteKontrolFormGirisi.KaliteKontrolFormuId,
                            FormAciklama = b.KaliteKontrolFormGirisi.KaliteKontrolFormu.Aciklama
                        })
                        .FirstOrDefault()
                })
                .Select(x => new KaliteKontrolBekleyenFisSatiriDto
                {
                    Id = x.Satir.Id,
                    FisId = x.Satir.FisId,
                    FisNo = x.Satir.Fis.FisNo,
                    FisTarihi = x.Satir.Fis.FisTarihi,
                    SiraNo = x.Satir.SiraNo,
                    MalzemeKodu = x.Satir.Kod,
                    MalzemeAciklamasi = x.Satir.Aciklama,
                    Durumu = x.Satir.KaliteKontrolDurumu,
                    KontrolAdedi = x.KontrolAdedi,
                    SonGirisId = x.SonGiris.FormGirisiId,
                    SonGirisTarihi = x.SonGiris.Tarih,
                    SonFormId = x.SonGiris.FormId,
                    SonFormAciklama = x.SonGiris.FormAciklama
                })
                .OrderBy(x => x.FisNo).ThenBy(x => x.SiraNo)
                .ToList();
        }

        /// <summary>
        /// Lists shipment-plan slips in the same way as the receipt slips. The DTO's FisNo is
        /// filled from SevkiyatPlaniKodu, so results are sorted by that code.
        /// </summary>
        public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenSevkiyatPlaniFisleriBul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolBekleyenFiltre filtre)
        {
            var q = DbContext.SevkiyatPlaniFisi.Where(f => f.ERPVeritabani == erpVeritabani && f.FirmaNo == firmaNo && f.DonemNo == donemNo);
            if (filtre.FisTarihiIlk.HasValue) q = q.Where(f => f.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon.HasValue) q = q.Where(f => f.FisTarihi <= filtre.FisTarihiSon);
            if (filtre.KaliteKontrolDurumu.HasValue) q = q.Where(f => (int?)f.KaliteKontrolDurumu == (int?)filtre.KaliteKontrolDurumu);
            // The count and the newest entry are found per plan from its own links. A plan with no
            // links gets a count of 0.
            return q
                .Select(f => new
                {
                    Fis = f,
                    KontrolAdedi = f.KaliteKontrolGirisleri.Count(),
                    SonGiris = f.KaliteKontrolGirisleri
                        .OrderByDescending(b => b.KaliteKontrolFormGirisi.Tarih)
                        .Select(b => new
                        {
                            FormGirisiId = b.KaliteKontrolFormGirisiId,
                            Tarih = b.KaliteKontrolFormGirisi.Tarih,
                            FormId = b.KaliteKontrolFormGirisi.KaliteKontrolFormuId,
                            FormAciklama = b.KaliteKontrolFormGirisi.KaliteKontrolFormu.Aciklama
                        })
                        .FirstOrDefault()
                })
                .Select(x => new KaliteKontrolBekleyenFisDto
                {
                    Id = x.Fis.Id,
                    FisNo = x.Fis.SevkiyatPlaniKodu,
                    Tarih = x.Fis.FisTarihi,
                    Durumu = x.Fis.KaliteKontrolDurumu,
                    KontrolAdedi = x.KontrolAdedi,
                    SonGirisId = x.SonGiris.FormGirisiId,
                    SonGirisTarihi = x.SonGiris.Tarih,
                    SonFormId = x.SonGiris.FormId,
                    SonFormAciklama = x.SonGiris.FormAciklama
                })
                .OrderBy(x => x.FisNo)
                .ToList();
        }

        /// <summary>
        /// Lists goods-dispatch slips in the given database, firm and period. The filters, count
        /// and newest-entry columns follow the same rules as the receipt-slip listing.
        /// </summary>
        public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenMalCikisFisleriBul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolBekleyenFiltre filtre)
        {
            var q = DbContext.MalCikisFisi.Where(f => f.ERPVeritabani == erpVeritabani && f.FirmaNo == firmaNo && f.DonemNo == donemNo);
            if (filtre.FisTarihiIlk.HasValue) q = q.Where(f => f.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon.HasValue) q = q.Where(f => f.FisTarihi <= filtre.FisTarihiSon);
            if (filtre.KaliteKontrolDurumu.HasValue) q = q.Where(f => (int?)f.KaliteKontrolDurumu == (int?)filtre.KaliteKontrolDurumu);
            // Each slip's links supply KontrolAdedi and the newest entry, which is ordered by the
            // linked form entry's Tarih.
            return q
                .Select(f => new
                {
                    Fis = f,
                    KontrolAdedi = f.KaliteKontrolGirisleri.Count(),
                    SonGiris = f.KaliteKontrolGirisleri
                        .OrderByDescending(b => b.KaliteKontrolFormGirisi.Tarih)
                        .Select(b => new
                        {
                            FormGirisiId = b.KaliteKontrolFormGirisiId,
                            Tarih = b.KaliteKontrolFormGirisi.Tarih,
                            FormId = b.KaliteKontrolFormGirisi.KaliteKontrolFormuId,
                            FormAciklama = b.KaliteKontrolFormGirisi.KaliteKontrolFormu.Aciklama
                        })
                        .FirstOrDefault()
                })
                .Select(x => new KaliteKontrolBekleyenFisDto
                {
                    Id = x.Fis.Id,
                    FisNo = x.Fis.FisNo,
                    Tarih = x.Fis.FisTarihi,
                    Durumu = x.Fis.KaliteKontrolDurumu,
                    KontrolAdedi = x.KontrolAdedi,
                    SonGirisId = x.SonGiris.FormGirisiId,
                    SonGirisTarihi = x.SonGiris.Tarih,
                    SonFormId = x.SonGiris.FormId,
                    SonFormAciklama = x.SonGiris.FormAciklama
                })
                .OrderBy(x => x.FisNo)
                .ToList();
        }

        /// <summary>
        /// Dispatch lines of the Malzeme kind only, without sub-lines, sorted by slip
        /// number and then line order.
        /// </summary>
        public List<KaliteKontrolBekleyenFisSatiriDto> KontrolBekleyenMalCikisSatirlariBul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolBekleyenFiltre filtre)
        {
            // Scope and date are checked on the parent dispatch slip. Only lines whose Tur is
            // MalCikisFisSatiriTuru.Malzeme and that are not sub-lines are kept.
            var q = DbContext.MalCikisFisSatiri.Include(s => s.Fis)
                .Where(s => s.Fis.ERPVeritabani == erpVeritabani && s.Fis.FirmaNo == firmaNo && s.Fis.DonemNo == donemNo)
                .Where(s => s.Tur == MalCikisFisSatiriTuru.Malzeme && !s.FisAltSatiri);
            if (filtre.FisTarihiIlk.HasValue) q = q.Where(s => s.Fis.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon.HasValue) q = q.Where(s => s.Fis.FisTarihi <= filtre.FisTarihiSon);
            // This status filter uses the line's own status, so a line can pass even when its slip
            // has a different status.
            if (filtre.KaliteKontrolDurumu.HasValue) q = q.Where(s => (int?)s.KaliteKontrolDurumu == (int?)filtre.KaliteKontrolDurumu);
            // The line's Kod and Aciklama become the material code and description. Slip number
            // and date come from the parent slip, and sorting by SiraNo keeps the lines of each
            // slip in order.
            return q
                .Select(s => new
                {
                    Satir = s,
                    KontrolAdedi = s.KaliteKontrolGirisleri.Count(),
                    SonGiris = s.KaliteKontrolGirisleri
                        .OrderByDescending(b => b.KaliteKontrolFormGirisi.Tarih)
                        .Select(b => new
                        {
                            FormGirisiId = b.KaliteKontrolFormGirisiId,
                            Tarih = b.KaliteKontrolFormGirisi.Tarih,
                            FormId = b.KaliteKontrolFormGirisi.KaliteKontrolFormuId,
                            FormAciklama = b.KaliteKontrolFormGirisi.KaliteKontrolFormu.Aciklama
                        })
                        .FirstOrDefault()
                })
                .Select(x => new KaliteKontrolBekleyenFisSatiriDto
                {
                    Id = x.Satir.Id,
                    FisId = x.Satir.FisId,
                    FisNo = x.Satir.Fis.FisNo,
                    FisTarihi = x.Satir.Fis.FisTarihi,
                    SiraNo = x.Satir.SiraNo,
                    MalzemeKodu = x.Satir.Kod,
                    MalzemeAciklamasi = x.Satir.Aciklama,
                    Durumu = x.Satir.KaliteKontrolDurumu,
                    KontrolAdedi = x.KontrolAdedi,
                    SonGirisId = x.SonGiris.FormGirisiId,
                    SonGirisTarihi = x.SonGiris.Tarih,
                    SonFormId = x.SonGiris.FormId,
                    SonFormAciklama = x.SonGiris.FormAciklama
                })
                .OrderBy(x => x.FisNo).ThenBy(x => x.SiraNo)
                .ToList();
        }

        /// <summary>
        /// Lists warehouse-transfer slips in the given database, firm and period. The optional date
        /// and status filters apply to the slip itself, in the same way as in the other slip
        /// listings.
        /// </summary>
        public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenDepoTransferFisleriBul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolBekleyenFiltre filtre)
        {
            var q = DbContext.DepoTransferFisi.Where(s => s.ERPVeritabani == erpVeritabani && s.FirmaNo == firmaNo && s.DonemNo == donemNo);
            if (filtre.FisTarihiIlk.HasValue) q = q.Where(f => f.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon.HasValue) q = q.Where(f => f.FisTarihi <= filtre.FisTarihiSon);
            if (filtre.KaliteKontrolDurumu.HasValue) q = q.Where(f => (int?)f.KaliteKontrolDurumu == (int?)filtre.KaliteKontrolDurumu);
            // A slip with no links gets a count of 0. Its newest-entry columns come from a
            // subquery that finds no row.
            return q
                .Select(f => new
                {
                    Fis = f,
                    KontrolAdedi = f.KaliteKontrolGirisleri.Count(),
                    SonGiris = f.KaliteKontrolGirisleri
                        .OrderByDescending(b => b.KaliteKontrolFormGirisi.Tarih)
                        .Select(b => new
                        {
                            FormGirisiId = b.KaliteKontrolFormGirisiId,
                            Tarih = b.KaliteKontrolFormGirisi.Tarih,
                            FormId = b.KaliteKontrolFormGirisi.KaliteKontrolFormuId,
                            FormAciklama = b.KaliteKontrolFormGirisi.KaliteKontrolFormu.Aciklama
                        })
                        .FirstOrDefault()
                })
                .Select(x => new KaliteKontrolBekleyenFisDto
                {
                    Id = x.Fis.Id,
                    FisNo = x.Fis.FisNo,
                    Tarih = x.Fis.FisTarihi,
                    Durumu = x.Fis.KaliteKontrolDurumu,
                    KontrolAdedi = x.KontrolAdedi,
                    SonGirisId = x.SonGiris.FormGirisiId,
                    SonGirisTarihi = x.SonGiris.Tarih,
                    SonFormId = x.SonGiris.FormId,
                    SonFormAciklama = x.SonGiris.FormAciklama
                })
                .OrderBy(x => x.FisNo)
                .ToList();
        }

        /// <summary>
        /// Transfer lines, which are all material lines, without sub-lines. Scoping and date
        /// filters use the parent slip, and results are sorted by slip number and then line order.
        /// </summary>
        public List<KaliteKontrolBekleyenFisSatiriDto> KontrolBekleyenDepoTransferSatirlariBul(string erpVeritabani, short firmaNo, short donemNo, KaliteKontrolBekleyenFiltre filtre)
        {
            // No Tur condition is used here; only sub-lines are excluded, and scope is taken from
            // the parent transfer slip.
            var q = DbContext.DepoTransferFisSatiri.Include(s => s.Fis)
                .Where(s => s.Fis.ERPVeritabani == erpVeritabani && s.Fis.FirmaNo == firmaNo && s.Fis.DonemNo == donemNo)
                .Where(s => !s.FisAltSatiri);
            if (filtre.FisTarihiIlk.HasValue) q = q.Where(s => s.Fis.FisTarihi >= filtre.FisTarihiIlk);
            if (filtre.FisTarihiSon.HasValue) q = q.Where(s => s.Fis.FisTarihi <= filtre.FisTarihiSon);
            // The status filter compares the transfer line's own status, cast to int?, with the
            // filter's value.
            if (filtre.KaliteKontrolDurumu.HasValue) q = q.Where(s => (int?)s.KaliteKontrolDurumu == (int?)filtre.KaliteKontrolDurumu);
            // Unlike receipt and dispatch lines, the material code and description come from
            // MalzemeKodu and MalzemeAciklamasi. The count and the newest entry are still taken
            // from each line's own links.
            return q
                .Select(s => new
                {
                    Satir = s,
                    KontrolAdedi = s.KaliteKontrolGirisleri.Count(),
                    SonGiris = s.KaliteKontrolGirisleri
                        .OrderByDescending(b => b.KaliteKontrolFormGirisi.Tarih)
                        .Select(b => new
                        {
                            FormGirisiId = b.KaliteKontrolFormGirisiId,
                            Tarih = b.KaliteKontrolFormGirisi.Tarih,
                            FormId = b.KaliteKontrolFormGirisi.KaliteKontrolFormuId,
                            FormAciklama = b.KaliteKontrolFormGirisi.KaliteKontrolFormu.Aciklama
                        })
                        .FirstOrDefault()
                })
                .Select(x => new KaliteKontrolBekleyenFisSatiriDto
                {
                    Id = x.Satir.Id,
                    FisId = x.Satir.FisId,
                    FisNo = x.Satir.Fis.FisNo,
                    FisTarihi = x.Satir.Fis.FisTarihi,
                    SiraNo = x.Satir.SiraNo,
                    MalzemeKodu = x.Satir.MalzemeKodu,
                    MalzemeAciklamasi = x.Satir.MalzemeAciklamasi,
                    Durumu = x.Satir.KaliteKontrolDurumu,
                    KontrolAdedi = x.KontrolAdedi,
                    SonGirisId = x.SonGiris.FormGirisiId,
                    SonGirisTarihi = x.SonGiris.Tarih,
                    SonFormId = x.SonGiris.FormId,
                    SonFormAciklama = x.SonGiris.FormAciklama
                })
                .OrderBy(x => x.FisNo).ThenBy(x => x.SiraNo)
                .ToList();
        }
    }
}
