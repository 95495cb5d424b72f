/*
 * Adds a nullable MamulAciklamasi column to TARTIMAMULTANIM, and replaces NULL RENKKOD and YETKI
 * values in OZELLIK with empty strings.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V182 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD MamulAciklamasi VARCHAR(60)");

            migrator.ExecuteNonQuery(@"UPDATE OZELLIK SET RENKKOD='' WHERE RENKKOD IS NULL UPDATE OZELLIK SET YETKI='' WHERE YETKI IS NULL");
        }
    }
}
