using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region entityframework
    public class MakineDb : Repository<Makine>
    {
        public MakineDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// All machines with their station links, in Id order.
        /// </summary>
        public List<Makine> Listele()
        {
            return DbContext.Makineler.Include(x => x.Istasyonlar).OrderBy(x => x.Id).ToList();
        }

        /// <summary>
        /// Returns null when no machine has this Id.
        /// </summary>
        public Makine IdIleBul(int makineId)
        {
            return DbContext.Makineler.FirstOrDefault(x => x.Id == makineId);
        }

        /// <summary>
        /// Machines linked to the station through IstasyonMakine.
        /// </summary>
        public List<Makine> IstasyonIdIleBul(int istasyonId)
        {
            return DbContext.Makineler
                .Where(x => x.Istasyonlar.Any(i => i.IstasyonId == istasyonId))
                .OrderBy(x => x.Id)
                .ToList();
        }

        /// <summary>
        /// Machine management rows. A blank name matches every machine, otherwise the code or the
        /// description must contain it; a group or type id of 0 or less does not filter. The waiting
        /// count is the firm's work orders still waiting (Beklemede) on the machine. The working time
        /// is left at zero here; the service adds it from the machine movements of the period.
        /// </summary>
        public List<MakineYonetimiMakineViewModel> IstatistikleriAl(DateTime? baslangicTarihi, DateTime? bitisTarihi, string makineAdi, int firmaNo, int grupId, int turId)
        {
            string firmaNoStr = firmaNo.ToString();
            IQueryable<Makine> query = DbContext.Makineler
                .Include(x => x.MakineMakineGruplari).ThenInclude(x => x.MakineGrubu)
                .Include(x => x.MakineMakineTurleri).ThenInclude(x => x.MakineTuru);

            if (!string.IsNullOrWhiteSpace(makineAdi))
                query = query.Where(x => x.Kod.Contains(makineAdi) || x.Aciklama.Contains(makineAdi));
            if (grupId > 0)
                query = query.Where(x => x.MakineMakineGruplari.Any(g => g.MakineGrubuId == grupId));
            if (turId > 0)
                query = query.Where(x => x.MakineMakineTurleri.Any(t => t.MakineTuruId == turId));

            var makineler = query.OrderBy(x => x.Kod).ToList();
            var makineIdleri = makineler.Select(x => x.Id).ToList();

            var bekleyenler = DbContext.IsEmriMakineler
                .Where(x => makineIdleri.Contains(x.MakineId) && x.IsEmri.Durum == IsEmriDurumu.Beklemede && x.IsEmri.Uretim.FirmaNo == firmaNoStr)
                .GroupBy(x => x.MakineId)
                .Select(x => new { MakineId = x.Key, Adet = x.Count() })
                .ToDictionary(x => x.MakineId, x => x.Adet);

            return makineler.Select(x => new MakineYonetimiMakineViewModel
            {
                MakineId = x.Id,
                MakineKod = x.Kod ?? string.Empty,
                MakineAciklama = x.Aciklama ?? string.Empty,
                MakineSeriNo = x.SeriNo ?? string.Empty,
                SureciBekleyenMakineAdedi = bekleyenler.TryGetValue(x.Id, out int adet) ? adet : 0,
                Kapasite = x.Kapasite,
                Durum = x.Durum,
                Aktif = x.Aktif,
                DevirHizi = x.DevirHizi,
                DevirHizlari = x.DevirHizlari ?? string.Empty,
                UretimCarpani = x.UretimCarpani,
                MakineGrup = string.Join(", ", x.MakineMakineGruplari.Where(g => g.MakineGrubu != null).Select(g => g.MakineGrubu.Aciklama)),
                MakineTur = string.Join(", ", x.MakineMakineTurleri.Where(t => t.MakineTuru != null).Select(t => t.MakineTuru.Aciklama)),
            }).ToList();
        }

        /// <summary>
        /// Load of the machine at the given moment: the capacity taken by the firm's started work
        /// orders on it, as a percentage of the machine's capacity. Null when the machine is unknown
        /// or has no capacity, so the caller keeps its own value.
        /// </summary>
        public MakineKapasiteBilgisi MakineKapasiteBilgisiAl(int makineId, DateTime tarih, string firmaNo)
        {
            var makine = IdIleBul(makineId);
            if (makine == null || makine.Kapasite <= 0)
                return null;

            double kullanilan = DbContext.IsEmriMakineler
                .Where(x => x.MakineId == makineId && x.Durum == MakineDurumu.Basladi
                            && x.IsEmri.Uretim.FirmaNo == firmaNo
                            && x.IsEmri.BaslangicTarihi <= tarih && x.IsEmri.BitisTarihi >= tarih)
                .Sum(x => (double?)x.Kapasite) ?? 0;

            return new MakineKapasiteBilgisi
            {
                MakineId = makineId,
                Tarih = tarih,
                Kapasite = makine.Kapasite,
                KullanilanKapasite = kullanilan,
                KullanilanKapasiteOrani = kullanilan / makine.Kapasite * 100
            };
        }
    }

    /// <summary>
    /// Capacity in use on a machine at one moment; the ratio is a percentage.
    /// </summary>
    public class MakineKapasiteBilgisi
    {
        public int MakineId { get; set; }
        public DateTime Tarih { get; set; }
        public double Kapasite { get; set; }
        public double KullanilanKapasite { get; set; }
        public double KullanilanKapasiteOrani { get; set; }
    }
    #endregion
}
