/*
 * Backfills NULLs in URETIM: PDRM becomes 1 and URETIMTURU becomes 0. Rows that already hold a
 * value stay unchanged.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V035 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"UPDATE URETIM SET PDRM = 1  WHERE  PDRM Is NULL";
            migrator.ExecuteNonQuery(sqlTable);

            var sqlTable1 = @"UPDATE URETIM SET URETIMTURU = 0 WHERE URETIMTURU IS NULL";
            migrator.ExecuteNonQuery(sqlTable1);
        }
    }
}
