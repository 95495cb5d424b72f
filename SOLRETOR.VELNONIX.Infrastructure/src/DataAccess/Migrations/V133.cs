
/*
 * Adds three float columns to MAKINE, then creates MAKINETUR and MAKINEGRUP. Each gets a
 * two-column link table holding MAKINE ids and one seeded Standart row.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V133 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
			// NOT NULL DEFAULT 0 fills existing MAKINE rows with 0 in all three new columns.
			migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD KAFAGENISLIGI float NOT NULL DEFAULT 0");
			migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD KESIMSAYISI float NOT NULL DEFAULT 0");
			migrator.ExecuteNonQuery("ALTER TABLE MAKINE ADD KESIMARALIGI float NOT NULL DEFAULT 0");

			migrator.ExecuteNonQuery(@"CREATE TABLE MAKINETUR (
										   ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
										   NO int NOT NULL,
										   KOD nvarchar(50) NOT NULL,
										   ACK nvarchar(50)
									   )");

			// V136 renames this table to MAKINETURLER, so anything running after that migration
			// must use the new name.
			migrator.ExecuteNonQuery("CREATE TABLE MAKINETURLAR (MAKINEID int NOT NULL, MAKINETURID int NOT NULL)");

			// ID is left to the identity, so this row, like the MAKINEGRUP row below, gets ID 1 in
			// its new table.
			migrator.ExecuteNonQuery("INSERT INTO MAKINETUR VALUES (1,'Standart','Standart Tür')");

			migrator.ExecuteNonQuery(@"CREATE TABLE MAKINEGRUP (
										   ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
										   NO int NOT NULL,
										   KOD nvarchar(50) NOT NULL,
										   ACK nvarchar(50)
									   )");

			migrator.ExecuteNonQuery("CREATE TABLE MAKINEGRUPLAR (MAKINEID int NOT NULL, MAKINEGRUPID int NOT NULL)");

			migrator.ExecuteNonQuery("INSERT INTO MAKINEGRUP VALUES (1,'Standart','Standart Grup')");

		}
    }
}
