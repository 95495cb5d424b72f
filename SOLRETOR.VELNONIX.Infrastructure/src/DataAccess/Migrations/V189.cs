/*
 * Creates PaketlemeBirimCevrimTanim with an identity Id and five int columns that default to 0:
 * BirimSetiId plus unit and report-design ids for Koli1 and Koli2.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V189 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("CREATE TABLE PaketlemeBirimCevrimTanim (Id int IDENTITY(1, 1) NOT NULL,BirimSetiId int NOT NULL DEFAULT 0,Koli1BirimId int NOT NULL DEFAULT 0,Koli2BirimId int NOT NULL DEFAULT 0,Koli1RaporTasarimId int NOT NULL DEFAULT 0,Koli2RaporTasarimId int NOT NULL DEFAULT 0 )");
        }
    }
}
