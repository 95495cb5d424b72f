/*
 * Adds a Siralama order column to OZSETOZELLIK and numbers the rows of each set from 1 in OZID
 * order. For example, OZIDs 5, 9 and 12 in one set get 1, 2 and 3.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V185 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE OZSETOZELLIK ADD Siralama smallint NOT NULL DEFAULT 0");

            migrator.ExecuteNonQuery(@"WITH CTE AS ( SELECT       OZSETID,      OZID,      ROW_NUMBER() OVER(PARTITION BY OZSETID ORDER BY OZID) AS SiralamaNoYeni FROM OZSETOZELLIK) UPDATE OZSETOZELLIK SET Siralama = CTE.SiralamaNoYeni FROM OZSETOZELLIK INNER JOIN CTE ON OZSETOZELLIK.OZSETID = CTE.OZSETID AND OZSETOZELLIK.OZID = CTE.OZID;");
        }
    }
}
