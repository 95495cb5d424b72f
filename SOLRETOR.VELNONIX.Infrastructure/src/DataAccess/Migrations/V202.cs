/*
 * Creates HariciVeriTanim, which holds a description, a type, SQL Server connection fields and a
 * query, with creator and editor audit columns. It then gives PURETIM two nullable columns that
 * refer to such a definition and to an external record.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V202 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // DegistirmeTarihi is the only nullable column here, so a new row needs every other
            // value, including DegistirenId.
            migrator.ExecuteNonQuery(@"
CREATE TABLE HariciVeriTanim (
    Id int IDENTITY(1, 1) NOT NULL,
    Aciklama nvarchar(100) NOT NULL,
    Tur smallint NOT NULL,
    SqlServerSunucu nvarchar(50) NOT NULL,
    SqlServerVeritabani nvarchar(50) NOT NULL,
    SqlServerKullaniciAdi nvarchar(50) NOT NULL,
    SqlServerParola nvarchar(50)  NOT NULL,
    SqlServerQuery nvarchar(max)  NOT NULL,
    OlusturanId int NOT NULL,
    OlusturmaTarihi datetime NOT NULL,
    DegistirenId int NOT NULL,
    DegistirmeTarihi datetime NULL
)");
            migrator.ExecuteNonQuery(@"ALTER TABLE PURETIM ADD HariciVeriTanimiId int NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE PURETIM ADD HariciVeriId int NULL");
           
        }
    }
}
