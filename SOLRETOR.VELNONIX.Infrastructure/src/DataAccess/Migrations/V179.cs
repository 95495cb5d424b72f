/*
 * Deletes duplicate ISTOPERATOR rows so each station and operator pair is left once; deleting from
 * the CTE removes the base rows.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V179 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("WITH CTE AS (SELECT ISTID, OPERATORNO, ROW_NUMBER() OVER(PARTITION BY ISTID, OPERATORNO ORDER BY ISTID) AS RowNum FROM ISTOPERATOR ) DELETE FROM CTE WHERE RowNum > 1;");
        }
    }
}
