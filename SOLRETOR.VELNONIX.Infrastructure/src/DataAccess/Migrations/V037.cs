/*
 * Converts the UACK and ETIKET_ACK columns of PL_URETIM to nvarchar(MAX).
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V037 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlAlterTable = "ALTER TABLE PL_URETIM ALTER COLUMN UACK nvarchar(MAX)";
            migrator.ExecuteNonQuery(sqlAlterTable);

            // ETIKET_ACK is already nvarchar(max) from V033, so only UACK actually changes type,
            // from varchar(50).
            var sqlAlterTable1 = "ALTER TABLE PL_URETIM ALTER COLUMN ETIKET_ACK nvarchar(MAX)";
            migrator.ExecuteNonQuery(sqlAlterTable1);
        }
    }
}
