/*
 * Adds an identity ID to ROY, and SQL Server numbers the existing rows from 1 upward.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V015 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlText = @"ALTER TABLE ROY ADD ID int IDENTITY(1,1) NOT NULL";
            migrator.ExecuteNonQuery(sqlText);
        }

    }
}
