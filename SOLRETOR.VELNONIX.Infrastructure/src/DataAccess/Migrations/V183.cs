/*
 * Replaces NULLs with 0 in three OZELLIK columns, VTEXT, VREF and ARGB, running the three UPDATEs
 * as one batch.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V183 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"UPDATE OZELLIK SET VTEXT = 0 WHERE VTEXT IS NULL UPDATE OZELLIK SET VREF = 0 WHERE VREF IS NULL UPDATE OZELLIK SET ARGB = 0 WHERE ARGB IS NULL");
        }
    }
}
