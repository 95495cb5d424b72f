/*
 * Adds nullable links from FATDETAY to quotation product and detail rows, and a document number
 * prefix to TEKLIFAYAR.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V200 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE FATDETAY ADD TEKLIFMAMULID int NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE FATDETAY ADD TEKLIFDETAYID int NULL");

            migrator.ExecuteNonQuery(@"ALTER TABLE TEKLIFAYAR ADD ERPFisNumarasiOnEki varchar(10) NOT NULL DEFAULT ''");
            // Sets the prefix on every existing TEKLIFAYAR row. Rows added later get '' from the
            // default.
            migrator.ExecuteNonQuery(@"UPDATE TEKLIFAYAR SET ERPFisNumarasiOnEki = 'SOLRETOR'");


        }
    }
}
