/*
 * Stores and reads detail rows in the PERDOC table, each linked to another record through INFOTYP
 * and INFOREF and carrying its data in LDATA.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Detay bilgi işlemleri veri işlemlerini gerçekleştirir
    /// </summary>
    public class LG_FFF_PP_PERDOCRepository : PeriodRepositoryBase
    {
        /// <summary>
        /// <see cref="LG_FFF_PP_PERDOCRepository"/> sınıfını başlatır
        /// </summary>
        public LG_FFF_PP_PERDOCRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public void Ekle(LG_FFF_PP_PERDOC perdoc)
        {
            Check.NotNull(perdoc, nameof(perdoc));

            // The numeric fields are written straight into the statement, while LDATA goes through
            // the @LDATA parameter. SELECT SCOPE_IDENTITY() in the same batch returns the identity
            // created by this insert.
            string sql = $@"
INSERT INTO
{TableName<LG_FFF_PP_PERDOC>()} (
    INFOTYP
   ,INFOREF
   ,DOCTYP
   ,DOCNR
   ,LDATA
) VALUES (
    {(short)perdoc.INFOTYP}
   ,{perdoc.INFOREF}
   ,{perdoc.DOCTYP}
   ,{perdoc.DOCNR}
   ,@LDATA
);
SELECT SCOPE_IDENTITY();";

            var parameters = new Dictionary<string, object>
            {
                { "@LDATA", perdoc.LDATA }
            };
            
            // The identity comes back as a numeric value, so it is turned into text and parsed as
            // an int before being stored in perdoc.LREF, which gives the caller's object its new
            // key.
            perdoc.LREF = int.Parse(Database.ExecuteScalar(sql, parameters).ToString());
        }

        public LG_FFF_PP_PERDOC FisTuruVeNumarasiIleDetayBilgiBul(PERDOC_INFOTYP infotype, int fisRef)
        {
            Check.Reference(fisRef, nameof(fisRef));

            // DOCTYP and DOCNR are fixed at 3 and 1, so only rows with those values are found, and
            // only the first match is returned.
            string condition = $@"INFOTYP = {(short)infotype} AND
      INFOREF = {fisRef} AND
      DOCTYP = 3 AND
      DOCNR = 1";
            
            return Select().From<LG_FFF_PP_PERDOC>()
                .Where(condition)
                .FirstOrDefault<LG_FFF_PP_PERDOC>();
        }
    }
}
