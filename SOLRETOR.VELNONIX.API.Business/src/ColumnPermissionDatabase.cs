/*
 * Reads a user's column permissions for four areas from the production database passed to the
 * constructor. All four methods use the same query shape, each against its own user link table.
 * Each joins COLUMNYETKI to turn every permission id into a column name, and returns one
 * KullaniciKolonYetki per link row.
 */
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Business;

public class ColumnPermissionDatabase : DatabaseBaseUretim
{
    public ColumnPermissionDatabase(string database) : base(database)
    {

    }

    public List<KullaniciKolonYetki> KullaniciUretimKolonYetkileri(int kullaniciId)
    {
        // The LEFT JOIN keeps link rows whose COLYETID has no COLUMNYETKI match; for those rows
        // COLADI comes back NULL instead of the row being dropped. The user id goes in as a
        // parameter, not as text spliced into the SQL.
        string query = @"
SELECT S.KULLANICIID
      ,S.COLYETID
      ,C.COLADI
FROM KULLANICIURETIM S
LEFT JOIN COLUMNYETKI C ON C.ID = S.COLYETID
WHERE S.KULLANICIID = @kullaniciId";

        return Database.Read<KullaniciKolonYetki>(query, new DbParameter("@kullaniciId", kullaniciId));
    }

    public List<KullaniciKolonYetki> KullaniciMamulKolonYetkileri(int kullaniciId)
    {
        // Same query as the production one, over KULLANICIMAMUL.
        string query = @"
SELECT S.KULLANICIID
      ,S.COLYETID
      ,C.COLADI
FROM KULLANICIMAMUL S
LEFT JOIN COLUMNYETKI C ON C.ID = S.COLYETID
WHERE S.KULLANICIID = @kullaniciId";

        return Database.Read<KullaniciKolonYetki>(query, new DbParameter("@kullaniciId", kullaniciId));
    }

    public List<KullaniciKolonYetki> KullaniciSarfKolonYetkileri(int kullaniciId)
    {
        // Same query, over KULLANICISARF.
        string query = @"
SELECT S.KULLANICIID
      ,S.COLYETID
      ,C.COLADI
FROM KULLANICISARF S
LEFT JOIN COLUMNYETKI C ON C.ID = S.COLYETID
WHERE S.KULLANICIID = @kullaniciId";

        return Database.Read<KullaniciKolonYetki>(query, new DbParameter("@kullaniciId", kullaniciId));
    }

    public List<KullaniciKolonYetki> KullaniciSiparisKolonYetkileri(int kullaniciId)
    {
        // Same query, over KULLANICISIPARIS.
        string query = @"
SELECT S.KULLANICIID
      ,S.COLYETID
      ,C.COLADI
FROM KULLANICISIPARIS S
LEFT JOIN COLUMNYETKI C ON C.ID = S.COLYETID
WHERE S.KULLANICIID = @kullaniciId";

        return Database.Read<KullaniciKolonYetki>(query, new DbParameter("@kullaniciId", kullaniciId));
    }
}
