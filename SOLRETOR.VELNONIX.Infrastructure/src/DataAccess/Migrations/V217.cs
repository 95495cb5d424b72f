/*
 * Adds two bit flags to IST that default to 0, so existing stations do not require an operator or
 * a machine to be chosen.
 */
using System.Data.SqlClient;
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V217 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            //* OperatorSecimZorunlu ve MakineSecimZorunlu alanları eklenecek.
            migrator.ExecuteNonQuery("ALTER TABLE IST ADD OperatorSecimZorunlu bit NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("ALTER TABLE IST ADD MakineSecimZorunlu bit NOT NULL DEFAULT 0");
        }
    }
}
