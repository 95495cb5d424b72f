
/*
 * Creates the METALEP table in one statement; later migrations in this document add TTARIH and
 * FISNO to it and change BELGENO to text.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V110 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // ID is the only NOT NULL column and is generated by IDENTITY(1,1). BELGENO starts as
            // an int here, OLUSTURAN and DEGISTIREN are ints, and OLUS_TRH and DEGIS_TRH are
            // datetimes.
            migrator.ExecuteNonQuery(@"CREATE TABLE METALEP (
                                           ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                           TARIH datetime,
                                           TIP int,
                                           TUR int,
                                           BELGENO int,
                                           ACK nvarchar(150),
                                           ACK2 nvarchar(150),
                                           ISTEKMERKEZI nvarchar(25),
                                           BASVURU nvarchar(25),
                                           ONAYLAYAN nvarchar(25),
                                           FISDURUM nvarchar(25),
                                           ERPBILGISI nvarchar(25),
                                           OLUSTURAN int,
                                           OLUS_TRH datetime,
                                           DEGISTIREN int,
                                           DEGIS_TRH datetime
                                       )");
        }
    }
}
