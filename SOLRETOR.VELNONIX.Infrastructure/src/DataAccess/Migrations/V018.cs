/*
 * Creates TALEPSIPTAKIP with four nullable int and smallint columns, each given a named default
 * constraint of 0, all in one batch.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V018 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {
            // Any exception from the batch is caught and discarded. A failure such as the table
            // already existing still lets Migrate return normally.
            try
            {
                var sqlTable = @"CREATE TABLE [dbo].[TALEPSIPTAKIP](
    [UREF] [int] NULL,
    [DETREF] [int] NULL,
    [TIP] [smallint] NULL,
    [LREF] [int] NULL
) ON [PRIMARY]
ALTER TABLE [dbo].[TALEPSIPTAKIP] ADD  CONSTRAINT [DF_TALEPSIPTAKIP_UREF]  DEFAULT ((0)) FOR [UREF]
ALTER TABLE [dbo].[TALEPSIPTAKIP] ADD  CONSTRAINT [DF_TALEPSIPTAKIP_DETREF]  DEFAULT ((0)) FOR [DETREF]
ALTER TABLE [dbo].[TALEPSIPTAKIP] ADD  CONSTRAINT [DF_TALEPSIPTAKIP_TIP]  DEFAULT ((0)) FOR [TIP]
ALTER TABLE [dbo].[TALEPSIPTAKIP] ADD  CONSTRAINT [DF_TALEPSIPTAKIP_LREF]  DEFAULT ((0)) FOR [LREF]";
                migrator.ExecuteNonQuery(sqlTable);
            }
            catch
            {

            }

        }
    }
}
