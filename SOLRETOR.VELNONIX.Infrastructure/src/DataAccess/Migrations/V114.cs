
/*
 * Creates the MAKEPHAREKET table, which V115, V116, V118 and V122 later extend with more columns.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V114 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Each row keeps an id beside a text column twice: MAKID beside MAKINE and EKIPID
            // beside EKIPMAN. BELGENO is nvarchar(50) here, wider than METALEP's nvarchar(25), and
            // only ID is NOT NULL.
            migrator.ExecuteNonQuery(@"CREATE TABLE MAKEPHAREKET (
                                        ID int PRIMARY KEY IDENTITY(1,1) NOT NULL,
                                        TARIH datetime,
                                        BELGENO nvarchar(50),
                                        ACK nvarchar(150),
                                        ACK2 nvarchar(150),
                                        URTNO int,
                                        SERINO nvarchar(50),
                                        ISLEM int,
                                        MAKID int,
                                        MAKINE nvarchar(50),
                                        EKIPID int,
                                        EKIPMAN nvarchar(50),
                                        OLUSTURAN int,
                                        OLUS_TRH datetime,
                                        DEGISTIREN int,
                                        DEGIS_TRH datetime
                                    )");
        }
    }
}
