using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <inheritdoc cref="IUretimDb"/>
    public class UretimDb : Repository<Uretim>
    {
        /// <inheritdoc cref="Repository{TEntity}"/>
        public UretimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Builds the shared query for both Bul overloads, so a filter or Include added here
        /// applies to the plain list and to the paged list alike.
        /// </summary>
        private IQueryable<Uretim> BulQuery(int firmaNo, short donemNo, UretimFiltre filtre)
        {
            // FirmaNo is stored as text on Uretim, so the number is converted once here and
            // compared as a string inside the query; 5 becomes "5", so a stored "05" would not
            // match.
            var firmaNoStr = firmaNo.ToString();

            // A donemNo of zero or below turns the period condition off and returns rows from
            // every period of the firm.
            IQueryable<Uretim> queryable = DbContext.Uretimler
                .Where(x => x.FirmaNo == firmaNoStr && (donemNo <= 0 || x.DonemNo == donemNo));

            // A null flag and a false flag both leave the related rows out; only an explicit true
            // loads them.
            if (filtre.MamulleriDahilEt.HasValue)
            {
                if (filtre.MamulleriDahilEt.Value)
                {
                    queryable = queryable.Include(x => x.Mamuller);
                }
            }

            if (filtre.SarflariDahilEt.HasValue)
            {
                if (filtre.SarflariDahilEt.Value)
                {
                    queryable = queryable.Include(x => x.Sarflar);
                }
            }

            if (filtre.IsEmirleriniDahilEt.HasValue)
            {
                if (filtre.IsEmirleriniDahilEt.Value)
                {
                    queryable = queryable.Include(x => x.IsEmirleri);
                }
            }

            // This Include repeats IsEmirleri on purpose so machines can be loaded without also
            // setting IsEmirleriniDahilEt; EF Core merges the two Includes of the same navigation.
            if (filtre.IsEmriMakineleriDahilEt.HasValue)
            {
                if (filtre.IsEmriMakineleriDahilEt.Value)
                {
                    queryable = queryable.Include(x => x.IsEmirleri)
                        .ThenInclude(x => x.Makineler)
                        .ThenInclude(x => x.Makine);
                }
            }

            // The filter runs after the Includes, so its Where and ordering see the full shaped
            // query and the paged overload pages the filtered result.
            return filtre.Uygula(queryable);
        }

        /// <summary>
        /// Firma ve dönem no bilgisine göre kriterlere uygun kayıtları döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        /// <param name="donemNo">Dönem numarası.</param>
        /// <param name="filtre">Ürünlerin filtreleneceği değerler.</param>
        /// <returns>Uretim modellerinden oluşan liste.</returns>
        public List<Uretim> Bul(int firmaNo, short donemNo, UretimFiltre filtre)
        {
            return BulQuery(firmaNo, donemNo, filtre).ToList();
        }

        /// <summary>
        /// Firma ve dönem no bilgisine göre kriterlere uygun kayıtları sayfalı bir şekilde döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        /// <param name="donemNo">Dönem numarası.</param>
        /// <param name="filtre">Ürünlerin filtreleneceği değerler.</param>
        /// <returns><see cref="Uretim"/> modellerinden oluşan liste.</returns>
        public SayfaListe<Uretim> Bul(int firmaNo, short donemNo, UretimSayfaFiltre filtre)
        {
            // Paging is applied to the filtered query, so SayfaNo and SatirLimiti count only rows
            // that pass the firm, period and filter conditions.
            return BulQuery(firmaNo, donemNo, filtre).ToPagedList(filtre.SayfaNo, filtre.SatirLimiti);
        }

        /// <summary>
        /// Kriterlere uygun üretim emirlerinin miktarlarını sözlük şeklinde ID değeri key olacak şekilde döndürür.
        /// </summary>
        /// <param name="idler">Üretim emri ID'lerinden oluşan liste.</param>
        /// <returns>İstenen ürünlerin miktarlarını tuttuğu değerler dizisi.</returns>
        public Dictionary<int, double> MiktarlariAl(List<int> idler)
        {
            // An empty or null list returns an empty dictionary without touching the database.
            if (idler == null || idler.Count == 0)
            {
                return new Dictionary<int, double>();
            }

            // Only Id and Miktar are selected to keep the query narrow; a null Miktar becomes 0,
            // so a missing quantity cannot be told apart from a zero one. Ids not found in the
            // table are simply absent from the result.
            return DbContext.Uretimler
                .Where(x => idler.Contains(x.Id))
                .Select(x => new
                {
                    x.Id,
                    x.Miktar
                })
                .ToList()
                .ToDictionary(x => x.Id, x => x.Miktar.GetValueOrDefault());
        }

        /// <summary>
        /// Üretim Id'si bilgisine göre kayıt getirir.
        /// </summary>
        /// <param name="id">Üretim ID'siyle aranan değer.</param>
        /// <returns><see cref="Uretim"/> modeli.</returns>
        public Uretim IdIleBul(int id)
        {
            // Unlike Bul, this always loads products, consumptions with their special code, and
            // work orders with their recipe, whatever a caller needs. Returns null when no row has
            // the id.
            return DbContext.Uretimler
                .Include(x => x.Mamuller)
                .Include(x => x.Sarflar)
                .ThenInclude(x => x.HareketOzelKod)
                .Include(x => x.IsEmirleri)
                .ThenInclude(x => x.Tarif)
                .FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Üretim siralamaNo sütunundaki değerleri arttırır.
        /// </summary>
        /// <param name="firmaNo">Artış yapılacak siralamaNo bilgisinin tutulduğu firmanın numarası.</param>
        /// <param name="donemNo">Artış yapılacak siralamaNo bilgisinin tutulduğu dönemin numarası.</param>
        /// <param name="ilkSiralamaNo">SiralamaNo bilgisi art alanı.</param>
        /// <param name="sonSiralamaNo">SiralamaNo bilgisi ön alanı.</param>
        public int SiralamaNoArtir(short firmaNo, short donemNo, int ilkSiralamaNo, int sonSiralamaNo)
        {
            // Shifts every row in the inclusive range up by one, e.g. range 3 to 5 turns 3,4,5
            // into 4,5,6, making room at position 3. The interpolated values are sent as
            // parameters, not spliced into the SQL text.
            FormattableString sql = $@"UPDATE URETIM SET SiralamaNo = SiralamaNo + 1 WHERE FIRMNR = {firmaNo} AND DonemNo = {donemNo} AND SiralamaNo BETWEEN {ilkSiralamaNo} AND {sonSiralamaNo}";

            // Runs straight against the database, bypassing the change tracker, so Uretim entities
            // already loaded keep their old SiralamaNo. Returns the number of rows changed.
            return DbContext.Database.ExecuteSqlInterpolated(sql);
        }

        /// <summary>
        /// Üretim siralamaNo sütunundaki değerleri azaltır.
        /// </summary>
        /// <param name="firmaNo">Azaltma yapılacak siralamaNo bilgisinin tutulduğu firmanın numarası.</param>
        /// <param name="donemNo">Azaltma yapılacak siralamaNo bilgisinin tutulduğu dönemin numarası.</param>
        /// <param name="ilkSiralamaNo">SiralamaNo bilgisi art alanı.</param>
        /// <param name="sonSiralamaNo">SiralamaNo bilgisi ön alanı.</param>
        public int SiralamaNoAzalt(short firmaNo, short donemNo, int ilkSiralamaNo, int sonSiralamaNo)
        {
            // Mirror of SiralamaNoArtir: range 3 to 5 turns 3,4,5 into 2,3,4, closing a gap below
            // the range. Both bounds are inclusive.
            FormattableString sql = $@"UPDATE URETIM SET SiralamaNo = SiralamaNo - 1 WHERE FIRMNR = {firmaNo} AND DonemNo = {donemNo} AND SiralamaNo BETWEEN {ilkSiralamaNo} AND {sonSiralamaNo}";

            return DbContext.Database.ExecuteSqlInterpolated(sql);
        }

        /// <summary>
        /// Üretim Id'lerin en son artan değerini döndürür.
        /// </summary>
        /// <returns>Üretim Id'lerin en son artan değeri.</returns>
        public int SonrakiArtanNumaraAl()
        {
            // An empty table gives a null max, treated as 0, so the first number is 1. Two callers
            // reading at the same time get the same value.
            return DbContext.Uretimler.Max(x => (int?)x.Id).GetValueOrDefault() + 1;
        }

        /// <summary>
        /// Bugün yapılan üretimleri sayısını döndürür.
        /// </summary>
        /// <param name="firmaNo">Üretimin alındığı firmanın numarası.</param>
        /// <param name="donemNo">Üretimin alındığı firmanın çalışma dönemi.</param>
        /// <returns>Bugün yapılan üretim sayısı.</returns>
        public int BugunUretimAdediAl(string firmaNo, short donemNo)
        {
            // Today runs from local midnight up to, but not including, the next midnight, so a
            // record at exactly midnight counts for the new day.
            DateTime bugun = DateTime.Today;
            DateTime yarin = bugun.AddDays(1);

            // Here firmaNo is already a string and must match the stored text exactly.
            return DbContext.Uretimler
                .Count(x =>
                    x.FirmaNo == firmaNo &&
                    x.DonemNo == donemNo &&
                    x.KayitTarihi >= bugun &&
                    x.KayitTarihi < yarin);
        }

        /// <summary>
        /// Teklif ID'sine ait üretim kaydı olup olmadığını döndürür.
        /// </summary>
        /// <param name="teklifId">Teklif ID'si.</param>
        /// <returns>Kayıt varsa true, yoksa false.</returns>
        public bool TeklifIdIleVarMi(int teklifId)
        {
            return DbContext.Uretimler.Any(x => x.TeklifId == teklifId);
        }
    }
}
