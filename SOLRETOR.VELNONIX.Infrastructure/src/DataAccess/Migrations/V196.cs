/*
 * Copies every OZELLIKDEGER row into MODULOZELLIKDEGER. URETIMID goes into MODULREF and the other
 * columns map by the same name.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V196 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"INSERT INTO MODULOZELLIKDEGER (MODUL, TUR, REF, OZID, MODULREF, OPERASYONID, OZSETID, OZDEGER, OLUS_TRH, OLUSTURAN)SELECT MODUL, TUR, REF, OZID, URETIMID, OPERASYONID, OZSETID, OZDEGER, OLUS_TRH, OLUSTURAN FROM OZELLIKDEGER; ");
        }
    }
}
