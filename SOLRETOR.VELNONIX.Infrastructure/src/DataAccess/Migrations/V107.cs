
/*
 * Adds seven nullable columns to MAKINE, five int and two nvarchar(50), run in order through
 * migrator.ExecuteNonQuery. Existing rows hold NULL, and no constraint ties RECETEID or
 * REVRECETEID to another table.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V107 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD RECETEID int");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD RECETEKODU nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD REVRECETEID int");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD REVRECETEKODU nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD REVSAYART int");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD REVSONRAPISAY int");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD GERCEKLESENURT int");

        }
    }
}
