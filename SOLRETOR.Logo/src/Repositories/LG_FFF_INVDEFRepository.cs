using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_{d}_INVDEF ambarlar tablo repository sınıfı
    /// </summary>
    public class LG_FFF_INVDEFRepository : FirmRepositoryBase
    {
        public LG_FFF_INVDEFRepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Malzeme idsi ve ambar no değerine göre LG_{d}_INVDEF tablosundaki kaydı bulur.
        /// </summary>
        /// <param name="malzemeId">LG_{d}_ITEMS tablosundaki LOGICALREF alanıdır</param>
        /// <param name="ambarNo">INVENNO alanıdır</param>
        public LG_FFF_INVDEF MalzemeIdVeAmbarNoIleBul(int malzemeId, short ambarNo)
        {
            Check.Reference(malzemeId, "malzemeId");

            // With several rows for the same item and warehouse, only the first one returned is
            // used.
            return Select()
                .From<LG_FFF_INVDEF>()
                .Where($"ITEMREF = {malzemeId} AND INVENNO = {ambarNo}")
                .FirstOrDefault<LG_FFF_INVDEF>();
        }

        /// <summary>
        /// Malzeme idsine göre LG_{d}_INVDEF tablosundaki ambar kayıtlarını bulur.
        /// </summary>
        /// <param name="malzemeId">LG_{d}_ITEMS tablosundaki LOGICALREF alanıdır</param>
        public System.Collections.Generic.List<LG_FFF_INVDEF> MalzemeIdIleBul(int malzemeId)
        {
            Check.Reference(malzemeId, "malzemeId");

            return Select()
                .From<LG_FFF_INVDEF>()
                .Where($"ITEMREF = {malzemeId}")
                .ToList<LG_FFF_INVDEF>();
        }
    }
}
