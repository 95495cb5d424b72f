
/*
 * Reseeds MAKEKIPAYAR again and adds a TUR column to PURETIM.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V120 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("TRUNCATE TABLE MAKEKIPAYAR");

            // Same truncate-and-reseed as V118, with two differences. MAKEKIPSEC, the fourth bit,
            // is 1 on every row, and in TUR 1 Bakım and Tamirat swap SIRANO, giving Bakım 3 and
            // Tamirat 4.
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (0,1,'Çıkış', 0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (1,1,'Tedarik', 0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (2,1,'Revizyon',0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (3,1,'Bakım',0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (4,1,'Tamirat',0,0,0,1,0)");

            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (0,2,'Çıkış',0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (1,2,'Giriş',0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (2,2,'Revizyon',0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (3,2,'Bakım',0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (4,2,'Onarım',0,0,0,1,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (5,2,'Kalite Kontrol',0,0,0,1,0)");
            
            // PURETIM.TUR is NOT NULL DEFAULT 0, so existing rows read 0; it is a separate column
            // from MAKEKIPAYAR.TUR.
            migrator.ExecuteNonQuery("ALTER TABLE PURETIM ADD TUR smallint NOT NULL DEFAULT 0");
        }
    }
}
