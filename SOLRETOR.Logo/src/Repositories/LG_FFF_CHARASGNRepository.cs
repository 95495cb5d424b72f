/*
 * Reads characteristic assignment rows for material items. ViewBul joins each assignment to its
 * characteristic code and value and projects the columns into MalzemeOzellikDegeri under aliases.
 * MalzemeIdIleBul returns the raw assignment rows of one item.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_CHARASGNRepository : FirmRepositoryBase
    {
        public LG_FFF_CHARASGNRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Filtreye göre malzeme ekstre ve özellik satırlarından oluşan nesneleri bulur.
        /// </summary>
        /// <param name="filtre"><see cref="MalzemeOzellikDegeriFiltre"/> nesnesi.</param>
        /// <returns><see cref="MalzemeOzellikDegeri"/> koleksiyonu.</returns>
        public List<MalzemeOzellikDegeri> ViewBul(MalzemeOzellikDegeriFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // Uses CreateSelectQueryBuilder directly instead of Select() so it can list columns
            // per table alias. Each Select(alias, column, name) call gives the result column a
            // name such as MalzemeId or DegerKod, and ToList<MalzemeOzellikDegeri> maps rows using
            // those names.
            var query = CreateSelectQueryBuilder()
                .Select("CHARASGN", "ITEMREF", "MalzemeId")
                .Select("CHARCODE", "LOGICALREF", "OzellikId")
                .Select("CHARCODE", "CODE", "OzellikKod")
                .Select("CHARCODE", "NAME", "OzellikAciklama")
                .Select("CHARVAL", "LOGICALREF", "DegerId")
                .Select("CHARVAL", "CODE", "DegerKod")
                .Select("CHARVAL", "NAME", "DegerAciklama")
                .From<LG_FFF_CHARASGN>("CHARASGN")
                .InnerJoin<LG_FFF_CHARCODE>("CHARCODE", "CHARASGN.CHARCODEREF = CHARCODE.LOGICALREF")
                .InnerJoin<LG_FFF_CHARVAL>("CHARVAL", "CHARASGN.CHARVALREF = CHARVAL.LOGICALREF")
                .Where(filtre);

            return query.ToList<MalzemeOzellikDegeri>();
        }

        public List<LG_FFF_CHARASGN> MalzemeIdIleBul(int malzemeId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));

            // The ITEMREF condition is added through AddId rather than an interpolated string.
            return Select()
                .From<LG_FFF_CHARASGN>()
                .Where(x => x.AddId("ITEMREF", malzemeId))
                .ToList<LG_FFF_CHARASGN>();
        }
    }
}
