
/*
 * Creates the MAKEKIPAYAR lookup table and seeds it with ten rows split into two TUR groups; V118
 * and V120 later truncate and reseed it.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V117 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Every column is NOT NULL and the inserts below give no column list. Each VALUES
            // tuple must therefore supply the eight non-identity columns in this declared order:
            // SIRANO, TUR, SECIM, then the five bits BELGENO, ACK, ACK2, MAKEKIPSEC and URTNO.
            migrator.ExecuteNonQuery(@"CREATE TABLE MAKEKIPAYAR (
                                           ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           SIRANO int NOT NULL,
                                           TUR smallint NOT NULL,
                                           SECIM nvarchar(50) NOT NULL,
                                           BELGENO bit NOT NULL,
                                           ACK bit NOT NULL,
                                           ACK2 bit NOT NULL,
                                           MAKEKIPSEC bit NOT NULL,
                                           URTNO bit NOT NULL
                                       )");

            // TUR 1 group: SIRANO runs from 0 to 3, and all five bit flags start at 0.
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (0,1,'Tedarik', 0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (1,1,'Revizyon',0,0,0,0,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (2,1,'Tamir',0,0,0,0,0 )");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (3,1,'Bakım',0,0,0,0,0 )");

            // TUR 2 group: SIRANO runs from 0 to 5. SIRANO values repeat across the two groups, so
            // only the pair of SIRANO and TUR tells these rows apart.
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (0,2,'Çıkış',0,0,0,0,0 )");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (1,2,'Giriş',0,0,0,0,0 )");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (2,2,'Revizyon',0,0,0,0,0 )");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (3,2,'Bakım',0,0,0,0,0 )");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (4,2,'Onarım',0,0,0,0 ,0)");
            migrator.ExecuteNonQuery("INSERT INTO MAKEKIPAYAR VALUES (5,2,'Kalite Kontrol',0,0,0,0,0)");
        }
    }
}
