/*
 * Queries and maintains LG_FFF_SRVCARD rows with the inherited query builder. It offers a
 * filter-object search, a paged search, lookups by LOGICALREF or by CODE, and insert, update and
 * delete.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_SRVCARDRepository
        : FirmRepositoryBase
    {
        public LG_FFF_SRVCARDRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext)
            : base(dbHelper, logoContext, firmContext)
        { }

        public List<LG_FFF_SRVCARD> Bul(HizmetFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select().From<LG_FFF_SRVCARD>().Where(filtre).ToList<LG_FFF_SRVCARD>();
        }

        public SayfaListe<LG_FFF_SRVCARD> Bul(HizmetSayfaFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            // The rows are ordered by CODE before ToPaginatedList, so pages come back in a fixed
            // order. The same filter object supplies both the conditions and the paging values.
            return Select().From<LG_FFF_SRVCARD>().Where(filtre).OrderBy("CODE").ToPaginatedList<LG_FFF_SRVCARD>(filtre);
        }

        public LG_FFF_SRVCARD IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            return Select().From<LG_FFF_SRVCARD>().Where($"LOGICALREF = {logicalref}").FirstOrDefault<LG_FFF_SRVCARD>();
        }

        public LG_FFF_SRVCARD KodIleBul(string kod)
        {
            Check.NotNull(kod, "kod");
            // The code is passed through ParameterHelper.EscapeString before it is concatenated
            // between single quotes in the Where text.
            var escaped = ParameterHelper.EscapeString(kod);

            return Select().From<LG_FFF_SRVCARD>().Where("CODE = '" + escaped + "'").FirstOrDefault<LG_FFF_SRVCARD>();
        }

        public void Ekle(LG_FFF_SRVCARD srvcard)
        {
            Check.NotNull(srvcard, "srvcard");
            Insert(srvcard);
        }

        /// <summary>
        /// Unlike Ekle, this also checks the record's LOGICALREF, and it returns the int produced
        /// by the inherited Update.
        /// </summary>
        public int Guncelle(LG_FFF_SRVCARD srvcard)
        {
            Check.NotNull(srvcard, "srvcard");
            Check.Reference(srvcard.LOGICALREF, "LOGICALREF");

            return Update(srvcard);
        }

        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            // The id is written into the DELETE text, and the table name is resolved through
            // TableName for the model type.
            var query = $"DELETE FROM {TableName<LG_FFF_SRVCARD>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(query, null);
        }
    }
}
