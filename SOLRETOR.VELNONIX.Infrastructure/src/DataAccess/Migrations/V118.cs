
/*
 * Adds TALEPFISACK to MAKEPHAREKET and replaces every MAKEKIPAYAR row with a new seed set.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V118 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE MAKEPHAREKET ADD TALEPFISACK nvarchar(150)");

            // TRUNCATE removes all rows and resets the ID identity, so the reseeded rows get IDs 1
            // to 11 again. Any flag changes made to the V117 rows are lost.
            migrator.ExecuteNonQuery("TRUNCATE TABLE MAKEKIPAYAR");

            // TUR 1 now has five rows, SIRANO 0 to 4. Çıkış takes SIRANO 0, which moves Tedarik
            // from 0 to 1, Revizyon from 1 to 2 and Bakım from 3 to 4, and Tamir becomes Tamirat
            // at 3.
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (0,1,'Çıkış', 0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (1,1,'Tedarik', 0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (2,1,'Revizyon',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (3,1,'Tamirat',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (4,1,'Bakım',0,0,0,0,0)");

            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (0,2,'Çıkış',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (1,2,'Giriş',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (2,2,'Revizyon',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (3,2,'Bakım',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (4,2,'Onarım',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (5,2,'Kalite Kontrol',0,0,0,0,0)");
        }
    }
}
