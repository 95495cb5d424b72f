/*
 * Adds nullable SIPREF and then SIPLINEREF int columns to TALEPSIPTAKIP. The '0' default is
 * converted to the int 0 and written into existing rows.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V027 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            var sqlTable = @"ALTER TABLE TALEPSIPTAKIP ADD SIPREF int NULL DEFAULT '0' WITH VALUES";
            migrator.ExecuteNonQuery(sqlTable);

            var sqlLinetable = @"ALTER TABLE TALEPSIPTAKIP ADD SIPLINEREF int NULL DEFAULT '0' WITH VALUES";
            migrator.ExecuteNonQuery(sqlLinetable);
        }
    }
}
