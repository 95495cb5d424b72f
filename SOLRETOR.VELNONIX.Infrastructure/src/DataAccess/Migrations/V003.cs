/*
 * Creates the URETIMFIS and URETIMFISSATIR tables, then adds two nullable reference columns to
 * SERILOTN, each as its own statement run in sequence.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V003 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"CREATE TABLE URETIMFIS (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    TUR smallint NOT NULL,
    UREF int NOT NULL,
    KULREF int NOT NULL,
    TARIH datetime NOT NULL,
    LFREF int NOT NULL,
    LFNO nvarchar(25) NOT NULL,
    ACK nvarchar(100) NOT NULL,
    GUID nvarchar(50) NOT NULL
)";

            // FISID has no foreign key, so the database does not check it against URETIMFIS. In
            // both new tables every column except the identity ID is NOT NULL with no default, so
            // inserts must supply all of them.
            var sqlTableLine = @"
CREATE TABLE URETIMFISSATIR (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    FISID int NOT NULL,
    TUR smallint NOT NULL,
    UREF int NOT NULL,
    TREF int NOT NULL,
    REF int NOT NULL,
    KOD nvarchar(25) NOT NULL,
    ACK nvarchar(100) NOT NULL,
    ACK2 nvarchar(200) NOT NULL,
    ACK3 nvarchar(200) NOT NULL,
    MIKTAR float NOT NULL,
    BIRIMMALIYET float NOT NULL,
    TOPLAMMALIYET float NOT NULL,
    LFREF int NOT NULL,
    LFTREF int NOT NULL,
    LFNO nvarchar(25) NOT NULL
)";

            // Both new SERILOTN columns are nullable, so existing rows simply get NULL.
            var sqlAlterTable = @"ALTER TABLE SERILOTN ADD URETIMFISREF int NULL, URETIMFISSATIRREF int NULL";

            migrator.ExecuteNonQuery(sqlTable);
            migrator.ExecuteNonQuery(sqlTableLine);
            migrator.ExecuteNonQuery(sqlAlterTable);
        }
    }
}
