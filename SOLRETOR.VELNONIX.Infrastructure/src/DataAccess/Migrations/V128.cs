
/*
 * Creates TAKIM and the two-column EKIPMANTAKIM link table, seeds one TAKIM row, and adds UBT to
 * ROTA and UBTID to PURETIM.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V128 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"CREATE TABLE TAKIM (
                                           ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           NO int NOT NULL,
                                           KOD nvarchar(50) NOT NULL,
                                           ACK nvarchar(50)
                                       )");

            // EKIPMANTAKIM has no key or foreign keys, so the schema accepts duplicate EKIPMANID
            // and TAKIMID pairs.
            migrator.ExecuteNonQuery("CREATE TABLE EKIPMANTAKIM (EKIPMANID int NOT NULL, TAKIMID int NOT NULL)");

            // The insert leaves out ID, so the values fill NO, KOD and ACK, and the identity gives
            // this first row ID 1.
            migrator.ExecuteNonQuery("INSERT INTO TAKIM VALUES (1,'SOLRETOR','SOLRETOR TAKIM')");

            migrator.ExecuteNonQuery("ALTER TABLE ROTA ADD UBT bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD UBTID int NOT NULL DEFAULT 0");
        }
    }
}
