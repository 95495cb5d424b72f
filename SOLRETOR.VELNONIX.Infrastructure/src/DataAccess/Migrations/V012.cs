/*
 * Adds a nullable GVARDIYA nvarchar(MAX) to OPRSHRKT, which V013 later drops and recreates.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V012 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlText = @"ALTER TABLE OPRSHRKT ADD GVARDIYA nvarchar(MAX)";

            migrator.ExecuteNonQuery(sqlText);
        }
    }
}
