/*
 * Adds EK1 and EK2 to TARTIMAMULTANIM and sets both to a fixed literal on rows where RECETEID and
 * MAMULID are 0.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations {
    public class V159 : IDbMigration {

        public void Migrate(IMigrator migrator) {
            migrator.ExecuteNonQuery(@"ALTER TABLE TARTIMAMULTANIM ADD EK1 nvarchar(50) NOT NULL DEFAULT ''");
            migrator.ExecuteNonQuery(@"ALTER TABLE TARTIMAMULTANIM ADD EK2 nvarchar(50) NOT NULL DEFAULT ''");
            // This is sent as its own statement because the new columns must already exist when it
            // compiles.
            migrator.ExecuteNonQuery(@"UPDATE TARTIMAMULTANIM SET EK1 = '2728292', EK2 = '2728292' WHERE RECETEID = 0 AND MAMULID = 0");
        }
    }
}
