/*
 * Creates two tables. RevizeMiktarSarfGuncelle has numeric columns that default to zero.
 * GridViewList stores a grid's data as nvarchar(MAX) for each user, keyed by grid name and model
 * number.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V173 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            migrator.ExecuteNonQuery("CREATE TABLE RevizeMiktarSarfGuncelle ( Id int IDENTITY(1, 1) NOT NULL,ParcaliUretimId int NOT NULL DEFAULT 0,UretimDetayId int NOT NULL DEFAULT 0,EklenenMiktar float NOT NULL DEFAULT 0)");
            migrator.ExecuteNonQuery("CREATE TABLE GridViewList (Id int IDENTITY(1, 1) NOT NULL,GridAdi nvarchar(50) NOT NULL,KullaniciId int NOT NULL,GridData nvarchar(MAX) NOT NULL,GridModelNo int NOT NULL)");
        }
    }
}
