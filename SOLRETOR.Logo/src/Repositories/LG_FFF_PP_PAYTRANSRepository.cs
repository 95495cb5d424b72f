/*
 * Adds and looks up payment rows in the PAYTRANS table, each tied to a source slip through a
 * module number and that slip's reference.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Ödeme işlemi vadeleri veri işlemlerini gerçekleştirir
    /// </summary>
    public class LG_FFF_PP_PAYTRANSRepository : PeriodRepositoryBase
    {
        /// <summary>
        /// <see cref="LG_FFF_PP_PAYTRANSRepository"/> sınıfını başlatır
        /// </summary>
        public LG_FFF_PP_PAYTRANSRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public void Ekle(LG_FFF_PP_PAYTRANS paytrans)
        {
            Check.NotNull(paytrans, nameof(paytrans));

            Insert(paytrans);
        }

        public List<LG_FFF_PP_PAYTRANS> ModulVeFisReferansiIleBul(MODULENR modulenr, int fisReferansi)
        {
            Check.Reference(fisReferansi, nameof(fisReferansi));

            // The MODULENR enum is cast to short so that its numeric value goes into the SQL text;
            // the two conditions together pick one slip's rows within one module, and every match
            // is returned.
            return Select().From<LG_FFF_PP_PAYTRANS>()
                .Where($"MODULENR = {(short)modulenr} AND FICHEREF = {fisReferansi}")
                .ToList<LG_FFF_PP_PAYTRANS>();
        }
    }
}
