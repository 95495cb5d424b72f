/*
 * Creates TARTISOCKETBILGI, which holds a name, a host and a port per entry as varchar text, and
 * seeds one entry named TARTI1.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
	public class V058 : IDbMigration
	{
		public void Migrate(IMigrator migrator)
		{
			migrator.ExecuteNonQuery(@"CREATE TABLE TARTISOCKETBILGI (
                                           ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           ACK varchar(50) NOT NULL,
                                           IPADERS varchar(50) NOT NULL,
                                           IPPORT varchar(50) NOT NULL
                                       )");
			// The port is stored as the string '3838', so code that reads IPPORT has to parse it
			// into a number.
			migrator.ExecuteNonQuery(@"INSERT INTO TARTISOCKETBILGI (ACK, IPADERS , IPPORT)
                                                             VALUES ('TARTI1', '192.168.1.14' , '3838')");
		}
	}
}
