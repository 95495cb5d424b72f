/*
 * Adds YETKIKODU and an identity primary key ID to TEKLIFDURUM; existing rows receive numbers
 * starting at 1.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V064 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery("ALTER TABLE TEKLIFDURUM ADD YETKIKODU varchar(50) ");
			migrator.ExecuteNonQuery("ALTER TABLE TEKLIFDURUM ADD ID int PRIMARY KEY IDENTITY(1,1) NOT NULL");
		}
	}
}
