
/*
 * Adds thirteen nullable columns to EKIPMAN, nine nvarchar(100) and four int, with one ALTER TABLE
 * each, run in order through migrator.ExecuteNonQuery; existing rows hold NULL in all of them.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V106 : IDbMigration
    {

        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD ACK2 nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD STOKKODU nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD STOKACK nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD RAFKODU nvarchar(100)");
            // Each int column sits beside a text column with a similar name, but no constraint
            // links them, so the database keeps each pair independent and both values must be
            // written separately to stay in step.
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD OZELKODUID int");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD OZELKOD nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD OZELKODU2ID int");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD OZELKOD2 nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD MAKINEID int");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD MAKINE nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD MAKINEDURUM nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD GROUPKODU nvarchar(100)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD GROUPKODUID int");

        }
    }
}
