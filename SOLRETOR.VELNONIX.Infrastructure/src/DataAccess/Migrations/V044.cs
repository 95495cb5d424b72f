/*
 * Adds a nullable int CRREF column to TALEPSIPTAKIP; existing rows get NULL.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V044 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TALEPSIPTAKIP ADD CRREF int");
        }
    }
}
