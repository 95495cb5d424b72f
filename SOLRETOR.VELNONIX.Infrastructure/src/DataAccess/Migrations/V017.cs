/*
 * Adds a nullable ACK varchar(50) to FILTRE. Because of WITH VALUES, existing rows get '' instead
 * of NULL.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V017 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE FILTRE ADD ACK [varchar](50) NULL DEFAULT '' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
