
/*
 * Changes twelve TARTISONUCKABUL columns to decimal(18, 5), with one ALTER COLUMN statement per
 * column.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V132 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
	        // decimal(18, 5) keeps five digits after the point and thirteen before it. A value
	        // such as 123.456789 is stored rounded as 123.45679, and an existing value with more
	        // than thirteen integer digits makes the conversion fail.
	        migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN TARTIM decimal(18, 5)");
	        migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D2 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D3 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D4 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN SONUC decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN TARTIM2 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D7 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D8 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN D9 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN SONUC2 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN UINFO1 decimal(18, 5)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTISONUCKABUL ALTER COLUMN UINFO2 decimal(18, 5)");
        }
    }
}
