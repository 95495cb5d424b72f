/*
 * Adds a link from PL_URETIMMAMUL to PL_URETIM and a sequence number to PL_URETIMDETAY, then fills
 * the link.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V209 : IDbMigration
    {
        public void Migrate(IMigrator migrator)

        {
            migrator.ExecuteNonQuery(@"ALTER TABLE PL_URETIMMAMUL ADD PL_URETIM_REF int NOT NULL DEFAULT 0
                                       ALTER TABLE PL_URETIMDETAY ADD SIRANO smallint NOT NULL DEFAULT 0");

            // Each product row gets the lowest PL_URETIM Id that shares its UREF. For example, if
            // URETIM 7 has plan rows 15 and 18, the row gets 15. Rows with no match keep 0.
            migrator.ExecuteNonQuery(@"UPDATE m 
                                       SET m.PL_URETIM_REF = pl.Id 
                                       FROM PL_URETIMMAMUL AS m
                                       INNER JOIN (SELECT URETIM_REF, MIN(ID) AS Id
                                                   FROM PL_URETIM
                                                   GROUP BY URETIM_REF) AS pl ON pl.URETIM_REF = m.UREF
                                       WHERE m.UREF IS NOT NULL;");

        }
    }
}
