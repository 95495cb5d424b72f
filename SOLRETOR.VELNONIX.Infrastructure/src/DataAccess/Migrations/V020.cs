/*
 * Creates TREEKEYS with TIP and REF, each given a named default of 0, plus two varchar(5000)
 * columns.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations
{
    public class V020 : IDbMigration
    {
        public void Migrate(IMigrator migrator)
        {

            // Errors from the batch are swallowed, so Migrate completes even when, for example,
            // the table already exists.
            try
            {
                var sqlTable = @"CREATE TABLE [dbo].[TREEKEYS](
	[TIP] [smallint] NULL,
	[REF] [int] NULL,
	[PARENTNO] [varchar](5000) NULL,
	[KEYNO] [varchar](5000) NULL
) ON [PRIMARY]

ALTER TABLE [dbo].[TREEKEYS] ADD  CONSTRAINT [DF_TREEKEYS_TIP]  DEFAULT ((0)) FOR [TIP]
ALTER TABLE [dbo].[TREEKEYS] ADD  CONSTRAINT [DF_TREEKEYS_REF]  DEFAULT ((0)) FOR [REF]";
                migrator.ExecuteNonQuery(sqlTable);
            }
            catch
            {

            }
        }
    }
}
