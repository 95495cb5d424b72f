/*
 * Maps a firm and period number pair to its working database name by reading
 * CALISMAALANIFIRMADONEM in the master production catalog. When no row is assigned, it falls back
 * to that master catalog's own name.
 */
using Microsoft.Data.SqlClient;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.MsSQL;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business;

public class CalismaAlaniDatabase : DatabaseBaseUretim
{
    public CalismaAlaniDatabase() : base(MasterUretimVeritabani)
    {
    }

    public string CalismaAlaniVeritabaniBul(short firmaNo, short donemNo)
    {
        // Both filters are passed as parameters. If several rows match, the first one returned
        // wins, and no ordering is requested.
        var sonuc = Database.GetTable<CALISMAALANIFIRMADONEM>().Select().Where("FIRMANO = @firmaNo", new DbParameter("@firmaNo", firmaNo)).Where("DONEMNO = @donemNo", new DbParameter("@donemNo", donemNo)).ToList().FirstOrDefault();
        
        if (sonuc == null)
        {
            // Database'de firma dönem ile ilgili atama yapılmamış o halgda master firma ve dönemi göster
            return MasterCalismaAlaniAl();
        }

        return sonuc.VT;
    }

    public string MasterCalismaAlaniAl()
    {
        // The catalog is parsed from the master connection string on each call.
        SqlConnectionStringBuilder builder = new(SOLRETORUretim3_CS);
        return builder.InitialCatalog;
    }
}
