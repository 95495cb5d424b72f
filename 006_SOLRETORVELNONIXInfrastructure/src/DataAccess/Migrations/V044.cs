using SOLRETOR.VELNONIX.ApplicationCore.EntityOwners;
using SOLRETOR.VELNONIX.ApplicationCore.Entities;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Util;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Repositories;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V044 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Nullable with no default, so existing rows hold NULL.
            migrator.ExecuteNonQuery("ALTER TABLE TALEPSIPTAKIP ADD CRREF int");
        }
    }
}
