/*
 * Creates an empty Devir table with an identity Id, a type, the source and target firm and period
 * numbers, and a document flag, each defaulting to 0.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V191 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            //* DEVİR alanı oluşturulacak 
            migrator.ExecuteNonQuery(@"CREATE TABLE Devir (Id int IDENTITY(1, 1) NOT NULL,Tur smallint NOT NULL DEFAULT 0,FirmaNo smallint NOT NULL DEFAULT 0,DonemNo smallint NOT NULL DEFAULT 0,HedefFirmaNo smallint NOT NULL DEFAULT 0,HedefDonemNo smallint NOT NULL DEFAULT 0,DokumanDevir bit NOT NULL DEFAULT 0 )");
        }
    }
}
