using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace SOLRETOR.VELNONIX.API.Business
{
    /// <summary>
    /// Reads unit lines from the company's LG_xxx_UNITSETL table.
    /// </summary>
    public class LOGOBirimDatabase : DatabaseBaseLOGO
    {
        /// <summary>
        /// Returns the unit lines with the given LOGICALREFs. An empty list of references returns an
        /// empty list without a query.
        /// </summary>
        public List<LOGOBirim> BirimleriAl(int firmaNumarasi, IEnumerable<int> birimReferanslari)
        {
            if (firmaNumarasi < 0 || firmaNumarasi > 999)
                throw new ArgumentOutOfRangeException(nameof(firmaNumarasi));

            if (birimReferanslari == null)
                throw new ArgumentNullException(nameof(birimReferanslari));

            var parametreler = birimReferanslari.Select((x, i) => new DbParameter("@birim" + i, x)).ToArray();
            if (parametreler.Length == 0)
                return new List<LOGOBirim>();

            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            var sql = $@"SELECT B.LOGICALREF
      ,B.CODE
      ,B.UNITSETREF
      ,B.CONVFACT1
      ,B.CONVFACT2
FROM LG_{ucHaneliFirmaNumarasi}_UNITSETL B
WHERE B.LOGICALREF IN ({string.Join(",", parametreler.Select(x => x.Name))})";

            return Database.Read<LOGOBirim>(sql, parametreler);
        }

        /// <summary>
        /// Returns the units assigned to one material, in line order. The conversion factors are the
        /// material's own ones from ITMUNITA, not the unit set defaults.
        /// </summary>
        public List<LOGOBirim> MalzemeIdIleBul(int firmaNumarasi, int malzemeId)
        {
            if (firmaNumarasi < 0 || firmaNumarasi > 999)
                throw new ArgumentOutOfRangeException(nameof(firmaNumarasi));

            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            var sql = $@"SELECT B.LOGICALREF
      ,B.CODE
      ,B.UNITSETREF
      ,IU.CONVFACT1
      ,IU.CONVFACT2
FROM LG_{ucHaneliFirmaNumarasi}_ITMUNITA IU
INNER JOIN LG_{ucHaneliFirmaNumarasi}_UNITSETL B ON B.LOGICALREF = IU.UNITLINEREF
WHERE IU.ITEMREF = @malzemeId
ORDER BY IU.LINENR";

            return Database.Read<LOGOBirim>(sql, new DbParameter("@malzemeId", malzemeId));
        }
    }
}
