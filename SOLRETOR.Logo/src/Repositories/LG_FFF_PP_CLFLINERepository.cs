/*
 * Manages LG_FFF_PP_CLFLINE rows for the current firm and period. Besides filtered search and
 * lookup by LOGICALREF, lines can be fetched by a MODULENR and SOURCEFREF pair. Insert and update
 * both copy the year and month of DATE_ into YEAR_ and MONTH_ before writing, so callers need not
 * set those two fields. Deleting here removes a single line and does not require a transaction.
 */
#nullable disable
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Veritabanında LG_FFF_PP_CLFLINE tablosu ile ilişkilendirmek için kullanılan sınıftır.
    /// </summary>
    public class LG_FFF_PP_CLFLINERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_CLFLINERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// Verilen filtreleme seçeneklerine göre cari hareket bilgilerini getirir.
        /// </summary>
        public List<LG_FFF_PP_CLFLINE> Bul(CariHesapHareketiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                    .From<LG_FFF_PP_CLFLINE>()
                    .Where(filtre)
                .ToList<LG_FFF_PP_CLFLINE>();
        }

        /// <summary>
        /// Fiş referansına göre cari hareket bilgilerini getirir.
        /// </summary>
        /// <param name="modul">Modül</param>
        /// <param name="fisId">Fiş referansı</param>
        public List<LG_FFF_PP_CLFLINE> FisIdIleBul(MODULENR modul, int fisId)
        {
            // The module must be a defined MODULENR value and the reference must be valid. The two
            // Where calls combine, so only lines matching both the module and the reference are
            // returned.
            Check.EnumDefined(modul, nameof(modul));
            Check.Reference(fisId, nameof(fisId));

            return Select()
                .From<LG_FFF_PP_CLFLINE>()
                .Where(x => x.AddEqual("MODULENR", modul))
                .Where(x => x.AddEqual("SOURCEFREF", fisId))
                .ToList<LG_FFF_PP_CLFLINE>();
        }

        public void Ekle(LG_FFF_PP_CLFLINE clfline)
        {
            Check.NotNull(clfline, nameof(clfline));

            // YEAR_ and MONTH_ are derived from DATE_. For example, a DATE_ whose Month is 11
            // stores 11 in MONTH_, overwriting any value the caller set.
            clfline.YEAR_ = (short)clfline.DATE_.Year;
            clfline.MONTH_ = (short)clfline.DATE_.Month;
            Insert(clfline);
        }

        /// <summary>
        /// Cari fiş satırı bilgisini veritabanından getirir
        /// </summary>
        /// <param name="logicalref">Fiş satırı referansı</param>
        public LG_FFF_PP_CLFLINE IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_PP_CLFLINE>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_PP_CLFLINE>();
        }

        public int Guncelle(LG_FFF_PP_CLFLINE clfline)
        {
            Check.NotNull(clfline, nameof(clfline));
            Check.Reference(clfline.LOGICALREF, nameof(clfline.LOGICALREF));

            // These are recomputed on every update, so changing DATE_ also moves the row's stored
            // year and month.
            clfline.YEAR_ = (short)clfline.DATE_.Year;
            clfline.MONTH_ = (short)clfline.DATE_.Month;
            return Update(clfline);
        }

        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // Removes only this one line; the header record and the other lines are left in place.
            Database.ExecuteNonQuery($"DELETE FROM {TableName<LG_FFF_PP_CLFLINE>()} WHERE LOGICALREF = {logicalref}");
        }
    }
}
