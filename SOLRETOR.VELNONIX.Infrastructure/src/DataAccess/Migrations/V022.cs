/*
 * Adds a nullable AciklamaAlani nvarchar(MAX) to RESIMDATA2 in the database the migrator is
 * connected to.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V022 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE RESIMDATA2 ADD AciklamaAlani nvarchar(MAX)";
            migrator.ExecuteNonQuery(sqlTable);
        }
    }
}
