/*
 * Adds a KOLIADD int to TARTISONUCKABUL that defaults to 0. It then tags the TARTIMAMULTANIM rows
 * whose recipe and product ids are both zero.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V170 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ADD KOLIADD int NOT NULL DEFAULT 0");
            migrator.ExecuteNonQuery("UPDATE TARTIMAMULTANIM SET UINFO1 = 'TARTIM', UINFO2 = 'TARTIM' WHERE RECETEID = 0 AND MAMULID = 0");
        }
    }
}
