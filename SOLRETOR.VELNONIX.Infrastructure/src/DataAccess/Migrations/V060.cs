/*
 * Creates OZELLKOD with an identity ID and seeds it with one row. It then creates
 * KULLANICIOZELLIK, which pairs KULLANICIID with KODID; that pair table has no key, so duplicate
 * pairs are accepted.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V060 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery(@"CREATE TABLE OZELLKOD (
                                           ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           ACK varchar(50) NOT NULL ,
                                           KOD varchar(50) NOT NULL
                                       )");
			migrator.ExecuteNonQuery("INSERT INTO OZELLKOD (ACK, KOD) VALUES ('A1', '1')");

			migrator.ExecuteNonQuery("CREATE TABLE KULLANICIOZELLIK (KULLANICIID int NOT NULL, KODID int NOT NULL)");

		}
	}
}
