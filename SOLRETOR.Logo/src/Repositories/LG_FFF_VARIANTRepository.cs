using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// VARIANT tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class LG_FFF_VARIANTRepository : FirmRepositoryBase
    {
        public LG_FFF_VARIANTRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Filtre nesnesine göre veritabanından varyantları bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public List<LG_FFF_VARIANT> Bul(VaryantFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            return Select().From<LG_FFF_VARIANT>().Where(filtre).ToList<LG_FFF_VARIANT>();
        }         
        
        /// <summary>
        /// Filtre nesnesine sayfa bilgilerine göre veritabanından varyantları bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public SayfaListe<LG_FFF_VARIANT> Bul(VaryantSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            // Paging needs a stable order; ordering by LOGICALREF keeps pages from overlapping or
            // skipping rows between calls.
            return Select().From<LG_FFF_VARIANT>().Where(filtre).OrderBy("LOGICALREF").ToPaginatedList<LG_FFF_VARIANT>(filtre);
        }
        
        /// <summary>
        /// Verilen referansa sahip varyantı veritabanından bulup döndürür.
        /// </summary>
        /// <param name="id">Varyant referansı.</param>
        public LG_FFF_VARIANT IdIleBul(int id)
        {
            Check.Reference(id, nameof(id));
            return Select().From<LG_FFF_VARIANT>().Where($"LOGICALREF = {id}").FirstOrDefault<LG_FFF_VARIANT>();
        }
        
        /// <summary>
        /// Verilen malzeme referansına ait varyantları veritabanından bulup döndürür.
        /// </summary>
        /// <param name="malzemeId">Malzeme referansı.</param>
        public List<LG_FFF_VARIANT> MalzemeIdIleBul(int malzemeId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            // An item with no variants gives an empty list, not null.
            return Select().From<LG_FFF_VARIANT>().Where($"ITEMREF = {malzemeId}").ToList<LG_FFF_VARIANT>();
        }
    }
}
