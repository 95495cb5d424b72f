/*
 * Reads and writes item-unit rows of the LG_FFF_ITMUNITA table for the current firm, using the
 * query builder inherited from FirmRepositoryBase. Each lookup starts with Select().From<T>() and
 * adds conditions from a filter object, a raw SQL fragment or AddEqual pairs. It then ends in
 * ToList, ToPaginatedList or FirstOrDefault. Removing by item clears that item's unit barcodes and
 * unit rows in one batch, and the caller must already have opened a transaction on Database.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_ITMUNITARepository : FirmRepositoryBase
    {
        public LG_FFF_ITMUNITARepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        public List<LG_FFF_ITMUNITA> Bul(MalzemeBirimFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                    .From<LG_FFF_ITMUNITA>()
                    .Where(filtre)
                .ToList<LG_FFF_ITMUNITA>();
        }

        /// <summary>
        /// Sorting by LOGICALREF keeps the row order stable from page to page. The same filter
        /// object supplies both the conditions and the paging values passed to ToPaginatedList.
        /// </summary>
        public SayfaListe<LG_FFF_ITMUNITA> Bul(MalzemeBirimSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                    .From<LG_FFF_ITMUNITA>()
                    .Where(filtre)
                    .OrderBy("LOGICALREF")
                .ToPaginatedList<LG_FFF_ITMUNITA>(filtre);
        }

		public List<LG_FFF_ITMUNITA> MalzemeIdIleBul(int malzemeId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));

            // Returns every unit row of the item, or an empty list when the item has none.
            return Select()
                .From<LG_FFF_ITMUNITA>()
                .Where($"ITEMREF = {malzemeId}")
                .ToList<LG_FFF_ITMUNITA>();
        }

        public LG_FFF_ITMUNITA MalzemeVeBirimIdIleBul(int malzemeId, int birimId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(birimId, nameof(birimId));

            // The two Where calls combine, so only a row matching both the item and the unit line
            // is returned. The result is null when none matches.
            return Select()
                .From<LG_FFF_ITMUNITA>()
                .Where(x => x.AddEqual("ITEMREF", malzemeId))
                .Where(x => x.AddEqual("UNITLINEREF", birimId))
                .FirstOrDefault<LG_FFF_ITMUNITA>();
        }

        public LG_FFF_ITMUNITA BirimliBarkodIleBul(string barkod)
        {
            Check.NotNull(barkod, nameof(barkod));

            // The barcode is escaped before it is placed between single quotes in the condition
            // below.
            string query = ParameterHelper.EscapeString(barkod);

            return Select()
                .From<LG_FFF_ITMUNITA>()
                .Where($"WBARCODE = '{query}'")
                .FirstOrDefault<LG_FFF_ITMUNITA>();
        }

		public void Ekle(LG_FFF_ITMUNITA malzemeBirim)
		{
            Check.NotNull(malzemeBirim, nameof(malzemeBirim));

			Insert(malzemeBirim);
		}

        public void MalzemeIdIleSil(int malzemeId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));

            // Throws unless the caller has an open transaction, so the two deletes below run
            // inside the caller's unit of work and commit or roll back together.
            if (!Database.HasTransaction)
            {
                throw new System.InvalidOperationException("Transaction olmadan kayıt silinemez");
            }

            // Barcodes go first, then the unit rows. Both statements use the same ITEMREF and are
            // sent to the database in one ExecuteNonQuery call.
            string sql =
$@"
DELETE FROM {TableName<LG_FFF_UNITBARCODE>()} WHERE ITEMREF = {malzemeId};
DELETE FROM {TableName<LG_FFF_ITMUNITA>()} WHERE ITEMREF = {malzemeId};";

            Database.ExecuteNonQuery(sql);
        }
    }
}
