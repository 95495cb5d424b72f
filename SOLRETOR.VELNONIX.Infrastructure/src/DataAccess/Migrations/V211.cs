/*
 * Widens KULLANICI.YETKI to varchar(500) and allows NULL.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V211 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"ALTER TABLE [KULLANICI] ALTER COLUMN [YETKI] varchar(500) NULL");
            
        }
    }
}
