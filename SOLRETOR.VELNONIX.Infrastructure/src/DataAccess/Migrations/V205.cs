/*
 * Numbers URETIM rows within each FIRMNR and DonemNo pair, in Id order.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V205 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // For example, rows with Ids 4, 9 and 12 in firm 1, period 2 get 1, 2 and 3, and
            // numbering restarts at 1 for every other firm and period pair.
            migrator.ExecuteNonQuery(@"
    WITH Sirali AS (
        SELECT 
            Id,
            ROW_NUMBER() OVER (
                PARTITION BY FIRMNR, DonemNo 
                ORDER BY Id
            ) AS RN
        FROM URETIM
    )
    UPDATE U
    SET SiralamaNo = S.RN
    FROM URETIM U
    INNER JOIN Sirali S ON U.Id = S.ID
");
        }
    }
}
