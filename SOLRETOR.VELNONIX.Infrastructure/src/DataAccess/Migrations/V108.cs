
/*
 * Moves seven recipe and revision columns from MAKINE to EKIPMAN, keeping their names. It first
 * drops them from MAKINE and then adds them to EKIPMAN, issuing each change as its own SQL
 * statement through migrator.ExecuteNonQuery.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V108 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Makine ve Ekipman tablosundaki, makine bakım bilgilerini Ekipman tablosuna taşıyoruz
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE DROP COLUMN RECETEID");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE DROP COLUMN RECETEKODU");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE DROP COLUMN REVRECETEID");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE DROP COLUMN REVRECETEKODU");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE DROP COLUMN REVSAYART");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE DROP COLUMN REVSONRAPISAY");
            migrator.ExecuteNonQuery("ALTER TABLE MAKINE DROP COLUMN GERCEKLESENURT");
            
            // The added columns are nullable and nothing here copies the dropped MAKINE values
            // across, so every existing EKIPMAN row holds NULL in all seven columns after this
            // step.
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD RECETEID int");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD RECETEKODU nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD REVRECETEID int");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD REVRECETEKODU nvarchar(50)");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD REVSAYART int");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD REVSONRAPISAY int");
            migrator.ExecuteNonQuery("ALTER TABLE EKIPMAN ADD GERCEKLESENURT int");
        }
    }
}
