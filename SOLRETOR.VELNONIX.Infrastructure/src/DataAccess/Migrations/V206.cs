/*
 * Adds to METALEP a priority that defaults to 1 and a nullable linked document id. It also adds
 * six nullable columns to MAKEPHAREKET for durations, the responsible person, materials used, a
 * fault description and a request document id, so existing rows need no values.
 */
using System.Data.SqlClient;

namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V206 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // METALEP tablosuna yeni alanlar
            migrator.ExecuteNonQuery(@"ALTER TABLE METALEP ADD Oncelik SMALLINT NOT NULL DEFAULT 1");
            migrator.ExecuteNonQuery(@"ALTER TABLE METALEP ADD BagliIslemFisiId INT NULL");
            
            // MAKEPHAREKET tablosuna yeni alanlar
            migrator.ExecuteNonQuery(@"ALTER TABLE MAKEPHAREKET ADD IslemSuresi DECIMAL(10,2) NULL");
            // DECIMAL(10,2) holds values up to 99,999,999.99.
            migrator.ExecuteNonQuery(@"ALTER TABLE MAKEPHAREKET ADD IscilikSuresi DECIMAL(10,2) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE MAKEPHAREKET ADD SorumluPersonel NVARCHAR(50) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE MAKEPHAREKET ADD KullanilanMalzeme NVARCHAR(500) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE MAKEPHAREKET ADD ArizaAciklamasi NVARCHAR(500) NULL");
            migrator.ExecuteNonQuery(@"ALTER TABLE MAKEPHAREKET ADD IstekFisiId INT NULL");
        }
    }
}
