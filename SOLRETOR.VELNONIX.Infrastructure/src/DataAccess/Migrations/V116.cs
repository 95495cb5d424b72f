
/*
 * Adds nullable MAKOREKIPID and TUR columns to PROSESKALITEFORMKAYDI and a nullable KKONTROL
 * smallint to MAKEPHAREKET. V135 later gives the first two a default of 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V116 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD MAKOREKIPID int");
            migrator.ExecuteNonQuery("ALTER TABLE PROSESKALITEFORMKAYDI ADD TUR smallint");
            migrator.ExecuteNonQuery("ALTER TABLE MAKEPHAREKET ADD KKONTROL smallint");
        }
    }
}
