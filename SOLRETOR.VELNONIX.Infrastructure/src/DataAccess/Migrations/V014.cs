/*
 * Creates the FILTRE table with five nullable varchar columns and no key, so duplicate rows are
 * accepted.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V014 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // V016 and V017 later add the NO and ACK columns to this table.
            var sqlText = @"CREATE Table [dbo].[FILTRE] (
                                           [user_] [varchar](50) NULL,
                                           [grup] [varchar](5) NULL,
                                           [sira] [varchar](5) NULL,
                                           [deger] [varchar](1000) NULL,
                                           [tip] [varchar](50) NULL
                                       ) ON [PRIMARY]";
            migrator.ExecuteNonQuery(sqlText);
        }

    }
}
