/*
 * Reads material cards of one LOGO company. MalzemeBul lists active items whose card type is not
 * 22, narrowed by SQL conditions that the filter model supplies. MalzemeBarkodlariniAl returns the
 * barcodes of the given item references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.API.Core;
using SOLRETOR.VELNONIX.API.Core.Models;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class LOGOMalzemeDatabase : DatabaseBaseLOGO
    {
        public List<LOGOMalzemeViewModel> MalzemeBul(int firmaNumarasi, LogoMalzemeBulFilterModel filtre)
        {
            if (firmaNumarasi < 0 || firmaNumarasi > 999)
                throw new ArgumentOutOfRangeException(nameof(firmaNumarasi));

            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            var sql = $@"SELECT I.LOGICALREF AS [Id]
      ,I.TRACKTYPE AS [Izleme]
      ,I.CARDTYPE AS [Tur]
      ,I.CODE AS [Kod]
      ,I.NAME AS [Aciklama]
      ,I.NAME3 AS [Aciklama2]
      ,I.NAME4 AS [Aciklama3]
      ,I.SPECODE AS [OzelKod]
      ,I.SPECODE2 AS [OzelKod2]
      ,I.SPECODE3 AS [OzelKod3]
      ,I.SPECODE4 AS [OzelKod4]
      ,I.SPECODE5 AS [OzelKod5]
FROM LG_{ucHaneliFirmaNumarasi}_ITEMS I
WHERE CARDTYPE <> 22 AND
      ACTIVE = 0";

            // A null filter gives null conditions, and null?.Count > 0 is false, so no clause is
            // added. The conditions are raw SQL text joined with AND and sent without parameters,
            // so each fragment must stand on its own.
            var kosullar = filtre?.KosullariAl();

            if (kosullar?.Count > 0)
            {
                string kosullarBirlesik = string.Join(" AND ", kosullar);

                sql += " AND " + kosullarBirlesik;
            }

            return Database.Read<LOGOMalzemeViewModel>(sql);
        }

        public List<LOGOMalzemeBarkodViewModel> MalzemeBarkodlariniAl(int firmaNumarasi, IEnumerable<int> malzemeReferanslari)
        {
            if (firmaNumarasi < 0 || firmaNumarasi > 999)
                throw new ArgumentOutOfRangeException(nameof(firmaNumarasi));

            if (malzemeReferanslari == null)
                throw new ArgumentNullException(nameof(malzemeReferanslari));

            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            // The LEFT JOIN together with BARCODE IS NOT NULL keeps only items that have a
            // barcode, with one row per barcode. The references are inlined, so {10, 12} gives IN
            // (10,12).
            var sql = $@"SELECT I.LOGICALREF AS [Id]
	  ,I.CODE AS [Kod]
	  ,I.NAME AS [Aciklama]
	  ,B.BARCODE AS [Barkod]
FROM LG_{ucHaneliFirmaNumarasi}_ITEMS I
LEFT JOIN LG_{ucHaneliFirmaNumarasi}_UNITBARCODE B ON B.ITEMREF = I.LOGICALREF
WHERE B.BARCODE IS NOT NULL AND
      I.LOGICALREF IN ({string.Join(",", malzemeReferanslari)})";

            return Database.Read<LOGOMalzemeBarkodViewModel>(sql);
        }
    }
}
