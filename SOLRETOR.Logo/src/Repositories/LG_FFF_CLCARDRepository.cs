using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Reads and writes customer account cards in the firm-specific table.
    /// </summary>
    public class LG_FFF_CLCARDRepository : FirmRepositoryBase
    {
        public LG_FFF_CLCARDRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Filtreye göre cari kartları bulur.
        /// </summary>
        /// <param name="filtre"><see cref="CariFiltre"/> nesnesi.</param>
        /// <returns><see cref="LG_FFF_CLCARD"/> koleksiyonu.</returns>
        public List<LG_FFF_CLCARD> Bul(CariFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_CLCARD>("CLCARD")
                .Where(filtre)
                .OrderBy(filtre)
                .ToList<LG_FFF_CLCARD>();
        }

        /// <summary>
        /// Filtreye göre cari kartları sayfa bilgisine göre bulur.
        /// </summary>
        /// <param name="filtre"><see cref="CariSayfaFiltre"/> nesnesi.</param>
        /// <returns><see cref="LG_FFF_CLCARD"/> koleksiyonu.</returns>
        public SayfaListe<LG_FFF_CLCARD> Bul(CariSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_CLCARD>("CLCARD")
                .Where(filtre)
                .OrderBy(filtre)
                .ToPaginatedList<LG_FFF_CLCARD>(filtre);
        }

        /// <summary>
        /// Builds the account view for one period, with the balance taken from the period totals
        /// table.
        /// </summary>
        private IWhereable GetViewQuery(short donemNo, CariFiltre filtre)
        {
            var query = CreateSelectQueryBuilder();
            query.UsePeriodNumber(donemNo);
            query.Select("CLCARD", "LOGICALREF", "Id")
                .Select("CLCARD", "ACTIVE", "Aktif")
                .Select("CLCARD", "CARDTYPE", "Tur")
                .Select("CLCARD", "CODE", "Kod")
                .Select("CLCARD", "DEFINITION_", "Unvan")
                .Select("CLCARD", "DEFINITION2", "Unvan2")
                .Select("CLCARD", "SPECODE", "OzelKod")
                .Select("CLCARD", "SPECODE2", "OzelKod2")
                .Select("CLCARD", "SPECODE3", "OzelKod3")
                .Select("CLCARD", "SPECODE4", "OzelKod4")
                .Select("CLCARD", "SPECODE5", "OzelKod5")
                .Select("CLTOTFIL", "BALANCE", "Bakiye")
                .Select("CLCARD", "EXTACCESSFLAGS")
                .Select("CLCARD", "CITY", "Sehir")
                .Select("CLCARD", "COUNTRY", "Ulke")
                .Select("CLCARD", "EMAILADDR", "IlgiliEMailAdresi")
                .From<LG_FFF_CLCARD>("CLCARD")
                .LeftJoin($"(SELECT CARDREF, SUM(DEBIT) - SUM(CREDIT) AS BALANCE FROM {query.Context.Table<LV_FFF_PP_CLTOTFIL>()} WHERE TOTTYP = 1 GROUP BY CARDREF) CLTOTFIL", "CLTOTFIL.CARDREF = CLCARD.LOGICALREF")
                .Where("CLCARD.LOGICALREF > 1")
                .Where(filtre);

            return query;
        }

        /// <summary>
        /// Filtreye göre cari bilgilerini bulur ve geriye Cari Bilgileriyle envanter sıfırından kümülatif bakiyenin toplamını döner.
        /// </summary>
        /// <param name="donemNo">Veritabanı taramak için kullanılacak olan tablon dönem no.</param>
        /// <param name="filtre"><see cref="CariFiltre"/> nesnesi.</param>
        /// <returns><see cref="Cari"/> koleksiyonu.</returns>
        public List<Cari> ViewBul(short donemNo, CariFiltre filtre)
        {
            Check.PeriodNo(donemNo, nameof(donemNo));
            Check.NotNull(filtre, nameof(filtre));

            var query = GetViewQuery(donemNo, filtre);

            return query
                .OrderBy(filtre)
                .ToList<Cari>();
        }

        /// <summary>
        /// Unlike the other overload, this one does not check the period number or the filter
        /// before building the query.
        /// </summary>
        public SayfaListe<Cari> ViewBul(short donemNo, CariSayfaFiltre filtre)
        {
            var query = GetViewQuery(donemNo, filtre);

            return query
                .OrderBy(filtre)
                .ToPaginatedList<Cari>(filtre);
        }

        /// <summary>
        /// Cari id ye göre cari bilgilerini bulur ve geriye Cari Bilgileriyle envanter sıfırından kümülatif bakiyenin toplamını döner.
        /// </summary>
        /// <param name="donemNo">Veritabanı taramak için kullanılacak olan tablon dönem no.</param>
        /// <param name="cariId">Cari Identity numarası.</param>
        /// <returns><see cref="Cari"/> nesinesi.</returns>
        public Cari IdIleViewBul(short donemNo, int cariId)
        {
            Check.PeriodNo(donemNo, nameof(donemNo));
            Check.Reference(cariId, nameof(cariId));

            // Returns null when the id is excluded by the view, including ids of 1 or lower.
            return ViewBul(donemNo, new CariFiltre
            {
                Idler = new List<int>
                {
                    cariId
                }
            }).FirstOrDefault();
        }

        /// <summary>
        /// Cari kart id numarasına göre cari kart nesnesini bulur.
        /// </summary>
        /// <param name="id"><see cref="LG_FFF_CLCARD.LOGICALREF"/> değeri.</param>
        /// <returns><see cref="LG_FFF_CLCARD"/> nesnsi veya bulunamadığında null değeri.</returns>
        public LG_FFF_CLCARD IdIleBul(int id)
        {
            Check.Reference(id, nameof(id));

            return Bul(new CariFiltre
            {
                Idler = new List<int>
                {
                    id
                }
            }).FirstOrDefault();
        }

        public LG_FFF_CLCARD KodIleBul(string kod)
        {
            Check.NotNull(kod, nameof(kod));

            // The code is escaped before being placed inside the quoted SQL literal; without it a
            // quote in the code would break the statement.
            var activeKod = ParameterHelper.EscapeString(kod);

            // Returns the first matching card, or null when none has this code.
            return Select()
                .From<LG_FFF_CLCARD>()
                .Where($"CODE = '{activeKod}'")
                .FirstOrDefault<LG_FFF_CLCARD>();
        }

        /// <summary>
        /// Yeni cari kart ekler.
        /// </summary>
        /// <param name="cariKart"><see cref="LG_FFF_CLCARD"/> nesnesi.</param>
        public void Ekle(LG_FFF_CLCARD cariKart)
        {
            Check.NotNull(cariKart, nameof(cariKart));

            Insert(cariKart);
        }

        /// <summary>
        /// Cari kartı günceller.
        /// </summary>
        /// <param name="cariKart"><see cref="LG_FFF_CLCARD"/> nesnesi.</param>
        public void Guncelle(LG_FFF_CLCARD cariKart)
        {
            Check.NotNull(cariKart, nameof(cariKart));

            this.Update(cariKart);
        }

        /// <summary>
        /// Deletes only the card row; rows in other tables referring to it are not touched here.
        /// </summary>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            Database.ExecuteNonQuery($"DELETE FROM {this.TableName<LG_FFF_CLCARD>()} WHERE LOGICALREF = {logicalref}");
        }
    }
}
