/*
 * Creates SarfOperasyonTanim, whose Tur defaults to 1 and whose other columns default to 0, and
 * widens AYAR2.DEGER to varchar(1000).
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V192 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery(@"CREATE TABLE SarfOperasyonTanim (Id int IDENTITY(1, 1) NOT NULL,Tur smallint NOT NULL DEFAULT 1,KayitId int NOT NULL DEFAULT 0,OperasyonId int NOT NULL DEFAULT 0,SarfErpId int NOT NULL DEFAULT 0 )");
            // NOT NULL makes this alter fail if any existing DEGER is NULL.
            migrator.ExecuteNonQuery(@"ALTER TABLE AYAR2 ALTER COLUMN DEGER varchar(1000) NOT NULL");
        }
    }
}
