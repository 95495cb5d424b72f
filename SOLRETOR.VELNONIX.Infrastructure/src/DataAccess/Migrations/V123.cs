
/*
 * Creates the CHATMESSAGE table; V124 later adds NOTIFICATION and SEENDATE.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V123 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Every column is NOT NULL with no default, so an insert must supply all seven
            // non-identity values. Sender and receiver names are stored beside their ids, and
            // MESSAGE is nvarchar(MAX).
            migrator.ExecuteNonQuery(@"CREATE TABLE CHATMESSAGE (
                                           ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           SENDERID int NOT NULL,
                                           SENDERNAME nvarchar(50) NOT NULL,
                                           RECEIVERID int NOT NULL,
                                           RECEIVERNAME nvarchar(50) NOT NULL,
                                           MESSAGE nvarchar(MAX) NOT NULL,
                                           DATETIME datetime NOT NULL,
                                           ACT bit NOT NULL
                                       )");
        }
    }
}
