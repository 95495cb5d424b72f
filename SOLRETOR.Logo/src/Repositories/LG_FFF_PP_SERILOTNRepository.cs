/*
 * Reads and writes LG_FFF_PP_SERILOTN rows through the period-scoped base class. Simple lookups by
 * filter, LOGICALREF, ITEMREF or CODE use the base Select/From/Where builder. Two hand-written
 * queries return Views.SeriLot rows with a remaining quantity summed from LG_FFF_PP_SLTRANS and
 * converted into a requested unit. Inserts and updates go through the base Insert and Update. Sil
 * deletes one row directly by LOGICALREF and touches no LG_FFF_PP_SLTRANS rows.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_SERILOTNRepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_SERILOTNRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
            
        }

        /// <summary>
        /// The filter object is handed to Where as is, so the filter decides which conditions are
        /// applied; a null filter is rejected before any query is built.
        /// </summary>
        public List<LG_FFF_PP_SERILOTN> Bul(SeriLotFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_PP_SERILOTN>()
                .Where(filtre)
                .ToList<LG_FFF_PP_SERILOTN>();
        }

        public LG_FFF_PP_SERILOTN IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_PP_SERILOTN>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_PP_SERILOTN>();
        }

        /// <summary>
        /// The record and its LOGICALREF are both validated before Update runs; Update's return
        /// value is dropped here, while the LG_FFF_PP_SLTRANS and LG_FFF_PP_STFICHE Guncelle
        /// methods return it.
        /// </summary>
        public void Guncelle(LG_FFF_PP_SERILOTN seriLot)
        {
            Check.NotNull(seriLot, nameof(seriLot));
            Check.Reference(seriLot.LOGICALREF, nameof(seriLot.LOGICALREF));

            Update(seriLot);
        }

        /// <summary>
        /// Returns raw entities for every row with this ITEMREF; the overload taking a unit id
        /// returns Views.SeriLot rows with quantities instead.
        /// </summary>
        public List<LG_FFF_PP_SERILOTN> MalzemeIdIleBul(int itemref)
        {
            Check.Reference(itemref, nameof(itemref));

            return Select()
                .From<LG_FFF_PP_SERILOTN>()
                .Where($"ITEMREF = {itemref}")
                .ToList<LG_FFF_PP_SERILOTN>();
        }

        public List<LG_FFF_PP_SERILOTN> KodIdIleBul(string kod)
        {
            Check.NotNull(kod, nameof(kod));
            var parameterHelper = new ParameterHelper();

            // The code goes through EscapeString and is then placed inside single quotes in the
            // WHERE text, so several items sharing one CODE all come back.
            return Select()
                .From<LG_FFF_PP_SERILOTN>()
                .Where($"CODE = '{parameterHelper.EscapeString(kod)}'")
                .ToList<LG_FFF_PP_SERILOTN>();
        }

        public LG_FFF_PP_SERILOTN MalzemeIdVeKodIleBul(int malzemeId, string kod)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.NotNull(kod, nameof(kod));

            var parameterHelper = new ParameterHelper();

            // Both conditions are ANDed and only the first row is returned; with no OrderBy, which
            // row that is among duplicates is not fixed.
            return Select()
                .From<LG_FFF_PP_SERILOTN>()
                .Where($"ITEMREF = {malzemeId} AND CODE = '{parameterHelper.EscapeString(kod)}'")
                .FirstOrDefault<LG_FFF_PP_SERILOTN>();
        }

        /// <summary>
        /// Returns one row per LG_FFF_PP_SERILOTN record of the item, including records with no
        /// movements, whose Miktar is 0. Miktar is summed over every warehouse.
        /// </summary>
        public List<Views.SeriLot> MalzemeIdIleBul(int malzemeId, int miktarBirimiId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(miktarBirimiId, nameof(miktarBirimiId));

            // The derived table sums REMAMOUNT per SLREF, and a missing sum counts as 0. An
            // LG_FFF_ITMUNITA row for this item and unit supplies the conversion factors; without
            // one, the LG_FFF_UNITSETL row does. Example: a sum of 10 with CONVFACT1 2 and
            // CONVFACT2 1 gives 10 * 2 / 1 = 20. If no LG_FFF_UNITSETL row has this LOGICALREF,
            // BirimId, Birim and the ELSE branch of Miktar come back null.
            string query = $@"
SELECT SERILOTN.LOGICALREF AS Id
      ,SERILOTN.ITEMREF AS MalzemeId
      ,SERILOTN.SLTYPE AS Tur
      ,SERILOTN.CODE AS Kod
      ,SERILOTN.NAME AS Aciklama
      ,UNITSETL.LOGICALREF AS BirimId
      ,UNITSETL.CODE AS Birim
      ,CASE WHEN ITMUNITA.LOGICALREF IS NOT NULL THEN
           (CASE WHEN SLTRANS.ToplamAnaBirimMiktar IS NULL THEN 0 ELSE SLTRANS.ToplamAnaBirimMiktar END) * ITMUNITA.CONVFACT1 / ITMUNITA.CONVFACT2
       ELSE
           (CASE WHEN SLTRANS.ToplamAnaBirimMiktar IS NULL THEN 0 ELSE SLTRANS.ToplamAnaBirimMiktar END) * UNITSETL.CONVFACT1 / UNITSETL.CONVFACT2
       END AS Miktar
FROM {TableName<LG_FFF_PP_SERILOTN>()} SERILOTN
LEFT JOIN (SELECT SLREF, SUM(REMAMOUNT) AS ToplamAnaBirimMiktar FROM {TableName<LG_FFF_PP_SLTRANS>()} GROUP BY SLREF) SLTRANS ON SLTRANS.SLREF = SERILOTN.LOGICALREF
LEFT JOIN {TableName<LG_FFF_ITMUNITA>()} ITMUNITA ON ITMUNITA.ITEMREF = SERILOTN.ITEMREF AND ITMUNITA.UNITLINEREF = {miktarBirimiId}
LEFT JOIN {TableName<LG_FFF_UNITSETL>()} UNITSETL ON UNITSETL.LOGICALREF = {miktarBirimiId}
WHERE SERILOTN.ITEMREF = {malzemeId}";
            // All values are already interpolated into the text, so no parameter collection is
            // passed.
            return Database.ExecuteList<Views.SeriLot>(query, null);
        }

        /// <summary>
        /// Same projection as the unit-only overload, but the REMAMOUNT sum only counts
        /// LG_FFF_PP_SLTRANS rows whose INVENNO equals ambarNo. Records with no movements in that
        /// warehouse still appear, with Miktar 0. ambarNo itself is not passed to Check.Reference.
        /// </summary>
        public List<Views.SeriLot> MalzemeIdVeAmbarNoIleBul(int malzemeId, short ambarNo, int miktarBirimiId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(miktarBirimiId, nameof(miktarBirimiId));

            string query = $@"
SELECT SERILOTN.LOGICALREF AS Id
      ,SERILOTN.ITEMREF AS MalzemeId
      ,SERILOTN.SLTYPE AS Tur
      ,SERILOTN.CODE AS Kod
      ,SERILOTN.NAME AS Aciklama
      ,UNITSETL.LOGICALREF AS BirimId
      ,UNITSETL.CODE AS Birim
      ,CASE WHEN ITMUNITA.LOGICALREF IS NOT NULL THEN
           (CASE WHEN SLTRANS.ToplamAnaBirimMiktar IS NULL THEN 0 ELSE SLTRANS.ToplamAnaBirimMiktar END) * ITMUNITA.CONVFACT1 / ITMUNITA.CONVFACT2
       ELSE
           (CASE WHEN SLTRANS.ToplamAnaBirimMiktar IS NULL THEN 0 ELSE SLTRANS.ToplamAnaBirimMiktar END) * UNITSETL.CONVFACT1 / UNITSETL.CONVFACT2
       END AS Miktar
FROM {TableName<LG_FFF_PP_SERILOTN>()} SERILOTN
LEFT JOIN (SELECT SLREF, SUM(REMAMOUNT) AS ToplamAnaBirimMiktar FROM {TableName<LG_FFF_PP_SLTRANS>()} WHERE INVENNO = {ambarNo} GROUP BY SLREF) SLTRANS ON SLTRANS.SLREF = SERILOTN.LOGICALREF
LEFT JOIN {TableName<LG_FFF_ITMUNITA>()} ITMUNITA ON ITMUNITA.ITEMREF = SERILOTN.ITEMREF AND ITMUNITA.UNITLINEREF = {miktarBirimiId}
LEFT JOIN {TableName<LG_FFF_UNITSETL>()} UNITSETL ON UNITSETL.LOGICALREF = {miktarBirimiId}
WHERE SERILOTN.ITEMREF = {malzemeId}";
            return Database.ExecuteList<Views.SeriLot>(query, null);
        }

        public void Ekle(LG_FFF_PP_SERILOTN seriLot)
        {
            Check.NotNull(seriLot, nameof(seriLot));

            Insert(seriLot);
        }

        /// <summary>
        /// Raw delete of the header row only; LG_FFF_PP_SLTRANS rows whose SLREF points here are
        /// left in place.
        /// </summary>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            string query = $"DELETE FROM {TableName<LG_FFF_PP_SERILOTN>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(query, null);
        }
    }
}
