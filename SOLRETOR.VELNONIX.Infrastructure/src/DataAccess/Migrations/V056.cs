/*
 * Creates TARTISONUCKABUL with decimal(18,2) columns. It also adds eleven nvarchar(50) columns to
 * TARTIMAMULTANIM whose names follow the same pattern of TARTIM and D2 to D10.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V056 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			// decimal(18,2) keeps two decimal places, so a value of 12.345 is stored as 12.35.
			// None of these columns is required.
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTISONUCKABUL (
    ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
    URETIMID int,
    ISTASYON int,
    OPRASYON int,
    KULLANICI int,
    TARTIM decimal(18, 2),
    D2 decimal(18, 2),
    D3 decimal(18, 2),
    D4 decimal(18, 2),
    SONUC decimal(18, 2),
    TARTIM2 decimal(18, 2),
    D7 decimal(18, 2),
    D8 decimal(18, 2),
    D9 decimal(18, 2),
    SONUC2 decimal(18, 2),
    MAMULKOD varchar(50)
)");
			// In TARTIMAMULTANIM, D5 and D10 take the positions that SONUC and SONUC2 hold here,
			// and V062 fills those two columns with expression text.
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD SEVKTANIM nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD TARTIM nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D2 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D3 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D4 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D5 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD TARTIM2 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D7 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D8 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D9 nvarchar(50)");
			migrator.ExecuteNonQuery("ALTER TABLE TARTIMAMULTANIM ADD D10 nvarchar(50)");
		}
	}
}
