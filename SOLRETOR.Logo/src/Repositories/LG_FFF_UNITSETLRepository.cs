using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// UNITSETL tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class LG_FFF_UNITSETLRepository : FirmRepositoryBase
    {
        public LG_FFF_UNITSETLRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Filtre nesnesine göre veritabanından birimleri bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public List<LG_FFF_UNITSETL> Bul(BirimFiltre filtre)
        {
            // The filter is required; a null filter is rejected before any query is built rather
            // than listing every row.
            Check.NotNull(filtre, nameof(filtre));
            return Select().From<LG_FFF_UNITSETL>().Where(filtre).ToList<LG_FFF_UNITSETL>();
        }
        
        /// <summary>
        /// Tüm birim listesini veritabanından bulup döndürür.
        /// </summary>
        public List<LG_FFF_UNITSETL> Listele()
        {
            return Select().From<LG_FFF_UNITSETL>().ToList<LG_FFF_UNITSETL>();
        }

        /// <summary>
        /// Verilen referansa sahip birimi veritabanından bulup döndürür.
        /// </summary>
        /// <param name="id">Birim referansı.</param>
        public LG_FFF_UNITSETL IdIleBul(int id)
        {
            Check.Reference(id, nameof(id));
            return Select().From<LG_FFF_UNITSETL>().Where($"LOGICALREF = {id}").FirstOrDefault<LG_FFF_UNITSETL>();
        }
        
        /// <summary>
        /// Verilen koda sahip birimi veritabanından bulup döndürür.
        /// </summary>
        /// <param name="code">Birim kodu.</param>
        public LG_FFF_UNITSETL KodIleBul(string code)
        {
            Check.NotNull(code, nameof(code));
            // The code is escaped before it is placed inside the quoted literal, since this query
            // embeds text directly rather than passing a parameter.
            string escapedCode = ParameterHelper.EscapeString(code);
            return Select().From<LG_FFF_UNITSETL>().Where($"CODE = '{escapedCode}'").FirstOrDefault<LG_FFF_UNITSETL>();
        }
        
        /// <summary>
        /// Verilen birim kümesi referansına sahip birimleri veritabanından bulup döndürür.
        /// </summary>
        /// <param name="unitsetref">Birim kümesi referansı.</param>
        public List<LG_FFF_UNITSETL> BirimSetiReferansiIleBul(int unitsetref)
        {
            Check.Reference(unitsetref, nameof(unitsetref));
            return Select().From<LG_FFF_UNITSETL>().Where($"UNITSETREF = {unitsetref}").ToList<LG_FFF_UNITSETL>();
        }

        /// <summary>
        /// Verilen birim kümesi türüne ait birimleri veritabanından bulup döndürür.
        /// </summary>
        /// <param name="birimSetiTuru">Birim kümesi türü.</param>
        public List<LG_FFF_UNITSETL> BirimSetiTuruIleBul(UNITSETF_CARDTYPE birimSetiTuru)
        {
            // Raw SQL is used because the filter spans two tables; table names still come from the
            // context so the firm-specific names apply.
            var sorgu = $@"SELECT UNITSETL.*
FROM {TableName<LG_FFF_UNITSETF>()} UNITSETF
INNER JOIN {TableName<LG_FFF_UNITSETL>()} UNITSETL ON UNITSETL.UNITSETREF = UNITSETF.LOGICALREF
WHERE UNITSETF.CARDTYPE = {((short)birimSetiTuru)}
ORDER BY UNITSETL.UNITSETREF, UNITSETL.LINENR";
            return Database.ExecuteList<LG_FFF_UNITSETL>(sorgu);
        }

        /// <summary>
        /// Returns every unit of the set the item uses, not just the item's main unit; an unknown
        /// item yields an empty list.
        /// </summary>
        public List<LG_FFF_UNITSETL> MalzemeIdIleBul(int malzemeId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            var sorgu = $@"SELECT UNITSETL.*
FROM {TableName<LG_FFF_ITEMS>()} ITEMS
INNER JOIN {TableName<LG_FFF_UNITSETL>()} UNITSETL ON UNITSETL.UNITSETREF = ITEMS.UNITSETREF
WHERE ITEMS.LOGICALREF = {malzemeId}";
            // The join runs on the set reference, so items sharing a set return the same rows.
            return Database.ExecuteList<LG_FFF_UNITSETL>(sorgu);
        }
    }
}
