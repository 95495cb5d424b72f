/*
 * Empties TARTIOZSET and TARTIOZSETOZELLIK, then inserts two sets. TRUNCATE resets the identity of
 * TARTIOZSET, so the new rows get IDs 1 and 2. The TARTIMAMULTANIM row from V062, with
 * OZELLIKSETID 1, then points at 'Temel Özellik Seti'.
 */
using System.Text.Json;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V088 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("TRUNCATE TABLE TARTIOZSET");
            migrator.ExecuteNonQuery("TRUNCATE TABLE TARTIOZSETOZELLIK");

            migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZSET (SETNO, ACK, OLUS_TRH, OLUSTURAN, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                       VALUES (1, 'Temel Özellik Seti', GETUTCDATE(), 1, NULL, NULL, 1)");

            migrator.ExecuteNonQuery(@"INSERT INTO TARTIOZSET (SETNO, ACK, OLUS_TRH, OLUSTURAN, DEGISTIREN, DEGIS_TRH, AKTIF)
                                                       VALUES (2, 'Özelleştirilebilir özellik seti', GETUTCDATE(), 1, NULL, NULL, 1)");
        }
    }
}
